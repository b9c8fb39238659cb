/*
 * Base class with one update timestamp, inherited by the local and web data classes.
 */
using System;

namespace BeldeVik.TinyMCE
{
    public class TinyMCE_DATA
    {
        private DateTime aktualizace;

        public DateTime Aktualizace
        {
            get { return aktualizace; }
            set { aktualizace = value; }
        }

    }
}
