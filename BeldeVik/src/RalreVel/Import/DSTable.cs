/*
 * Pairs a DataTable with a name and description; ToString returns the description, so list
 * controls display that text.
 */
using System;
using System.Data;

namespace BeldeVik.RalreVel.Import
{
    public class DSTable
    {
        public String Name;
        public String Description;
        public DataTable dt;
        public DSTable(String Name,String Description,DataTable dt)
        {
            this.Name = Name;
            this.Description = Description;
            this.dt = dt;
        }
        public override string ToString()
        {
            return Description;
        }
    }
}
