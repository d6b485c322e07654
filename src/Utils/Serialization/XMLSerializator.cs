/*
 * Converts objects to and from XML strings with XmlSerializer, and strings to and from UTF-8
 * bytes. Serializing writes through an XmlTextWriter into memory, then decodes those bytes into a
 * string. Deserializing encodes the string again and parses it with DTDs prohibited and no
 * resolver. Both directions catch exceptions and return null or default(T) instead.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using UnityEngine;

namespace Framework.Utils.Serialization
{
    public class XMLSerializator
    {
        public static string XMLSerializeObject<T>(T pObject)
        {
            try
            {
                MemoryStream memoryStream = new MemoryStream();
                XmlSerializer xs = new XmlSerializer(typeof(T));
                XmlTextWriter xmlTextWriter = new XmlTextWriter(memoryStream, Encoding.UTF8);
                xs.Serialize(xmlTextWriter, pObject);
                return UTF8ByteArrayToString(memoryStream.ToArray());
            }
            catch (Exception e)
            {
                // Errors are logged and returned as null, which SaveObjectToXML checks before
                // writing anything.
                Debug.LogError(e);
                return null;
            }
        }

        public static T XMLDeserializeObject<T>(string pXmlizedString)
        {
            try
            {
                XmlSerializer xs = new XmlSerializer(typeof(T));
                MemoryStream memoryStream = new MemoryStream(StringToUTF8ByteArray(pXmlizedString));
                XmlReaderSettings settings = new XmlReaderSettings();
                // Prohibiting DTDs and clearing the resolver keeps the reader from processing
                // document type declarations or fetching external entities.
                settings.DtdProcessing = DtdProcessing.Prohibit;
                settings.XmlResolver = null;
                using (XmlReader xmlReader = XmlReader.Create(memoryStream, settings))
                {
                    return (T)xs.Deserialize(xmlReader);
                }
            }
            catch (Exception e)
            {
                // Any parse or type mismatch, including an empty string, is caught without logging
                // and returns default(T), which is null for reference types.
                return default(T);
            }
        }

        /// <summary>
        /// Convert a byte array to a string encoded for XML
        /// </summary>
        public static string UTF8ByteArrayToString(Byte[] characters)
        {
            if (characters != null)
            {
                UTF8Encoding encoding = new UTF8Encoding();
                return encoding.GetString(characters);
            }
            // Null input gives an empty string instead of null, so LoadObjectFromXML still has a
            // string to pass on; that string then fails to deserialize.
            return "";
        }

        /// <summary>
        /// Convert a string to a byte array
        /// </summary>
        public static Byte[] StringToUTF8ByteArray(string pXmlString)
        {
            UTF8Encoding encoding = new UTF8Encoding();
            return encoding.GetBytes(pXmlString);
        }
    }
}
