/*
 * Serializable store of per-column property values for one named DataGridView. Each
 * PropertyValueToReflextion entry carries the column name in Tag and the property name in Name. An
 * entry can be added ready-made, or AddColum can create one with only Tag set and return it for
 * the caller to fill in.
 */
using System;
using System.Collections.Generic;
using CYDAVIK.Reflection;

namespace CYDAVIK.Reflection.Component
{
    [Serializable]
    public class DataGridViewColumnsProperty
    {
        /// <summary>
        /// The capacity of 17 only preallocates space; the list grows past it.
        /// </summary>
        List<PropertyValueToReflextion> columns = new List<PropertyValueToReflextion>(17);
        string nameGatagridView;

        public List<PropertyValueToReflextion> Columns
        {
            get { return columns; }
            set { columns = value; }
        }

        public string NameGataGridView
        {
            get { return nameGatagridView; }
            set { nameGatagridView = value; }
        }

        public DataGridViewColumnsProperty()
        {

        }

        public DataGridViewColumnsProperty(string NameDataGridView)
        {
            nameGatagridView = NameDataGridView;
            
        }

        /// <summary>
        /// Matches on both the property name and the column Tag. When there are duplicates, the
        /// entry added first wins. When nothing matches, the result is Find's default for the type.
        /// </summary>
        public PropertyValueToReflextion GetColumnProperty(string ColumnName, string PropertiesName)
        {
            return columns.Find(delegate(
                PropertyValueToReflextion p) { return p.Name == PropertiesName && p.Tag == ColumnName; });

        }

        public void AddColum(PropertyValueToReflextion ProperyColumn)
        {
            Columns.Add(ProperyColumn);
        }

        public PropertyValueToReflextion AddColum(string NameColumn)
        {
            PropertyValueToReflextion p = new PropertyValueToReflextion();
            p.Tag = NameColumn;
            Columns.Add(p);
            return p;
        }
    }
}
