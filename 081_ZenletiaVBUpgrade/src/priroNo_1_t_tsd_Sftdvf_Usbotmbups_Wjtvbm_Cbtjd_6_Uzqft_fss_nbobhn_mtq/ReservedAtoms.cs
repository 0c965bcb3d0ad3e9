/*
 * Holds a fixed set of shared s-expression atoms (strings, integers and one character) plus six
 * compound slots, all as public static fields of a serializable partial class. C# runs the field
 * initializers once, in textual order, when the type is first initialized, so every reader gets
 * the same instance for a given field. The fields are not readonly, so assigning one replaces it
 * for all code that reads it afterwards. Because the class declares no instance fields,
 * serializing an instance carries none of these values.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_fss_nbobhn_mtq {
    [System.Serializable()]
    
    public partial class ReservedAtoms
    {
		#region EventAtom
		/// <summary>
		/// The event, method and property atoms hold lowercase words, while SingleAtom, MeAtom,
		/// PrintAtom, DebugAtom and SystemAtom below keep capitalised text; each string is passed
		/// to the StringAtom constructor exactly as written, so casing differs between the two
		/// groups.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom 
			EventAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("event");
		#endregion
		#region MethodAtom
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom 
			MethodAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("method");
		#endregion
		#region PropertyAtom
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom 
			PropertyAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("property");
		#endregion
		#region ControlArrayAtom
		/// <summary>
		/// The leading at sign is part of the string itself, as in DefaultAtom, unlike AtSignAtom,
		/// which holds the bare character in a CharacterAtom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom 
			ControlArrayAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("@ControlArray");
		#endregion
		#region ControlExtenderTypeAtom
		/// <summary>
		/// Dotted form of the extender name; the five data atoms that follow instead join the bare
		/// name and a member with a space.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom 
			ControlExtenderTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb.VBControlExtender");
		#endregion
		#region ControlExtenderDataSourceAtom
		/// <summary>
		/// DataSource, DataChanged, DataField, DataFormat and DataMember atoms all start with the
		/// same prefix followed by one space, so each is a single string containing a space, not
		/// two separate words.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom 
			ControlExtenderDataSourceAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBControlExtender DataSource");
		#endregion
		#region ControlExtenderDataChangedAtom
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom 
			ControlExtenderDataChangedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBControlExtender DataChanged");
		#endregion
		#region ControlExtenderDataFieldAtom
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom 
			ControlExtenderDataFieldAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBControlExtender DataField");
		#endregion
		#region ControlExtenderDataFormatAtom
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom 
			ControlExtenderDataFormatAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBControlExtender DataFormat");
		#endregion
		#region ControlExtenderDataMemberAtom
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom 
			ControlExtenderDataMemberAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBControlExtender DataMember");
		#endregion
		#region DefaultAtom
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom 
			DefaultAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("@Default");
		#endregion
		#region SingleAtom
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom 
			SingleAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Single");
		#endregion
		#region MeAtom
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom 
			MeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Me");
		#endregion
		#region MatchCaseAtom
		/// <summary>
		/// The trailing exclamation mark belongs to the string, so the text is eleven characters:
		/// match-case plus the mark.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom 
			MatchCaseAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");
		#endregion
		#region LiteralCompound1
		/// <summary>
		/// Declared null, as are LiteralCompound2 through LiteralCompound6; reading any of them
		/// before an assignment yields null, so dereferencing one that is still unassigned throws a
		/// NullReferenceException.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
			LiteralCompound1 = null;
		#endregion
		#region MinusOneAtom
		/// <summary>
		/// The L suffix makes each integer literal a long, so IntegerAtom receives a 64-bit value:
		/// -1 for this field and 4, 3, 2, 1 and 0 for the others.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom 
			MinusOneAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(-1L);
		#endregion
		#region ExecutingPrefixAtom
		/// <summary>
		/// The trailing space is part of the text, so anything placed right after it is separated
		/// from the word by one space.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom 
			ExecutingPrefixAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Executing ");
		#endregion
		#region LiteralCompound2
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
			LiteralCompound2 = null;
		#endregion
		#region PrintAtom
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom 
			PrintAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Print");
		#endregion
		#region LiteralCompound3
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
			LiteralCompound3 = null;
		#endregion
		#region DebugAtom
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom 
			DebugAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Debug");
		#endregion
		#region LiteralCompound4
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
			LiteralCompound4 = null;
		#endregion
		#region DiagnosticsAtom
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom 
			DiagnosticsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Diagnostics");
		#endregion
		#region LiteralCompound5
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
			LiteralCompound5 = null;
		#endregion
		#region SystemAtom
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom 
			SystemAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System");
		#endregion
		#region FourAtom
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom 
			FourAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(4L);
		#endregion
		#region ThreeAtom
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom 
			ThreeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(3L);
		#endregion
		#region TwoAtom
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom 
			TwoAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2L);
		#endregion
		#region DotAtom
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom 
			DotAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".");
		#endregion
		#region TwoValuesFormatAtom
		/// <summary>
		/// Contains two ~A directives separated by one space; OneValueFormatAtom holds a single ~A
		/// with nothing around it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom 
			TwoValuesFormatAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~A ~A");
		#endregion
		#region LiteralCompound6
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound 
			LiteralCompound6 = null;
		#endregion
		#region OneValueFormatAtom
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom 
			OneValueFormatAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~A");
		#endregion
		#region AtSignAtom
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom 
			AtSignAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('@');
		#endregion
		#region LogMessageFormatAtom
		/// <summary>
		/// Four ~A directives: the first two are joined by a colon, the second and third are
		/// separated by the literal text :message:, and the last two by a single space.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom 
			LogMessageFormatAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("~A:~A:message:~A ~A");
		#endregion
		#region RemoveLogErrorAtom
		/// <summary>
		/// Ends with a colon and a space, so text appended to it starts after the space.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom 
			RemoveLogErrorAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Unexpected structure in remove-log: ");
		#endregion
		#region OneAtom
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom 
			OneAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1L);
		#endregion
		#region ZeroAtom
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom 
			ZeroAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0L);
		#endregion
		#region EmptyStringAtom
		/// <summary>
		/// Shared atom whose string has no characters; like the other fields it is one instance for
		/// every reader.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom 
			EmptyStringAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
		#endregion
	}
}
