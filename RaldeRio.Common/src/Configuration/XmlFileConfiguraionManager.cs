/*
 * Keeps settings in an XML file, with one element per configuration under the document root and
 * one child element per item. The file is read once, at construction. Load fills ConfigItems from
 * that in-memory document and retypes each text to bool, int, double, DateTime or string. Save
 * writes the items into the same document and saves the whole file, so other sections are kept.
 */
using System;
using System.Xml;
using System.IO;
using System.Collections.Generic;
using System.Globalization;

namespace RaldeRio.Common.Configuration
{
    public class XmlFileConfiguraionManager : IConfigManager
    {
        private string fileName = "";
        private XmlNode rootNode = null;
        private XmlDocument xmlDocument = null;
        public XmlFileConfiguraionManager(string configurationFile)
        {
            // A missing file throws, so the file must exist before a manager can be built.
            if (!File.Exists(configurationFile))
                throw new FileNotFoundException(String.Format("File {0} not found", configurationFile));

            fileName = configurationFile;
            xmlDocument = new XmlDocument();
            // With no resolver, no external resources such as DTDs are fetched while loading.
            xmlDocument.XmlResolver = null;
            xmlDocument.Load(configurationFile);
            rootNode = xmlDocument.DocumentElement;
        }

        public string FileName
        {
            get
            {
                return fileName;
            }
        }

        public void Load(IConfiguration configuration)
        {
            // The configuration's Name is used as an XPath relative to the root element, normally
            // selecting the child element of that name; if none matches, ConfigItems is left
            // unchanged.
            XmlNode cfgNode = rootNode.SelectSingleNode(configuration.Name);
            if (cfgNode == null)
                return;

            foreach (XmlNode node in cfgNode.ChildNodes)
            {
                // Only elements are settings; comments and other nodes stay in the file as they are.
                if (node.NodeType != XmlNodeType.Element)
                    continue;
                string value;
                object obj;
                // An element without text, such as one holding only child markup, is read as its
                // inner markup passed through Common.Strings.FormatXMLString.
                if (String.IsNullOrEmpty(node.InnerText))
                    value = Common.Strings.FormatXMLString(node.InnerXml);
                else
                    value = node.InnerText;
                obj = RetypeValue(value);
                if (configuration.ConfigItems.ContainsKey(node.Name))
                    configuration.ConfigItems[node.Name] = obj;
                else
                    configuration.ConfigItems.Add(node.Name, obj);
            }
        }

        private object RetypeValue(string value)
        {
            // The en-US culture is tried after the current culture at each step.
            CultureInfo ci = CultureInfo.GetCultureInfo(0x0409);

            bool Bool;
            // Boolean.TryParse ignores case, so the "True" that Save writes for a bool reads back
            // as bool true.
            if (Boolean.TryParse(value, out Bool))
                return Bool;
            else
            {
                // Any text that parses as a number is retyped, so a string item "007" comes back
                // as int 7.
                int Int;
                // Int comes before double so "3" becomes int 3 while "3.5" falls through to
                // double. The en-US try takes no thousands separator, so a fraction written with a
                // decimal comma, such as "3,5", is left to the double tries.
                if (Int32.TryParse(value, out Int))
                    return Int;
                else
                    if (Int32.TryParse(value, NumberStyles.Any & ~NumberStyles.AllowThousands, ci, out Int))
                        return Int;
                    else
                    {
                        double doub;
                        if (Double.TryParse(value, out doub))
                            return doub;
                        else
                            if (Double.TryParse(value, NumberStyles.Any, ci, out doub))
                                return doub;
                            else
                            {
                                // Dates are tried last; text that matches no type is returned as
                                // the original string.
                                DateTime dt;
                                if (DateTime.TryParse(value, out dt))
                                    return dt;
                                else
                                    if (DateTime.TryParse(value, ci, DateTimeStyles.None, out dt))
                                        return dt;
                                    else
                                        return value;
                            }
                    }
            }
        }

        /// <summary>
        /// Missing sections and item elements are created and existing ones overwritten; elements
        /// with no matching item stay, and the whole document is written back to FileName.
        /// </summary>
        public void Save(IConfiguration configuration)
        {
            //devuelve el hijo de configuration que se llama igual.
            XmlNode cfgNode = rootNode.SelectSingleNode(configuration.Name);

            //Si cfgNode == null entonces crear el nodo a partir de la raiz
            if (cfgNode == null)
            {
                //Crear nodo
                cfgNode = rootNode.AppendChild(xmlDocument.CreateElement(configuration.Name));
            }
            //Para cada elemento en configuration.Items
            foreach (KeyValuePair<string, object> pair in configuration.ConfigItems)
            {
                XmlNode node = null;
                try
                {
                    // A key that is not a valid XPath expression makes SelectSingleNode throw, and
                    // the catch then appends a new element for it.
                    node = cfgNode.SelectSingleNode(pair.Key);
                    if (node == null)
                        node = cfgNode.AppendChild(xmlDocument.CreateElement(pair.Key));
                }
                catch (Exception) 
                {
                    node = cfgNode.AppendChild(xmlDocument.CreateElement(pair.Key));
                }
                string xmlstring;
                // If Common.Strings.IsXmlString accepts the value's string form, its output is set
                // as inner markup; otherwise InnerText stores the text escaped.
                if (Common.Strings.IsXmlString(pair.Value.ToString(), out xmlstring))
                    node.InnerXml = xmlstring;
                else
                    node.InnerText = pair.Value.ToString();
            }

            //salvar el documento
            xmlDocument.Save(FileName);
        }
    }
}
