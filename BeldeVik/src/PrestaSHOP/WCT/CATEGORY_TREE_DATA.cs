/*
 * Holds the text fields of one shop category as read from the database, plus a copy constructor
 * that copies each field.
 */
using System;

namespace BeldeVik.PrestaSHOP.WCT
{
    /// <summary>
    /// Data kategorie ve stromu kategorii (Tag uzlu OTCATEGORY_TREE)
    /// </summary>
    public class CATEGORY_TREE_DATA
    {
        public string idCategory;
        public string IdParent;
        public string Name;
        public string Description;
        public string MetaDescription;

        public CATEGORY_TREE_DATA()
        {
        }

        /// <summary>
        /// Copies all five string references. Strings are immutable, so the copy shares no state it
        /// could change.
        /// </summary>
        public CATEGORY_TREE_DATA(CATEGORY_TREE_DATA cat)
        {
            this.idCategory = cat.idCategory;
            this.IdParent = cat.IdParent;
            this.Name = cat.Name;
            this.Description = cat.Description;
            this.MetaDescription = cat.MetaDescription;
        }
    }
}
