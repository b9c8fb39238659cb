using System;

namespace CYDAVIK.Reflection
{
    /// <summary>
    /// Hodnota jedne vlastnosti (Name) objektu (Tag) pro ulozeni do XML
    /// </summary>
    [Serializable]
    public class PropertyValueToReflextion
    {
        public string Name;
        public string Tag;
        public object Value;
    }
}
