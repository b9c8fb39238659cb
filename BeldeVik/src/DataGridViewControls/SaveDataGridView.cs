/*
 * Stores each grid's column layout, keyed by the grid's Name, in one shared XML file that holds
 * entries for every grid. SaveToFile reads the whole file, drops the old entry for that grid name,
 * records DisplayIndex, Width and Visible for each column and writes the file back. LoadToFile
 * reads the same file and applies the stored values to the columns it finds by name.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CYDAVIK;
using CYDAVIK.Reflection;
using CYDAVIK.Reflection.Component;
using CYDAVIK.XML;

namespace DataGridViewControls
{
    /// <summary>
    /// Ulozi / nacte rozlozeni sloupcu gridu (poradi, sirka, viditelnost) do Setup\DataGridView.xml
    /// </summary>
    public static class SaveDataGridView
    {
        /// <summary>
        /// Built from CYDAVIK_DATA.Path plus the configuration folder name. The field is public,
        /// static and not readonly, so callers can assign another path before saving or loading.
        /// </summary>
        public static string FileName = Path.Combine(Path.Combine(CYDAVIK_DATA.Path, CalvaNo.CONSTANTS.CONFIG_NAME_FOLDER), "DataGridView.xml");

        public static void SaveToFile(DataGridView DataGridView)
        {
            DataGridViewCollectionProperty collection = Load();
            // Removing every entry with this name before adding one means repeated saves replace
            // the grid's layout instead of duplicating it.
            collection.DataGridViews.RemoveAll(p => p.NameGataGridView == DataGridView.Name);
            DataGridViewColumnsProperty grid = collection.AddDataGridView(DataGridView.Name);
            foreach (DataGridViewColumn column in DataGridView.Columns)
            {
                AddProperty(grid, column.Name, "DisplayIndex", column.DisplayIndex);
                AddProperty(grid, column.Name, "Width", column.Width);
                AddProperty(grid, column.Name, "Visible", column.Visible);
            }
            // Creates the configuration folder on the first save, and CreateDirectory does nothing
            // when the folder already exists.
            Directory.CreateDirectory(Path.GetDirectoryName(FileName));
            XMLSerialization.SaveXML(FileName, collection);
        }

        public static void LoadToFile(DataGridView DataGridView)
        {
            DataGridViewColumnsProperty grid = Load().GetDataGridView(DataGridView.Name);
            if (grid == null) return;
            // poradi nastavit od nejmensiho DisplayIndex
            foreach (PropertyValueToReflextion p in grid.Columns.Where(c => c.Name == "DisplayIndex").OrderBy(c => (int)c.Value))
            {
                // A saved column name that no longer exists in the grid gives null here and is
                // skipped. Width and Visible are looked up under the same column name.
                DataGridViewColumn column = DataGridView.Columns[p.Tag];
                if (column == null) continue;
                column.DisplayIndex = (int)p.Value;
                column.Width = (int)grid.GetColumnProperty(p.Tag, "Width").Value;
                column.Visible = (bool)grid.GetColumnProperty(p.Tag, "Visible").Value;
            }
        }

        private static void AddProperty(DataGridViewColumnsProperty Grid, string ColumnName, string PropertyName, object Value)
        {
            // Each property is added as its own entry, so one column produces three entries named
            // DisplayIndex, Width and Visible.
            PropertyValueToReflextion p = Grid.AddColum(ColumnName);
            p.Name = PropertyName;
            p.Value = Value;
        }

        private static DataGridViewCollectionProperty Load()
        {
            // If LoadXML returns null or an object of another type, the "as" cast gives null and
            // an empty collection is used, so saving and loading both work before any layout has
            // been written.
            DataGridViewCollectionProperty collection = XMLSerialization.LoadXML(FileName, typeof(DataGridViewCollectionProperty)) as DataGridViewCollectionProperty;
            return collection ?? new DataGridViewCollectionProperty();
        }
    }
}
