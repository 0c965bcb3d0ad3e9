/*
 * Defines the EWI type bit values and turns them into localized labels. Values up to 0x20 are
 * per-file types. The values 0x40, 0x80 and 0x100 are global types, which XMLLogFile masks to log
 * issues under Globals instead of a file section.
 */
using System;
using Zenletia.Resources.Intefaces;

namespace ZenleTia.Asp2Net.Kernel
{
	public class EWIType
	{
        static readonly IResourceManager LocManager = CommandLineMain.AspResources;
        /// Linea general
		const ushort _ERROR		= 0x0001;
		const ushort _NOTE		= 0x0020;
		const ushort _TODO		= 0x0010;
		const ushort _DESIGN	= 0x0002;
		const ushort _COMPILE	= 0x0004;
		const ushort _RUNTIME	= 0x0008;
	
		/// Linea global
		const ushort _GERROR	= 0x0100;
		const ushort _GNOTE		= 0x0080;
		const ushort _GWARNING	= 0x0040;
	
		public static ushort EWI_ERROR {get {return _ERROR;}}
		public static ushort EWI_TODO {get {return _TODO;}}
		public static ushort EWI_NOTE {get {return _NOTE;}}
		public static ushort EWI_GWARNING {get {return _GWARNING;}}
		public static ushort EWI_GNOTE {get {return _GNOTE;}}
		public static ushort EWI_GERROR {get {return _GERROR;}}
		public static ushort EWI_DESIGN {get {return _DESIGN;}}
		public static ushort EWI_COMPILE {get {return _COMPILE;}}
		public static ushort EWI_RUNTIME {get {return _RUNTIME;}}
	
		/// <summary>
		/// Gives the full label for exactly one type value; a combined or unknown value yields an
		/// empty string.
		/// </summary>
		public static String GetAsTag(ushort EWIType)
		{
			switch(EWIType)
			{
				case _ERROR: return LocManager.LoadString("IDS_EWITYPE_ERROR");
				case _DESIGN: return LocManager.LoadString("IDS_EWITYPE_DESIGN");
				case _COMPILE: return LocManager.LoadString("IDS_EWITYPE_COMPILE");
				case _RUNTIME: return LocManager.LoadString("IDS_EWITYPE_RUNTIME");
				case _TODO: return LocManager.LoadString("IDS_EWITYPE_TODO");
				case _NOTE: return LocManager.LoadString("IDS_EWITYPE_NOTE");
				case _GWARNING: return LocManager.LoadString("IDS_EWITYPE_GWARNING");
				case _GNOTE: return LocManager.LoadString("IDS_EWITYPE_GNOTE");
				case _GERROR: return LocManager.LoadString("IDS_EWITYPE_GERROR");
				default: return "";
			}
		}

		/// <summary>
		/// Folds the nine types into five tokens. Both error types share the error token, design
		/// and compile share the issue token, runtime and global warning share the warning token,
		/// and both note types share the note token. Anything else, including combined flags, gives
		/// an empty string.
		/// </summary>
		public static String GetAsToken(ushort EWIType)
		{
			switch(EWIType)
			{
				case _ERROR: case _GERROR:
					return LocManager.LoadString("IDS_EWITOKEN_ERROR");
				
				case _DESIGN: case _COMPILE:
					return LocManager.LoadString("IDS_EWITOKEN_ISSUE");

				case _RUNTIME: case _GWARNING:
					return LocManager.LoadString("IDS_EWITOKEN_WARNING");

				case _TODO:
					return LocManager.LoadString("IDS_EWITOKEN_TODO");

				case _NOTE: case _GNOTE:
					return LocManager.LoadString("IDS_EWITOKEN_NOTE");
				
				default: return "";
			}
		}
	}
	
	
}
