/*
 * Appends text lines to a file and reads a whole file back, either as a collection of lines or as
 * one joined string. Each writer opens the file in append mode, creating it if it is absent, and
 * closes it before returning. Each reader checks that the file exists first. Any failure during
 * reading is rethrown as a FileNotFoundException that carries the cause as its inner exception.
 */
using System;
using System.Collections.Specialized;
using System.IO;

namespace CYDAVIK.File
{
    public class TextFile
    {

        /// <summary>
        /// Zapis textu do FILE
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static void WriteLine(String PathFileName, String Msg, int IDLine)
        {
            using (StreamWriter w = System.IO.File.AppendText(PathFileName))
            {
                // An ID of 0 marks the start of a block, so a long dash separator line is written
                // before that entry.
                if (IDLine == 0) // oddelovač začátku
                {
                    w.WriteLine("-----------------------------------------------------------------------------------------------------------------------------------------------");
                }

                // The leading "\n" puts an empty line before each entry. The ID is zero-padded to
                // three digits, so 7 gives "[007]| msg", while 1234 keeps all four digits.
                w.WriteLine("\n[" + IDLine.ToString("D3") + "]| " + Msg);
            }
        }

        /// <summary>
        /// Zapis textu do FILE. Bez formátování do textového řádku
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static void Write(String PathFileName,String Msg)
        {
            using (StreamWriter w = System.IO.File.AppendText(PathFileName))
            {
                // The message is written as given, followed by a line terminator, with no ID or
                // separator.
                w.WriteLine(Msg);
            }
        }

        /// <summary>
        /// Načte řádky z požadovaného souboru.
        /// </summary>
        /// <param name="Filename"></param>
        /// <returns></returns>
        public static StringCollection ReadAllLineFormFile(string Filename)
        {

            if (System.IO.File.Exists(Filename))
            {
                StringCollection Msg = new StringCollection();

                try
                {
                    using (StreamReader file = new StreamReader(Filename))
                    {
                        string line;
                        // ReadLine strips line terminators and returns null at end of file, which
                        // ends the loop, so an empty file yields an empty collection.
                        while ((line = file.ReadLine()) != null)
                        {
                            Msg.Add(line);
                        }
                    }
                    return Msg;
                }
                catch (Exception e)
                {
                    // Any read error, such as denied access, surfaces as FileNotFoundException;
                    // check InnerException for the real cause.
                    throw new FileNotFoundException("Filename error. File: " + Filename, e);
                }
                
            }
            else throw new FileNotFoundException("Filename not found. File: " + Filename);
        }

        /// <summary>
        /// Načte řádky z požadovaného souboru.
        /// </summary>
        /// <param name="Filename"></param>
        /// <returns></returns>
        public static string ReadAllLineFormFileAsString(string Filename)
        {
            String strText = ""; 
            if (System.IO.File.Exists(Filename))
            {
                StringCollection Msg = new StringCollection();

                try
                {
                    using (StreamReader file = new StreamReader(Filename))
                    {
                        string line;
                        while ((line = file.ReadLine()) != null)
                        {
                            // Lines are joined with no separator, so a file with lines "ab" and
                            // "cd" returns "abcd".
                            strText = strText + line;
                        }
                    }
                    return strText;
                }
                catch (Exception e)
                {
                    throw new FileNotFoundException("Filename error. File: " + Filename, e);
                }

            }
            else throw new FileNotFoundException("Filename not found. File: " + Filename);
        }

    }
}
