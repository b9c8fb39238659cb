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


        private XMLWEBRequestMySQL Query(String Query, TypeSQLQuery TypeQuery)
        {

            XMLWEBRequest.WELTELIN_SQLQuery = Query;
            XMLWEBRequest.WELTELIN_TypeData = TypeQuery;
            XMLWEBRequest.WELTELIN_Data = this.WebPostRequest.GetResponse(Post_Data,URL);
            XMLWEBRequest.PHPResult = XMLWEBRequest.WELTELIN_Data;
            Log.Err.Write("WEB POST:" + XMLWEBRequest.WELTELIN_Data, null, Log.TypeMsgErr.Info, Log.Err.ViewMsg.NoView, null);
            XMLWEBRequest.ReflectionFromString();
            if (XMLWEBRequest.PHPResult != XMLWEBRequest.WELTELIN_Data)
            {
                Log.Err.WriteErr("Return PHP: " + XMLWEBRequest.PHPResult + "/n Return after reflection" + XMLWEBRequest.WELTELIN_Data);
            }
            return XMLWEBRequest;
        }



        public XMLWEBRequestMySQL Query(String Query)
        {
            return this.Query(Query, TypeSQLQuery.SQLQuery);
        }

        public XMLWEBRequestMySQL NonQuery(String Query)
        {
            return this.Query(Query, TypeSQLQuery.NonSQLQuery);
        }


    }
}
