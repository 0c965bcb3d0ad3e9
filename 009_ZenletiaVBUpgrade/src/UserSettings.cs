using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Reflection;

namespace Zenletia.VBUpgrade
{
	public class UserSettings 
	{

		#region Singleton Implementation
		// The one and only instance of this singlton class
		private static UserSettings settings = null;
		private FileInfo globalSettings;
		private FileInfo userSettings;

		private Dictionary<string, PropertyInfo> propertyInfos;
		private Dictionary<PropertyInfo, object> propertyDefaultValue;

		/// <summary>
		/// The static property that gets the only instance of this class.
		/// </summary>
		public static UserSettings Instance
		{
			get
			{
				// settings is created the first time this property is read.
				if(settings == null)
				{
					settings = new UserSettings();
				}

				return settings;
			}
		}

		/// <summary>
		/// A private constructor to prevent instances of this class from being
		/// created outside this class. It is called from the Instance property
		/// the first time that property is read.
		/// </summary>
		private UserSettings()
		{
			string settingsFileName = "VBUM.Settings.xml";
			this.globalSettings = new FileInfo(Path.Combine(GetAllUsersVbucAppDataPath(),settingsFileName));
			this.userSettings= new FileInfo(Path.Combine(GetCurrentUserVbucAppDataPath(),settingsFileName));
			
			propertyInfos = new Dictionary<string, PropertyInfo>();
			propertyDefaultValue = new Dictionary<PropertyInfo,object>();
			// This must run before any load or save. Both walk the path-to-property map it fills,
			// and an empty map would read and write nothing.
			IncludedProperties();

			// The shared file is loaded with defaults on, so every property gets a value from it
			// or from its default. The per-user file below is loaded with defaults off, so it only
			// overrides properties whose nodes it actually contains.
			LoadXmlSettings(globalSettings, true);
			if (this.userSettings.Exists)
				LoadXmlSettings(userSettings, false);

			// The merged values are written straight back to the per-user file, which creates that
			// file on first run.
			Save();
		}

		#endregion

		#region Application Paths related code
		private string GetLocalDrive()
		{
			string localDrive = System.Environment.GetEnvironmentVariable("SYSTEMDRIVE");

			if (localDrive != null)
				return localDrive;
			else
				return System.IO.Path.GetPathRoot(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location));

		}
		
		private string GetAllUsersVbucAppDataPath()
		{
			string allUsersProfilePath = System.Environment.GetEnvironmentVariable("ALLUSERSPROFILE");
			
			if(allUsersProfilePath!=null)
            {
				allUsersProfilePath = GetVendorAppDataPath(allUsersProfilePath);

				if (!Directory.Exists(allUsersProfilePath))
					Directory.CreateDirectory(allUsersProfilePath);
			}
			else
            {
				// Without ALLUSERSPROFILE the fixed vendor folder on the system drive is used, and
				// it is not created here.
				allUsersProfilePath = Path.Combine(GetLocalDrive(), VBUC_APPDATA_PATH);
			}

			return allUsersProfilePath;
		}

		private static string GetVendorAppDataPath(string baseAppDataPath)
		{
			string vbucAppDataPath;
			string directorySeparatorChar = Path.DirectorySeparatorChar.ToString();
			// The ProgramData variable selects the folder layout. Without it, the vendor folder is
			// placed under "Application Data" inside the all-users profile.
			if (!string.IsNullOrEmpty(Environment.GetEnvironmentVariable("ProgramData")))
			{
				vbucAppDataPath = "PriviVan" + directorySeparatorChar + "VBUC" + directorySeparatorChar;
			}

			else
			{
				vbucAppDataPath = "Application Data" + directorySeparatorChar + "PriviVan" + directorySeparatorChar + "VBUC" + directorySeparatorChar;
			}
			baseAppDataPath = Path.Combine(baseAppDataPath,vbucAppDataPath);
			return baseAppDataPath;
		}

