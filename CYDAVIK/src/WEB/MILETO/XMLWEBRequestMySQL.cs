/*
 * Turns a tagged text reply from a web database script into typed fields and a table. The raw
 * reply is first assigned to OTXML_Data. ReflectionFromString then cuts each tagged section out of
 * that reply: the query, the status, the message, the column and row counts, and the column names.
 * It keeps only the query-data section in OTXML_Data and hands the whole object to a new TablePHP.
 * SaveToFile writes the object through the XML serialization helper.
 */
using System;

using System.Windows.Forms;

using System.Xml.Serialization;
using CYDAVIK.XML ;

using CYDAVIK.SpFnc;
using System.Text.RegularExpressions;

using CYDAVIK.WEB.MILETOTable;

namespace CYDAVIK.WEB.MILETO

{
   [Serializable]
    public class XMLWEBRequestMySQL
    {

        #region Constantes

        private const string OTXML_SQLQuery_B = "<OTXML_SQLQuery>";
        private const string OTXML_SQLQuery_E = "</OTXML_SQLQuery>";

        private const string OTXML_STATUS_B = "<OTXML_STATUS>";
        private const string OTXML_STATUS_E = "</OTXML_STATUS>";

        private const string OTXML_COLUMN_COUNT_B = "<COLUMN_COUNT>";
        private const string OTXML_COLUMN_COUNT_E = "</COLUMN_COUNT>";

        private const string OTXML_ROW_COUNT_B = "<ROW_COUNT>";
        private const string OTXML_ROW_COUNT_E = "</ROW_COUNT>";

        private const string OTXML_MESSAGE_B = "<OTXML_MESSAGE>";
        private const string OTXML_MESSAGE_E = "</OTXML_MESSAGE>";

        private const string OTXML_COLUMN_B = "<OTXML_COLUMN>";
        private const string OTXML_COLUMN_E = "</OTXML_COLUMN>";

        private const string OTXML_QUERY_DATA_B = "<OTXML_QUERY_DATA>";
        private const string OTXML_QUERY_DATA_E = "</OTXML_QUERY_DATA>";

        /// <summary>
        /// This is a regex pattern, not literal text: the escaped brackets make it match the three
        /// characters [#] that separate column names in the reply.
        /// </summary>
        public const string SEPARE_DATA_IN_PHP = "\\[#\\]";

        #endregion

        #region Attributs

        /// <summary>
        /// Etat:STATUS_QUERY_OK,STATUS_QUERY_ERROR,STATUS_QUERY_INFO
        ///</summary>
        [XmlAnyElement()]
        private StatusQuery oTXML_StatusQuery;

        /// <summary>
        /// Message recu de la base MySQL
        ///</summary>
        [XmlAnyElement()]
        private string message;

        /// <summary>
        /// Requete SQL passée en chaine de caratéres
        ///</summary>
        [XmlAnyElement()]
        private string sqlQuery;

        /// <summary>
        /// Variable reservée au Flag de la foncton PHP MySQLAnyQuery
        ///</summary>
        [XmlAnyElement()]
        private string pHP_DATA_BRIDGE;

        /// <summary>
        /// Resultat de la requete
        ///</summary>
        [XmlAnyElement()]
        private string data;

        [XmlIgnore()]
        private string phpResult;

        /// <summary>
        /// Starts true, and nothing in this class sets it to false.
        /// </summary>
        [XmlIgnore()]
        private bool dataIsEmpty = true;

        /// <summary>
        /// Type de la requete sql
        ///</summary>
        [XmlAnyElement()]
        private TypeSQLQuery typeData;

        /// <summary>
        /// Nombre de colonnes lu
        ///</summary>
        [XmlAnyElement()]
        private int columnCount;

        /// <summary>
        /// Nombre de ligne lue
        ///</summary>
        [XmlAnyElement()]
        private int rowCount;

        /// <summary>
        /// Null until ConvertDataFromSQLToDataSet runs, and each run replaces it.
        /// </summary>
        [XmlIgnore()]
        private TablePHP tablePHP;

        #endregion



        public StatusQuery OTXML_StatusQuery
        {
            set { oTXML_StatusQuery = value; }
            get { return oTXML_StatusQuery; }
        }

        public string OTXML_Message
        {
            set { message = value; }
            get { return message; }
        }

        public string OTXML_SQLQuery
        {
            set { sqlQuery = value; }
            get { return sqlQuery; }
        }

