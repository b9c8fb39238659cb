/*
 * Keeps text area content and a separate head part as strings, both starting empty rather than
 * null, plus the inherited update timestamp.
 */
namespace BeldeVik.TinyMCE
{
    public class TinyMCE_LocalData : TinyMCE_DATA
    {
      
        private string textAreaData = "";
        private string textAreaData_HEAD = "";



        public string TextAreaData
        {
            get { return textAreaData; }
            set { textAreaData = value; }
        }

        public string TextAreaData_HEAD
        {
            get { return textAreaData_HEAD; }
            set { textAreaData_HEAD = value; }
        }

      
    }
}
