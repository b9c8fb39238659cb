/*
 * Holds licence helpers. ExistLicFile writes a fixed value under the current user's
 * Software\OTPrestaGear key, named "LIC", and returns the result of that write. OTLicKey carries a
 * licence type and a hardware identity taken from the CPU id.
 */
using System;
using Microsoft.Win32;


namespace BeldeVik.PrestaSHOP.License
{
    public class OTPrestaLicense
    {
        public Boolean ExistLicFile()
        {
            String t_file = "asdasdasdadasdadadsadsa";
            return CYDAVIK.Registry.RegistryUtils.SetRegistryValue(Registry.CurrentUser, @"Software\OTPrestaGear", "LIC", t_file);
        }

        public void GetLicKeyRegistry()
        {
            String t_file = "asdasdasdadasdadadsadsa";
            Object t_lic = CYDAVIK.Registry.RegistryUtils.GetRegistryValue(Registry.CurrentUser, @"Software\OTPrestaGear", "LIC", OTLicKey.GetHWLic());
        }

        public void GetLicKeyFromSetupFile()
        {

        }

        public void SaveLicToSetupFile()
        {

        }
    }

    public class LogToCentralWeb
    {

    }
    
    /// <summary>
    /// Each instance starts with LicType.None. GetHWLic always returns a fresh instance.
    /// </summary>
    [Serializable]
    sealed class OTLicKey
    {
        public LicType LicType = LicType.None;
        /// <summary>
        /// Re-reads the CPU id on every access. Nothing is cached.
        /// </summary>
        public String HW
        {
            get
            {
                return GetHWIdentity();
            }
        }

        public String WEBSite
        {
            get
            {
                return "www.Brilania.net";
            }
        }

        String GetHWIdentity()
        {
            try
            {
                return CYDAVIK.IdentityHW.GetHWInfo.GetCPUId();
            }
            catch (Exception)
            {
                // Any failure reading the CPU id is replaced by this generic exception. The
                // original exception is discarded.
                throw new Exception("Critical HW-lic Faild !");
            }
        }

        public static OTLicKey GetHWLic()
        {
            return new OTLicKey();
        }
    }
}