        internal string PHP_DATA_BRIDGE
        {
            set { pHP_DATA_BRIDGE = value; }
            get { return pHP_DATA_BRIDGE; }
        }

        public bool DataIsEmpty
        {
            set { dataIsEmpty = value; }
            get { return dataIsEmpty; }
        }

        public string OTXML_Data
        {
            // Trims on assignment, so the stored text never has leading or trailing whitespace,
            // and assigning null throws a NullReferenceException.
            set { data = value.Trim(); }
            get { return data; }
        }

        public string PHPResult
        {
            set { phpResult = value; }
            get { return phpResult; }
        }

        public TypeSQLQuery OTXML_TypeData
        {
            set { typeData = value; }
            get { return typeData; }
        }

        public int OTXML_ColumnCount
        {
            set { columnCount = value; }
            get { return columnCount; }
        }

        public int OTXML_RowCount
        {
            set { rowCount = value; }
            get { return rowCount; }
        }

        public TablePHP TablePHP
        {
            get { return tablePHP; }
        }

        private string[] columns;
        public string[] Columns
        {
            
            set { columns = value; }
            get { return columns; }
        }
        
        public XMLWEBRequestMySQL()
        {
            
        }

        /// <summary>
        /// Remplissage des attributs à partir de la variable data sachant que data contient la requete construite par 
        /// la fonction MySQLAnyQuery en PHP
        /// </summary>
        ///
        public void ReflectionFromString()
        {
            // Every tag is cut from the full reply still held in OTXML_Data, so the query-data
            // section must be cut last. Overwriting OTXML_Data earlier would make the remaining
            // lookups search only that section.
            OTXML_SQLQuery = StringFnc.CutSubstring(OTXML_Data, OTXML_SQLQuery_B, OTXML_SQLQuery_E);
            OTXML_StatusQuery = GetStatusQuery(StringFnc.CutSubstring(OTXML_Data, OTXML_STATUS_B, OTXML_STATUS_E));
            OTXML_Message = StringFnc.CutSubstring(OTXML_Data, OTXML_MESSAGE_B, OTXML_MESSAGE_E);
            OTXML_ColumnCount = StringFnc.StringToInt(StringFnc.CutSubstring(OTXML_Data, OTXML_COLUMN_COUNT_B, OTXML_COLUMN_COUNT_E));
            OTXML_RowCount = StringFnc.StringToInt(StringFnc.CutSubstring(OTXML_Data, OTXML_ROW_COUNT_B, OTXML_ROW_COUNT_E));
            ConvertColumnsToColumnArray(StringFnc.CutSubstring(OTXML_Data, OTXML_COLUMN_B, OTXML_COLUMN_E));
            OTXML_Data = StringFnc.CutSubstring(OTXML_Data, OTXML_QUERY_DATA_B, OTXML_QUERY_DATA_E);

            // Runs only after OTXML_Data holds just the data section and Columns is filled,
            // because AddData receives this whole object.
            ConvertDataFromSQLToDataSet();
        }

        private void ConvertColumnsToColumnArray(string Columns)
        {
            // For example, "ID[#]NAME" gives {"ID","NAME"}. An empty string gives a one-element
            // array holding an empty string, and a trailing separator adds an empty last element.
            this .columns=System.Text.RegularExpressions.Regex.Split(Columns,SEPARE_DATA_IN_PHP );
        }


        public void ConvertDataFromSQLToDataSet()
        {
            // A fresh table is built on every call, so calling again rebuilds from the current
            // OTXML_Data and discards the previous table.
            tablePHP = new TablePHP();
            tablePHP.AddData(this);
        }

        private StatusQuery GetStatusQuery(string Status)
        {
            // Upper-casing makes the match case-insensitive, so "error" and "Error" both give
            // StatusQuery.Error. Any other text, including an empty string, gives
            // StatusQuery.None.
            Status = Status.ToUpper();

            switch (Status)
            {
                case "QUERY_RUN_OK": return StatusQuery.QueryRunOK;
                case "ERROR"       : return StatusQuery.Error;
                case "INFO"        : return StatusQuery.Info;

                default            : return StatusQuery.None;
            }
        }

        public void SaveToFile(string Filename)
        {
            try
            {
                XMLSerialization.SaveXML(Filename, this);

            }
            catch (Exception e)
            {
                // Failures are only shown in a message box and swallowed, so the caller cannot
                // tell whether the file was written.
                MessageBox.Show(e.ToString());
            }
        }
    }

}
