using System;
using CYDAVIK.Registry;

namespace CYDAVIK.IdentityHW
{
    /// <summary>
    /// Identifikace HW pocitace (CPU, disk, uzivatel)
    /// </summary>
    public static class GetHWInfo
    {
        /// <summary>
        /// Identifikator procesoru z registru (WMI neni v Mono)
        /// </summary>
        public static string GetCPUId()
        {
            return RegistryUtils.GetRegistryValue(Microsoft.Win32.Registry.LocalMachine, @"HARDWARE\DESCRIPTION\System\CentralProcessor\0", "Identifier", "").ToString();
        }

        public static string GetVolumeSerial(string DriveLetter)
        {
            GetVol vol = new GetVol();
            return vol.GetVolumeHDD(DriveLetter).VolumeSerialNumber.ToString("X");
        }

        public static string GetCurrentUserWin()
        {
            return Environment.UserName;
        }
    }
}
