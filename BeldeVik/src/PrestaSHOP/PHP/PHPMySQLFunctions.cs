/*
 * Keeps the PHPMySQL bridge passed to its constructor in a private field; the class has no other
 * members that use it.
 */
using CYDAVIK;
using System.Windows.Forms;
using CYDAVIK.Log;
using CYDAVIK.WEB.MILETO;
using BeldeVik.PrestaSHOP.WCT;

namespace BeldeVik.PrestaSHOP.PHP
{
    /// <summary>
    /// PHP MySQL Function
    /// </summary>
    public class PHPMySQLFunctions
    {
        
        

        private PHPMySQL PhpMySQL;

        public PHPMySQLFunctions(PHPMySQL PhpMySQL)
        {
            this.PhpMySQL = PhpMySQL;
        }


        


    }
}
