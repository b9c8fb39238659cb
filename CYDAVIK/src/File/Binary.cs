/*
 * Writes a byte array to a file, replacing any existing contents, and reads a whole file back into
 * one array sized to the file length; CrtPblcOTSAPXML.SaveToFile writes its encrypted license
 * bytes through Write.
 */
using System;
using System.IO;

namespace CYDAVIK.File
{
    public class Binary
    {
        /// <summary>
        /// Zapíše byte[] jako soubor
        /// </summary>
        /// <param name="PathFileName">Umístění souboru</param>
        /// <param name="Byte">Bajty pro zápis</param>
        public static void Write(string PathFileName, Byte[] Byte)
        {
            using (FileStream fs = new FileStream(PathFileName, FileMode.Create))
            {
                fs.Write(Byte, 0, Byte.Length);

            }
        }

        public static Byte[] Read(string FileName)
        {
            using (FileStream fs = new FileStream(FileName, FileMode.Open))
            {
                Byte[] b = new Byte[fs.Length]; 
                fs.Read(b, 0, (int)fs.Length);
                return  b;

            }
        }


    }
}
