using System;
using System.Collections.Generic;

namespace CYDAVIK.Reflection.Component
{
    /// <summary>
    /// Reflection DataGridView
    /// </summary>
    [Serializable]
    public class DataGridViewCollectionProperty
    {
        /// <summary>
        /// General DataGridView Collection
        /// </summary>
        public List<DataGridViewColumnsProperty> DataGridViews
        {
            get { return dataGridViews; }
            set { dataGridViews = value; }
        }

        /// <summary>
        /// Local Variable
        /// </summary>
        private List<DataGridViewColumnsProperty> dataGridViews = new List<DataGridViewColumnsProperty>(7);

        /// <summary>
        /// Constructor
        /// </summary>
        public DataGridViewCollectionProperty()
        {
        }

        /// <summary>
        /// Add new DataGridView to collection
        /// </summary>
        /// <param name="NameDatagrid"></param>
        /// <returns></returns>
        public DataGridViewColumnsProperty AddDataGridView(String NameDatagrid)
        {
            DataGridViewColumnsProperty _newDGVProp = new DataGridViewColumnsProperty(NameDatagrid);
            _newDGVProp.NameGataGridView = NameDatagrid;
            dataGridViews.Add(_newDGVProp);
            return _newDGVProp;
        }

        /// <summary>
        /// Get DataGridView from collection
        /// </summary>
        /// <param name="NameDatagrid"></param>
        /// <returns></returns>
        public DataGridViewColumnsProperty GetDataGridView(String NameDatagrid)
        {
            return dataGridViews.Find(p => p.NameGataGridView == NameDatagrid);
        }
    }
}
