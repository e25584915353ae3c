/*
 * Keeps string settings for one application in an XML file shaped as configuration/appSettings,
 * stored at <ApplicationData>\PISYSTEM\PI-PROCESSBOOK\<name>.config. The constructor resolves that
 * path through FilePath and writes an empty skeleton file when none exists. It then loads the file
 * into one XmlDocument, and every later call reads and edits that in-memory copy. Key and tree
 * element names are upper-cased on both write and read, so lookups ignore the caller's case.
 * Changes reach disk only through Save, which writes the whole document while holding a named
 * mutex built from the application name.
 */
using System;
using System.Collections;
using System.IO;
using System.Xml;
using System.Threading;
using System.Diagnostics;
using OSIsoft.PB.Utilities.Interfaces;

namespace OSIsoft.PB.Utilities
{
	public class AppSettings : IAppSettings
	{

		/// <summary>
		/// These are the two element names that every path starts from; IsReservedNode rejects any
		/// key or tree type equal to either, ignoring case.
		/// </summary>
		private const string m_sAppSettingsNode = "appSettings";
		private const string m_sConfigNode = "configuration";
		private XmlDocument xmlConfigFile = new XmlDocument();
		/// <summary>
		/// This is a shared scratch field that each lookup method overwrites with its latest query
		/// result, so it holds no meaning between calls.
		/// </summary>
		private XmlNodeList xmlSettingsNodes;

		private string m_sAppName;
		/// <summary>
		/// Empty until FilePath first resolves it; an empty or null application name leaves it
		/// empty, and the property then returns an empty string.
		/// </summary>
		private string m_sFilePath;

		public AppSettings(string sAppName)
		{
			m_sAppName = sAppName;
			m_sFilePath = "";

			// Reading FilePath here also creates the PISYSTEM and PI-PROCESSBOOK folders when they
			// are missing, so the file can be written into them.
			if(!System.IO.File.Exists(this.FilePath))
			{
				CreateBasicConfigFile(this.FilePath);
				// The flag is static, so it reports whether any instance in the process created a
				// file, not only this one; this class never clears it.
				AppSettings.WasCreated = true;
			}

			this.LoadConfigFile();
		}

		public void LoadConfigFile()
		{
			try
			{
				xmlConfigFile.Load(this.FilePath);
			}
			catch(Exception)
			{
				// A file that exists but cannot be parsed is overwritten with the empty skeleton,
				// which loses its contents, and then loaded; a failure in this second load reaches
				// the caller.
				this.CreateBasicConfigFile(this.FilePath);
				xmlConfigFile.Load(this.FilePath);
			}
		}

		private void CreateBasicConfigFile(String FilePath)
		{
			System.IO.StreamWriter sw;

			// CreateText replaces any file already at the path.
			sw = System.IO.File.CreateText(FilePath);
			
			sw.WriteLine("<configuration>");
			sw.WriteLine("  <appSettings>");
			sw.WriteLine("  </appSettings>");
			sw.WriteLine("</configuration>");

			sw.Close();
		}

		private bool IsReservedNode(string sType)
		{
			bool bReserved = false;

			// Compares upper-cased forms, so "APPSETTINGS" and "Configuration" both count as
			// reserved. A null argument throws here.
			if(sType.ToUpper().CompareTo(m_sAppSettingsNode.ToUpper()) == 0 ||
				sType.ToUpper().CompareTo(m_sConfigNode.ToUpper()) == 0)
			{
				bReserved = true;
			}

			return bReserved;
		}

		public void DeleteSettingsTree(String sType)
		{
			if(xmlConfigFile != null && !IsReservedNode(sType))
			{
				// Trees are direct children of appSettings named by the upper-cased tree type; for
				// example, "Recent" maps to configuration/appSettings/RECENT.
				String strPath = "configuration/" + m_sAppSettingsNode + "/" + sType.ToUpper();

				xmlSettingsNodes = xmlConfigFile.SelectNodes(strPath);

				if(xmlSettingsNodes != null && xmlSettingsNodes.Count > 0)
				{
					foreach(XmlNode node in xmlSettingsNodes)
					{
							// RemoveAll clears the entries and attributes but leaves the empty
							// tree element in place.
							node.RemoveAll();
					}
				}
			}
		}

