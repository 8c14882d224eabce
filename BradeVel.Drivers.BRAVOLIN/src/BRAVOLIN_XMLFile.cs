/*
 * Reads an optional XML settings file from the folder holding this assembly and uses it to
 * override two limits: a variable count and a maximum file size. The constructor sets the defaults
 * first and then calls the loader. Each field keeps its default unless the file exists,
 * deserializes, and that field's value lies within its range. File sizes in the XML are in KiB and
 * are stored in bytes.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;
using System.Reflection;

using BradeVel;

namespace BradeVel.Drivers.BRAVOLIN
{
    /// <summary>
    /// Loads optional limits from BRAVOLIN.xml when constructed; built-in defaults apply otherwise.
    /// </summary>
    public class BRAVOLIN_XMLFile
    {
        /// <summary>
        /// The default equals the maximum, so without a settings file the count limit is the full
        /// 65535.
        /// </summary>
        public const int VAR_COUNT_DEFAULT = 65535;
        public const int VAR_COUNT_MIN = 1;
        public const int VAR_COUNT_MAX = 65535;

        public const string XML_FILE_NAME = "BRAVOLIN.xml";

        public int m_MaxVARCount;

        /// <summary>
        /// Held in bytes, while the XML value and the EXT_FILE_SIZE constants are in KiB.
        /// </summary>
        public UInt32 m_ulMaxEXTFileSize;

        /*******************************************
         * Constructor
         *******************************************/
        public BRAVOLIN_XMLFile()
        {
            m_MaxVARCount = VAR_COUNT_DEFAULT;
            // Default limit in bytes: 512 KiB = 524288.
            m_ulMaxEXTFileSize = BRAVOLIN_EXTFile.EXT_FILE_SIZE_DEFAULT * 1024; // 512KB

            // Must run after the defaults are assigned, because the loader only overwrites fields
            // whose file values pass their range checks.
            GetMicrexSXVariableSettings();
        }

        /*******************************************
         * GetMicrexSXVariableSettings
         *******************************************/
        private void GetMicrexSXVariableSettings()
        {
            Assembly assembly = Assembly.GetAssembly(GetType());

            // The file is looked up beside the loaded assembly, not in the current working
            // directory.
            String strPath = String.Format("{0}{1}",
                                           Path.GetDirectoryName(assembly.Location),
                                           Path.DirectorySeparatorChar);

            strPath += XML_FILE_NAME;

            if (File.Exists(strPath))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(CMicrexSXVariableSettings));
                FileStream fileStream;

                fileStream = new FileStream(strPath, FileMode.Open, FileAccess.Read);
                CMicrexSXVariableSettings micrexSXVarSettings;

                try
                {
                    micrexSXVarSettings = (CMicrexSXVariableSettings)serializer.Deserialize(fileStream);
                }
                catch
                {
                    // If deserialization fails, the stream is closed and both limits keep their
                    // defaults.
                    fileStream.Close();
                    return;
                }
                fileStream.Close();

                // Each value is checked on its own, so an out-of-range count does not stop a valid
                // size being applied. A missing MaxVARCount element reads as 0, which fails the
                // minimum of 1.
                if ((micrexSXVarSettings.MaxVARCount >= VAR_COUNT_MIN) &&
                    (micrexSXVarSettings.MaxVARCount <= VAR_COUNT_MAX))
                {
                    m_MaxVARCount = micrexSXVarSettings.MaxVARCount;
                }
                if ((micrexSXVarSettings.MaxEXTFileSize >= BRAVOLIN_EXTFile.EXT_FILE_SIZE_MIN) &&        // 5KiB minimum size
                    (micrexSXVarSettings.MaxEXTFileSize <= BRAVOLIN_EXTFile.EXT_FILE_SIZE_MAX))       // 1024KiB (1MB) maximum size
                {
                    // For example, 100 in the file gives 102400 bytes.
                    m_ulMaxEXTFileSize = micrexSXVarSettings.MaxEXTFileSize * 1024;
                }
            }
        }

        /*******************************************
         * CMicrexSXVariableSettings Class
         *******************************************/
        [XmlRoot("MicrexSXVariableSettings")]
        public class CMicrexSXVariableSettings
        {
            /*******************************************
             * MaxVARCount
             *******************************************/
            [XmlElement("MaxVARCount")]
            public Int32 MaxVARCount;
            /*******************************************
             * MaxEXTFileSize
             *******************************************/
            [XmlElement("MaxEXTFileSize")]
            public UInt32 MaxEXTFileSize;
        }
    }
}
