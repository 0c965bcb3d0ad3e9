/*
 * Holds what the converter knows about one source file: its path, a SourceFileType, a default
 * script language, flags such as Option Explicit or include use, a class-name-to-file table and an
 * import list. Constructors set any prefix of path, type and language, and properties change them
 * later. Equals and GetHashCode both compare the lower-cased LocalPath, so two instances for
 * "C:\App\A.asp" and "c:\app\a.asp" count as one file in hashed collections.
 */
using System;
using System.Collections;

namespace ZenleTia.Asp2Net.Kernel
{
    public class SourceFile
	{
		/// <summary>
		/// Hashtable.Add throws on a null class name or on a class name already added, so each
		/// class may be registered only once per file.
		/// </summary>
		public void addClass( string className, string fileName )
		{
			classFiles.Add( className, fileName);
		}
		public bool HasClasses
		{
			get
			{
				return classFiles.Count > 0;
			}
		}

        public int CountClasses
        {
            get
            {
                return classFiles.Count;
            }
        }
		
		/// <summary>
		/// Returns the internal table itself, so entries added through it also change HasClasses
		/// and CountClasses.
		/// </summary>
		public Hashtable Classes
		{
			get { return classFiles ;}
		}


        // Language constants to be used in 'set' accessor of 
        // property DefaultLanguage
        public static string LANGUAGE_VBSCRIPT = "VBSCRIPT";
        /// <summary>
        /// DefaultLanguage accepts any string. These two values are only the ones offered, and
        /// VBSCRIPT is the field's starting value.
        /// </summary>
        public static string LANGUAGE_OTHER = "JAVASCRIPT";

        private string localPath = "";
        /// <summary>
        /// Left unset by the first two constructors, this keeps the enum default 0, which is
        /// TYPE_ASP, so isASPFile() is then true.
        /// </summary>
        private SourceFileType fileType;
        private bool optionExplicitFound = false;
        private bool isUsedAsIncludeFile = false;
        private bool hasStatements = false;
        private string defaultLanguage = LANGUAGE_VBSCRIPT;
        protected Hashtable classFiles = new Hashtable();
        /// <summary>
        /// ImportList hands out this same list, and callers fill it in place.
        /// </summary>
        private ArrayList importList = new ArrayList();
        private bool aspCompat = false;

        public SourceFile()
        {
        }

        public SourceFile(string localPath)
        {
            this.localPath = localPath;
        }

        public SourceFile(string localPath, SourceFileType fileType)
        {
            this.localPath = localPath;
            this.fileType = fileType;
        }

        public SourceFile(string localPath, SourceFileType fileType, string defaultLanguage)
        {
            this.localPath = localPath;
            this.fileType = fileType;
            this.defaultLanguage = defaultLanguage;
        }

        public string DefaultLanguage
        {
            get { return defaultLanguage ;}
            set { defaultLanguage = value;}
        }

        public bool OptionExplicitFound
        {
            get { return optionExplicitFound ;}
            set { optionExplicitFound = value;}
        }

        public bool UsedAsIncludeFile
        {
            get { return isUsedAsIncludeFile ;}
            set { isUsedAsIncludeFile = value;}
        }

        public bool HasStatements
        {
            get { return hasStatements; }
            set { hasStatements = value; }
        }

        public bool ASPCompat
        {
            get { return aspCompat; }
            set { aspCompat = value; }
        }

        public string LocalPath
        {
            get { return localPath ;}
            set { localPath = value;}
        }

        public SourceFileType FileType
        {
            get { return fileType ;}
            set { fileType = value;}
        }

        public ArrayList ImportList
        {
            get { return importList; }
        }

        /// <summary>
        /// Each is* check matches one exact enum value. TYPE_OTHER makes all four return false.
        /// </summary>
        public bool isASPFile()
        {
            return (fileType == SourceFileType.TYPE_ASP);
        }

        public bool isVBFile()
        {
            return (fileType == SourceFileType.TYPE_VB);
        }
        public bool isASAFile()
        {
            return (fileType == SourceFileType.TYPE_ASA);
        }
        public bool isRESFile()
        {
            return (fileType == SourceFileType.TYPE_RES);
        }

        /// <summary>
        /// The type test passes when this object is an instance of obj's runtime type. The paths
        /// are then compared after ToLower, so "A.ASP" equals "a.asp".
        /// </summary>
        override public bool Equals(Object obj)
        {
            if (obj != null && obj.GetType().IsInstanceOfType(this))
            {
                return (((SourceFile)obj).LocalPath.ToLower().Equals(this.LocalPath.ToLower()));
            }
            return false;
        }

        override public int GetHashCode()
        {
            // This hash is based on the lower-cased path, matching Equals, so equal files hash alike.
            return (localPath == null) ? 0 : localPath.ToLower().GetHashCode();
        }
    }

    /// <summary>
    /// Values are explicit (0 to 4), and 0 is what an unset SourceFileType field holds.
    /// </summary>
    public enum SourceFileType
    {
        TYPE_ASP      = 0,
        TYPE_VB       = 1,
        TYPE_ASA      = 2,
        TYPE_RES      = 3,
        TYPE_OTHER    = 4
    }
}
