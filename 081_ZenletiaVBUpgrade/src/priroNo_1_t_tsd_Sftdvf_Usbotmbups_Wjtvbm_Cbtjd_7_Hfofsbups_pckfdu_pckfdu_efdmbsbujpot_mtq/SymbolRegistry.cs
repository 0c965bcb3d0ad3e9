/*
 * Gathers named symbol atoms as public static fields. Each field calls SymbolTable.getSymbol once
 * with fixed text when the class is first initialized, in the order written. Many names come in
 * pairs: a '%' name such as "%final" and a ':' name ending in "->" such as ":final-modifier->".
 * The other names are plain words, names ending in '?' or names in asterisks. No field is
 * readonly, so any code can replace a symbol for every user.
 */
using System;

using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_pckfdu_pckfdu_efdmbsbujpot_mtq
{
	/// <summary>
	/// Serializable is set on the class, but all its state is static, so a serialized instance
	/// carries none of these symbols.
	/// </summary>
	[Serializable()]
	public class SymbolRegistry
	{
		// ***********************************************
		// Symbol Constants
		// ***********************************************

		public static SymbolAtom ExpressionSymbol = SymbolTable.getSymbol("exp");
		
		/// <summary>
		/// This name and the next break the stem pattern: "%typeof-is" against ":is-type-&gt;",
		/// which also lacks "-modifier".
		/// </summary>
		public static SymbolAtom TypeofIsSymbol = SymbolTable.getSymbol("%typeof-is");
		
		public static SymbolAtom IsTypeArrowSymbol = SymbolTable.getSymbol(":is-type->");
		
		/// <summary>
		/// No '%' name in this class shares this stem "global".
		/// </summary>
		public static SymbolAtom GlobalModifierSymbol = SymbolTable.getSymbol(":global-modifier->");
		
		/// <summary>
		/// From here through MulticastModifierSymbol, each '%' name is followed by a ':' name built
		/// from the same stem plus "-modifier-&gt;". For example, "%final" pairs with
		/// ":final-modifier-&gt;". Keep both members of a pair in step when adding or renaming one.
		/// </summary>
		public static SymbolAtom FinalSymbol = SymbolTable.getSymbol("%final");
		
		public static SymbolAtom FinalModifierSymbol = SymbolTable.getSymbol(":final-modifier->");
		
		public static SymbolAtom FriendSymbol = SymbolTable.getSymbol("%friend");
		
		public static SymbolAtom FriendModifierSymbol = SymbolTable.getSymbol(":friend-modifier->");
		
		public static SymbolAtom SharedSymbol = SymbolTable.getSymbol("%shared");
		
		public static SymbolAtom SharedModifierSymbol = SymbolTable.getSymbol(":shared-modifier->");
		
		public static SymbolAtom OverloadsSymbol = SymbolTable.getSymbol("%overloads");
		
		public static SymbolAtom OverloadsModifierSymbol = SymbolTable.getSymbol(":overloads-modifier->");
		
		public static SymbolAtom OverridableSymbol = SymbolTable.getSymbol("%overridable");
		
		public static SymbolAtom OverridableModifierSymbol = SymbolTable.getSymbol(":overridable-modifier->");
		
		public static SymbolAtom ShadowsSymbol = SymbolTable.getSymbol("%shadows");
		
		public static SymbolAtom ShadowsModifierSymbol = SymbolTable.getSymbol(":shadows-modifier->");
		
		public static SymbolAtom OverridesSymbol = SymbolTable.getSymbol("%overrides");
		
		public static SymbolAtom OverridesModifierSymbol = SymbolTable.getSymbol(":overrides-modifier->");
		
		public static SymbolAtom DelegateSymbol = SymbolTable.getSymbol("%delegate");
		
		public static SymbolAtom DelegateModifierSymbol = SymbolTable.getSymbol(":delegate-modifier->");
		
		public static SymbolAtom MulticastSymbol = SymbolTable.getSymbol("%multicast");
		
		public static SymbolAtom MulticastModifierSymbol = SymbolTable.getSymbol(":multicast-modifier->");
		
		/// <summary>
		/// The trailing '?' is part of the symbol text for this name and the next two, so lookups
		/// by text must include it.
		/// </summary>
		public static SymbolAtom IsToRangeSymbol = SymbolTable.getSymbol("is-to-range?");
		
		public static SymbolAtom IsToNativeSymbol = SymbolTable.getSymbol("is-to-native?");
		
		public static SymbolAtom NullSymbol = SymbolTable.getSymbol("null?");
		
		/// <summary>
		/// Plain "+", with no prefix.
		/// </summary>
		public static SymbolAtom PlusSymbol = SymbolTable.getSymbol("+");
		
		public static SymbolAtom GetLengthSymbol = SymbolTable.getSymbol("get-length");
		
		public static SymbolAtom RArithmeticExpressionSymbol = SymbolTable.getSymbol("r-arithmetic-expression");
		
		/// <summary>
		/// As with "null?", the '?' belongs to the text.
		/// </summary>
		public static SymbolAtom NumberSymbol = SymbolTable.getSymbol("number?");
		
		public static SymbolAtom ArraySizeSymbol = SymbolTable.getSymbol("array-size");
		
		/// <summary>
		/// Ends in "-&gt;" but has no "-modifier" in its text and no '%' partner.
		/// </summary>
		public static SymbolAtom VbFixedArrayModifierSymbol = SymbolTable.getSymbol(":vb-fixed-array->");
		
		public static SymbolAtom AttributeObjectInitializerSymbol = SymbolTable.getSymbol("%attribute-object-initializer");
		
		public static SymbolAtom SizeSymbol = SymbolTable.getSymbol("size");
		
		/// <summary>
		/// The text is ":-", with a leading colon, unlike PlusSymbol's plain "+".
		/// </summary>
		public static SymbolAtom MinusSymbol = SymbolTable.getSymbol(":-");
		
		public static SymbolAtom SimplifyArithmeticExpressionSymbol = SymbolTable.getSymbol("simplify-arithmetic-expression");
		
		/// <summary>
		/// This name and the next four are '%' names with no ':' partner.
		/// </summary>
		public static SymbolAtom ParamSymbol = SymbolTable.getSymbol("%param");
		
		public static SymbolAtom IdSymbol = SymbolTable.getSymbol("%id");
		
		public static SymbolAtom CallSymbol = SymbolTable.getSymbol("%call");
		
		public static SymbolAtom AttributeSymbol = SymbolTable.getSymbol("%attribute");
		
		public static SymbolAtom AttributeListSymbol = SymbolTable.getSymbol("%attribute-list");
		
		/// <summary>
		/// Same shape as ":vb-fixed-array-&gt;": a "-&gt;" ending, no "-modifier" and no '%'
		/// partner.
		/// </summary>
		public static SymbolAtom VbFixedStringModifierSymbol = SymbolTable.getSymbol(":vb-fixed-string->");
		
		/// <summary>
		/// The paired '%' and ":...-modifier-&gt;" pattern resumes here and runs through
		/// InternalModifierSymbol.
		/// </summary>
		public static SymbolAtom NotInheritableSymbol = SymbolTable.getSymbol("%not-inheritable");
		
		public static SymbolAtom NotInheritableModifierSymbol = SymbolTable.getSymbol(":not-inheritable-modifier->");
		
		public static SymbolAtom ReadOnlySymbol = SymbolTable.getSymbol("%read-only");
		
		public static SymbolAtom ReadOnlyModifierSymbol = SymbolTable.getSymbol(":read-only-modifier->");
		
		public static SymbolAtom StaticSymbol = SymbolTable.getSymbol("%static");
		
		public static SymbolAtom StaticModifierSymbol = SymbolTable.getSymbol(":static-modifier->");
		
		public static SymbolAtom PrivateSymbol = SymbolTable.getSymbol("%private");
		
		public static SymbolAtom PrivateModifierSymbol = SymbolTable.getSymbol(":private-modifier->");
		
		public static SymbolAtom ProtectedSymbol = SymbolTable.getSymbol("%protected");
		
		public static SymbolAtom ProtectedModifierSymbol = SymbolTable.getSymbol(":protected-modifier->");
		
		public static SymbolAtom UnsafeSymbol = SymbolTable.getSymbol("%unsafe");
		
		public static SymbolAtom UnsafeModifierSymbol = SymbolTable.getSymbol(":unsafe-modifier->");
		
		public static SymbolAtom PublicSymbol = SymbolTable.getSymbol("%public");
		
		public static SymbolAtom PublicModifierSymbol = SymbolTable.getSymbol(":public-modifier->");
		
		public static SymbolAtom InternalSymbol = SymbolTable.getSymbol("%internal");
		
		public static SymbolAtom InternalModifierSymbol = SymbolTable.getSymbol(":internal-modifier->");
		
		/// <summary>
		/// The asterisks are part of the name, so a lookup must include them.
		/// </summary>
		public static SymbolAtom GenerateCSharpSymbol = SymbolTable.getSymbol("*generate-csharp*");
		
		/// <summary>
		/// "%extern" is followed by ":native-modifier-&gt;", so the pair's two stems differ.
		/// </summary>
		public static SymbolAtom ExternSymbol = SymbolTable.getSymbol("%extern");
		
		public static SymbolAtom NativeModifierSymbol = SymbolTable.getSymbol(":native-modifier->");
		
		public static SymbolAtom ConstraintsSymbol = SymbolTable.getSymbol("constraints");
		
		public static SymbolAtom GenericConstraintWhereSymbol = SymbolTable.getSymbol("%generic-constraint-where");
		
		/// <summary>
		/// The generic-constraint ':' names end in "-&gt;" with no "-modifier", e.g.
		/// ":generic-constraint-where-&gt;", unlike the earlier pairs.
		/// </summary>
		public static SymbolAtom GenericConstraintWhereModifierSymbol = SymbolTable.getSymbol(":generic-constraint-where->");
		
		public static SymbolAtom TypenameSymbol = SymbolTable.getSymbol("typename");
		
		public static SymbolAtom GenericConstraintTypeSymbol = SymbolTable.getSymbol("%generic-constraint-type");
		
		public static SymbolAtom GenericConstraintTypeModifierSymbol = SymbolTable.getSymbol(":generic-constraint-type->");
		
		public static SymbolAtom GenericConstraintStructSymbol = SymbolTable.getSymbol("%generic-constraint-struct");
		
		public static SymbolAtom GenericConstraintStructModifierSymbol = SymbolTable.getSymbol(":generic-constraint-struct->");
		
		public static SymbolAtom GenericConstraintClassSymbol = SymbolTable.getSymbol("%generic-constraint-class");
		
		public static SymbolAtom GenericConstraintClassModifierSymbol = SymbolTable.getSymbol(":generic-constraint-class->");
		
		public static SymbolAtom GenericConstraintNewSymbol = SymbolTable.getSymbol("%generic-constraint-new");
		
		public static SymbolAtom GenericConstraintNewModifierSymbol = SymbolTable.getSymbol(":generic-constraint-new->");
		
		public static SymbolAtom BaseSymbol = SymbolTable.getSymbol("%base");
		
		/// <summary>
		/// This ':' name and those for this, handles, extends and implements keep the "-&gt;"
		/// ending without "-modifier".
		/// </summary>
		public static SymbolAtom BaseModifierSymbol = SymbolTable.getSymbol(":base->");
		
		public static SymbolAtom ThisSymbol = SymbolTable.getSymbol("%this");
		
		public static SymbolAtom ThisModifierSymbol = SymbolTable.getSymbol(":this->");
		
		/// <summary>
		/// A plain word with no '%', ':' or '?'.
		/// </summary>
		public static SymbolAtom NameSymbol = SymbolTable.getSymbol("name");
		
		public static SymbolAtom HandlesSymbol = SymbolTable.getSymbol("%handles");
		
		public static SymbolAtom HandlesModifierSymbol = SymbolTable.getSymbol(":handles->");
		
		public static SymbolAtom ClassNameSymbol = SymbolTable.getSymbol("class-name");
		
		public static SymbolAtom ExtendsSymbol = SymbolTable.getSymbol("%extends");
		
		public static SymbolAtom ExtendsModifierSymbol = SymbolTable.getSymbol(":extends->");
		
		public static SymbolAtom TypeSymbol = SymbolTable.getSymbol("type");
		
		/// <summary>
		/// Ends in "-&gt;" but has no leading colon, unlike the ':' names.
		/// </summary>
		public static SymbolAtom ResultArrowSymbol = SymbolTable.getSymbol("res->");
		
		public static SymbolAtom ImplementsSymbol = SymbolTable.getSymbol("%implements");
		
		public static SymbolAtom ImplementsModifierSymbol = SymbolTable.getSymbol(":implements->");
		
		/// <summary>
		/// This name and the ones below it, through "eval-depth-first", are plain words with no
		/// prefix or suffix marks.
		/// </summary>
		public static SymbolAtom SegmentSymbol = SymbolTable.getSymbol("segment");
		
		public static SymbolAtom CallXOperatorSymbol = SymbolTable.getSymbol("callxoperator");
		
		public static SymbolAtom OriginalStructureSymbol = SymbolTable.getSymbol("original-structure");
		
		public static SymbolAtom FunctorSymbol = SymbolTable.getSymbol("functor");
		
		public static SymbolAtom RestSymbol = SymbolTable.getSymbol("rest");
		
		public static SymbolAtom MapSegmentSymbol = SymbolTable.getSymbol("map-segment");
		
		public static SymbolAtom NewRestSymbol = SymbolTable.getSymbol("new-rest");
		
		public static SymbolAtom XSymbol = SymbolTable.getSymbol("x");
		
		public static SymbolAtom EvalSymbol = SymbolTable.getSymbol("eval");
		
		public static SymbolAtom ResultSymbol = SymbolTable.getSymbol("result");
		
		public static SymbolAtom EvalDepthFirstSymbol = SymbolTable.getSymbol("eval-depth-first");
		
		/// <summary>
		/// The field name and the text both spell "identation", and the asterisks belong to the
		/// text, so a lookup by text must match both.
		/// </summary>
		public static SymbolAtom DeffIdentationSymbol = SymbolTable.getSymbol("*deff-identation*");
	}
}
