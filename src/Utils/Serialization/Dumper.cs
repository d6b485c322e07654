/*
 * Saves and loads files as XML objects, text lines or raw bytes, and logs through Unity's Debug.
 * The XML pair chains through XMLSerializator: saving turns an object into an XML string, then
 * into UTF-8 bytes, which WriteByteArray stores. Loading runs the same steps in reverse through
 * ReadByteArray. Errors are caught in these methods or in the methods they call, and callers get
 * null, false or default(T) instead of an exception.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace Framework.Utils.Serialization
{
    public class Dumper
    {
        public static void SaveObjectToXML<T>(T obj,string filePath)
        {
            var xmlString = XMLSerializator.XMLSerializeObject(obj);
            // Stops before writing if serialization returned null; otherwise the XML is encoded as
            // UTF-8 and written, and the bool from WriteByteArray is not passed on.
            if (xmlString == null)
                return;
            var bytes = XMLSerializator.StringToUTF8ByteArray(xmlString);
            WriteByteArray(bytes, filePath);
        }

        public static T LoadObjectFromXML<T>(string filePath)
        {
            // A missing or empty file makes ReadByteArray return null, which becomes an empty
            // string, which then fails to deserialize and yields default(T).
            var bytes = ReadByteArray(filePath);
            var xmlString = XMLSerializator.UTF8ByteArrayToString(bytes);
            return XMLSerializator.XMLDeserializeObject<T>(xmlString);
        }
       

        /// <summary>
        /// Returns the file's lines without line terminators, or null if opening or reading throws;
        /// an empty file gives an empty list, not null.
        /// </summary>
        public static List<string> ReadToStringList(string filePath)
        {
            List<string> list = new List<string>();
            string line;
            bool error = false;
            StreamReader streamReader = null;
            Debug.Log(" read string list from file -> start | "+filePath);
            try
            {
                streamReader = new StreamReader(filePath);

                while ((line = streamReader.ReadLine()) != null)
                {
                    list.Add(line);
                }
            }
            catch (Exception e)
            {
                error = true;
                Debug.LogError(" read string list from file -> | "+filePath+" | "+e.Message);
            }
            finally
            {
                if (streamReader != null)
                    streamReader.Close();

                // Success is logged only when nothing was caught, because the catch block has
                // already logged the error.
                if (!error)
                {
                    Debug.Log("read string list from file -> result - success | "+filePath);
                }
            }
            return !error ? list : null;
        }
        
        /// <summary>
        /// Creates or overwrites the file and writes each string followed by a newline; it returns
        /// false if anything throws, including a null list failing in the foreach.
        /// </summary>
        public static bool WriteStringList(List<string> list, string filePath)
        {
            
            bool error = false;
            TextWriter tw = null;

            Debug.Log(" write string list in file -> start | "+filePath);
            
            try
            {
                tw = new StreamWriter(filePath);

                foreach (String s in list)  
                {
                    tw.WriteLine(s);  
                }
            }
            catch (Exception e)
            {
                error = true;
                Debug.LogError(" write string list in file -> | "+filePath+" | "+e.Message);
            }
            finally
            {
                if (tw != null)
                    tw.Close();
                if (!error)
                {
                    Debug.Log(" write string list in file -> result - success | "+filePath);
                }
            }

            return !error;

        }

        /// <summary>
        /// Returns the whole file's bytes, or null if opening or reading throws. An empty file also
        /// gives null, since the one-byte probe reads nothing and returnBytes stays unset. Unlike
        /// the other readers, it logs nothing on failure.
        /// </summary>
        public static byte[] ReadByteArray(string filePath)
        {
            bool error = false;
            byte[] returnBytes = null;
            BinaryReader binaryReader = null;
            try
            {
                binaryReader = new BinaryReader(File.Open(filePath, FileMode.Open, FileAccess.Read));

                byte[] probe = new byte[3];
                int readSize = binaryReader.Read(probe, 0, 1);
                if (readSize != 0)
                {
                    // The probe consumed one byte, so the stream is rewound before reading Length
                    // bytes: for a 10-byte file the probe reads 1, the seek returns to 0, and
                    // ReadBytes(10) returns all 10.
                    binaryReader.BaseStream.Seek(0, SeekOrigin.Begin);
                    returnBytes = binaryReader.ReadBytes((int) binaryReader.BaseStream.Length);
                }
                
            }
            catch (Exception e)
            {
                error = true;
            }
            finally
            {
                if(binaryReader!=null)
                    binaryReader.Close();
            }

            
            return !error ? returnBytes : null;
        }
        
        
        /// <summary>
        /// Creates or truncates the file and writes the array one byte at a time; a null array
        /// throws on Length inside the try and yields false.
        /// </summary>
        public static bool WriteByteArray(byte[] bytes, string filePath)
        {
            bool error = false;
            FileStream fs = null;
            BinaryWriter bw = null;
            try
            {
                // создаем файловый поток. В параметрах задаем имя файла
                fs = new FileStream(filePath, FileMode.Create, FileAccess.Write);

                // создаем объект BinaryWriter
                bw = new BinaryWriter(fs);
                for(int i=0;i< bytes.Length;i++)
                {
                    bw.Write(bytes[i]);
                }
            }
            catch (Exception e)
            {
               
                error = true;
                Debug.LogError(" write byte array in file -> error | "+filePath+" | "+e.Message);
            }
            finally {
                // Closing the BinaryWriter flushes it and closes the underlying stream; closing fs
                // afterwards covers the case where the writer was never created.
                if (bw != null)
                    bw.Close();
                if (fs != null)
                    fs.Close();
            }
            
            return !error;
        }
        
    }
}
