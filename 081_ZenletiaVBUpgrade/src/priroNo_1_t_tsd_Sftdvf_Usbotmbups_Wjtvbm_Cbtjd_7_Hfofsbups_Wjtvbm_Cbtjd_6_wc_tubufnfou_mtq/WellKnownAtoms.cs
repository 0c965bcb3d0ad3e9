/*
 * Holds one shared set of S-expression atoms: integer, string and character values that include VB
 * and .NET type, event, attribute and keyword names. It also holds eleven compound slots that
 * start out null. Every field is public, static and not readonly, so all code that refers to a
 * field sees the same instance, and any reassignment is visible everywhere.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_Wjtvbm_Cbtjd_6_wc_tubufnfou_mtq
{
	/// <summary>
	/// The class declares no instance fields, and static fields are not serialized with an
	/// instance, so a serialized instance carries none of these atoms.
	/// </summary>
	[Serializable]
	public class WellKnownAtoms
	{
		/// <summary>
		/// Creating an instance does not create new atoms. Static field initializers run once for
		/// the type before its first use, not once per constructor call.
		/// </summary>
		public WellKnownAtoms ()
		{
		}
		/// <summary>
		/// The integer atoms are built from long literals (-1L, 1L, 0L), so they hold 64-bit
		/// values. Because the field can be reassigned, it is not a guaranteed constant.
		/// </summary>
		public static IntegerAtom MinusOne = new IntegerAtom(-1L);
		/// <summary>
		/// The three exit keywords use lowercase text joined by underscores, unlike the capitalized
		/// name atoms that follow.
		/// </summary>
		public static StringAtom ExitLoopKeyword = new StringAtom("exit_loop");
		public static StringAtom ExitDoKeyword = new StringAtom("exit_do");
		public static StringAtom ExitForKeyword = new StringAtom("exit_for");
		public static IntegerAtom One = new IntegerAtom(1L);
		public static IntegerAtom Zero = new IntegerAtom(0L);
		public static StringAtom IndexName = new StringAtom("Index");
		public static StringAtom GetPrefix = new StringAtom("Get");
		public static StringAtom SetPrefix = new StringAtom("Set");
		public static StringAtom LetPrefix = new StringAtom("Let");
		public static StringAtom DotSeparator = new StringAtom(".");
		/// <summary>
		/// The underscore and the dot each come in two forms: a CharacterAtom (UnderscoreChar,
		/// DotChar) and a StringAtom (UnderscoreString, DotSeparator). Code must use the form whose
		/// atom type matches the value it compares against or builds.
		/// </summary>
		public static CharacterAtom UnderscoreChar = new CharacterAtom('_');
		public static StringAtom GetItemName = new StringAtom("get_Item");
		public static StringAtom StringKeyword = new StringAtom("string");
		/// <summary>
		/// The fully qualified method name, dots included, is stored as one string atom. It is not
		/// assembled from the DotSeparator atom.
		/// </summary>
		public static StringAtom IsReferenceMethodName = new StringAtom("Microsoft.VisualBasic.Information.IsReference");
		public static StringAtom CloseBracket = new StringAtom("]");
		public static StringAtom Space = new StringAtom(" ");
		/// <summary>
		/// The opening text includes the bracket, and CloseBracket holds only the closing one.
		/// Joining the two pieces around an argument therefore gives indexer syntax, for example
		/// "this[" + "i" + "]" gives "this[i]".
		/// </summary>
		public static StringAtom ThisIndexerOpen = new StringAtom("this[");
		public static StringAtom EventHandlerSuffix = new StringAtom("EventHandler");
		public static StringAtom SystemPrefix = new StringAtom("System.");
		public static StringAtom MouseEventHandlerName = new StringAtom("MouseEventHandler");
		/// <summary>
		/// The Windows Forms event argument types are stored fully qualified, while the matching
		/// handler names above and below are stored without a namespace.
		/// </summary>
		public static StringAtom MouseEventArgsType = new StringAtom("System.Windows.Forms.MouseEventArgs");
		public static StringAtom MouseMoveEvent = new StringAtom("MouseMove");
		public static StringAtom MouseDownEvent = new StringAtom("MouseDown");
		public static StringAtom MouseUpEvent = new StringAtom("MouseUp");
		public static StringAtom KeyEventHandlerName = new StringAtom("KeyEventHandler");
		public static StringAtom KeyEventArgsType = new StringAtom("System.Windows.Forms.KeyEventArgs");
		public static StringAtom KeyDownEvent = new StringAtom("KeyDown");
		public static StringAtom KeyUpEvent = new StringAtom("KeyUp");
		public static StringAtom KeyPressEventHandlerName = new StringAtom("KeyPressEventHandler");
		public static StringAtom KeyPressEvent = new StringAtom("KeyPress");
		public static StringAtom KeyPressEventArgsType = new StringAtom("System.Windows.Forms.KeyPressEventArgs");
		public static StringAtom HandlerSuffix = new StringAtom("Handler");
		public static StringAtom EventSuffix = new StringAtom("Event");
		public static StringAtom UnderscoreString = new StringAtom("_");
		public static StringAtom OptionalAttribute = new StringAtom("Optional");
		/// <summary>
		/// The qualified and unqualified spellings of the same member are kept as separate atoms,
		/// so text written either way can be matched.
		/// </summary>
		public static StringAtom SystemStringEmpty = new StringAtom("System.String.Empty");
		public static StringAtom StringEmpty = new StringAtom("String.Empty");
		public static StringAtom VariantType = new StringAtom("Variant");
		public static StringAtom ObjectKeyword = new StringAtom("Object");
		public static StringAtom SystemObjectType = new StringAtom("System.Object");
		public static StringAtom DefaultParameterValueAttribute = new StringAtom("DefaultParameterValue");
		public static StringAtom IDispatchUnmanagedType = new StringAtom("UnmanagedType.IDispatch");
		public static StringAtom VbByRefStrUnmanagedType = new StringAtom("UnmanagedType.VBByRefStr");
		public static StringAtom MarshalAsAttribute = new StringAtom("MarshalAs");
		public static CharacterAtom DotChar = new CharacterAtom('.');
		public static StringAtom MessageBoxAName = new StringAtom("MessageBoxA");
		public static StringAtom User32Library = new StringAtom("user32");
		public static StringAtom MatchCaseMarker = new StringAtom("match-case!");
		public static StringAtom SystemArrayType = new StringAtom("System.Array");
		public static StringAtom EmptyString = new StringAtom("");
		/// <summary>
		/// All eleven compound slots start null, and this class never assigns them. Any code that
		/// reads one must either fill it first or handle null.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound01 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound02 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound03 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound04 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound05 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound06 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound07 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound08 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound09 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound10 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound11 = null;
	}
}
