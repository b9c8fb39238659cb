/*
 * Appends one numbered line to a text file, creating the file if it is absent; an ID of zero marks
 * the start of a new block.
 */
using System.IO;

namespace CYDAVIK.LogFile
{
    public class TextFile
    { /// <summary>
        /// Write line to text file
        /// </summary>
        /// <param name="PathFileName">Path and filename</param>
        /// <param name="Msg">Message</param>
        public static void WriteLine(string PathFileName,string Msg,int IDLine )
        {   
            using (System.IO.StreamWriter sw = System.IO.File.AppendText(PathFileName))
            {
                // An ID of 0 writes a dashed separator line first, so each sequence numbered from
                // zero is set apart in the file.
                if (IDLine == 0)
                {
                    sw.WriteLine("-----------------------------------------------------------------------------------------------------------------------------------------------");
                }

                // D3 pads to at least three digits: 7 becomes "[007]| Msg", while 1234 stays
                // "[1234]| Msg".
                sw.WriteLine("[" + IDLine.ToString("D3") + "]| " + Msg);
            }

        }

    }
}
