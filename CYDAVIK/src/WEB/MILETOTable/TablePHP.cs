/*
 * Turns a MySQL web reply into a DataSet with one table, Query, whose columns are the reply's
 * column names. Its rows come from OTXML_Data, a flat list of values separated by [#] and laid out
 * row after row, OTXML_ColumnCount values per row. Nothing past the columns is added unless the
 * status is QueryRunOK.
 */
using System;
using System.Data;
using System.Text.RegularExpressions;

namespace CYDAVIK.WEB.MILETOTable
{
    /// <summary>
    /// Predstavuje namapování tabulky ze serveru do datatabulky v dll
    /// </summary>
    public class TablePHP
    {
        public DataSet ds;

        /// <param name="br">Vstupem je navratová hodnota z webPOstRequestu ve webu (součást objektu WEB)</param>
        public void AddData(CYDAVIK.WEB.MILETO.XMLWEBRequestMySQL br)
        {
            ds = new DataSet();

            DataTable table = ds.Tables.Add("Query");
            if (br.OTXML_StatusQuery == CYDAVIK.WEB.MILETO.StatusQuery.QueryRunOK)
            {
                // A single empty column name marks the reply as empty; any value found below sets
                // the flag back to false.
                if (br.Columns.Length == 1)
                {
                    if (String.IsNullOrEmpty(br.Columns[0]))
                    {
                        br.DataIsEmpty = true;
                    }
                    else
                    {
                        br.DataIsEmpty = false;
                    }

                }
                foreach (string s in br.Columns)
                {
                    table.Columns.Add(s);
                }

                Regex r1 = new Regex(@"\[#\]"); // Split to each value, row after row
                // Example: with ColumnCount 2, the data 1[#]a[#]2[#]b gives indexes 0,1,0,1; a row
                // is added when the index wraps to 0 at i=2 and after the last value, giving rows
                // (1,a) and (2,b).
                string[] values = r1.Split(br.OTXML_Data);

                if (values.Length == 1)
                {
                    // Empty data leaves the table with its columns but no rows.
                    if (values[0] == String.Empty) return;
                }


                DataRow row = table.NewRow();


                int index = 0;
                for (int i = 0; i < values.Length; i++)
                {
                    br.DataIsEmpty = false;
                    index = i % br.OTXML_ColumnCount;
                    if ((index == 0) && i != 0)
                    {
                        table.Rows.Add(row);
                        if (i != values.Length)
                            row = table.NewRow();

                    }

                    row[index] = values[i];

                    // A trailing partial row is still added, with its unfilled cells left at
                    // DBNull.
                    if (i == values.Length-1)
                    {
                        table.Rows.Add(row);
                    }

                }

            }

        }
    }
}