		private string GetCurrentUserVbucAppDataPath()
		{
			string allUsersProfilePath = System.Environment.GetEnvironmentVariable("APPDATA");
			
			if(allUsersProfilePath!=null)
            {
				allUsersProfilePath = Path.Combine(allUsersProfilePath,VBUC_APPDATA_PATH);

				if (!Directory.Exists(allUsersProfilePath))
					Directory.CreateDirectory(allUsersProfilePath);
			}
			else
            {
				allUsersProfilePath = Path.Combine(GetLocalDrive(), VBUC_APPDATA_PATH);
			}

			return allUsersProfilePath;
		}

		#endregion

		#region XML Based settings Management

		/// <summary>
		/// Create an XmlDocument based on the Properties of the significant UserSettings
		/// class
		/// </summary>
		/// <returns>An empty XmlDocument with the default settings matching the structure of the XML</returns>
		private XmlDocument CreateEmptyXmlSettingsFromClass()
		{
			XmlDocument xmlSettings = null;
			XmlNode docElement = null;
			XmlNode propertyElement = null;
			string nodeValue = string.Empty;
				
			// Create document which will be loaded later
			xmlSettings = new XmlDocument();
				
			// foreach Property in the loaded property path, create an XML Node set
			foreach (string propertyPath in this.propertyInfos.Keys)
			{
				docElement = null;
				string[] propertyXmlTree = propertyPath.Split('/');
				foreach (string pathNode in propertyXmlTree)
				{
					// The first segment of the first path becomes the root element, and later
					// paths reuse it. Every path must therefore start with the same segment, here
					// "Settings".
					if (xmlSettings.DocumentElement == null)
						docElement = xmlSettings.AppendChild(xmlSettings.CreateNode(XmlNodeType.Element, pathNode, ""));
					else if (docElement == null)
						docElement = xmlSettings.DocumentElement;
					else
					{
						propertyElement = docElement.SelectSingleNode(pathNode);
						
						if (propertyElement == null)
							propertyElement = docElement.AppendChild(xmlSettings.CreateNode(XmlNodeType.Element, pathNode, ""));
						
						docElement = propertyElement;
					}
				}

				PropertyInfo propertyInfo = this.propertyInfos[propertyPath];
				// Is not an IList based type, so it should have just one element
				if (GetMemberInfo(propertyInfo.PropertyType, "Item") as PropertyInfo == null)
				{
					// List paths get an element with no text node. Their path still exists in the
					// generated document, so saving can find its parent.
					propertyElement = propertyElement.AppendChild(xmlSettings.CreateNode(XmlNodeType.Text, "", ""));
					propertyElement.InnerText = Convert.ToString(this.propertyDefaultValue[propertyInfo]);
				}
			}
			return xmlSettings;
		}

		private void LoadXmlSettings(FileInfo xmlData, bool loadDefaultValues)
		{
			XmlDocument xmlSettings = null;
						
			try
			{
				if (xmlData.Exists)
				{
					xmlSettings = new XmlDocument();
					// With no resolver, external entities and DTDs named in the file are not
					// fetched while loading.
					xmlSettings.XmlResolver = null;
					xmlSettings.Load(xmlData.FullName);
				}
				else
				{
					xmlSettings = CreateEmptyXmlSettingsFromClass();
				}
			}
			catch
			{
				xmlSettings = CreateEmptyXmlSettingsFromClass();
			}
			finally
			{
				// This runs even when loading or parsing throws. A missing or unreadable file then
				// yields the generated default document, and properties are still assigned.
				LoadXmlToProperties(xmlSettings, loadDefaultValues);
			}

		}

