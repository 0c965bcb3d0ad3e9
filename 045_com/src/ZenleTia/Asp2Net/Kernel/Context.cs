/*
 * Holds the shared state of one migration run behind a lazily created singleton. That state is the
 * named migration properties, the EWI message table, the message manager, and the global
 * declarations and module names gathered during conversion. The path helpers map an intermediate
 * file under TEMP_PATH back to its original under PROJECT_PATH, and forward to its target under
 * OUTPUT_DIR, turning .asp and .asa into .aspx and .asax. They read properties through the static
 * instance rather than this, so they see the registered Context's values even when called on
 * another object.
 */
using System;
using System.Collections;
using System.Text.RegularExpressions;
using System.Xml.XPath;
using System.IO;
using Zenletia.Resources.Intefaces;
using ZenleTia.Asp2Net.Tasks;
using System.Collections.Generic;

namespace ZenleTia.Asp2Net.Kernel
{
	public class Context
	{
		/// <summary>
		/// Stays null until Instance() or setInstance runs; IsInVerboseMode reads it directly.
		/// </summary>
		static Context m_instance = null;

        private MigrationProperties m_Props;
		private SortedList m_EWIs;
		MessageManager m_MessageManager;

        Hashtable m_globalDims;
        Hashtable m_globalModules;

        public Context()
		{
			// Copies CommandLineMain.AspResources once, so later reassignments of it are not seen
			// here.
			LocManager = CommandLineMain.AspResources;
			this.m_EWIs = new SortedList();
			m_Props = new MigrationProperties();
            originalAspFiles = new Dictionary<string,string>();
            m_globalDims = new Hashtable();
            m_globalModules = new Hashtable();
            IncludesToModule = false;
        }

        /// <summary>
        /// Builds the context on the first call and returns that object afterwards until
        /// setInstance replaces it.
        /// </summary>
        public static Context Instance()
		{
			if (m_instance == null)
				m_instance = new Context();

			return m_instance;
		}

        internal static void setInstance(Context _instance)
        {
            m_instance = _instance;
        }
		
		public static bool IsInVerboseMode()
		{
			// The VERBOSE property must hold a boxed bool; a missing or null value makes the
			// unboxing cast throw.
			return (bool)m_instance.GetMigrationProperty("VERBOSE");
		}

        public object GetMigrationProperty(string name)
        {
            return this.Properties[name];
        }

		public void AddMigrationProperty(string name, object value)
		{
			// Removing first means the value from the latest call is the one kept.
			if(this.Properties.ContainsKey(name))
			{
				this.Properties.Remove(name);
			}
			this.Properties.Add(name, value);
		}

		public IResourceManager LocManager{get; set;}
		public LogFile Log {get {return LogFile.Instance;}}
		internal SortedList EWIList {set{m_EWIs = value;}}
        internal MigrationProperties Properties
		{
			get{return m_Props;}
			set{m_Props = value;}
		}
		internal MessageManager Message {get{return m_MessageManager;} set{m_MessageManager = value;}}

		/// <summary>
		/// An unknown number gives null instead of an exception.
		/// </summary>
		public EWIMsg GetEWI(int MsgNum)
		{
			int i = m_EWIs.IndexOfKey(MsgNum);
			if (i >= 0)
				return (EWIMsg)m_EWIs.GetByIndex(i);
			else
				return null;
		}

		/// <summary>
		/// Returns the message prefixed with its type token and number, or an empty string for an
		/// unknown number.
		/// </summary>
		public String GetEWIForCode(int MsgNum, String[] strArgs)
		{
			String strMessage = "";
			int i = m_EWIs.IndexOfKey(MsgNum);
			if (i >= 0)
			{
				EWIMsg EWI = (EWIMsg) m_EWIs.GetByIndex(i);
				strMessage = EWI.GetMsgForCode(strArgs);
			}
			return strMessage;
		}

