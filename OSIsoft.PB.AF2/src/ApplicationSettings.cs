/*
 * Keeps the add-in's key/value settings in an XML config file under the user's application data
 * folder, creating the folders and an empty skeleton file on first use. The constructor loads the
 * add elements into an in-memory NameValueCollection. Typed properties read from that collection
 * with defaults, and every setter marks pendingChanges. SaveSettings writes the collection back
 * into the loaded XmlDocument, updating matching add elements or appending new ones. It saves the
 * file only when something changed or force is true.
 */
using System;
using System.IO;
using System.Xml;
using System.Globalization;
using System.Collections.Specialized;

using System.Windows.Forms;

using OSIsoft.PB.AF2.Properties;

namespace OSIsoft.PB.AF2
{
	/// <summary>
	/// These are some settings that persist throughout use of PB Dataset.
	/// </summary>
	internal class ApplicationSettings
	{
		#region Fields

		Connect mConnect;
		string mConfigFileName;
		/// <summary>
		/// The add elements found at load time, read once by LoadSettings.
		/// </summary>
		XmlNodeList appSettingNodes;
		/// <summary>
		/// Set by each property setter and cleared by SaveSettings, so a non-forced save with
		/// nothing changed skips the file write.
		/// </summary>
		bool pendingChanges;

		NameValueCollection settings = new NameValueCollection();
		XmlDocument configFile = new XmlDocument();                                                   
		#endregion

		#region Constructors

		public ApplicationSettings(Connect connect)
		{
			mConnect = connect;

			try
			{
				// A missing file is created with an empty appSettings element, so Load succeeds
				// and SaveSettings' XPath finds a parent for new entries.
				if (!File.Exists(ConfigFileName))
				{
					StreamWriter sw = File.CreateText(ConfigFileName);
					sw.WriteLine("<configuration>");
					sw.WriteLine("  <appSettings>");
					sw.WriteLine("  </appSettings>");
					sw.WriteLine("</configuration>");
					sw.Close();
				}
				configFile.Load(ConfigFileName);
				appSettingNodes = configFile.GetElementsByTagName(XML_ADD_ELEMENTS);

				LoadSettings(appSettingNodes);
			}
			catch (System.Exception /* e */)
			{ }
		}
		#endregion

