/*
 * Loads the active taxes for the configured language by joining ps_tax_lang to ps_tax. The query
 * is filtered on IDLang and active = 1. LoadTax builds a new TAX, stores it in the static Tax, and
 * runs LoadTaxFromWEB. It then returns the instance, not the method's result, so callers read the
 * rows through Data. On success the table gains a "NONE" row with id_tax 0.
 */
using System;
using System.Data;
using CalvaNo.ZALRORA;
using static BeldeVik.PrestaSHOP.Kernel;
using BeldeVik.PrestaSHOP.WCT;
using CYDAVIK.WEB.MILETO;
using CYDAVIK.Reflection;
using CYDAVIK.Log;

namespace BeldeVik.PrestaSHOP.BODB
{
   public class TAX : ICategory //---------------------------Tax
    {
        /// <summary>
        /// Each LoadTax call replaces this with a new instance.
        /// </summary>
        public static TAX Tax;
        /// <summary>
        /// Uloženy pouze DOwnload nestačí !!!!
        /// </summary>
        XMLWEBRequestMySQL data = new XMLWEBRequestMySQL();
       

        #region ICategory
        public String SQL
        {
            get
            {

                // IDLang is read on every get, so a change to the setup applies to the next query.
                return "SELECT ps_tax_lang.id_lang,ps_tax.active,ps_tax_lang.id_tax,ps_tax_lang.name,ps_tax.rate FROM   ps_tax_lang ps_tax_lang " +
                        " INNER JOIN " +
                       " ps_tax ps_tax " +
                   " ON (ps_tax_lang.id_tax = ps_tax.id_tax) WHERE (ps_tax_lang.id_lang = " + ZALRORA_Config.Config_SKLAD.PRESTA_SETUP.IDLang.ToString() + ") AND (ps_tax.active = 1)";
            }
        }

        public String NameQuery
        {
            get { return "TAX Table"; }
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
        public static TAX LoadTax()
        {
            TAX.Tax = new TAX();
            TAX.Tax.LoadTaxFromWEB();

            return TAX.Tax;
        }
        public object LoadTaxFromWEB() //------------ Tax
        {
            DataTable Kat = null;
            try
            {
                // Resetting first means that if Query throws, data holds an empty reply rather
                // than the previous one.
                this.data = new XMLWEBRequestMySQL();
                this.data = PHPMySQL.Query(SQL);
                if (this.data.DataIsEmpty == false)
                {
                    Kat = this.data.TablePHP.ds.Tables[0];
                    // Values follow the SELECT column order; rate, the fifth column, gets no
                    // value.
                    Kat.Rows.Add(new object[] { null, null, 0, "NONE" }); // id_lang, active, id_tax, name
                    return Kat;
                }

            }
            catch (Exception ex)
            {
                Err.WriteErr(" Load data from web faild", ex);
            }
            
            // This two-element shape does not match the five tax columns, so callers must check
            // the returned type.
            return new object[] { 0, "ERROR" };
        }
      
    }
}