		/// <summary>
		/// Files under TEMP_PATH\asp lose that prefix and their last extension, so with TEMP_PATH
		/// C:\t the file C:\t\asp\sub\a.asp.vb gives \sub\a.asp. Files under PROJECT_PATH just lose
		/// that prefix. Otherwise the code climbs from PROJECT_PATH toward the root until a
		/// directory prefixes the file and cuts that directory off; if none matches, the path is
		/// returned unchanged. Every prefix test ignores case.
		/// </summary>
		public String GetOriginalRelativeFilePath(String interFile)
		{
			DirectoryInfo originalASPPath = new DirectoryInfo((String) m_instance.GetMigrationProperty("TEMP_PATH") + "\\asp");
            DirectoryInfo original_Path = new DirectoryInfo((String)m_instance.GetMigrationProperty("PROJECT_PATH"));
			String filename = interFile;
			if (interFile.ToLower().StartsWith(originalASPPath.FullName.ToLower()))
			{
				filename = (new FileInfo(interFile).FullName).Substring(originalASPPath.FullName.Length);
				filename = filename.Substring(0, filename.LastIndexOf("."));
			}
			else if (interFile.ToLower().StartsWith(original_Path.FullName.ToLower()))
			{
				filename = (new FileInfo(interFile).FullName).Substring(original_Path.FullName.Length);
			}
			else	
			{
				DirectoryInfo tmp = new DirectoryInfo(original_Path.FullName.ToLower());
				while (tmp.Parent != null && !interFile.ToLower().StartsWith(tmp.FullName))
				{
					tmp = tmp.Parent;
				}
				if (interFile.ToLower().StartsWith(tmp.FullName.ToLower()))
					filename = (new FileInfo(interFile).FullName).Substring(tmp.FullName.Length);
			}
			return filename;
		}

		public String GetOriginalFilePath(String interFile)
		{
			String tmpDir = (String) m_instance.GetMigrationProperty("TEMP_PATH");
			DirectoryInfo originalASPPath = new DirectoryInfo(tmpDir);

			if (!interFile.ToLower().StartsWith(originalASPPath.FullName.ToLower()))
			{
				return interFile;
			}
			else
			{
				String origPath = (String) m_instance.GetMigrationProperty("PROJECT_PATH");
				String orifile = GetOriginalRelativeFilePath(interFile);
				// A rooted second argument makes Path.Combine ignore the first, so the leading
				// separator must go.
				if (orifile.StartsWith("\\") || orifile.StartsWith(Path.DirectorySeparatorChar.ToString()))
					orifile = orifile.Substring(1);
				DirectoryInfo tmp = new DirectoryInfo(origPath);
				// Climbs from PROJECT_PATH until a directory contains this relative path; if none
				// does, the result is built on the root.
				while (!File.Exists(Path.Combine(tmp.FullName, orifile)) && tmp.Parent != null)
				{
					tmp = tmp.Parent;
				}
				return Path.Combine(tmp.FullName, orifile);
			}
		}

        public String GetRelativeTargetFilePath(String interFile)
        {
            String msRelPath = "";
            String msAbsoluteProjPath = new DirectoryInfo((String)m_instance.GetMigrationProperty("PROJECT_PATH")).FullName;
            String tmpDir = (String)m_instance.GetMigrationProperty("TEMP_PATH");
            DirectoryInfo tempFileDir = new DirectoryInfo(tmpDir);

            if (interFile.ToLower().StartsWith(tempFileDir.FullName.ToLower()))
            {
                msRelPath = GetOriginalRelativeFilePath(interFile);
            }
            else
            {
                msRelPath = (new FileInfo(interFile).FullName).Substring(msAbsoluteProjPath.Length);
            }
            // The appended x follows the case of the last letter, so page.asp becomes page.aspx
            // and A.ASA becomes A.ASAX.
            if (msRelPath.ToLower().EndsWith(".asp") || msRelPath.ToLower().EndsWith(".asa"))
            {
                if (char.IsUpper(msRelPath[msRelPath.Length - 1]))
                	msRelPath += "X";
                else
                	msRelPath += "x";
            }
            return msRelPath;
        }

        public String GetTargetFilePath(String interFile)
        {
            String msAbsoluteOutputDirectory = new DirectoryInfo((String)m_instance.GetMigrationProperty("OUTPUT_DIR")).FullName;
            return new FileInfo(msAbsoluteOutputDirectory + "\\" + GetRelativeTargetFilePath(interFile)).FullName;			
        }

        public SourceFile GetSourceFileObject(string localPath)
        {
            // The match relies on SourceFile's equality against a new object built from localPath;
            // the method returns null if nothing matches.
            ArrayList currSrcList = (ArrayList)this.GetMigrationProperty(TasksConstants.PROPERTY_SOURCE_FILELIST);
            int index = currSrcList.IndexOf(new SourceFile(localPath));
            if (index >= 0)
                return (SourceFile)currSrcList[index];
            return null;
        }

        /// <summary>
        /// Looks the name up in AX_TYPES_TABLE, ignoring case. On a hit, mappedType becomes
        /// namespace.type; otherwise it stays as passed. The result only reports whether the key
        /// exists, and a null type gives false.
        /// </summary>
        public bool isValidType(string type, out string mappedType)
        {
            mappedType = type;
            if (type!= null)
            {
                Hashtable axTypes = (Hashtable)Context.Instance().GetMigrationProperty("AX_TYPES_TABLE");
                ActiveXType theType = (ActiveXType)axTypes[type.ToLower()];
                if (theType != null)
                    mappedType = theType._namespace + "." + theType.type;
                return axTypes.ContainsKey(type.ToLower());
            }
            return false;
        }


