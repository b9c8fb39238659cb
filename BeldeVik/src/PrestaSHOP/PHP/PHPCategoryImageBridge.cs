using System;

namespace BeldeVik.PrestaSHOP.PHP
{
    /// <summary>
    /// Most na PHP skript obrazku kategorii
    /// </summary>
    public class PHPCategoryImageBridge
    {
        private String URL = "";

        public PHPCategoryImageBridge(String URL)
        {
            this.URL = URL;
        }
    }
}
