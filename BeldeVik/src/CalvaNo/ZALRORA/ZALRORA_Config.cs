/*
 * Keeps the application settings (FTP, PHP bridge and shop setup) in Setup\config.xml under
 * CYDAVIK_DATA.Path. A shared static instance, Config_SKLAD, is created at type load. LoadFromFile
 * swaps that instance for the deserialised one and passes it to Kernel.InitKernel. When the file
 * is missing, LoadFromFile first writes the current defaults and then throws. Callers therefore
 * need to catch FileNotFoundException and edit the newly written file.
 */
using System;
using CYDAVIK.File;
using CYDAVIK.Log;
using CYDAVIK.WEB.FTP;
using CYDAVIK.WEB.MILETO;
using CYDAVIK.XML;
using System.Xml.Serialization;
using BeldeVik.PrestaSHOP;
using CYDAVIK;

namespace CalvaNo.ZALRORA
{
    public class ZALRORA_Config
    {
        #region STATIC
        /// <summary>
        /// Created when the type loads, so the Init methods only build a new instance if this has
        /// been set to null.
        /// </summary>
        public static ZALRORA_Config Config_SKLAD = new ZALRORA_Config();
        #endregion

        #region INIT

        /// <summary>
        /// Field initializers run before this body, so CONFIG_FOLDER is already set. Every
        /// construction ensures the folder exists.
        /// </summary>
        public ZALRORA_Config()
            : base()
        {
            if (Directory.ExistDirectory(CONFIG_FOLDER) == false)
            {
                Directory.CreateDirectory(CONFIG_FOLDER);
            }
        }

        public static ZALRORA_Config InitZalroRa_CONFIG()
        {
            if (Config_SKLAD == null) Config_SKLAD = new ZALRORA_Config();
            return Config_SKLAD;
        }

        public ZALRORA_Config InitZALRORA_CONFIG()
        {
            if (Config_SKLAD == null) Config_SKLAD = new ZALRORA_Config();
            return Config_SKLAD;
        }
        #endregion

        #region FILES
        /// <summary>
        /// The paths are excluded from serialisation and are always rebuilt from CYDAVIK_DATA.Path.
        /// </summary>
        [XmlIgnore]
        public String CONFIG_FOLDER = CYDAVIK_DATA.Path + @"\Setup";
        [XmlIgnore]
        public String CONFIG_FILE = CYDAVIK_DATA.Path + @"\Setup\config.xml";
        #endregion

        #region OTHER PROPERTY
        [XmlElement(Type = typeof(CYDAVIK.WEB.FTP.FTP_Parameter))]
        public FTP_Parameter FTP_Parameter = new FTP_Parameter();

        [XmlElement(Type = typeof(PHPBridge_Parameter))]
        public PHPBridge_Parameter PHPBridge_Parameter = new PHPBridge_Parameter();

        [XmlElement(Type = typeof(OTPRESTA_SETUP))]
        public OTPRESTA_SETUP PRESTA_SETUP = new OTPRESTA_SETUP();

        [XmlIgnore]
        public static String PROGRAM_PATH = CYDAVIK_DATA.Path;
        #endregion

        #region FILE ACTION
        public void SaveToFile()
        {
            try
            {
                XMLSerialization.SaveXML(CONFIG_FILE, this);
            }
            catch (System.Exception e)
            {
                // Write errors are logged and swallowed, so callers cannot tell whether the save
                // succeeded.
                Err.WriteErr("Seraliaze and save to file config.xml faild [" + CONFIG_FILE + "]", e);
            }
        }


        public void LoadFromFile()
        {
            //Seralizace objektu z XML configu
            if (Directory.ExistFile(CONFIG_FILE) == true)
            {
                // Errors from LoadXML are not caught here and reach the caller.
                Object t_obj = XMLSerialization.LoadXML(CONFIG_FILE, typeof(ZALRORA_Config));

                ZALRORA_Config t_config = t_obj as ZALRORA_Config;
                if (t_config != null)
                {
                    // The static instance now points to the loaded object. This instance keeps its
                    // identity but shares the loaded sections by reference.
                    Config_SKLAD = t_config;
                    FTP_Parameter = t_config.FTP_Parameter;
                    PHPBridge_Parameter = t_config.PHPBridge_Parameter;
                    PRESTA_SETUP = t_config.PRESTA_SETUP;

                    // The kernel is initialised only when deserialisation yields an ZALRORA_Config.
                    // Otherwise nothing changes.
                    BeldeVik.PrestaSHOP.Kernel.InitKernel(Config_SKLAD); // init kernal
                }


            }
            else
            {
                SaveToFile(); //Ulozeni configu z release :-)

                throw new System.IO.FileNotFoundException("File not found [" + CONFIG_FILE + "]. File new created, change parameter in file.");
            }
        }
        #endregion
    }
}
