/*
 * Converts objects to and from XML with XmlSerializer, writing to a file, reading from a file, or
 * producing a string. Save and SaveToString choose the serializer from the object's runtime type.
 * Load needs the caller to pass the expected type, and it logs any failure and returns null.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace Common
{
    /// <summary>
    /// Класс для сериализации-десериализации объектов в Xml.
    /// </summary>
    public class Serializer
    {
        /// <summary>
        /// Сериализация в файл.
        /// </summary>
        public static void Save(string filePath, object ds)
        {
            // Missing parent folders are created first, so File.Create does not fail when the file
            // goes into a new folder.
            string path = (new FileInfo(filePath)).DirectoryName;            
            if (!System.IO.Directory.Exists(path))
                System.IO.Directory.CreateDirectory(path);

            // File.Create truncates an existing file, so saving replaces its previous content.
            using (Stream str = File.Create(filePath))
            {
                XmlSerializer xmlSerializer = new XmlSerializer(ds.GetType());
                xmlSerializer.Serialize(str, ds);
            }
        }
        /// <summary>
        /// Десериализация из файла.
        /// </summary>
        public static object Load(string filePath, Type type)
        {
            object ds = null;
            try
            {
                using (Stream str = File.OpenRead(filePath))
                {
                    XmlSerializer xmlSerializer = new XmlSerializer(type);
                    ds = xmlSerializer.Deserialize(str);
                }
            }
            catch (Exception ex)
            {
                // A missing file, malformed XML or a type mismatch reaches the caller only as
                // null, so callers must check for null before casting.
                ds = null;
                CLogger.WriteLog(ELogLevel.ERROR, ex.ToString());
            }
            return ds;
        }
        /// <summary>
        /// Сериализация объекта в строку.
        /// </summary>
        public static string SaveToString(object ds)
        {
            using (Stream str = new MemoryStream())
            {
                XmlSerializer xmlSerializer = new XmlSerializer(ds.GetType());
                xmlSerializer.Serialize(str, ds);
                // Serialize leaves the position at the end, so the stream is rewound to zero;
                // otherwise ReadToEnd would return an empty string.
                str.Position = 0;
                using (StreamReader reader = new StreamReader(str))
                {                    
                    return reader.ReadToEnd();
                }
            }
        }
    }
}