		/// <summary>
		/// sTreeType picks the mode. With a tree type, sValue is appended as one more CDATA entry
		/// to that tree, and the tree element is created on first use. With an empty tree type,
		/// sKey names a single-valued element whose contents sValue replaces. Exceptions are
		/// written to debug output and swallowed.
		/// </summary>
		public void SetSettingValue(String sTreeType, String sKey, String sValue)
		{
			try
			{
				// The key is checked even in tree mode, so a reserved key blocks a tree write too.
				// Reserved names are skipped without any signal.
				if(xmlConfigFile != null &&
				   !IsReservedNode(sTreeType) &&
				   !IsReservedNode(sKey))
				{
					String strPath;

					if(sTreeType.Length > 0)
					{						
						strPath = "configuration/" + m_sAppSettingsNode + "/" + sTreeType.ToUpper();

						xmlSettingsNodes = xmlConfigFile.SelectNodes(strPath);

						if(xmlSettingsNodes == null || xmlSettingsNodes.Count <1)
						{
							strPath = "configuration/" + m_sAppSettingsNode;

							xmlSettingsNodes = xmlConfigFile.SelectNodes(strPath);

							if(xmlSettingsNodes != null && xmlSettingsNodes.Count > 0)
							{
								XmlElement xmlNodeToAdd = xmlConfigFile.CreateElement(sTreeType.ToUpper());

								xmlSettingsNodes[0].AppendChild(xmlNodeToAdd);

								strPath = "configuration/" + m_sAppSettingsNode + "/" + sTreeType.ToUpper();

								xmlSettingsNodes = xmlConfigFile.SelectNodes(strPath);

							}
						}
							
						if(xmlSettingsNodes != null && xmlSettingsNodes.Count > 0)
						{
							XmlCDataSection xmlDataToAdd = xmlConfigFile.CreateCDataSection(sValue);
							
							// The value is appended, not replaced, so two calls with the same
							// value leave two entries; GetSettings returns them in insertion
							// order.
							xmlSettingsNodes[0].AppendChild(xmlDataToAdd);				
						}
					}
					else
					{
						strPath = "configuration/" + m_sAppSettingsNode + "/" + sKey.ToUpper();

						xmlSettingsNodes = xmlConfigFile.SelectNodes(strPath);

						if(xmlSettingsNodes != null && xmlSettingsNodes.Count > 0)
						{
							// Clearing first keeps the key to a single child, which is the node
							// GetSetting reads.
							xmlSettingsNodes[0].RemoveAll();

							xmlSettingsNodes[0].AppendChild(xmlConfigFile.CreateCDataSection(sValue));
						}
						else
						{
							// Assume that this is the case of creating a new node

							strPath = "configuration/" + m_sAppSettingsNode;

							xmlSettingsNodes = xmlConfigFile.SelectNodes(strPath);

							if(xmlSettingsNodes != null && xmlSettingsNodes.Count > 0)
							{
								// For example, key "LastFile" with value "x" adds
								// <LASTFILE><![CDATA[x]]></LASTFILE> under the first appSettings
								// element.
								XmlElement xmlKey = xmlConfigFile.CreateElement(sKey.ToUpper());

								xmlKey.AppendChild(xmlConfigFile.CreateCDataSection(sValue));

								xmlSettingsNodes[0].AppendChild(xmlKey);
							}
						}
					}
				}
			}
			catch(Exception e)
			{
				Debug.WriteLine(e.Message);
			}
		}

		/// <summary>
		/// Reads the first element that matches the upper-cased key and returns sDefaultValue when
		/// there is none. An element with no children yields its InnerText, which is empty. If the
		/// first child's Value is null, as for a nested element, the result is the default.
		/// </summary>
		public string GetSetting(String sKey, String sDefaultValue)
		{
			string strValue = sDefaultValue;

			if(xmlConfigFile != null)
			{
				String strPath = "configuration/" + m_sAppSettingsNode + "/" + sKey.ToUpper();

				xmlSettingsNodes = xmlConfigFile.SelectNodes(strPath);

				if(xmlSettingsNodes != null && xmlSettingsNodes.Count > 0)
				{
					if(xmlSettingsNodes[0].ChildNodes.Count < 1)
					{
						strValue = xmlSettingsNodes[0].InnerText;
					}
					else if(xmlSettingsNodes[0].ChildNodes[0].Value != null)				
					{
						strValue = xmlSettingsNodes[0].ChildNodes[0].Value;
					}
					else
					{
						strValue = sDefaultValue;
					}
				}
			}

			return strValue;
		}

