using System;
using System.Data;
using System.Windows.Forms;

namespace BeldeVik.BindingNavigator
{
    /// <summary>
    /// Argumenty pro event vyhledavani
    /// </summary>
    public class VyhledejEventArgs : EventArgs
    {
       /// <summary>
       /// konstruktor pro vyhledavani
       /// </summary>
        public VyhledejEventArgs(String PodmimkaOd,DataColumn dt,String ColBetween)
        {
            this.PodminkaOd = PodmimkaOd;
            this.ColBetween = ColBetween;
            this.dt = dt;
        }


        /// <summary>
        /// retezec hledaneho spojeni
        /// </summary>
        public String PodminkaOd { get; set; }

        public String ColBetween { get; set; }


        /// <summary>
        /// sloupec ktery chci vyhlednout
        /// </summary>
        public DataColumn dt { get; set; }
    }
}
