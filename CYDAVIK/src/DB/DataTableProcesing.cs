/*
 * Keeps a reference to the DataTable given to its constructor in a private field; the table itself
 * is not copied.
 */
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;

namespace CYDAVIK.DB
{
    public class DataTableProcesing
    {
        private DataTable dts;
        public DataTableProcesing(DataTable Source)
        {
            dts = Source;

        }
        public void UpdateAndInsert(DataTable DSInsertorUpdate)
        {
            
        }

    }
}
