/*
 * Keeps the working folder captured when the type initializes and derives from it an upper-cased
 * attachment folder named after a file.
 */
using System;
using System.IO;

namespace CYDAVIK
{
    public static class CYDAVIK_DATA
    {
        public static string Path = Environment.CurrentDirectory;
        public static string PathAttach = Path;
        public static void SetPath(string Filename)
        {
            FileInfo fi = new FileInfo(Filename);
            // "report.xls" gives "REPORT", so PathAttach becomes Path\REPORT. Only the last
            // extension goes, so "a.b.b" gives "A.B"; a name without extension stays whole.
            string NameTemp = System.IO.Path.GetFileNameWithoutExtension(fi.Name).ToUpper();
            PathAttach = Path + @"\" + NameTemp;
        }
    }
}