		/// <summary>
		/// Resolved once and cached as ApplicationData/FOLDER_PISYSTEM/FOLDER_PB/CONFIG_FILE,
		/// creating each folder as needed. If resolution throws, the name becomes empty and stays
		/// cached, so later reads don't retry.
		/// </summary>
		private string ConfigFileName
		{
			get
			{
				if (mConfigFileName == null)
				{
					try
					{
						string configPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), FOLDER_PISYSTEM);
						if (!Directory.Exists(configPath))
						{ Directory.CreateDirectory(configPath); } 

						configPath = Path.Combine(configPath, FOLDER_PB);
						if (!Directory.Exists(configPath))
						{ Directory.CreateDirectory(configPath); }

						mConfigFileName = Path.Combine(configPath, CONFIG_FILE);
					}
					catch
					{
						mConfigFileName = String.Empty;
					}
				}
				return mConfigFileName;
			}
		}

		private void LoadSettings(XmlNodeList nodeList)
		{
			for (int i = 0; i < nodeList.Count; i++)
			{
				XmlNode node = nodeList[i];

				// Attributes are taken by position, not by name: the first becomes the key and the
				// second the value, so <add key="A" value="B"/> loads as A=B. An add with fewer
				// than two attributes throws and ends loading, which the constructor catches. Add
				// appends, so a key repeated in the file keeps both values, joined with a comma
				// when read.
				settings.Add(node.Attributes.Item(KEY_POS).InnerText, node.Attributes.Item(VALUE_POS).InnerText);
			}
		}

		public void SaveSettings(bool force)
		{
			if (!pendingChanges && !force) {return;}

			try
			{
				// Cleared before writing. If the save then fails, a later non-forced call still
				// skips until a setter runs again.
				pendingChanges = false;

				System.Xml.XPath.XPathNavigator navigator = configFile.CreateNavigator();
				XmlElement node = null;

				string xpath = String.Empty;
				for (int i = 0; i < settings.Count; i++) 
				{
					string key = settings.Keys[i];
					// The key is wrapped in whichever quote it doesn't contain, so the XPath
					// literal stays valid: the key it's becomes add[@key="it's"].
					string quote = key.IndexOf('\'') >= 0 ? "\"" : "'";
					xpath = ("/configuration/appSettings/add[@key=" + quote + key + quote + "]");
					System.Xml.XPath.XPathNodeIterator iter = navigator.Select(xpath);
					iter.MoveNext();
					node  = iter.Current.UnderlyingObject as XmlElement;

					// A matching add element gets its value attribute overwritten. Otherwise a new
					// add with key and value is appended under appSettings.
					if (node != null)
					{
						node.SetAttribute(XML_VALUE_ATTRIBUTE, settings[i]);
					}
					else
					{
						xpath = "/configuration/appSettings";
						System.Xml.XPath.XPathNodeIterator iter2 = navigator.Select(xpath);
						iter2.MoveNext();
						node  =  iter2.Current.UnderlyingObject as XmlElement;

						if (node != null)
						{
							XmlElement add = configFile.CreateElement(XML_ADD_ELEMENTS);
							add.SetAttribute(XML_KEY_ATTRIBUTE, settings.Keys[i]);
							add.SetAttribute(XML_VALUE_ATTRIBUTE, settings[i]);
							node.AppendChild(add);
						}
					}
				}
				// Every save rewrites the whole document, and errors are shown in a message box
				// instead of being thrown.
				configFile.Save(ConfigFileName);
			}
			catch (Exception e)
			{
				MessageBox.Show(e.Message, Resources.TITLE_AF_DATASET_ADDIN);
			}
		}

		public string LastPISystem
		{
			get
			{
				// Empty string when the key is missing or its value is empty.
				string s = settings[LAST_PISYSTEM];
				if (s != null && s.Length > 0) 
				{
					try
					{
						return s;
					}
					catch
					{
					}
				}
				return String.Empty;
			}
			set
			{
				pendingChanges = true;
				settings[LAST_PISYSTEM] = value;
			}
		}

		public string LastDatabase
		{
			get
			{
				// Same rule as LastPISystem: an empty string when unset.
				string s = settings[LAST_DATABASE];
				if (s != null && s.Length > 0) 
				{
					try
					{
						return s;
					}
					catch
					{
					}
				}
				return String.Empty;
			}
			set
			{
				pendingChanges = true;
				settings[LAST_DATABASE] = value;
			}
		}

		public int RefreshInterval
		{
			get
			{
				// Parsed with the invariant culture, with 10000 as the default. A missing value or
				// text such as "abc" both give 10000. CreateDatasets passes this value to the
				// host.
				string s = settings[REFRESH_INTERVAL];
				if (s != null && s.Length > 0) 
				{
					try
					{
						return Convert.ToInt32(s, CultureInfo.InvariantCulture);
					}
					catch
					{
					}
				}
				return 10000;
			}
			set
			{
				pendingChanges = true;
				settings[REFRESH_INTERVAL] = value.ToString(CultureInfo.InvariantCulture);
			}
		}

		public bool CollectDataInRunModeOnly
		{
			get
			{
				// Convert.ToBoolean accepts "True" or "False" in any case; anything else, or no
				// value, gives false.
				string s = settings[COLLECT_DATA_IN_RUN_MODE_ONLY];
				if (s != null && s.Length > 0) 
				{
					try
					{
						return Convert.ToBoolean(s, CultureInfo.InvariantCulture);
					}
					catch
					{
					}
				}
				return false;
			}
			set
			{
				pendingChanges = true;
				settings[COLLECT_DATA_IN_RUN_MODE_ONLY] = value.ToString(CultureInfo.InvariantCulture);
			}
		}

		public bool FullName
		{
			get
			{
				// Same parsing as CollectDataInRunModeOnly, but the default is true.
				string s = settings[FULL_NAME];
				if (s != null && s.Length > 0) 
				{
					try
					{
						return Convert.ToBoolean(s, CultureInfo.InvariantCulture);
					}
					catch
					{
					}
				}
				return true;
			}
			set
			{
				pendingChanges = true;
				settings[FULL_NAME] = value.ToString(CultureInfo.InvariantCulture);
			}
		}

		private const string XML_ADD_ELEMENTS = "add";             
		private const string XML_KEY_ATTRIBUTE = "key";            
		private const string XML_VALUE_ATTRIBUTE = "value";
		/// <summary>
		/// Attribute positions used by LoadSettings for the key and the value.
		/// </summary>
		private const int KEY_POS = 0;        
		private const int VALUE_POS = 1;     
		private const string REFRESH_INTERVAL = "RefreshInterval";
		private const string COLLECT_DATA_IN_RUN_MODE_ONLY = "CollectDataInRunModeOnly";
		private const string COLLECT_DATA_IN_CASE_RESULTS_ONLY = "CollectDataInCaseResultsOnly";
		private const string FULL_NAME = "FullName";
		private const string LAST_PISYSTEM = "LastPISystem";
		private const string LAST_DATABASE = "LastDatabase";
		/// <summary>
		/// Folder and file names that ConfigFileName combines under ApplicationData.
		/// </summary>
		private const string FOLDER_PISYSTEM = "PISystem";
		private const string FOLDER_PB = "PI-ProcessBook";
		private const string CONFIG_FILE = "AFDataSet.dll.config";
	}
}
