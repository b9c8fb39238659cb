/*
 * Base record for cached items: a component name, an assembly name and a free Tag object, all
 * public and unset at creation.
 */
using System;

namespace CYDAVIK.Cache
{
    public class Cache
    {
        #region Attributs

        public string AssemblyFullName;
        public string NameComponent;
        public Object Tag;

        #endregion

        #region Constructeur
        /// <summary>
        /// Constructeur
        ///</summary>
        public Cache()
        {
        }
        #endregion
    }
}