		/// <summary>
		/// Adds the property to be serialized in the class
		/// </summary>
		/// <param name="propName">Property name to save to XML, must exist in this class</param>
		/// <param name="propPath">XML Node path, example: Xml/Settings/Prop1</param>
		/// <param name="defaultValue">Value to use when there is no value saved in the XML Settings</param>
		private void AddProperty(string propName, string propPath, object defaultValue)
		{
			// A repeated path is ignored, and so is a name with no matching property. Such a
			// setting is then never loaded or saved.
			if (!propertyInfos.ContainsKey(propPath))
			{
				PropertyInfo propInfo = GetMemberInfo(this.GetType(),propName) as PropertyInfo;
				if (propInfo != null )
				{
					propertyInfos.Add(propPath, propInfo);
					propertyDefaultValue.Add(propInfo, defaultValue);
				}
			}
		}

		/// <summary>
		/// Get a MemberInfo from a type using reflection
		/// </summary>
		/// <param name="objType">Type to query</param>
		/// <param name="memberName">Member name to query</param>
		/// <returns>An instance of MemberInfo with the query information</returns>
		private MemberInfo GetMemberInfo(Type objType, string memberName)
		{
			const BindingFlags flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
			// This includes non-public instance members. The first match is returned, which for
			// overloaded names is whichever reflection lists first.
			if (objType.GetMember(memberName, flags).Length == 0)
				return null;
			else
				return objType.GetMember(memberName,flags)[0];
		}

		private object ConvertToProperyType(XmlNode node, PropertyInfo property)
		{
			object propValue = null;
			try
			{
				// Empty or missing text and values that fail conversion all fall back to the
				// registered default. The default must therefore already be of the property's type
				// or null, for example 2 for the int WindowState.
				if (node != null && !string.IsNullOrEmpty(node.InnerText))
					propValue = Convert.ChangeType(node.InnerText,property.PropertyType);
				else
					propValue = this.propertyDefaultValue[property];
			}
			catch
			{
				propValue = this.propertyDefaultValue[property];
			}
			return propValue;
		}

		private void LoadXmlToProperties(XmlDocument xmlSettings, bool loadDefaultValues)
		{
			XmlNodeList propertyNode = null;
			object propValue = null;
			PropertyInfo propInfo = null;
			foreach (string propPath in propertyInfos.Keys )
			{
				propInfo = propertyInfos[propPath];
				propertyNode = xmlSettings.SelectNodes(propPath);
				PropertyInfo itemPropInfo = GetMemberInfo(propInfo.PropertyType, "Item") as PropertyInfo;
				// Is not an IList based type, so it should have just one element
				if (itemPropInfo == null)
				{
					// The non-short-circuit '|' evaluates both sides. A missing node is applied
					// only when defaults are wanted, and then ConvertToProperyType returns the
					// default.
					if (propertyNode[0] != null | loadDefaultValues)
					{
						propValue = ConvertToProperyType(propertyNode[0], propInfo);
						propInfo.SetValue(this, propValue, null);
					}
				}
				else
				{
					// Get the reflected items: Add method and Item property
					MethodInfo itemCollectionAdd = GetMemberInfo(propInfo.PropertyType, "Add") as MethodInfo;

					// Get Current property value or create a new instance for it 
					object collectionInstance = propInfo.GetValue(this, null);
					// The list properties have no initializer, so the first load creates the
					// instance. A later load reuses it and appends, so items from the user file
					// are added after the shared file's items.
					if (collectionInstance == null)
					{
						collectionInstance = System.Activator.CreateInstance(propInfo.PropertyType);
						propInfo.SetValue(this, collectionInstance, null);
					}
					// Proceed to add every node to the list
					for (int nodeCount = 0; nodeCount < propertyNode.Count; nodeCount++)
					{
						// An empty element, such as the one generated for a list path, adds no
						// item.
						if (!string.IsNullOrEmpty(propertyNode[nodeCount].InnerText))
						{
							propValue = ConvertToProperyType(propertyNode[nodeCount], itemPropInfo);
							itemCollectionAdd.Invoke(collectionInstance, new object[] { propValue });
						}
					}
				}
			}
		}

