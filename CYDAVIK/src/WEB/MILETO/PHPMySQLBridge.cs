/*
 * Sends SQL text and its parameters as form fields in an HTTP POST to one URL and wraps the reply
 * in an XMLWEBRequestMySQL. The public Query and NonQuery differ only in the TYPE_QUERY value they
 * send. Both go through the private Query, which reuses one Post_Data list and one result object,
 * so a returned result is overwritten by the next call.
 */
using System;

namespace CYDAVIK.WEB.MILETO
{
    public class PHPMySQLBridge
    {

        public WebPostRequest WebPostRequest;
        public XMLWEBRequestMySQL XMLWEBRequest;

        public POSTs Post_Data = new POSTs();

        public String URL = "";
 
        public PHPMySQLBridge(String URL)
        {
            this.URL = URL;
            this.WebPostRequest = new WebPostRequest(URL);
            XMLWEBRequest = new XMLWEBRequestMySQL();
            
        }


        private XMLWEBRequestMySQL Query(String Query, TypeSQLQuery TypeQuery, object[] Parameters)
        {
            // Fields are sent as SQL_QUERY, TYPE_QUERY as the enum name, then PARAM_0, PARAM_1 and
            // so on in order. Query("select ?", 5) sends PARAM_0=5, and a null parameter becomes
            // an empty string.
            Post_Data.Clear();
            Post_Data.Add("SQL_QUERY", Query);
            Post_Data.Add("TYPE_QUERY", TypeQuery.ToString());
            for (int i = 0; i < Parameters.Length; i++)
                Post_Data.Add("PARAM_" + i, Convert.ToString(Parameters[i]));

            XMLWEBRequest.OTXML_SQLQuery = Query;
            XMLWEBRequest.OTXML_TypeData = TypeQuery;
            XMLWEBRequest.OTXML_Data = this.WebPostRequest.GetResponse(Post_Data,URL);
            // PHPResult keeps the raw reply so it can be compared after ReflectionFromString; if
            // the two still match, both are written to the error log.
            XMLWEBRequest.PHPResult = XMLWEBRequest.OTXML_Data;
            Log.Err.Write("WEB POST:" + XMLWEBRequest.OTXML_Data, null, Log.TypeMsgErr.Info, Log.Err.ViewMsg.NoView, null);
            XMLWEBRequest.ReflectionFromString();
            if (XMLWEBRequest.PHPResult == XMLWEBRequest.OTXML_Data)
            {
                Log.Err.WriteErr("Return PHP: " + XMLWEBRequest.PHPResult + "/n Return after reflection" + XMLWEBRequest.OTXML_Data);
            }
            return XMLWEBRequest;
        }



        /// <param name="Parameters">Hodnoty pro ? v dotazu, v poradi</param>
        public XMLWEBRequestMySQL Query(String Query, params object[] Parameters)
        {
            return this.Query(Query, TypeSQLQuery.SQLQuery, Parameters);
        }

        public XMLWEBRequestMySQL NonQuery(String Query, params object[] Parameters)
        {
            return this.Query(Query, TypeSQLQuery.NonSQLQuery, Parameters);
        }


    }
}