        private bool generatingCS = false;

        private bool setGeneratingCS = false;

        /// <summary>
        /// GENERATE_CS is read on first access and then cached, so later changes to it are ignored.
        /// </summary>
        public bool GeneratingCS
        {
            get
            {
                if (!setGeneratingCS)
                {
                    generatingCS = (bool)this.GetMigrationProperty("GENERATE_CS");
                    setGeneratingCS = true;
                }
                return generatingCS;
            }
        }

 	
        Dictionary<string, string> originalAspFiles ;

        /// <summary>
        /// Returns the ASP file that AddOriginalAspFile recorded for this key, or an empty string;
        /// recording the same key again overwrites the earlier entry.
        /// </summary>
        public string GetOriginalAspFile(string file)
        {
            if(originalAspFiles.ContainsKey(file))
            {
                return originalAspFiles[file];
            }
            return string.Empty;
        }

        public void AddOriginalAspFile(string vb, string asp)
        {
            originalAspFiles[vb] = asp;
        }

        /// <summary>
        /// Stores the line under the name captured by group 2 of DIM_REGEXP or group 3 of
        /// CONST_REGEXP. The first line for a name wins, with names compared case-sensitively, and
        /// a line matching neither pattern is dropped.
        /// </summary>
        public void AddGlobalDim(String code)
        {
            Regex rdim = new Regex(TasksConstants.DIM_REGEXP, RegexOptions.IgnoreCase);
            Match mdim = rdim.Match(code);
            if (mdim.Success)
            {
                string name = mdim.Groups[2].Value;
                if (!m_globalDims.ContainsKey(name))
                {
                    m_globalDims.Add(name, code);
                }

            }
            else
            {
                Regex rconst = new Regex(TasksConstants.CONST_REGEXP, RegexOptions.IgnoreCase);
                mdim = rconst.Match(code);
                if (mdim.Success)
                {
                    string name = mdim.Groups[3].Value;
                    if (!m_globalDims.ContainsKey(name))
                    {
                        m_globalDims.Add(name, code);
                    }
                }
            }
        }

        /// <summary>
        /// Joins every stored line into Public declarations in hashtable order, not insertion
        /// order, starting with a newline. For example, Dim x becomes Public x and Private Const B
        /// = 2 becomes Public const B = 2.
        /// </summary>
        public String GetGlobalDimCode()
        {
            String globalDimCode = "\n";
            ICollection dims = m_globalDims.Keys;

            foreach (String key in dims)
            {
                String code = (String)m_globalDims[key];
                // The private-const rewrite must run before the bare-const one; otherwise Private
                // Const B would become Private Public const B.
                code = System.Text.RegularExpressions.Regex.Replace(code, "dim ", "Public ", RegexOptions.IgnoreCase);
                code = System.Text.RegularExpressions.Regex.Replace(code, "private const ", "Public const ", RegexOptions.IgnoreCase);
                code = System.Text.RegularExpressions.Regex.Replace(code, "(?<!public\\s*)const ", "Public const ", RegexOptions.IgnoreCase);
                code = System.Text.RegularExpressions.Regex.Replace(code, "dim\t", "Public\t", RegexOptions.IgnoreCase);
                // Private consts followed by a tab become Public, and the lookbehind skips those
                // already Public, so none gets Public added again.
                code = System.Text.RegularExpressions.Regex.Replace(code, "private\\s+const\t", "Public const\t", RegexOptions.IgnoreCase);
                code = System.Text.RegularExpressions.Regex.Replace(code, "(?<!public\\s*)const\t", "Public const\t", RegexOptions.IgnoreCase);
                globalDimCode += code + "\n";
            }
            return globalDimCode;
        }
        /// <summary>
        /// Each name is kept once, and GetGlobalModules returns the live key view, which reflects
        /// later additions.
        /// </summary>
        internal void AddGlobalModule(string moduleName)
        {
            if (!m_globalModules.ContainsKey(moduleName)) {
                m_globalModules.Add(moduleName, moduleName);
            }
        }

        internal ICollection GetGlobalModules()
        {
            return m_globalModules.Keys;
        }

        public bool IncludesToModule { get; set; }
    }
    /// <summary>
    /// Values in AX_TYPES_TABLE are cast to this type, and isValidType reads only _namespace and
    /// type.
    /// </summary>
    public class ActiveXType
	{
		public String _namespace = "";
		public String type = "";
		public String model = "";
		public String guid = "";
		public String file = "";
		public ActiveXType() {}
	}

}
