using System;
using System.IO;
using CYDAVIK.Log;

namespace Tests
{
    /// <summary>
    /// Shared test set-up: no message boxes, temp folders.
    /// </summary>
    static class Shop
    {
        public static void NoView()
        {
            Err.DefaultErrView = Err.ViewMsg.NoView;
            Err.DefaultSuccesView = Err.ViewMsg.NoView;
        }

        public static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "shop-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }
    }
}
