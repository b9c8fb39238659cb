/*
 * Ordered collection of HTML field id and value pairs. Add replaces the value of an existing id in
 * place and appends a pair only for a new id, so Add never creates duplicates. Enumeration, Count
 * and Clear pass straight through to the underlying list.
 */
using System.Collections.Generic;

namespace CYDAVIK.WEB.MILETO
{
    public class POSTs : IEnumerable<POST>
    {
        List<POST> POSTsData = new List<POST>(7);

        public void Add(string ID_HTML, string Value)
        {
            if (ExistValue(ID_HTML))
            {

                for (int i = 0; i < POSTsData.Count; i++)
                {
                    if (POSTsData[i].ID_HTML == ID_HTML)
                    {
                        // POST is a struct, so the list hands out a copy. The changed copy must be
                        // written back, or the stored value stays unchanged.
                        POST p = POSTsData[i];
                        p.Value = Value;
                        POSTsData[i] = p;
                    }
                }

            }
            else
            {
                POSTsData.Add(new POST(ID_HTML, Value));
            }

        }


        private bool ExistValue(string ID_HTML)
        {
            if (POSTsData.Exists(x => x.ID_HTML == ID_HTML))
                return true;
            else
                return false;
        }

        /// <summary>
        /// An unknown id yields a default POST with both fields null rather than an exception.
        /// </summary>
        public POST GetValue(string ID_HTML)
        {

            return POSTsData.Find(x => x.ID_HTML == ID_HTML);
        }

        public int Count()
        {
            return POSTsData.Count;
        }

        public void Clear()
        {
            POSTsData.Clear();
        }

        public IEnumerator<POST> GetEnumerator()
        {
            return POSTsData.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return POSTsData.GetEnumerator();
        }
    }



    public struct POST
    {
        public string Value;
        public string ID_HTML;

        public POST(string ID_HTML, string Value)
        {
            this.Value = Value;
            this.ID_HTML = ID_HTML;
        }
    }


}