		/// <summary>
		/// Returns the Value of each child of the named tree in document order. CDATA and text
		/// children give their strings, and element children give null. An unknown tree gives an
		/// empty list.
		/// </summary>
		public ArrayList GetSettings(String sTreeType)
		{
			ArrayList tempList = new ArrayList();

			if(tempList != null)
			{
				String strPath = "configuration/" + m_sAppSettingsNode + "/" + sTreeType.ToUpper();

				xmlSettingsNodes = xmlConfigFile.SelectNodes(strPath);
				
				if(xmlSettingsNodes != null && xmlSettingsNodes.Count > 0)
				{
					foreach(XmlNode node in xmlSettingsNodes[0].ChildNodes)
					{
						tempList.Add(node.Value);
					}
				}
			}

			return tempList;
		}

		public void Backup()
		{
			try
			{
				// Overwrites any earlier .bak copy. Failures, such as a missing file, are ignored.
				System.IO.File.Copy(FilePath, FilePath + ".bak", true);
			}
			catch(Exception)
			{
			}
		}

		public bool Save()
		{
			bool bSaved = false;
			const bool m_createdNew = true;
		
			bool m_firstTimeExecution = m_createdNew;
			string safeName = m_sAppName + ".config_Mutex";
			// Requests initial ownership of the named mutex. When this call created the mutex, the
			// thread already owns it, and the flag tells the code below to skip the wait.
			Mutex m_Mutex = new Mutex(m_firstTimeExecution, safeName,out m_firstTimeExecution);
			bool m_mutexLocked = true;
			try
			{
				if (!(m_createdNew && m_firstTimeExecution))
				{
					// Waits up to 5000 ms for the mutex. If the wait times out, the save still
					// goes ahead, and the mutex is not released afterwards.
					m_mutexLocked = m_Mutex.WaitOne(5000, false);
				}

				if(xmlConfigFile != null)
				{
					// Writes the in-memory document, including every edit made since loading, over
					// the file.
					xmlConfigFile.Save(this.FilePath);

					bSaved = true;
				}
			}
			catch(Exception e)
			{
				Debug.WriteLine(e.Message);
			}
			finally
			{
				try
				{
					// Releases only when owned, because ReleaseMutex throws on a thread that does
					// not own the mutex.
					if (m_mutexLocked)
					{
						m_Mutex.ReleaseMutex();
					}
				}
				catch(Exception e)
				{
					Debug.WriteLine(e.Message);
				}
			}

			return bSaved;
		}

		/// <summary>
		/// Builds the path on first read and caches it, creating both folders as needed. Later
		/// reads return the cached string without touching the disk.
		/// </summary>
		public string FilePath
		{
			get
			{

				if(m_sFilePath.Length < 1)
				{
					try
					{
						if(m_sAppName.Length > 0)
						{
							string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "PISYSTEM");
							if (!Directory.Exists(dir))
							{
								Directory.CreateDirectory(dir);
							}

							m_sFilePath = Path.Combine(dir, "PI-PROCESSBOOK");
							if(!Directory.Exists(m_sFilePath))
							{
								Directory.CreateDirectory(m_sFilePath);
							}
							
							m_sFilePath = Path.Combine(m_sFilePath, m_sAppName + ".config");
						}
					}
					catch(Exception e)
					{
						System.Diagnostics.Debug.WriteLine(e.Message);
					}
				}

				return m_sFilePath;
			}
		}

		/// <summary>
		/// The constructor sets this to true when it had to create the file. Only this class or a
		/// subclass can set it.
		/// </summary>
		public static bool WasCreated
		{
			get; protected set;
		}
	}
}
