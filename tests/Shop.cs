using System;
using System.IO;
using System.Reflection;
using CalvaNo.ZALRORA;
using CYDAVIK.Log;
using Xunit;

// The controls share one bridge (Kernel.PHPMySQL) and one stand-in database.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Shared test set-up: no message boxes, settings of the shop stand-in (stubs/shop), temp folders.
    /// </summary>
    static class Shop
    {
        static bool loaded;

        public static void NoView()
        {
            Err.DefaultErrView = Err.ViewMsg.NoView;
            Err.DefaultSuccesView = Err.ViewMsg.NoView;
        }

        /// <summary>
        /// Loads Setup\config.xml (copied from stubs/shop) once, which initialises Kernel.
        /// </summary>
        public static ZALRORA_Config Init()
        {
            NoView();
            if (!loaded)
            {
                ZALRORA_Config.Config_SKLAD.LoadFromFile();
                loaded = true;
            }
            return ZALRORA_Config.Config_SKLAD;
        }

        /// <summary>
        /// Runs a control's private handler, as its button or event would.
        /// </summary>
        public static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        public static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        /// <summary>
        /// First cell of the stand-in database's answer.
        /// </summary>
        public static string Scalar(string sql, params object[] values)
        {
            Init();
            return BeldeVik.PrestaSHOP.Kernel.PHPMySQL.Query(sql, values).OTXML_Data;
        }

        public static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "shop-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }
    }
}
