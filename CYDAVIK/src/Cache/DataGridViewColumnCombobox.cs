/*
 * Caches the combo-box columns of data grids so they can later be looked up by grid name and
 * column name. AddColumn stores one entry per combo-box column in this instance's private list.
 * FindColumn searches that same list, so lookups only see grids added through the same instance.
 */
using System.Collections.Generic;

using System.Windows.Forms;

namespace CYDAVIK.Cache
{
    public class DataGridViewColumnCombobox :Cache
    {
        /// <summary>
        ///  DataGridViewComboboxColumn pour le Cache
        ///</summary>
        public DataGridViewColumn DtCacheColumn;

        /// <summary>
        ///  Nom de la DataGridView contenant la colonne
        ///</summary>
        public string DataGridViewName;

        /// <summary>
        ///  Collection de type DataGridViewCOlumnCombobox
        ///</summary>
        private List<DataGridViewColumnCombobox> collDtGridViewColumnCOmbobox = new List<DataGridViewColumnCombobox>(17);

        /// <summary>
        /// Permet de loader les colonnes comboboxs d'une DataGridView
        ///</summary>
        public void AddColumn(DataGridView dtgrd)
        {
            DataGridViewColumnCombobox dtgrdCacheCombobox;
            
            // A column qualifies only if its cell type is exactly DataGridViewComboBoxCell; a
            // subclassed cell type fails this equality test. Adding the same grid twice stores
            // duplicate entries.
            foreach (DataGridViewColumn DtgrdCombobox in dtgrd.Columns)
                if (DtgrdCombobox.CellType == typeof(System.Windows.Forms.DataGridViewComboBoxCell))
                {
                    dtgrdCacheCombobox = new DataGridViewColumnCombobox();
                    dtgrdCacheCombobox.DataGridViewName = dtgrd.Name;
                    dtgrdCacheCombobox.DtCacheColumn = DtgrdCombobox;
                    dtgrdCacheCombobox.NameComponent = DtgrdCombobox.Name;

                    collDtGridViewColumnCOmbobox.Add(dtgrdCacheCombobox);
                }
        }

        /// <summary>
        /// Permet de trouver une colonne est se trouve dans la grid passé en parametre
        ///</summary>
        public DataGridViewColumnCombobox FindColumn(string datagridView, string Column)
        {
            // Both names compare case-sensitively. The first match is returned, or null when none
            // matches.
            return collDtGridViewColumnCOmbobox.Find(p => p.DataGridViewName == datagridView && p.NameComponent == Column);
        }
    }
}
