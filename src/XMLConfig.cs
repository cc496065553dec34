/*
 * Stores typed settings in an in-memory XML document with a "settings" root, with optional named
 * profiles kept under "settings/profiles/<name>". Each typed Get/Put overload converts its value
 * to or from text and passes it to the string GetProfileSetting/PutProfileSetting pair, which
 * build the XPath and read or write the node's inner text. The overloads without a profile pass
 * null, which targets nodes directly under "settings". Changes stay in memory until Save writes
 * the whole document back to the path given to the constructor. Getters return the caller's
 * default when the node is missing or its text fails to convert.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml;
using System.Windows.Forms;

namespace EyesRelax
{
    class XMLConfig
    {
        /// <summary>
        /// The same path is used to load the document in the constructor and to write it in Save.
        /// </summary>
        readonly string xmlPath;
        readonly XmlDocument xmlDocument = new XmlDocument();

        public XMLConfig(string xmlPath)
        {
            this.xmlPath = xmlPath;
            try
            {
                xmlDocument.Load(xmlPath);
            }
            catch
            {
                // If loading fails for any reason, such as a missing file or malformed XML, an
                // empty root is used, so lookups return defaults and createMissingNode still finds
                // a "settings" parent.
                xmlDocument.LoadXml("<settings></settings>");
            }
        }

        /// <summary>
        /// Returns seconds. Text ending in "s" is read as whole seconds and any other text as whole
        /// minutes, so "90s" gives 90 and "2" gives 120. Empty, missing or unparsable text returns
        /// the passed default.
        /// </summary>
        public decimal GetProfileTimeSetting(string profileName, string xPath, decimal seconds)
        {
            try
            {
                string str = GetProfileSetting(profileName, xPath, "");

                if(String.IsNullOrEmpty(str))
                    return seconds;

                if (str.EndsWith("s"))
                    return Convert.ToInt32(str.Substring(0, str.Length-1));
                else
                    return Convert.ToInt32(str) * 60;
            }
            catch
            {
                return seconds;
            }
        }

        public decimal GetTimeSetting(string xPath, decimal seconds)
        {
            return GetProfileTimeSetting(null, xPath, seconds);
        }

        public void PutProfileTimeSetting(string profileName, string xPath, decimal seconds)
        {
            // Always writes the seconds form with an "s" suffix, so 300 is stored as "300s" and
            // reads back through the suffix branch of GetProfileTimeSetting.
            PutProfileSetting(profileName, xPath, Convert.ToString(seconds) + "s");
        }

        public void PutTimeSetting(string xPath, decimal seconds)
        {
            PutProfileTimeSetting(null, xPath, seconds);
        }

        public int GetProfileSetting(string profileName, string xPath, int defaultValue)
        {
            try
            {
                // The default is passed down as text so that a missing node converts back to the
                // same default. Text that fails to convert is caught, and the default is returned
                // instead.
                return Convert.ToInt32(GetProfileSetting(profileName, xPath, Convert.ToString(defaultValue)));
            }
            catch
            {
                return defaultValue;
            }
        }

        public int GetSetting(string xPath, int defaultValue)
        {
            return GetProfileSetting(null, xPath, defaultValue);
        }

        public void PutProfileSetting(string profileName, string xPath, int value)
        {
            PutProfileSetting(profileName, xPath, Convert.ToString(value));
        }

        public void PutSetting(string xPath, int value)
        {
            PutProfileSetting(null, xPath, value);
        }

        public decimal GetProfileSetting(string profileName, string xPath, decimal defaultValue)
        {
            try
            {
                return Convert.ToDecimal(GetProfileSetting(profileName, xPath, Convert.ToString(defaultValue)));
            }
            catch
            {
                return defaultValue;
            }
        }

        public decimal GetSetting(string xPath, decimal defaultValue)
        {
            return GetProfileSetting(null, xPath, defaultValue);
        }

        public void PutProfileSetting(string profileName, string xPath, decimal value)
        {
            PutProfileSetting(profileName, xPath, Convert.ToString(value));
        }

        public void PutSetting(string xPath, decimal value)
        {
            PutProfileSetting(null, xPath, value);
        }

        public bool GetProfileSetting(string profileName, string xPath, bool defaultValue)
        {
            try
            {
                return Convert.ToBoolean(GetProfileSetting(profileName, xPath, Convert.ToString(defaultValue)));
            }
            catch
            {
                return defaultValue;
            }
        }

        public bool GetSetting(string xPath, bool defaultValue)
        {
            return GetProfileSetting(null, xPath, defaultValue);
        }

        public void PutProfileSetting(string profileName, string xPath, bool value)
        {
            PutProfileSetting(profileName, xPath, Convert.ToString(value));
        }
        
        public void PutSetting(string xPath, bool value)
        {
            PutProfileSetting(null, xPath, value);
        }

        public string GetSetting(string xPath, string defaultValue)
        {
            return GetProfileSetting(null, xPath, defaultValue);
        }

        public void PutSetting(string xPath, string value)
        {
            PutProfileSetting(null, xPath, value);
        }

        private bool IsDigit(char c)
        {
            return c >= '0' && c <= '9';
        }

        /// <summary>
        /// XML element names cannot start with a digit, so a leading digit gets an underscore
        /// prefix: "2night" becomes "_2night". Null or empty names are returned unchanged and later
        /// select the root-level path.
        /// </summary>
        private string EncodeProfileName(string profileName)
        {
            if (!String.IsNullOrEmpty(profileName))
            {
                if (IsDigit(profileName[0]))
                    profileName = '_' + profileName;
            }

            return profileName;
        }

        /// <summary>
        /// Reverses EncodeProfileName only when an underscore is directly followed by a digit, so
        /// "_2night" becomes "2night" while "_abc" is kept as is.
        /// </summary>
        private string DecodeProfileName(string profileName)
        {
            if (!String.IsNullOrEmpty(profileName))
            {
                if (profileName[0] == '_' && profileName.Length > 1 && IsDigit(profileName[1]))
                    profileName = profileName.Substring(1);
            }

            return profileName;
        }

        public string GetProfileSetting(string profileName, string xPath, string defaultValue)
        {
            profileName = EncodeProfileName(profileName);

            // The profile name and xPath are inserted into the query as they are, so both must
            // form valid XPath steps. The first matching node wins.
            XmlNode xmlNode = 
                String.IsNullOrEmpty(profileName) ? 
                xmlDocument.SelectSingleNode("settings/" + xPath) :
                xmlDocument.SelectSingleNode(String.Format("settings/profiles/{0}/{1}", profileName, xPath));
            if (xmlNode != null)
                return xmlNode.InnerText;
            else
                return defaultValue;
        }
                
        public void PutProfileSetting(string profileName, string xPath, string value)
        {
            // Builds the same path shape as GetProfileSetting, so a value written here is found by
            // the matching getter.
            if (String.IsNullOrEmpty(profileName))
            {
                xPath = "settings/" + xPath;
            }
            else
            {
                profileName = EncodeProfileName(profileName);
                xPath = String.Format("settings/profiles/{0}/{1}", profileName, xPath);
            }

            XmlNode xmlNode = xmlDocument.SelectSingleNode(xPath);
            // Any missing element along the path is created, so writing to a new profile or key
            // never fails for lack of parent nodes.
            if (xmlNode == null)
                xmlNode = createMissingNode(xPath);

            xmlNode.InnerText = value;
        }

        public Color GetProfileSetting(string profileName, string xPath, Color defaultValue)
        {
            try
            {
                // Colors are stored in HTML form, such as "#FF0000" or a named color.
                // ColorTranslator.FromHtml parses that form back into a Color.
                return ColorTranslator.FromHtml(GetProfileSetting(profileName, xPath, ColorTranslator.ToHtml(defaultValue)));
            }
            catch
            {
                return defaultValue;
            }
        }
        
        public Color GetSetting(string xPath, Color defaultValue)
        {
            return GetProfileSetting(null, xPath, defaultValue);
        }
       
        public void PutProfileSetting(string profileName, string xPath, Color value)
        {
            PutProfileSetting(profileName, xPath, ColorTranslator.ToHtml(value));
        }
        
        public void PutSetting(string xPath, Color value)
        {
            PutProfileSetting(null, xPath, value);
        }

        public void PutProfileSetting(string profileName, string xPath, DateTime value)
        {
            // DateTime.ToString uses the current culture, and GetProfileSetting parses with
            // DateTime.Parse in the current culture. A value saved under one culture may therefore
            // fail to parse under another, and the default is returned.
            PutProfileSetting(profileName, xPath, value.ToString());
        }
        
        public DateTime GetSetting(string xPath, DateTime defaultValue)
        {
            return GetProfileSetting(null, xPath, defaultValue);
        }
        
        public DateTime GetProfileSetting(string profileName, string xPath, DateTime defaultValue)
        {
            try
            {
                return DateTime.Parse(GetProfileSetting(profileName, xPath, defaultValue.ToString()));
            }
            catch
            {
                return defaultValue;
            }
        }

        public void PutSetting(string xPath, DateTime value)
        {
            PutProfileSetting(null, xPath, value);
        }

        /// <summary>
        /// Any write error is swallowed, so callers get no signal that the file was not saved.
        /// </summary>
        public void Save()
        {
            try
            {
                xmlDocument.Save(xmlPath);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Walks the path one prefix at a time and remembers the previous node as the parent. For
        /// "settings/profiles/p1" it selects "settings", then "settings/profiles", then the profile
        /// node, and removes that node from "profiles". It returns false as soon as any prefix is
        /// missing. It also returns false for a single-segment path, which has no parent.
        /// </summary>
        private bool removeNode(string xPath)
        {
            string[] a = xPath.Split('/');
            string sPath = "";
            XmlNode xmlParentNode = null;
            XmlNode xmlNode = null;

            foreach (string str in a)
            {
                xmlParentNode = xmlNode;

                sPath += str;

                if ((xmlNode = xmlDocument.SelectSingleNode(sPath)) == null)
                    return false;

                sPath += "/";
            }

            if (xmlParentNode != null)
            {
                xmlParentNode.RemoveChild(xmlNode);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Walks the path prefix by prefix from the "settings" root, appending an empty element
        /// wherever a segment is missing. For "settings/profiles/p1/volume" with only the root
        /// present, it creates "profiles", then "p1", then "volume", and returns the "volume" node.
        /// </summary>
        private XmlNode createMissingNode(string xPath)
        {
            string[] a = xPath.Split('/');
            string sPath = "";

            XmlNode xmlParentNode = xmlDocument.SelectSingleNode("settings");
            XmlNode xmlNode = null;

            foreach (string str in a)
            {
                sPath += str;

                if ((xmlNode = xmlDocument.SelectSingleNode(sPath)) == null)
                {
                    // Assigning InnerXml reparses the parent's whole content and replaces its
                    // existing child nodes. For that reason the parent is looked up again by path
                    // on the next line rather than kept from before.
                    xmlParentNode.InnerXml += "<" + str + "></" + str + ">";
                }

                xmlParentNode = xmlDocument.SelectSingleNode(sPath);
                sPath += "/";
            }

            return xmlParentNode;
        }


        /// <summary>
        /// Decodes each child of "settings/profiles" back to the caller's form and sorts the
        /// result. With no profiles node, it returns an empty list.
        /// </summary>
        public List<string> GetProfilesNames()
        {
            List<string> l = new List<string>();

            XmlNode xmlNode = xmlDocument.SelectSingleNode("settings/profiles");

            if (xmlNode != null)
            {
                foreach (XmlNode n in xmlNode.ChildNodes)
                {
                    l.Add(DecodeProfileName(n.Name));
                }
            }

            l.Sort();

            return l;
        }
        

        public bool ProfileExists(string profileName)
        {
            profileName = EncodeProfileName(profileName);
            return xmlDocument.SelectSingleNode(String.Format("settings/profiles/{0}", profileName)) != null;
        }

        /// <summary>
        /// Uses the same encoded name as the getters, so "2night" removes the element "_2night".
        /// Returns false when the profile does not exist.
        /// </summary>
        public bool RemoveProfie(string profileName)
        {
            profileName = EncodeProfileName(profileName);
            return removeNode(String.Format("settings/profiles/{0}", profileName));
        }

        /// <summary>
        /// Shows a message box listing the profile names, each followed by ", ". Then it shows
        /// whether profiles "p2" and "p3" exist.
        /// </summary>
        public void TestProfiles()
        {
            string s = "";
            foreach (string n in GetProfilesNames())
            {
                s += n + ", ";
            }

            MessageBox.Show(s);

            {
                bool x = ProfileExists("p2");
                MessageBox.Show(x.ToString());

                x = ProfileExists("p3");
                MessageBox.Show(x.ToString());
            }
        }
    }
}
