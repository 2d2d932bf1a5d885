/*
 * Applies versioned edits to an XML settings file. The update file holds one child element per
 * version, matched on its value attribute. Each child of the matching element is an Add, Remove or
 * Set instruction, run in document order against the settings document. The file is saved once,
 * after all instructions, and only when a version matched. If either file is missing, the call
 * does nothing.
 */
using System;
using System.Linq;
using System.Xml;
using System.IO;
using BrariTor;

namespace VelvoRia.Config
{
    public class UpdateXml
    {
        const string ADD_VALUE = "Add";
        const string REMOVE_VALUE = "Remove";
        const string SET_VALUE = "Set";

        public static void applyChangesByVersion(string version, string updateFile, string settingsFile)
        {
            if (!File.Exists(updateFile) || !File.Exists(settingsFile))
            {
                return;
            }
            else
            {
                XmlDocument xDocUp = new XmlDocument();
                xDocUp.Load(updateFile);

                XmlNode nodeUp = null;

                //Localizar la versión
                for (int i = 0; (i < xDocUp.DocumentElement.ChildNodes.Count) && (nodeUp == null); i++)
                {
                    XmlNode node = xDocUp.DocumentElement.ChildNodes[i];
                    // Every direct child element of the update root must have a value attribute, or this
                    // throws before the version is found. The first match wins.
                    if (node.Attributes != null && node.Attributes["value"].Value.Equals(version))
                    {
                        nodeUp = node;
                    }
                }

                if (nodeUp != null)
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(settingsFile);

                    // Children with any other name, including comments, are ignored.
                    foreach (XmlNode childNode in nodeUp.ChildNodes)
                    {
                        switch (childNode.Name)
                        {
                            case ADD_VALUE:
                                // Add needs section, value and encrypted attributes on the
                                // instruction; a missing one throws before the settings are saved.
                                addValue(doc, childNode.Attributes["section"].Value, childNode.Attributes["value"].Value, childNode.Attributes["encrypted"].Value);
                                break;
                            case REMOVE_VALUE:
                                removeValue(doc, childNode.Attributes["section"].Value);
                                break;
                            case SET_VALUE:
                                setValue(doc, childNode.Attributes["section"].Value, childNode.Attributes["name"].Value, childNode.Attributes["value"].Value);
                                break;
                        }
                    }
                    // Overwrites settingsFile in place; if the version is not found, the file is
                    // left untouched.
                    save(doc, settingsFile);
                }
            }
        }

        /// <summary>
        /// section is an XPath relative to the settings root. Only an attribute that already exists
        /// on the first matching node is changed, and a missing node or attribute is a silent
        /// no-op.
        /// </summary>
        private static void setValue(XmlDocument doc, string section, string name, string value)
        {
            XmlNode node = doc.DocumentElement.SelectSingleNode(section);
            if (node != null)
            {
                if (node.Attributes[name] != null)
                {
                    node.Attributes[name].Value = value;
                }
            }
        }

        /// <summary>
        /// section is used as the element name, and the new element is appended at the end of the
        /// root without checking for an existing one. Applying the same version twice therefore
        /// yields two elements with that name.
        /// </summary>
        private static void addValue(XmlDocument doc, string section, string value, string encrypted)
        {
            XmlElement node = doc.CreateElement(section);
            XmlAttribute att = doc.CreateAttribute("value");
            att.Value = value;
            node.Attributes.Append(att);
            att = doc.CreateAttribute("encrypted");
            att.Value = encrypted;
            node.Attributes.Append(att);
            doc.DocumentElement.AppendChild(node);
        }

        /// <summary>
        /// section is an XPath relative to the root, as for setValue. Removes only the first match,
        /// from whichever node holds it.
        /// </summary>
        private static void removeValue(XmlDocument doc, string section)
        {
            XmlNode node = doc.DocumentElement.SelectSingleNode(section);
            if (node != null)
            {
                node.ParentNode.RemoveChild(node);
            }
        }

        private static void save(XmlDocument doc, string fileName)
        {
            doc.Save(fileName);
        }
    }
}
