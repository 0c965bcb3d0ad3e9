/*
 * Holds the literal atoms and cached lists that the closures pass to the interpreter, as public
 * static fields set up when the type is initialized. Each StringAtom field is built eagerly from a
 * fixed string. Each Compound field starts null, and where the ?? pattern is used on it, it is
 * built on first read and reused afterwards. Because the fields are public, static and not
 * readonly, any code can replace them, and every instance and every caller sees the same values.
 */
using System;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TIEpdWx_ubhSFBEZTUBUF_drarovel
{
	/// <summary>
	/// Marked Serializable, but every data member is static, and static fields are not part of a
	/// serialized instance, so serializing an xxxxx carries none of these atoms.
	/// </summary>
	[Serializable()]
	public class xxxxx
	{
		/// <summary>
		/// The constructor does nothing, since all state lives in static fields that are read
		/// without an instance.
		/// </summary>
		public xxxxx() : base()
		{
		}
		
		/// <summary>
		///Code Translation -> Token Mapping -> System.Windows.Forms.WebBrowserReadyState.Complete
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m154 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.WebBrowserReadyState.Complete");
		/// <summary>
		/// Compound fields such as this one have no initializer, so they hold null after type
		/// initialization. Code that uses the form ?? (field = new Compound(...)) builds the list
		/// on the first read and returns the stored one afterwards.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m150;
		/// <summary>
		///Code Translation -> Token Mapping -> System.Windows.Forms.WebBrowserReadyState.Interactive
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1149 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.WebBrowserReadyState.Interactive");
		/// <summary>
		/// Declared next to the Interactive atom, but nothing in this class links the two fields;
		/// this one stays null until assigned.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1155;
		/// <summary>
		///Code Translation -> Token Mapping -> System.Windows.Forms.WebBrowserReadyState.Loaded
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m144 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.WebBrowserReadyState.Loaded");
		/// <summary>
		/// Static initializers run in textual order when the class is first used, but no
		/// initializer here reads another field, so reordering the declarations changes no value.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m140;
		/// <summary>
		///Code Translation -> Token Mapping -> System.Windows.Forms.WebBrowserReadyState.Loading
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1139 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.WebBrowserReadyState.Loading");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1145;
		/// <summary>
		///Code Translation -> Token Mapping -> System.Windows.Forms.WebBrowserReadyState.Uninitialized
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m134 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.WebBrowserReadyState.Uninitialized");
		/// <summary>
		/// Four Compound fields in a row, none initialized, so each stays null until assigned.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1135;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1129;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1127;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1125;
		/// <summary>
		///Code Translation -> Token Mapping -> System.Windows.Forms.WebBrowserReadyState
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m124 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.WebBrowserReadyState");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m86;
		/// <summary>
		///Code Translation -> Token Mapping -> System.Windows.Forms.WebBrowserEncryptionLevel.Bit128
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z185 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.WebBrowserEncryptionLevel.Bit128");
		/// <summary>
		/// The encryption-level entries repeat the ready-state layout: a StringAtom built eagerly
		/// with a fully qualified System.Windows.Forms enum member name, followed by a Compound
		/// field left null.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z181;
		/// <summary>
		///Code Translation -> Token Mapping -> System.Windows.Forms.WebBrowserEncryptionLevel.Fortezza
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m80 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.WebBrowserEncryptionLevel.Fortezza");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m76;
		/// <summary>
		///Code Translation -> Token Mapping -> System.Windows.Forms.WebBrowserEncryptionLevel.Bit56
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z175 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.WebBrowserEncryptionLevel.Bit56");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z171;
		/// <summary>
		///Code Translation -> Token Mapping -> System.Windows.Forms.WebBrowserEncryptionLevel.Bit40
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m70 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.WebBrowserEncryptionLevel.Bit40");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m66;
		/// <summary>
		///Code Translation -> Token Mapping -> System.Windows.Forms.WebBrowserEncryptionLevel.Unknown
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z165 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.WebBrowserEncryptionLevel.Unknown");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z161;
		/// <summary>
		///Code Translation -> Token Mapping -> System.Windows.Forms.WebBrowserEncryptionLevel.Mixed
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m60 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.WebBrowserEncryptionLevel.Mixed");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m56;
		/// <summary>
		///Code Translation -> Token Mapping -> System.Windows.Forms.WebBrowserEncryptionLevel.Insecure
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z155 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.WebBrowserEncryptionLevel.Insecure");
		/// <summary>
		/// m48, m46, m44 and z141 below are the atoms that SHDocVw_WebBrowser.apply places first in
		/// its literal lists.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m50;
		/// <summary>
		///Code Translation -> Token Mapping -> TYPEMAPS
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m48 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
		/// <summary>
		///Code Translation -> Token Mapping -> _VbControlExtender_Intrinsic
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m46 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
		/// <summary>
		///Code Translation -> Token Mapping -> INHERITANCE
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m44 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
		/// <summary>
		///Code Translation -> Token Mapping -> System.Windows.Forms.WebBrowserEncryptionLevel
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m42 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.WebBrowserEncryptionLevel");
		/// <summary>
		///Code Translation -> Token Mapping -> ACTIVEXTOINTRINSIC
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z141 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
		/// <summary>
		/// z147 and z143 also start null; since every field is public and writable, any code may
		/// assign them, and all readers then see the new value.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z147;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z143;
	}
}
