/*
 * Builds a shared set of atom values (strings, single characters and integers) as public static
 * fields of one class, so other code can reach the same instances through the type name. Field
 * initializers run in declaration order when the type is first initialized. The constructor does
 * nothing, so an instance carries no state of its own. Eleven Compound fields have no initializer
 * and stay null until other code assigns them; every other field is built here from a literal.
 */
namespace Zenletia.VBUpgrade.Evaluation2{

	using System;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

	/// <summary>
	/// The Serializable attribute does not cover static fields, because serialization handles
	/// instance fields only. This class declares no instance fields, so a serialized instance
	/// carries none of these atoms.
	/// </summary>
	[Serializable ()]
	public class WellKnownAtoms{
		/// <summary>
		/// The constructor is empty. Every member is static, so an instance gives access to nothing
		/// that the type name does not already reach.
		/// </summary>
		public WellKnownAtoms()
		{
		}
		/// <summary>
		/// These fields are public, static and not readonly, so any code can replace one. Every
		/// later reader of that field then sees the replacement instead of the object built here.
		/// </summary>
		public static StringAtom UnresolvedLibraryAtom = new StringAtom("~unresolved-lib");
		public static CharacterAtom OpenParenAtom = new CharacterAtom('(');
		public static StringAtom NoMultipleHashtableMessageAtom = new StringAtom("No MULTIPLE-HASHTABLE");
		public static StringAtom EventKeywordAtom = new StringAtom("Event");
		public static IntegerAtom FiveAtom = new IntegerAtom(5);
		public static IntegerAtom ZeroAtom = new IntegerAtom(0);
		public static StringAtom VariantTypeAtom = new StringAtom("Variant");
		public static StringAtom ObjectTypeAtom = new StringAtom("Object");
		public static StringAtom LowerCompleteNameErrorAtom = new StringAtom("Error getting lower complete name for ");
		public static StringAtom AnimationInterfaceNameAtom = new StringAtom("MSComCtl2.IAnimation");
		public static StringAtom VbControlExtenderNameAtom = new StringAtom("vb.VbControlExtender");
		public static StringAtom AnimationClassNameAtom = new StringAtom("MSComCtl2.Animation");
		public static StringAtom RecordsetClassNameAtom = new StringAtom("ADODB.Recordset");
		public static StringAtom DataSourceClassNameAtom = new StringAtom("MSDATASRC.DataSource");
		/// <summary>
		/// This message ends in a colon and a space, as do GetModuleUnexpectedExpressionAtom and
		/// GetTypeUnexpectedExpressionAtom. IsFromCurrentProjectUnexpectedAtom ends with no
		/// separator.
		/// </summary>
		public static StringAtom TypeExtendsUnexpectedParamsAtom = new StringAtom("Unexpected parameters received in 'type-extends?': ");
		public static StringAtom EventsMarkerAtom = new StringAtom("~Events");
		public static StringAtom UserControlPrefixAtom = new StringAtom("vb.usercontrol.");
		public static StringAtom MethodKeywordAtom = new StringAtom("Method");
		public static StringAtom RenamesKeywordAtom = new StringAtom("RENAMES");
		/// <summary>
		/// Single letters are held as CharacterAtom, not as one-character StringAtom. LetterRAtom
		/// holds an uppercase 'R', while every other letter atom in the class holds a lowercase
		/// letter.
		/// </summary>
		public static CharacterAtom LetterDAtom = new CharacterAtom('d');
		public static CharacterAtom LetterMAtom = new CharacterAtom('m');
		public static CharacterAtom LetterAAtom = new CharacterAtom('a');
		public static CharacterAtom LetterNAtom = new CharacterAtom('n');
		public static CharacterAtom LetterRAtom = new CharacterAtom('R');
		public static StringAtom DollarSignAtom = new StringAtom("$");
		public static StringAtom UnresolvedModuleAtom = new StringAtom("~unresolvedModule");
		public static StringAtom GetModuleUnexpectedExpressionAtom = new StringAtom("Unexpected expression received in '*symbol-table*.get-module': ");
		public static StringAtom EnumKeywordAtom = new StringAtom("enum");
		public static StringAtom TypingInfoAtom = new StringAtom("typing info");
		/// <summary>
		/// -32768 equals Int16.MinValue, and the next field's 32768 is one more than Int16.MaxValue
		/// (32767).
		/// </summary>
		public static IntegerAtom MinInt16Atom = new IntegerAtom(-32768);
		public static IntegerAtom MaxInt16PlusOneAtom = new IntegerAtom(32768);
		public static IntegerAtom MinusOneAtom = new IntegerAtom(-1);
		/// <summary>
		/// -2147483647 is Int32.MinValue plus one, which is the negation of MaxInt32Atom's
		/// 2147483647 (Int32.MaxValue).
		/// </summary>
		public static IntegerAtom MinInt32PlusOneAtom = new IntegerAtom(-2147483647);
		public static IntegerAtom OneAtom = new IntegerAtom(1);
		public static IntegerAtom MaxInt32Atom = new IntegerAtom(2147483647);
		public static StringAtom GetTypeUnexpectedExpressionAtom = new StringAtom("Unexpected expression received in '*symbol-table*.get-type': ");
		public static StringAtom WebClassAtom = new StringAtom("WebClass");
		public static StringAtom WebItemAtom = new StringAtom("WebItem");
		public static StringAtom KeepByRefAtom = new StringAtom("KeepByRef");
		public static StringAtom TrueAtom = new StringAtom("True");
		public static StringAtom NoSetAtom = new StringAtom("NO_SET");
		/// <summary>
		/// Compound slots have no initializer, so each starts as null. Reading one before some
		/// other code assigns it gives null, and calling a member on it then throws
		/// NullReferenceException.
		/// </summary>
		public static Compound CompoundSlot01;
		public static Compound CompoundSlot02;
		public static Compound CompoundSlot03;
		public static StringAtom SolutionFileAtom = new StringAtom("SolutionFile");
		public static CharacterAtom LetterEAtom = new CharacterAtom('e');
		public static CharacterAtom LetterTAtom = new CharacterAtom('t');
		public static CharacterAtom UnderscoreAtom = new CharacterAtom('_');
		public static CharacterAtom LetterSAtom = new CharacterAtom('s');
		public static CharacterAtom LetterLAtom = new CharacterAtom('l');
		public static CharacterAtom LetterGAtom = new CharacterAtom('g');
		public static StringAtom FormTypeAtom = new StringAtom("Form");
		public static StringAtom SSRibbonAtom = new StringAtom("SSRibbon");
		/// <summary>
		/// Both SSRibbon variants begin with the SSRibbon text followed by an underscore. They are
		/// separate objects from SSRibbonAtom, not built from it.
		/// </summary>
		public static StringAtom SSRibbonToCheckBoxAtom = new StringAtom("SSRibbon_SSRibbonToCheckBox");
		public static StringAtom SSRibbonToRadioButtonAtom = new StringAtom("SSRibbon_SSRibbonToRadioButton");
		/// <summary>
		/// stdole is held twice: lowercase here and uppercase in StdoleUpperAtom. These are two
		/// distinct objects whose text differs only in case.
		/// </summary>
		public static StringAtom StdoleNamespaceAtom = new StringAtom("stdole");
		/// <summary>
		/// DotAtom is a CharacterAtom, while DotStringAtom holds the same period as a StringAtom.
		/// The two fields have different types, so one cannot be assigned where the other's type is
		/// required.
		/// </summary>
		public static CharacterAtom DotAtom = new CharacterAtom('.');
		public static StringAtom StdoleUpperAtom = new StringAtom("STDOLE");
		public static StringAtom VbRunAtom = new StringAtom("VBRUN");
		public static StringAtom VbAtom = new StringAtom("VB");
		public static StringAtom VbaAtom = new StringAtom("VBA");
		public static IntegerAtom TwoAtom = new IntegerAtom(2);
		public static StringAtom DotStringAtom = new StringAtom(".");
		public static StringAtom AtUserControlAtom = new StringAtom("@UserControl");
		/// <summary>
		/// CompoundSlot04 through CompoundSlot11 also have no initializer, so each stays null until
		/// assigned.
		/// </summary>
		public static Compound CompoundSlot04;
		public static Compound CompoundSlot05;
		public static Compound CompoundSlot06;
		public static Compound CompoundSlot07;
		public static Compound CompoundSlot08;
		public static Compound CompoundSlot09;
		public static Compound CompoundSlot10;
		public static Compound CompoundSlot11;
		public static StringAtom UnresolvedAtom = new StringAtom("~unresolved");
		public static StringAtom VbUserControlAtom = new StringAtom("VB.UserControl");
		public static StringAtom VbFormAtom = new StringAtom("VB.Form");
		public static StringAtom MatchCaseBangAtom = new StringAtom("match-case!");
		/// <summary>
		/// From here through DragDropAtom, each field holds one bare event name as plain text, with
		/// no object name or separator attached.
		/// </summary>
		public static StringAtom HitTestAtom = new StringAtom("HitTest");
		public static StringAtom GetDataMemberAtom = new StringAtom("GetDataMember");
		public static StringAtom AsyncReadProgressAtom = new StringAtom("AsyncReadProgress");
		public static StringAtom AmbientChangedAtom = new StringAtom("AmbientChanged");
		public static StringAtom ExitFocusAtom = new StringAtom("ExitFocus");
		public static StringAtom EnterFocusAtom = new StringAtom("EnterFocus");
		public static StringAtom AsyncReadCompleteAtom = new StringAtom("AsyncReadComplete");
		public static StringAtom InitPropertiesAtom = new StringAtom("InitProperties");
		public static StringAtom ReadPropertiesAtom = new StringAtom("ReadProperties");
		public static StringAtom WritePropertiesAtom = new StringAtom("WriteProperties");
		public static StringAtom MouseMoveAtom = new StringAtom("MouseMove");
		public static StringAtom OleCompleteDragAtom = new StringAtom("OLECompleteDrag");
		public static StringAtom OleSetDataAtom = new StringAtom("OLESetData");
		public static StringAtom OleStartDragAtom = new StringAtom("OLEStartDrag");
		public static StringAtom OleGiveFeedbackAtom = new StringAtom("OLEGiveFeedback");
		public static StringAtom OleDragDropAtom = new StringAtom("OLEDragDrop");
		public static StringAtom OleDragOverAtom = new StringAtom("OLEDragOver");
		public static StringAtom TerminateAtom = new StringAtom("Terminate");
		public static StringAtom InitializeAtom = new StringAtom("Initialize");
		public static StringAtom PaintAtom = new StringAtom("Paint");
		public static StringAtom MouseUpAtom = new StringAtom("MouseUp");
		public static StringAtom MouseDownAtom = new StringAtom("MouseDown");
		public static StringAtom LostFocusAtom = new StringAtom("LostFocus");
		public static StringAtom KeyUpAtom = new StringAtom("KeyUp");
		public static StringAtom KeyPressAtom = new StringAtom("KeyPress");
		public static StringAtom KeyDownAtom = new StringAtom("KeyDown");
		public static StringAtom GotFocusAtom = new StringAtom("GotFocus");
		/// <summary>
		/// The field name says DoubleClick, but the atom holds the text DblClick.
		/// </summary>
		public static StringAtom DoubleClickAtom = new StringAtom("DblClick");
		public static StringAtom ClickAtom = new StringAtom("Click");
		public static StringAtom DeactivateAtom = new StringAtom("Deactivate");
		public static StringAtom ActivateAtom = new StringAtom("Activate");
		public static StringAtom QueryUnloadAtom = new StringAtom("QueryUnload");
		public static StringAtom ResizeAtom = new StringAtom("Resize");
		public static StringAtom LinkOpenAtom = new StringAtom("LinkOpen");
		public static StringAtom LinkExecuteAtom = new StringAtom("LinkExecute");
		public static StringAtom LinkErrorAtom = new StringAtom("LinkError");
		public static StringAtom LinkCloseAtom = new StringAtom("LinkClose");
		public static StringAtom DragOverAtom = new StringAtom("DragOver");
		public static StringAtom DragDropAtom = new StringAtom("DragDrop");
		public static StringAtom IsFromCurrentProjectUnexpectedAtom = new StringAtom("Unexpected expression received in is-from-current-project?");
		public static StringAtom EmptyStringAtom = new StringAtom("");
	}
}
