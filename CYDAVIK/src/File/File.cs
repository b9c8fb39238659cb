/*
 * Static file helpers for a Windows Forms application: copying with an overwrite prompt,
 * generating a random file name, and deleting a file if it is present.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace CYDAVIK.File
{
    /// <summary>
    /// Operace nad File IO
    /// </summary>
    public class File
    {
        public static void CopyFile(string sourceFileName, string destFileName)
        {
            // If the target exists the user is asked first: Yes deletes it before copying, and No
            // returns without copying. Errors from that delete are not caught here.
            if (System.IO.File.Exists(destFileName))
            {
                if (MessageBox.Show("Soubor již existuje ? Přespat soubor [" + destFileName + "]", "Upozornění", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    System.IO.File.Delete(destFileName);
                }
                else return;
            }
            try
            {
                // Lets the UI process pending messages before the blocking copy.
                Application.DoEvents();
                System.IO.File.Copy(sourceFileName, destFileName);
            }
            catch (Exception ex)
            {
                // Copy failures are logged, not thrown, so the caller gets no signal of them.
                Log.Err.WriteErr("Soubor [" + sourceFileName + "] nezle zkopirovat do [" + destFileName + "]", ex);
            }
        }

        public static string GetRandomFilename()
        {
            // Only generates a name; no file is created.
            return System.IO.Path.GetRandomFileName();
        }

        public static void DeleteFile(string pathFile)
        {
            if (System.IO.File.Exists(pathFile))
            {
                System.IO.File.Delete(pathFile);
            }
        }
    }
}
