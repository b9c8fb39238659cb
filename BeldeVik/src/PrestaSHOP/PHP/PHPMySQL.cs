using CYDAVIK.WEB.MILETO;

namespace BeldeVik.PrestaSHOP.PHP
{
    /// <summary>
    /// Dotazy do MySQL databaze obchodu pres PHP bridge skript na web serveru
    /// </summary>
    public class PHPMySQL
    {
        public PHPMySQLBridge PHPMySQLBridge;

        public PHPMySQL(string URL)
        {
            PHPMySQLBridge = new PHPMySQLBridge(URL);
        }

        /// <param name="Parameters">Hodnoty pro ? v dotazu, v poradi</param>
        public XMLWEBRequestMySQL Query(string SQL, params object[] Parameters)
        {
            return PHPMySQLBridge.Query(SQL, Parameters);
        }

        public XMLWEBRequestMySQL NonQuery(string SQL, params object[] Parameters)
        {
            return PHPMySQLBridge.NonQuery(SQL, Parameters);
        }
    }
}