		private void SavePropertiesToXml(XmlDocument xmlSettings)
		{
			XmlNodeList propertyNode = null;
			PropertyInfo propInfo = null;
			object objValue = null;
			foreach (string propPath in propertyInfos.Keys)
			{
				propInfo = propertyInfos[propPath];
				propertyNode = xmlSettings.SelectNodes(propPath);
				PropertyInfo itemPropInfo = GetMemberInfo(propInfo.PropertyType, "Item") as PropertyInfo;
				// Is not an IList based type, so it should have just one element
				if (itemPropInfo == null)
				{
					// This relies on every registered path existing in the document, which holds
					// because Save builds it from the same map. That is why propertyNode[0] is not
					// checked for null.
					if(propPath.Equals(HELPERS_NUGET_VERSION_PATH)){
						//Updating the Helpers Version if newer version
						string runningHelpersVersion = Convert.ToString(propInfo.GetValue(this, null));
						// This sets both the property and the saved text to the newer of the
						// running value and the built-in default.
						propertyNode[0].InnerText = HelpersNugetVersion = NewestNugetVersion(runningHelpersVersion, HELPERS_NUGET_DEFAULT_VERSION);
					}else
					{
						objValue = propertyNode.Count == 0 ? propertyDefaultValue[propInfo] : propInfo.GetValue(this, null);
						propertyNode[0].InnerText = Convert.ToString(objValue);
					}
				}
				else
				{
					if (propertyNode.Count > 0)
					{
						// Collection or enumerable property
						object collectionValue = propInfo.GetValue(this, null);

						if (collectionValue != null)
						{
							// Always remove and recreate all elements
							int collectionCount = Convert.ToInt32(collectionValue.GetType().GetProperty("Count").GetValue(collectionValue,null));
							// The list's parent is emptied and rebuilt. One element named after
							// the last path segment, such as "Source", is written per item, and
							// null or empty items are left as empty elements.
							XmlNode parentNode = propertyNode[0].ParentNode;
							parentNode.RemoveAll();
							for (int i = 0; i < collectionCount; i++)
							{
								parentNode.AppendChild(xmlSettings.CreateElement(propPath.Remove(0,propPath.LastIndexOf('/')+1)));
								objValue = itemPropInfo.GetValue(collectionValue, new object[] { i });
								if (!string.IsNullOrEmpty(Convert.ToString(objValue)))
									parentNode.LastChild.InnerText = Convert.ToString(objValue);
							}
						}
					}
				}
			}
		}

		private string NewestNugetVersion(string versionFromXml, string defaultVersion){
			if (string.IsNullOrEmpty(versionFromXml))
				return defaultVersion;

			string [] xVersionParts =  versionFromXml.Split('-');
			string [] defVersionParts = defaultVersion.Split('-');

			// Only a value with exactly one '-' suffix, such as "12.0.1-xx3", can win. Anything
			// else returns the default.
			if(xVersionParts.Length == 2){
				string [] xFullVer = xVersionParts[0].Split('.');
				string [] defFullVer = defVersionParts[0].Split('.');

				if(xFullVer.Length == 3){
					try
					{
						// The three numbers are joined as text, not weighted. "12.0.1" becomes
						// 1201 and beats "11.0.0" (1100), but "1.10.0" and "11.0.0" both give
						// 1100.
						int xFullVerNumbers = Convert.ToInt32(xFullVer[0] + xFullVer[1] + xFullVer[2]);
						int defFullVerNumbers = Convert.ToInt32(defFullVer[0] + defFullVer[1] + defFullVer[2]);
						
						if(xFullVerNumbers > defFullVerNumbers)
							return versionFromXml;
						else if(defFullVerNumbers > xFullVerNumbers)
							return defaultVersion;

						// The first two characters of the suffix are skipped before the number is
						// read. With the current default, which has no '-', reading
						// defVersionParts[1] throws when the numbers tie, and the catch returns
						// the default.
						int xSufVerNumber = Convert.ToInt32(xVersionParts[1].Substring(2));
						int defSufVerNumber = Convert.ToInt32(defVersionParts[1].Substring(2));

						if(xSufVerNumber > defSufVerNumber)
							return versionFromXml;

					}
					catch
					{
						return defaultVersion;
					}
					
				}
			}

			return defaultVersion;
		}

