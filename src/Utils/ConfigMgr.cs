/*
 * Reads and writes a ConfigInfo as XML in a file in the application's startup directory. The file
 * name comes from the string table when the class is first used. Get returns a fresh default
 * ConfigInfo when the file is missing or cannot be read. Save turns any failure into an exception
 * carrying a string-table message.
 */
namespace DaXieConvertor.Utils
{
    using System;
    using System.IO;
    using System.Windows.Forms;
    using System.Xml;
    using System.Xml.Serialization;

    public class ConfigMgr
    {
        /// <summary>
        /// Set once by the static constructor; Get and Save both join it to the startup directory.
        /// </summary>
        private static string ConfigFileName;

        public static ConfigInfo Get()
        {
            ConfigInfo info = null;
            string path = Path.Combine(Application.StartupPath, ConfigFileName);
            // A missing file is not an error: the constructor defaults are returned and no file is
            // created.
            if (!File.Exists(path))
            {
                return new ConfigInfo();
            }
            try
            {
                using (FileStream serializationStream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    XmlReaderSettings settings = new XmlReaderSettings();
                    // With DTDs prohibited and no resolver, the reader neither processes a DTD nor
                    // fetches external resources.
                    settings.DtdProcessing = DtdProcessing.Prohibit;
                    settings.XmlResolver = null;
                    using (XmlReader reader = XmlReader.Create(serializationStream, settings))
                    {
                        XmlSerializer formatter = new XmlSerializer(typeof(ConfigInfo));
                        info = formatter.Deserialize(reader) as ConfigInfo;
                    }
                    serializationStream.Close();
                }
            }
            catch
            {
                // Any read or parse failure is swallowed, so a bad file yields defaults until the
                // next Save overwrites it.
                info = new ConfigInfo();
            }
            return info;
        }

        public static void Save(ConfigInfo obj)
        {
            try
            {
                string path = Path.Combine(Application.StartupPath, ConfigFileName);
                using (FileStream stream = new FileStream(path, FileMode.Create))
                {
                    XmlSerializer formatter = new XmlSerializer(typeof(ConfigInfo));
                    formatter.Serialize(stream, obj);
                    stream.Close();
                }
            }
            catch
            {
                // The original exception is dropped; callers see only the string-table message.
                throw new Exception(LookupString(2592));
            }
        }

        internal static string LookupString(int id)
        {
            return StringTable.StringTable.GetString(id);
        }

        /// <summary>
        /// Runs before the first access to the class, so ConfigFileName is set before Get or Save
        /// uses it.
        /// </summary>
        static ConfigMgr()
        {
            ConfigFileName = LookupString(2622);
        }
    }
}
