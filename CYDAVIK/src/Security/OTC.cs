/*
 * Checks a developer licence file against the current machine. LicOK reads the file, decrypts it
 * with KEY_XML and turns the bytes into an oCRTDevLic. It then compares that object's DevLic and
 * NameAdn with an object built from a fingerprint of the C volume serial, the CPU id and the
 * Windows user. Outcomes are recorded in the shared ErrMsg, and creating any OTC instance sets the
 * static Licence flag to true.
 */
using System.Security.OTSecurity;
using Microsoft.Win32;
using CYDAVIK.Crypto;
using CYDAVIK.File;
using CYDAVIK.IdentityHW;
using CYDAVIK.Log;
using CYDAVIK.Registry;
using System;

#pragma warning disable 1591

namespace CYDAVIK.Security
{
    /// <summary>
    /// License machine HW HDD CPU.
    /// </summary>
    public sealed class OTC
    {
        public static bool Licence;
        public static readonly ErrMsg ErrMsg = new ErrMsg();

        internal static readonly byte[] KEY_XML = new byte[] { 0x00, 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08, 0x09, 0x0a, 0x0b, 0x0c, 0x0d, 0x0e, 0x0f, 0x10, 0x11, 0x12, 0x13, 0x14, 0x15, 0x16, 0x17, 0x18, 0x19, 0x1a, 0x1b, 0x1c, 0x1d, 0x1e, 0x1f };
        /// <summary>
        /// Returns false when the file is missing, cannot be read as an oCRTDevLic, or does not
        /// match this machine. Any other failure is rethrown, wrapped with the message "Load
        /// licence faild".
        /// </summary>
        public static bool LicOK(string FileName)
        {
            try
            {
                if (!Directory.ExistFile(FileName))
                    return false;

                if (FileName != string.Empty)
                {
                    oCRTDevLic oCReaded = GetCrtTxtFromFile(FileName);
                    if (oCReaded == null)
                        return false;

                    oCRTDevLic oC = GetCRTTxT();
                    return CompareObject(oCReaded, oC);
                }

                return false;
            }
            catch (Exception ex)
            {
                throw new Exception("Load licence faild", ex);
            }
        }
        /// <summary>
        /// Both one-line getters rely on the file existing and decrypting to an oCRTDevLic, since
        /// the result of GetCrtTxtFromFile is used without a null check.
        /// </summary>
        public static string GetSAPAddon(string Filename) { return GetCrtTxtFromFile(Filename).NameAdn; }
        public static string GetDevLic(string Filename) { return GetCrtTxtFromFile(Filename).DevLic; }



        private static oCRTDevLic GetCrtTxtFromFile(string filename)
        {
            if (Directory.ExistFile(filename))
            {
                byte[] output = File.Binary.Read(filename);
                output = Crypto.Crypto.DecryptToByte(output, KEY_XML);
                object readObject = oCRTDevLic.GetObject(output);
                // Anything that deserializes to another type, or to null, falls through to the
                // null return.
                if (readObject is oCRTDevLic)
                    return (oCRTDevLic)readObject;
            }
            else
                ErrMsg.AddErrorMsg("Development file [" + filename + "] not found.");
            return null;
        }
        private static bool CompareObject(oCRTDevLic oC1, oCRTDevLic oC2)
        {
            // Both fields must match exactly. The expected NameAdn is the literal set in
            // GetCRTTxT, and DevLic is compared case-sensitively against the upper-cased
            // fingerprint.
            if (oC1.DevLic == oC2.DevLic && oC1.NameAdn == oC2.NameAdn)
            {
                ErrMsg.AddActionSuccess("Development licence registred succesfull.");
                return true;
            }

            ErrMsg.AddActionSuccess("Development licence fail \n" + oC1.ToString() + "\n NOT EQUAL \n" + oC2.ToString());
            return false;
        }

        private static oCRTDevLic GetCRTTxT() { return new oCRTDevLic { DevLic = OTC.GetDevLic(), NameAdn = "Name" }; }

        internal static string GetDevLic()
        {
            // For example, volume 1A2B, CPU id bfeb and user admin give "[HDDVOLUME 1A2B][CPU
            // BFEB][USERWIN ADMIN]", because the whole string, labels included, is upper-cased.
            string Output = "[HDDVolume " + GetHWInfo.GetVolumeSerial("C") + "][CPU " + GetHWInfo.GetCPUId() + "][UserWin " + GetHWInfo.GetCurrentUserWin() + "]";
            return Output.ToUpper();
        }
        /// <summary>
        /// Computed once, when the class is first used, so the CPU is queried during type
        /// initialization.
        /// </summary>
        internal static readonly string hs1 = SH5.SHAHash("HS1_SECRET_PLACEHOLDER", GetHWInfo.GetCPUId());
        internal static readonly string hs2 = SH5.SHAHash("HS2_SECRET_PLACEHOLDER", GetHWInfo.GetCPUId());
        internal static readonly string Salt = "SALT_PLACEHOLDER";
        internal static readonly string Salt2 = "SALT2_PLACEHOLDER";

        internal static string SH1(string NameAddon)
        {
            return SH5.SHAHash("SH1_SECRET_PLACEHOLDER", NameAddon);
        }
        public static string GetHW()
        {
            // Going through an instance runs the constructor, so this call also sets Licence to
            // true.
            OTC oOTC = new OTC();
            return oOTC.DevLicOnlyHW();
        }
        string DevLicOnlyHW()
        {

            string Output = "[HDDVolume " + GetHWInfo.GetVolumeSerial("C") + "][CPU " + GetHWInfo.GetCPUId() + "][UserWin " + GetHWInfo.GetCurrentUserWin() + "]";
            return Output.ToUpper();

        }

        public OTC()
        {
            Licence = true;
        }

        private string MemoryStreamoCRTTxt(oCRTDevLic oC = null)
        {
            if (oC == null)
                oC = GetCRTTxT();

            try
            {
                return oC.GetStreamStringUTF8();
            }
            finally
            {
                oC = null;
            }
        }
        public string ModLic() { return ""; }
    }



}
