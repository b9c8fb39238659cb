/*
 * Reads every manufacturer's id and name through PHPMySQL.Query and keeps the reply in data. On
 * success it returns the first table with an extra row of id 0 named "NONE". On an empty reply or
 * an exception it returns a two-element object array. Callers must therefore check which type they
 * got.
 */
using System;
using System.Data;
using CalvaNo.ZALRORA;
using static BeldeVik.PrestaSHOP.Kernel;

using CYDAVIK.WEB.MILETO;
using CYDAVIK.Log;

namespace BeldeVik.PrestaSHOP.BODB
{
    public class MANUFACTURER : BeldeVik.PrestaSHOP.WCT.ICategory
    {

        #region ICategory

        public string SQL
        {
            get
            {
                return "SELECT id_manufacturer,name FROM ps_manufacturer";

            }
            // Assignments are discarded; the getter returns the same fixed query every time.
            set
            {

            }
        }

        public String NameQuery
        {
            get { return "MANUFACTURER TABLE"; }
        }
        public XMLWEBRequestMySQL Data
        {
            get
            {
                return this.data;
            }
            set { this.data = value; }
        }
        #endregion
        XMLWEBRequestMySQL data = new XMLWEBRequestMySQL();

        public object LoadManufacturerFromWEB()
        {
            DataTable Kat = null;
            try
            {
                this.data = PHPMySQL.Query(SQL);
                if (this.data.DataIsEmpty == false)
                {
                    Kat = this.data.TablePHP.ds.Tables[0];
                    // The table belongs to the DataSet held in data, so this added row also
                    // appears in Data.
                    Kat.Rows.Add(new object[] { 0, "NONE" });
                    return Kat;
                }

            }
            catch (Exception ex)
            {
                Err.WriteErr(" Load data from web faild", ex);
            }
           // Reached both on an empty reply and after a logged exception.
           return  new object[] { 0, "ERROR" };
        }
    }

   
}
