/*
 * Binds the result table of an XMLWEBRequestMySQL query to a read-only grid and its navigator, and
 * saves or loads the grid's column layout from a column menu. Only assigning the
 * XMLWEBRequestMySQL property binds data; until then the grid is empty.
 */
using System;
using System.Windows.Forms;
using BeldeVik.ZalbeLia;
using CYDAVIK.WEB.MILETO;
using CYDAVIK.Log;
using System.Data.SqlClient;
using DataGridViewControls;
using BeldeVik.BindingNavigator;

namespace BeldeVik.PrestaSHOP.DataGrid
{
    /// <summary>
    /// Zobrazuje data v DataGridView (vypisuje data ze zdroje), ktera se 
    /// zformatuji na zobrazeni
    /// </summary>
    public partial class DataGridSQLBridge : UserControl
    {
        private XMLWEBRequestMySQL xMLWEBRequestMySQL;

        /// <summary>
        ///  Zdroj dat pro grid
        /// </summary>
        public XMLWEBRequestMySQL XMLWEBRequestMySQL
        {
            get { return xMLWEBRequestMySQL; }
            set { xMLWEBRequestMySQL = value; SetXMLWebRequestMySqlToDatagridView(); }
        }
        public DataGridSQLBridge()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Builds a new BindingSource over the first table of the query's DataSet, so that DataSet
        /// needs at least one table; a null source returns early and keeps any earlier binding.
        /// </summary>
        void SetXMLWebRequestMySqlToDatagridView()
        {
            if (XMLWEBRequestMySQL == null) return;
            dataGridProdukt.AutoGenerateColumns = true;
            bindingSource = new BindingSource();
            bindingSource.DataSource = xMLWEBRequestMySQL.TablePHP.ds;
            bindingSource.DataMember = xMLWEBRequestMySQL.TablePHP.ds.Tables[0].TableName;
            otDataBindingNavigator.BindingSource = bindingSource;

            this.dataGridProdukt.DataSource = bindingSource;
            otDataBindingNavigator.BindingSource.ResetBindings(true);
            bindingSource.ResetBindings(true);
            otDataBindingNavigator.InitOTComponent("Query");
        }
        private void dataGridProdukt_ItemColumnClick(object sender, EventArgs e)
        {
            ToolStripMenuItem Item = sender as ToolStripMenuItem;

            // Menu item names other than SaveColumn and LoadColumn fall through and do nothing.
            switch (Item.Name)
            {
                case "SaveColumn":
                    SaveDataGridView.SaveToFile(dataGridProdukt);
                    break;
                case "LoadColumn":
                    SaveDataGridView.LoadToFile(dataGridProdukt);
                    break;
            }
        }
    }
}
