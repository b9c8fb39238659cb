using System.Windows.Forms;

namespace CYDAVIK.WEB
{
    /// <summary>
    /// Cteni a zapis obsahu HTML elementu (napr. TEXTAREA) v nactene strance
    /// </summary>
    public static class HTML_Element
    {
        public static void Set_ElementHTML(HtmlDocument Document, string TagName, string Name, string Value)
        {
            HtmlElement element = Find(Document, TagName, Name);
            if (element != null) element.InnerText = Value;
        }

        public static string Get_ElementHTML(HtmlDocument Document, string TagName, string Name)
        {
            HtmlElement element = Find(Document, TagName, Name);
            return element == null ? string.Empty : element.InnerText;
        }

        /// <summary>
        /// Element daneho tagu s id nebo name
        /// </summary>
        private static HtmlElement Find(HtmlDocument Document, string TagName, string Name)
        {
            foreach (HtmlElement element in Document.GetElementsByTagName(TagName))
            {
                if (element.Id == Name || element.Name == Name) return element;
            }
            return null;
        }
    }
}
