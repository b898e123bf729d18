using System;
using System.IO;
using System.Xml;
using System.Text;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using Logging;

namespace CoreTempTranslator.ObjectModel
{
    /// <summary>
    /// Provides misc serializers.
    /// </summary>
    internal static class Serializer
    {
        private const String k_Serializer = "Serializer";

        /// <summary>
        /// Serializes the Xml from the specified xmlPath.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="xmlPath">The string path to access Xml file.</param>
        /// <param name="type">The structure of type T.</param>
        /// <param name="logger">The logger.</param>
        /// <returns>True if success, false if any error during serialization.</returns>
        public static bool SerializeXml<T>(string xmlPath, T type, Logger logger) where T :class
        {
            // This is built outside the try, so a type that cannot be serialized throws to the
            // caller instead of returning false.
            XmlSerializer writer = new XmlSerializer(typeof(T));

            XmlWriter x = null;

            Boolean result = true;
            try
            {
                var xmlWriterSettings = new XmlWriterSettings();
                xmlWriterSettings.Encoding = Encoding.UTF8;
                xmlWriterSettings.Indent = true;
                // Line breaks in text are written as character references, so they survive being
                // read back.
                xmlWriterSettings.NewLineHandling = NewLineHandling.Entitize;

                x = XmlWriter.Create(xmlPath, xmlWriterSettings);
                 
                writer.Serialize(x, type);
            }
            catch(Exception e)
            {
                result = false;

                var errorText = String.Format
                    ("Reading the {1} Xml file failed!{0}" +
                     "Incorrect Xml format or file was not found.{0}Internal error message: {2}",
                     Environment.NewLine, Path.GetFileNameWithoutExtension(xmlPath), e.Message
                    );

                logger.Write(k_Serializer, errorText);
            }
            finally
            {
                // x stays null when Create threw. Closing it flushes and releases the file before
                // the patch step reopens it.
                if (x != null)
                {
                    x.Close();
                }
            }

            #region Patching encoded symbols
            // Patching runs only after a successful write, because it reloads the file just
            // written. Exceptions from here on are not caught and reach the caller.
            if(result)
            {
                EscapeSequencePatcher p = new EscapeSequencePatcher();

                // The file ends up written three times: by the serializer, by XDocument.Save and
                // by the final text pass.
                var xmlDoc = XDocument.Load(xmlPath);
                var elements = xmlDoc.Root.Descendants();

                foreach (var i in elements)
                {
                    // Only leaf elements are touched, because setting Value on an element with
                    // children replaces those children with text.
                    if (!i.HasElements)
                    {
                        i.Value = p.XmlEncodeEntities(i.Value);
                    }
                }
                xmlDoc.Save(xmlPath);

                // This pass runs on the saved text, after XDocument has applied its own escaping.
                String xmlDocText = File.ReadAllText(xmlPath);

                File.WriteAllText(xmlPath, p.XmlEncode(xmlDocText));
            }
            #endregion

            return result;
        }

        /// <summary>
        /// Deserializes the Xml from the specified xmlPath.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="xmlPath">The string path to access Xml file.</param>
        /// <param name="type">The structure of type T.</param>
        /// <param name="logger">The logger.</param>
        /// <returns>True if success, false if any error during deserialization.</returns>
        public static bool DeserializeXml<T>(string xmlPath, out T type, Logger logger) where T :class
        {
            XmlSerializer reader = new XmlSerializer(typeof(T));
            FileStream readerStream; XmlTextReader x = null;

            Boolean result = true;
            // type stays null on any failure, so callers must check the return value before using
            // it.
            type = default(T);

            try
            {
                // FileMode.Open throws for a missing file. That is logged and reported as false.
                readerStream = new FileStream(xmlPath, FileMode.Open);
                x = new XmlTextReader(readerStream);

                type = (T)reader.Deserialize(x);
            }
            catch(Exception e)
            {
                result = false;

                var errorText = String.Format
                    ("Reading the {1} Xml file failed!{0}" +
                     "Incorrect Xml format or file was not found.{0}Internal error message: {2}",
                     Environment.NewLine, Path.GetFileNameWithoutExtension(xmlPath), e.Message
                    );

                logger.Write(k_Serializer, errorText);
            }
            finally
            {
                if (x != null)
                {
                    x.Close();
                }
            }
            return result;
        }

        /// <summary>
        /// Deep Clones the Serializable Object.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="input">The input structure.</param>
        /// <returns>New instance of input structure.</returns>
        public static T DeepCloneSerializableObject<T>(T input) where T : class
        {
            T result = default(T);
            // This returns null without throwing when the runtime type is not marked serializable.
            if (input.GetType().IsSerializable)
            {
                using (MemoryStream memory = new MemoryStream())
                {
                    // The runtime type is used rather than T, so a derived object clones as its
                    // own type.
                    DataContractSerializer formatter = new DataContractSerializer(input.GetType());
                    formatter.WriteObject(memory, input);
                    // The stream is rewound so ReadObject starts at the beginning of what was just
                    // written.
                    memory.Position = 0;
                    result = formatter.ReadObject(memory) as T;
                }
            }
            return result;
        }
    }
}
