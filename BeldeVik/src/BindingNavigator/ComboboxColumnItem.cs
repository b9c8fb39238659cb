/*
 * Wraps one DataTable column as a search-toolbar combobox entry: the shown text, the DataColumn
 * itself, and the matching grid combobox column, if any.
 */
using System.Data;
using System.Windows.Forms;

namespace BeldeVik.BindingNavigator
{
    public class ComboboxColumnItem
    {
        public string sloupce { get; set; }
        public DataColumn dt { get; set; }

        public DataGridViewColumn dtGridViewColumn { get; set; }

        public ComboboxColumnItem(string sloupce, DataColumn dt) : 
            this(sloupce, dt, null)
        {
        }


        public ComboboxColumnItem(string sloupce, DataColumn dt, DataGridViewColumn dtGridViewColumn)
        {
            this.sloupce = sloupce;
            this.dt = dt;
            this.dtGridViewColumn = dtGridViewColumn;
        }

        /// <summary>
        /// The ComboBox displays items through ToString, so sloupce is the visible entry text.
        /// </summary>
        public override string ToString()
        {
            return sloupce;
        }
    }
}
