/*
 * Loads delimited text into a row-by-column string grid with an optional header row, or builds
 * that grid from a DataTable. It then merges the grid into a DataTable, or writes the tables of a
 * DataSet out as delimited files. The import methods match header cells to DataTable column
 * captions and convert each cell by column type. They then look each line up by the table's
 * primary key: a matching row is overwritten column by column, and anything else is appended.
 * Progress messages go through WriteLog to the EventCVSFileLog event, numbered by a counter that
 * each import resets. Import failures are passed to Err.WriteErr rather than thrown.
 */
using System;
using System.IO;
using System.Collections.Specialized;
using System.Collections.Generic;
using CYDAVIK.Log;
using System.Data;

namespace CYDAVIK.File
{
    /// <summary>
    /// CSV soubor.
    /// </summary>
    public class CVSFile
    {
        /// <summary>
        /// Cell text indexed [row, column], holding data rows only. The column count comes from the
        /// first line read, and cells missing from shorter lines stay null.
        /// </summary>
        public string[,] data;
        /// <summary>
        /// Column captions, taken from the first line when it is treated as a header or from a
        /// DataTable's captions; otherwise left null.
        /// </summary>
        public string[] header;
        /// <summary>
        /// Path of the source or target file; the defined-table import re-reads this path rather
        /// than using data.
        /// </summary>
        private String Filename="";
        /// <summary>
        /// Separators for Split, where any one of them ends a field. The file constructor replaces
        /// this array with its argument, and the multi-line import logs the first entry, so the
        /// array must not be empty there.
        /// </summary>
        public String[] delimery = new String[] { ";" };
        /// <summary>
        /// Re-reads the file at Filename with a header row and the given separators, then merges
        /// its lines into DataTable. No line is added or changed unless at least one primary key
        /// column of the table appears in the file header by caption.
        /// </summary>
        public void ImportDatatoDatasetDefinedTable(System.Data.DataTable DataTable,string TableName, string[] delimery, string TextDelimiter)
        {
            try
            {
                // Restarts log numbering so this import's messages begin at 001.
                rowlogindex = 0;
                // Always reads with the first line as header. A file with no kept lines therefore
                // leaves header null, and the next step throws into the catch below.
                CVSFile csvF = new CVSFile(Filename, true,delimery,TextDelimiter);
            
                WriteLog("importovan soubor: [" + Filename + "] oddelovac hodnot [" + string.Join(" ", delimery) + "]", CVSAction.info);

                // Slot c gets the ColumnName whose Caption equals header cell c, or stays null
                // when no caption matches; if several columns share a caption, the last one wins.
                // For example, header "Code;Name" against a column Id captioned "Code" gives [Id,
                // null].
                string[] importRowNames = new string[csvF.header.Length];
                // je potreba převést pole do programu
                for (int c = 0; c < csvF.header.Length; c++)
                {
                    string header= csvF.header[c];
                    foreach (DataColumn dc in DataTable.Columns)
                    {
                        if (dc.Caption == header)
                        {
                            importRowNames[c] = dc.ColumnName;
                        }
                    }
                }
                WriteLog("importovany sloupce ze souboru : " + string.Join(", ", importRowNames), CVSAction.info);

                // Names of the primary key columns that the file supplies, in DataTable.PrimaryKey
                // order; this order fixes the position of each value in priKeys for Rows.Find.
                List<string> PriKeyIndex = new List<string>();
                // najdu mi primarni klice
                DataColumn[] prikey = DataTable.PrimaryKey;
                string str = "";
                foreach (DataColumn dc in prikey)
                {
                    str += dc.Caption+"|";
                }
                WriteLog("Definovany primarni klice v programu SKLAD: [" + str + "]", CVSAction.info);


                // A key column is added once for each header cell mapped to it, so a caption
                // repeated in the header adds it twice and ValueDic.Add later throws on the
                // duplicate.
                foreach (DataColumn dc in prikey)
                {
                    for (int c = 0; c < csvF.header.Length; c++)
                    {
                        if (dc.ColumnName == importRowNames[c])
                        {
                            PriKeyIndex.Add(dc.ColumnName);
                            WriteLog("Nalezeny primarni klice v importovanem souboru: [" + dc.ColumnName + " - " + dc.Caption + "]", CVSAction.info);
                        }
                    }
                }

                // Maps key column name to raw cell text, rebuilt for every data line.
                Dictionary<string, string> ValueDic = new Dictionary<string, string>();

                for (int csvIndex = 0; csvIndex <= csvF.data.GetUpperBound(0); csvIndex++)
                {
                    // A fresh key map and a detached row for each CSV line; NewRow fills in column
                    // defaults, and the row joins the table only if it is added below.
                    ValueDic = new Dictionary<string, string>();
                    // vytvarim noveho pomocneho temporare uzivatele
                    DataRow newrow = DataTable.NewRow();

                    for (int d = 0; d < importRowNames.Length; d++)
                    {
                        if (importRowNames[d] != "")
                        {
                            // Header cells without a matching caption are null and are skipped
                            // here, so their values are dropped.
                            if (!String.IsNullOrEmpty(importRowNames[d]))
                            {
                                if (PriKeyIndex.Contains(importRowNames[d]))
                                {
                                    // pridam do slovniku hodnot, primarni klice
                                    ValueDic.Add(importRowNames[d], csvF.data[csvIndex, d]);
                                }
                                // pokud je pozadovan datum a vytazeny hodnota je min je pretypuju na aktualni cas
                                if (DataTable.Columns[importRowNames[d]].DataType == typeof(DateTime))
                                {
                                    // A date that fails to parse, or parses to the minimum, leaves
                                    // MinValue and is stored as the current time; for example, an
                                    // empty cell becomes DateTime.Now.
                                    DateTime tempTime = DateTime.MinValue;
                                    DateTime.TryParse(csvF.data[csvIndex, d], out tempTime);
                                    if (tempTime == DateTime.MinValue)
                                    {
                                        newrow[importRowNames[d]] = DateTime.Now;// pokud je date NULL nahradim aktualnim casem
                                    }
                                    else newrow[importRowNames[d]] = tempTime;
                                }
                                // pokud je pozadovan decimal
                                if (DataTable.Columns[importRowNames[d]].DataType == typeof(decimal))
                                {
                                    // A failed decimal or int parse leaves 0, so text such as
                                    // "abc" or an empty cell is stored as 0 rather than rejected.
                                    decimal rDec;
                                    decimal.TryParse(csvF.data[csvIndex, d], out rDec);
                                    newrow[importRowNames[d]] = rDec;
                                }
                                if (DataTable.Columns[importRowNames[d]].DataType == typeof(int))
                                {
                                    int newIntValue;
                                    int.TryParse(csvF.data[csvIndex, d], out newIntValue);

                                    newrow[importRowNames[d]] = newIntValue;
                                }
                                // pokud je pozadovan string
                                if (DataTable.Columns[importRowNames[d]].DataType == typeof(string))
                                {
                                    // Strings are stored as read, including null for a cell
                                    // missing from a short line. Columns of any other type are not
                                    // set and keep NewRow's default.
                                    newrow[importRowNames[d]] = csvF.data[csvIndex, d];
                                }
                            }
                        }
                    }

                    // Zmena a overeni prikeys ------------------------------
                    // testuju jestli poradi v odpovidajicim poradi v pri key
                    object[] priKeys = new object[PriKeyIndex.Count];
                    // Builds priKeys in PriKeyIndex order from the string values read from the
                    // file.
                    int overeni = 0;
                    foreach (string s in PriKeyIndex)
                    {
                        if (ValueDic.ContainsKey(s))
                        {
                            priKeys[overeni] = ValueDic[s];
                            overeni++;
                        }
                        else
                        {
                            throw new Exception("Primarní klíč nenalezen [" + DataTable.Columns[s].Caption + "] v importovanych datech !!");
                        }
                    }

                    // export 
                    if (priKeys.Length != 0)
                    {
                        // Reached only when at least one key column was found in the file;
                        // otherwise the line is neither added nor used to update a row.
                        string str1 = "Zmena hodnot :";
                        // Key values are read back as string here, which holds because every slot
                        // was filled from ValueDic.
                        foreach (string s in priKeys)
                        {
                            str1 += " [" + s + "] ";
                        }

                        WriteLog("Zaznam bude upraven"+str1, CVSAction.update);
                        // vyhledani zaznamu
                        if (DataTable.Rows.Contains(priKeys))
                        {
                            // Find returns the row whose key equals priKeys. Each mapped,
                            // writable, non-key column is then copied from newrow, and key columns
                            // keep their existing values.
                            DataRow existsRow = DataTable.Rows.Find(priKeys);
                            // provedu zapis novych dat
                            foreach (string dc in importRowNames)
                            {
                                if (String.IsNullOrEmpty(dc)) continue; // preskocim to co nebude na pozadi
                                if (DataTable.Columns[dc].ReadOnly) continue;
                                if (ValueDic.ContainsKey(dc)) continue; // index pres ktery mam klice preskakuju
                                if (DataTable.Columns[dc].DataType == typeof(DateTime))
                                {
                                    if (newrow.IsNull(dc)) newrow[dc] = DateTime.Now;// pokud je date NULL nahradim aktualnim casem              
                                }
                                existsRow[dc] = newrow[dc];
                            }
                            WriteLog("Zaznam upraven v poradku", CVSAction.update);
                            // The updated row keeps a Modified state, and added rows keep an Added
                            // state, until the caller accepts the changes.
                            existsRow.EndEdit();
                        }
                        // vlozeni noveho zaznamu
                        else
                        {
                            // No row has this key, so the converted line is appended as a new row.
                            DataTable.Rows.Add(newrow);
                            WriteLog(" Zaznam byl pridan v poradku", CVSAction.info);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as a duplicate key cell or a missing key value, stops the
                // import at that line; rows already merged stay in the table.
                Err.WriteErr("import cvs file faild", ex);
            }
        }

        /// <summary>
        /// Performs the same merge as ImportDatatoDatasetDefinedTable, but over the header and data
        /// already held by this instance. It therefore needs an instance built from a file with a
        /// header row or from a DataTable, because header must not be null.
        /// </summary>
        public void ImportMultiLineCVSDatatoDatasetDefinedTable(System.Data.DataTable DataTable, string TableName)
        {
            try
            {
                WriteLog("Import data with function ImportMultiLineCVSDatatoDatasetDefinedTable(DataTable DataTable, string TableName)", CVSAction.info);
                rowlogindex = 0;

                // Logs only the first separator; delimery must hold at least one entry, or this
                // line throws into the catch.
                WriteLog("Importing file: [" + Filename + "] delimery [" + delimery[0].ToString() + "]", CVSAction.info);

                string[] importRowNames = new string[header.Length];
                // je potreba převést pole do programu
                for (int c = 0; c < header.Length; c++)
                {
                    string hed = header[c];
                    foreach (DataColumn dc in DataTable.Columns)
                    {
                        if (dc.Caption == hed)
                        {
                            importRowNames[c] = dc.ColumnName;
                        }
                    }
                }
                WriteLog("Importing columns from file : [" + string.Join(", ", importRowNames) + "]", CVSAction.info);

                List<string> PriKeyIndex = new List<string>();
                // find primary key in import file in table
                DataColumn[] prikey = DataTable.PrimaryKey;
                string str = "";
                foreach (DataColumn dc in prikey)
                {
                    str += dc.Caption + "|";
                }
                //AddData priKeys in PriKeyIndex dictionary
                WriteLog("Find primary keys: [" + str + "]", CVSAction.info);
                foreach (DataColumn dc in prikey)
                {
                    for (int c = 0; c < header.Length; c++)
                    {
                        if (dc.ColumnName == importRowNames[c])
                        {
                            PriKeyIndex.Add(dc.ColumnName);
                            WriteLog("Find primary keys in file to import: [" + dc.ColumnName + " - " + dc.Caption + "]", CVSAction.info);
                        }
                    }
                }

                Dictionary<string, string> ValueDic = new Dictionary<string, string>();

                // Each line is handled as in the other import: convert cells by column type,
                // collect key values, then update the matching row or append a new one.
                for (int csvIndex = 0; csvIndex <= data.GetUpperBound(0); csvIndex++)
                {
                    ValueDic = new Dictionary<string, string>();
                    // Create new row for value binding
                    DataRow newrow = DataTable.NewRow();

                    for (int d = 0; d < importRowNames.Length; d++)
                    {
                        if (importRowNames[d] != "")
                        {
                            if (!String.IsNullOrEmpty(importRowNames[d]))
                            {
                                if (PriKeyIndex.Contains(importRowNames[d]))
                                {
                                    // export to dictionary primary keys
                                    ValueDic.Add(importRowNames[d], data[csvIndex, d]);
                                }
                                // if col calumn type is DateTime but value in NULL - fixing
                                if (DataTable.Columns[importRowNames[d]].DataType == typeof(DateTime))
                                {
                                    DateTime tempTime = DateTime.MinValue;
                                    DateTime.TryParse(data[csvIndex, d], out tempTime);
                                    if (tempTime == DateTime.MinValue)
                                    {
                                        newrow[importRowNames[d]] = DateTime.Now;
                                    }
                                    else newrow[importRowNames[d]] = tempTime;
                                }
                                // pokud je pozadovan decimal
                                if (DataTable.Columns[importRowNames[d]].DataType == typeof(decimal))
                                {
                                    decimal rDec;
                                    decimal.TryParse(data[csvIndex, d], out rDec);
                                    newrow[importRowNames[d]] = rDec;
                                }
                                if (DataTable.Columns[importRowNames[d]].DataType == typeof(int))
                                {
                                    int newIntValue;
                                    int.TryParse(data[csvIndex, d], out newIntValue);

                                    newrow[importRowNames[d]] = newIntValue;
                                }
                                // pokud je pozadovan string
                                if (DataTable.Columns[importRowNames[d]].DataType == typeof(string))
                                {
                                    newrow[importRowNames[d]] = data[csvIndex, d];
                                }
                            }
                        }
                    }


                    object[] priKeys = new object[PriKeyIndex.Count];
                    int overeni = 0;
                    foreach (string s in PriKeyIndex)
                    {
                        
                        if (ValueDic.ContainsKey(s))
                        {
                            priKeys[overeni] = ValueDic[s];
                            overeni++;
                        }
                        else
                        {
                            throw new Exception("Primary keys not finding [" + DataTable.Columns[s].Caption + "] in importing date (import file dont have name column with primary key) !!");
                        }
                    }

                    // export 
                    if (priKeys.Length != 0)
                    {
                        string str1 = "Value with primary Key:";
                        foreach (string s in priKeys)
                        {
                            str1 += "[" + s + "] ";
                        }
                        // FIND ROW IN DATATABLE
                        if (DataTable.Rows.Contains(priKeys))
                        {
                            DataRow existsRow = DataTable.Rows.Find(priKeys);
                            // Save values to exists row
                            foreach (string dc in importRowNames)
                            {
                                if (String.IsNullOrEmpty(dc)) continue; // preskocim to co nebude na pozadi
                                if (DataTable.Columns[dc].ReadOnly) continue;
                                if (ValueDic.ContainsKey(dc)) continue; // index pres ktery mam klice preskakuju
                                if (DataTable.Columns[dc].DataType == typeof(DateTime))
                                {
                                    if (newrow.IsNull(dc)) newrow[dc] = DateTime.Now;// pokud je date NULL nahradim aktualnim casem              
                                }
                                existsRow[dc] = newrow[dc];
                            }
                            // Unlike the other import, the update and add messages here carry the
                            // key values from str1.
                            WriteLog("Record rewrite successful. "+str1, CVSAction.update);
                            existsRow.EndEdit();
                        }
                        // New record is Add
                        else
                        {
                            DataTable.Rows.Add(newrow);
                            WriteLog("Record added successful"+str1, CVSAction.info);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures stop the import at the current line and are logged, not rethrown.
                Err.WriteErr("import cvs file faild", ex);
            }
        }
        /// <summary>
        ///   Načte CSV soubor ze zadané cesty.
        /// </summary>
        /// <param name="FileName">Ccesta k souboru</param>
        /// <param name="IsFirstRowHeader">Je první řádek csv zápisem dat, či zápisem hlavičky souboru.
        /// Je-li zatrhnuto první řádek bude zaznamenán do proměnné header. Pokud ne pak proměnná header obsahuje NULL.</param>
        public CVSFile(string FileName, bool IsFirstRowHeader, string[] delimery,string TextDelimiter)
        {
            // Reads every line, then cleans each one: it is trimmed, every double quote and every
            // TextDelimiter occurrence are removed, and it is dropped if empty or starting with
            // "//". Quotes are removed rather than parsed, so a separator inside a quoted field
            // still splits it.
            StringCollection dataString = TextFile.ReadAllLineFormFile(FileName);
            StringCollection dataString1 = new StringCollection();

            foreach (string s in dataString)
            {
                string r = s.Trim().Replace("\"", "");
                if (!string.IsNullOrEmpty(TextDelimiter)) r = r.Replace(TextDelimiter, "");
                if (!string.IsNullOrEmpty(r))
                {
                    // pokud je radek oznacen jako poznamka ignoruju ho
                    if (!r.StartsWith("//"))
                    {
                        dataString1.Add(r);
                    }
                }
            }
            dataString = dataString1;

            Filename = FileName;
            this.delimery = delimery;
            // Count of kept lines; the grid gets one row fewer when the first line is a header.
            // For example, lines "A;B", "1;2;" and "3" with a header give header [A, B] and data
            // [[1, 2], [3, null]], and the trailing empty field of "1;2;" is dropped.
            int arrayLength = dataString.Count;
            // prvni radek urcuje pocet sloupcu; neni-li hlavickou, je prvnim radkem dat
            string[] firstRow = arrayLength > 0 ? dataString[0].Split(delimery, StringSplitOptions.None) : new string[0];
            int firstData = IsFirstRowHeader ? 1 : 0;
            if (IsFirstRowHeader && arrayLength > 0)
            {
                // Without the header flag, or when no lines are kept, header stays null.
                header = firstRow;
            }

            // Math.Max keeps the row count at 0 when a header is expected but no lines remain.
            data = new String[Math.Max(arrayLength - firstData, 0), firstRow.Length];

            for (int i = firstData; i < arrayLength; i++)
            {
                string[] tmpStr = dataString[i].Split(delimery, StringSplitOptions.None);

                // pole navic za poslednim sloupcem (napr. oddelovac na konci radku) se vynechaji
                for (int j = 0; j < tmpStr.Length && j < firstRow.Length; j++)
                {
                    data[i - firstData, j] = tmpStr[j];
                }
            }

        }
        /// <summary>
        /// Numbers the log messages within one import; it is reset at the start of each import and
        /// by the DataTable constructor.
        /// </summary>
        int rowlogindex=0;
        /// <summary>
        /// Increments the counter even when nothing is subscribed, and prefixes the message with it
        /// zero-padded to three digits; for example, the 7th message becomes "007| ...".
        /// </summary>
        private void WriteLog(string Msg, CVSAction typeMsg)
        {
            rowlogindex++;
            if (EventCVSFileLog != null)
                EventCVSFileLog(rowlogindex.ToString("000") +"| "+ Msg, typeMsg);
        }
        /// <summary>
        /// Builds the grid from a DataTable without touching disk: captions become header, and each
        /// cell's ToString becomes data, with DBNull values becoming empty strings. NewFilename is
        /// only stored in Filename, and delimery keeps its default.
        /// </summary>
        public CVSFile(DataTable dt, string NewFilename)
        {
            Filename = NewFilename;
            rowlogindex = 0;
            if (dt == null)
                throw new ArgumentException("dt is null");

            header = new string[dt.Columns.Count];
            for (int c = 0; c < dt.Columns.Count; c++)
            {
                header[c] = dt.Columns[c].Caption;
            }
            data = new string[dt.Rows.Count, dt.Columns.Count];
            int r = 0;
            foreach (DataRow dr in dt.Rows)
            {
                for (int c = 0; c < dt.Columns.Count; c++)
                {
                    data[r, c] = dr[c].ToString();
                }
                r++;
            }
        }
        ///		<summary>
        ///			Generates a CSV file Data Table
        ///		</summary>
        ///		<param name="Filename">Path to the CSV file you will create or overwrite</param>
        ///		<param name="dataSet">Your DataSet</param>
        public static void WriteToCSVFile(string Filename, System.Data.DataSet dataSet, string delimiter, char StringSepareWord)
        {
            // Writes one file per table, named by appending the table name and ".csv" to Filename,
            // so Filename acts as a path prefix: "export_" with table Items gives
            // "export_Items.csv". Existing files are overwritten.
            for (int t = 0; t < dataSet.Tables.Count; t++)
            {
                string delim = delimiter;
                DataTable dt = dataSet.Tables[t];
                string strDataLine = String.Empty;
                for (int a = 0; a < dt.Columns.Count; a++)
                {
                    DataColumn column = dt.Columns[a];

                    // Every header cell and text field is wrapped in StringSepareWord and followed
                    // by the delimiter, so each line ends with a trailing delimiter before "\n".
                    strDataLine += StringSepareWord + column.Caption + StringSepareWord + delim;
                }
                strDataLine += "\n";
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow row = dt.Rows[i];
                    for (int a = 0; a < dt.Columns.Count; a++)
                    {

                        // Decimal and double values are written unwrapped with spaces removed, so
                        // "1 234,5" becomes "1234,5". DBNull falls to the text branch and is
                        // written as an empty wrapped field.
                        if (row[a].GetType() == typeof(decimal) || row[a].GetType() == typeof(double))
                        {
                            strDataLine = strDataLine + row[a].ToString().Replace(" ", "") + delim;
                        }
                        else
                        {
                            string r = row[a].ToString();
                            // Inside a text field the wrapper character becomes a space and every
                            // delimiter occurrence is deleted. With ";" and a double quote, the
                            // value a;"b" is written as "a b " between quotes.
                            strDataLine += StringSepareWord + r.Replace(StringSepareWord, ' ').Replace(delimiter, "") + StringSepareWord + delim;
                        }
                    }
                    strDataLine += "\n";

                }
                // The whole table text is built in memory first and written in one call as UTF-8,
                // with the byte order mark that Encoding.UTF8 emits.
                System.IO.File.WriteAllText(Filename + dt.TableName + ".csv", strDataLine, System.Text.Encoding.UTF8);
            }
        }
        /// <summary>
        /// Signature of the log event: the message with its counter prefix, and the kind of action.
        /// </summary>
        public delegate void CVSLogEventHandler(string Msg, CVSAction typeErr);

        /// <summary>
        /// Nastane event který je volán pokus je přiřazen objekt CVSFile
        /// </summary>
        public event CVSLogEventHandler EventCVSFileLog;
    }
}
