/*
 * Bundles one local and one web data object, both created in the constructor so neither starts
 * null, and offers a shortcut to the local text area content.
 */
namespace BeldeVik.TinyMCE
{
    public class TinyMCE_ALL_DATA
    {
        private TinyMCE_LocalData local_DATA;
        private TinyMce_WEBData wEB_DATA;

        public TinyMCE_LocalData Local_DATA
        {
            get { return local_DATA; }
            set { local_DATA = value; }
        }

        public TinyMce_WEBData WEB_DATA
        {
            get { return wEB_DATA; }
            set { wEB_DATA = value; }
        }


        public string GetLocalTextArea()
        {
            // The setter accepts null, so this returns an empty string then instead of throwing.
            if (local_DATA != null)
            {                     
                return local_DATA.TextAreaData;
            }
            else return string.Empty;
            
        }


        public TinyMCE_ALL_DATA()
        {
            local_DATA = new TinyMCE_LocalData();
            wEB_DATA = new TinyMce_WEBData();

        }



    }
}
