/*
 * Looks up display text in the language XML file by XPath. The file is read once, on first use,
 * from the Languages folder beside the program: the configured language, else english.xml.
 */
using System;
using System.IO;
using System.Threading;
using System.Xml;
using ZalsaTia.Settings;

namespace NORVATEC_Core.Managers
{
    public static class LanguageManager
    {
        /// <summary>Returned by getString(xpath) when the key is missing.</summary>
        private const string BadLangFile = "BAD LANG FILE";
        private const string LanguagesFolder = "Languages";
        private const string DefaultLanguageFile = "english.xml";

        // Null when no language file could be read; every lookup then misses.
        private static readonly Lazy<XmlDocument> document =
            new Lazy<XmlDocument>(LoadDocument, LazyThreadSafetyMode.ExecutionAndPublication);

        /// <summary>
        /// Text of the first node the XPath selects (an attribute gives its value), or
        /// "BAD LANG FILE" when there is no such node, no document or the XPath is invalid.
        /// </summary>
        public static string getString(string xpath)
        {
            string value = Lookup(xpath);
            return value ?? BadLangFile;
        }

        /// <summary>
        /// As getString(xpath), but returns returnMessage when the node is missing, its text is
        /// empty or the lookup fails.
        /// </summary>
        public static string getString(string xpath, string returnMessage)
        {
            string value = Lookup(xpath);
            return string.IsNullOrEmpty(value) ? returnMessage : value;
        }

        // Null when the node is missing or anything goes wrong.
        private static string Lookup(string xpath)
        {
            try
            {
                XmlDocument doc = document.Value;
                if (doc == null || string.IsNullOrEmpty(xpath))
                    return null;

                XmlNode node = doc.SelectSingleNode(xpath);
                return node != null ? node.InnerText : null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        private static XmlDocument LoadDocument()
        {
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, LanguagesFolder);

            string configured = null;
            try
            {
                configured = NORVATECSettings.Config != null ? NORVATECSettings.Config.Language : null;
            }
            catch (Exception)
            {
            }

            return TryLoad(folder, configured) ?? TryLoad(folder, DefaultLanguageFile);
        }

        // Null when the name is empty, the file is missing or it is not readable XML.
        private static XmlDocument TryLoad(string folder, string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
                return null;

            try
            {
                string path = Path.Combine(folder, fileName);
                if (!File.Exists(path))
                    return null;

                XmlReaderSettings settings = new XmlReaderSettings
                {
                    DtdProcessing = DtdProcessing.Ignore,
                    XmlResolver = null
                };

                XmlDocument doc = new XmlDocument { XmlResolver = null };
                using (XmlReader reader = XmlReader.Create(path, settings))
                {
                    doc.Load(reader);
                }
                return doc;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
