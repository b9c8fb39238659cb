/*
 * Creates and reads add-on license data, but only when Crypto.AllowRegistredPC reports the machine
 * as allowed. SaveToFile serializes an oCRTDevLic holding the upper-cased license text and add-on
 * name, encrypts it with OTC.KEY_XML, writes the bytes to the file and returns them as Base64.
 * ModulLicEnc and ModulLicDecrypt run TripleDES through SymCryptography, with a key from OTC.SH1
 * of the add-on name and OTC.Salt. Text encrypted for one add-on name therefore decrypts only with
 * the same name.
 */
using System;
using System.IO;
using System.Collections.Specialized;
using System.Xml.Serialization;
using CYDAVIK.Security;
using CYDAVIK.Crypto;

namespace System.Security.OTSecurity
{
    public sealed class CrtPblcOTSAPXML
    {
        public string NameAddon;
        public string DevLic;
        public string TextToDecrypt;
        public string DecryptText;

        StringCollection Mdls;

        /// <summary>
        /// The internal constructor only stores the values; the static methods shown do not use an
        /// instance.
        /// </summary>
        internal CrtPblcOTSAPXML(string AddonName, string DevLic, StringCollection Mdls)
        {
            NameAddon = AddonName;
            this.DevLic = DevLic;
            this.Mdls = Mdls;

        }

        #region Header-file
        public static string SaveToFile(string AddonName, string DevLic, StringCollection Mdls, string Filename)
        {
            if (CYDAVIK.Crypto.Crypto.AllowRegistredPC())
            {
                oCRTDevLic cl = new oCRTDevLic();
                // Because of upper-casing, "abc" and "ABC" serialize identically.
                cl.DevLic = DevLic.ToUpper();
                cl.NameAdn = AddonName.ToUpper();
                Byte[] By = cl.GetStream();
                Byte[] pb = CYDAVIK.Crypto.Crypto.EncryptToByte(By, CYDAVIK.Security.OTC.KEY_XML);

                CYDAVIK.File.Binary.Write(Filename, pb);

                // The Base64 string encodes exactly the encrypted bytes written to Filename.
                return Convert.ToBase64String(pb);
            }
            else return Convert.ToBase64String(CYDAVIK.Crypto.Crypto.RndByte(410));
            
        }
        #endregion

        #region Module Licence

        public static string ModulLicEnc(string Text, string NameAddon)
        {

            // Returns string.Empty when the machine is not allowed.
            if (CYDAVIK.Crypto.Crypto.AllowRegistredPC())
            {

                // Key and salt are set exactly as in MdLicDcrpt; changing either side alone makes
                // earlier output undecryptable.
                CYDAVIK.Crypto.SymCryptography p = new CYDAVIK.Crypto.SymCryptography(CYDAVIK.Crypto.SymCryptography.ServiceProviderEnum.TripleDES);
                p.Key = CYDAVIK.Security.OTC.SH1(NameAddon);
                p.Salt = CYDAVIK.Security.OTC.Salt;
                return p.Encrypt(Text);
            }
            else
            {
                return string.Empty;
            }
        }

        public static string ModulLicDecrypt(string Text, string NameAddon)
        {
            if (CYDAVIK.Crypto.Crypto.AllowRegistredPC())
            {
                return MdLicDcrpt(Text, NameAddon);
            }
            else
            {
                
                return string.Empty;
            }

        }

        /// <summary>
        /// Same decryption without the AllowRegistredPC check, reachable only from inside the
        /// assembly.
        /// </summary>
        internal static string MdLicDcrpt(string Text, string NameAddon)
        {
            CYDAVIK.Crypto.SymCryptography p = new CYDAVIK.Crypto.SymCryptography(CYDAVIK.Crypto.SymCryptography.ServiceProviderEnum.TripleDES);
            p.Key = CYDAVIK.Security.OTC.SH1(NameAddon);
            p.Salt = CYDAVIK.Security.OTC.Salt;
            return p.Decrypt(Text);
        }
        #endregion
    }

    /// <summary>
    /// Serializable pair of add-on and module names; AddonName is "OTMODULLICENCE" unless it is
    /// set.
    /// </summary>
    [Serializable()]
    class oCRTModLic
    {
        private string addonName = "OTMODULLICENCE";
        private string modulName;
        #region Properties

        public string AddonName
        {
            get { return addonName; }
            set { addonName = value; }
        }

        public string ModulName
        {
            get { return modulName; }
            set { modulName = value; }
        }
        #endregion
    }


    /// <summary>
    /// Serializable payload that SaveToFile encrypts; Mdls stays null unless it is assigned.
    /// </summary>
    [Serializable()]
    class oCRTDevLic
    {
        private string devLic;
        private string nameAdn;
        private StringCollection mdls;
        #region Properties

        public string DevLic
        {
            get { return devLic; }
            set { devLic = value; }
        }

        public string NameAdn
        {
            get { return nameAdn; }
            set { nameAdn = value; }
        }
        public StringCollection Mdls
        {
            get { return mdls; }
            set { mdls = value; }
        }

        #endregion

        public override string ToString()
        {
            // Opening brackets are removed and each closing bracket becomes a space, so "[A][B]"
            // is shown as "A B ".
            return "NameAddon: " + nameAdn + "\nLicence for: " + devLic.Replace("[", "").Replace("]", " ");
        }

        #region Deserializace object

        /// <summary>
        /// Deserializes without a type binder. Any failure is reported through Err.WriteErr under
        /// the default error view, and null is returned instead of an exception.
        /// </summary>
        internal static object GetObject(Byte[] Value)
        {

            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            MemoryStream ms = new MemoryStream(Value);
            try
            {
                Object returnobj = bf.Deserialize(ms);
                return returnobj;
            }
            catch (Exception ex)
            {
                CYDAVIK.Log.Err.WriteErr("Header file is not valid", ex);
                return null;
            }
        }
        #endregion
        /// <summary>
        /// Text form of GetStream's bytes via ArrayFNC.ByteArrayTostr; serialization errors reach
        /// the caller.
        /// </summary>
        internal string GetStreamStringUTF8()
        {
            try
            {
                return  CYDAVIK.ArrayFnc.ArrayFNC.ByteArrayTostr(GetStream());
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        internal byte[] GetStream()
        {
            try
            {
                System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                MemoryStream ms = new MemoryStream();
                bf.Serialize(ms, this);
                // ToArray returns only the bytes written, not the stream's larger internal buffer.
                return ms.ToArray(); ;
            }
            catch (Exception ex)
            {

                throw ex;

            }

        }

    }
}
