namespace CYDAVIK.File
{
    /// <summary>
    /// Operace nad adresari
    /// </summary>
    public class Directory
    {
        /// <summary>
        /// Docasny adresar, konci oddelovacem - muze se pripojit nazev souboru
        /// </summary>
        public static string TempPath
        {
            get { return System.IO.Path.GetTempPath(); }
        }

        public static bool ExistDirectory(string Path)
        {
            return System.IO.Directory.Exists(Path);
        }

        public static void CreateDirectory(string Path)
        {
            System.IO.Directory.CreateDirectory(Path);
        }

        public static bool ExistFile(string FileName)
        {
            return System.IO.File.Exists(FileName);
        }
    }
}