		/// <summary>
		/// Save User Settings to its Xml Settings File
		/// </summary>
		/// <returns>True if the Settings where saved, false if there was an error</returns>
		public bool Save()
		{
			// Any failure, including an unwritable folder, is reported only as false.
			bool result = false;
			try
			{
				// We always save into the UserSettings file.
				XmlDocument xmlSettings = CreateEmptyXmlSettingsFromClass();
				SavePropertiesToXml(xmlSettings);
				xmlSettings.Save(this.userSettings.FullName);
				result = true;
			}
			catch
			{
				result = false;
			}
			return result;
		}
		#endregion

		#region Specific UserSettings
		private void IncludedProperties()
		{
			AddProperty("UiCulture", "Settings/UiLanguage/Culture", "en-US");
			AddProperty("LastOpenSolutionDir", "Settings/LastDirs/OpenSolution/Source", string.Empty);
			AddProperty("LastSourceSolutionDir", "Settings/LastDirs/NewSolution/Source", string.Empty);
			AddProperty("LastOutputSolutionDir", "Settings/LastDirs/NewSolution/Output", string.Empty);
			AddProperty("LastAddSolutionDir", "Settings/LastDirs/NewSolution/Add", string.Empty);
			AddProperty("WindowState", "Settings/WindowLayout/State", 2);
			// NaN marks a window position or size that has never been saved.
			AddProperty("WindowTop", "Settings/WindowLayout/Top", double.NaN);
			AddProperty("WindowLeft", "Settings/WindowLayout/Left", double.NaN);
			AddProperty("WindowWidth", "Settings/WindowLayout/Width", double.NaN);
			AddProperty("WindowHeight", "Settings/WindowLayout/Height", double.NaN);
			AddProperty("GUIMode", "Settings/GUI/GUIMode", "normal");
			AddProperty("HelpersNugetVersion", HELPERS_NUGET_VERSION_PATH, HELPERS_NUGET_DEFAULT_VERSION);
			AddProperty("TelemetriaActive", "Settings/Telemetria/Active", "true");
			AddProperty("RecentSolutions", "Settings/RecentSolutions/Source", string.Empty);
		}

		private const string HELPERS_NUGET_VERSION_PATH = "Settings/Migration/HelpersNugetVersion";
		private const string HELPERS_NUGET_DEFAULT_VERSION = "11.0.0";

		private const string VBUC_APPDATA_PATH = @"Sample Vendor\VBUC";

		#region Properties related to: Settings/UiLanguage
		public string UiCulture { get; set; }
		#endregion

		#region Properties related to: Settings/LastDirs/
		public string LastOpenSolutionDir { get; set; }
		public string LastSourceSolutionDir { get; set; }
		public string LastOutputSolutionDir { get; set; }
		public string LastAddSolutionDir { get; set; }
		#endregion

		#region Properties related to: Settings/RecentSolutions/
		public List<string> RecentSolutions { get; private set; }
		#endregion

		#region Properties related to: Settings/WindowLayout
		public int WindowState { get; set; }

		private double _windowTop;
		public double WindowTop {
			get { return _windowTop;}
			set {
				_windowTop = value;
			}
		}

		public double WindowLeft { get; set; }
		public double WindowWidth { get; set; }
		public double WindowHeight { get; set; }
		#endregion

		#region Properties related to: Settings/GUI
		public string GUIMode { get; set; }
		#endregion

		#region Properties related to: Settings/Migration
		public string HelpersNugetVersion { get; set; }
		#endregion

		#region Properties related to: Telemetria
		public string TelemetriaActive{ get; set; }
		#endregion

		#endregion
	}
}
