/*
 * Provides two tables of prebuilt Kablok atoms and a closure that builds a one-statement sequence
 * from a single argument. KeywordSymbols gets its symbols from SymbolTable.getSymbol. CachedAtoms
 * creates string atoms for Windows Forms type and member names. Each class fills its fields once,
 * in its static constructor, the first time the type is used. The closure in Maps binds its single
 * argument as Item in a new frame on its captured environment. It then looks up the helper
 * functions by name and chains them to assign TRUE to the AutoSize member of a receiver derived
 * from that argument, keeping the AutoSize name list in a shared, lazily filled cache.
 */
namespace Zenletia.VBUpgrade.Maps.SymbolTables
{
	/// <summary>
	/// Has no instance state: every member is a static SymbolAtom, so creating an instance only
	/// causes the static constructor to run. The type is marked serializable, but static fields are
	/// not part of a serialized instance.
	/// </summary>
	[System.Serializable]
	public class KeywordSymbols
	{
		/// <summary>
		/// The static constructor sets each of these 37 fields once, to the symbol getSymbol
		/// returns for one spelling; AssignOperatorSymbol, for example, comes from ":=". The fields
		/// are public and writable, so any code can replace one after initialization.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AssignOperatorSymbol;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AndAssignSymbol;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValueSymbol;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValueInArraySymbol;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MemberSymbol;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntegerTypeSymbol;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IndexSymbol;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringTypeSymbol;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceTypeSymbol;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdSymbol;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultArrowSymbol;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotSymbol;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctionCallSymbol;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallTypeSymbol;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FSymbol;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamListSymbol;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdentifierSymbol;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotTypeSymbol;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MemberNameSymbol;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InstanceSymbol;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExprSymbol;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorSymbol;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EpairSymbol;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtendSymbol;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddProjectReferenceSymbol;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentSymbol;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperatorSymbol;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructureSymbol;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctorSymbol;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestSymbol;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegmentSymbol;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRestSymbol;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XSymbol;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalSymbol;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultSymbol;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirstSymbol;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefIndentationSymbol;
		/// <summary>
		/// Runs once per application domain, before the first access to any static member and
		/// before the first instance is created. If getSymbol throws here, type initialization
		/// fails, and every later use of KeywordSymbols rethrows a TypeInitializationException.
		/// </summary>
		static KeywordSymbols()
		{
			// Spellings mix plain words ("value", "member"), colon-prefixed forms (":id", ":dot"),
			// ampersand-prefixed forms ("&integer", "&call") and dashed forms ("--expr", "->res").
			// The prefix is part of the string passed to getSymbol, so it must be kept exactly as
			// written.
			AssignOperatorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":=");
			AndAssignSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&=");
			ValueSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value");
			ValueInArraySymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":valinarray");
			MemberSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("member");
			IntegerTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&integer");
			IndexSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("index");
			StringTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&string");
			ForceTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-type");
			IdSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
			ResultArrowSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
			DotSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
			FunctionCallSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":funcall");
			CallTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&call");
			FSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("f");
			ParamListSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&param-list");
			IdentifierSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("id");
			DotTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");
			MemberNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("membername");
			InstanceSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("instance");
			ExprSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("--expr");
			ConstructorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
			EpairSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
			ExtendSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extend");
			AddProjectReferenceSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-project-reference");
			SegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
			CallXOperatorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
			OriginalStructureSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
			FunctorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
			RestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
			MapSegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
			NewRestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
			XSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
			EvalSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
			ResultSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
			EvalDepthFirstSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
			// Only the string passed here decides which symbol the field holds; renaming the field
			// leaves the symbol unchanged.
			DefIndentationSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
		} //end static KeywordSymbols
		/// <summary>
		/// Does nothing; the static constructor above has already filled every field by the time
		/// this runs.
		/// </summary>
		public KeywordSymbols()
		{
		}
	} //end class KeywordSymbols
	/// <summary>
	/// Holds two kinds of static members. StringAtom fields each wrap one literal text and get a
	/// new atom in the static constructor. Compound fields are left null by that constructor.
	/// </summary>
	[System.Serializable]
	public class CachedAtoms
	{
		/// <summary>
		/// Every CachedCompound field and AutoSizeCompound is null after type initialization. A
		/// reader has to test for null, build the compound itself and may store it back for later
		/// callers, as the closure below does with Literals.CachedCompound06.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound01;
		/// <summary>
		/// Member names such as RemoveAt, Clear and Add are kept bare, with no type prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RemoveAtName;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound02;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClearName;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound03;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddName;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound04;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound05;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound06;
		/// <summary>
		/// The assembly is named by its file name, including the .dll extension.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WinFormsAssemblyName;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound07;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound08;
		/// <summary>
		/// Type names in this table are fully qualified with System.Windows.Forms; member names
		/// such as Top, Left or Font stay bare.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolStripDropDownTypeName;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound09;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound10;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound11;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShowItemToolTipsName;
		/// <summary>
		/// AutoSizeCompound is a Compound left null. It is a different field from AutoSizeName, the
		/// string atom declared further down.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AutoSizeCompound;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound13;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound14;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StdFontName;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StdoleName;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound15;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound16;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FontName;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TopName;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LeftName;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound17;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BackColorName;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound18;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound19;
		/// <summary>
		/// The collection type is stored under its full name, separately from the bare ItemsName
		/// and CountName member atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolStripItemCollectionTypeName;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound20;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound21;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound22;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocationName;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolStripTypeName;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CountName;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemsName;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SortedName;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound23;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound24;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound25;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound26;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConstantsDisplayStyleName;
		/// <summary>
		/// This text matches the first part of the closure class name below, written without its
		/// suffix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveToolBarsName;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DisplayStyleName;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound27;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound28;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound29;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ForeColorName;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SizeName;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound30;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VisibleName;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolTipTextName;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextName;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NameName;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound31;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound32;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EnabledName;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound33;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound34;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound35;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound36;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound37;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound38;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound39;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound40;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound41;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound42;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound43;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound44;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AutoSizeName;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolStripSeparatorTypeName;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolStripTextBoxTypeName;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolStripMenuItemTypeName;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolStripLabelTypeName;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound45;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound46;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolStripComboBoxTypeName;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound47;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound48;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound49;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolStripButtonTypeName;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolStripDropDownButtonTypeName;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolStripItemTypeName;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EventArgsName;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ControlName;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom KeysName;
		/// <summary>
		/// FormsName, WindowsName and SystemName each hold one segment of the System.Windows.Forms
		/// path as its own atom, while KeysTypeName keeps the joined dotted form.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormsName;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WindowsName;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemName;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound50;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom KeysTypeName;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound51;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound52;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound53;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound54;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound55;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound56;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound57;
		/// <summary>
		/// Enum member names include the full enum type path, for example
		/// System.Windows.Forms.ToolStripItemDisplayStyle.Text; the bare enum type is in
		/// ToolStripItemDisplayStyleTypeName.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolStripItemDisplayStyleTextName;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound58;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound59;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolStripItemDisplayStyleImageAndTextName;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolStripItemDisplayStyleImageName;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsName;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolStripItemDisplayStyleTypeName;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicName;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyName;
		/// <summary>
		/// Runs once at type initialization and assigns the fields in declaration order. C# static
		/// reference fields already start as null, so the explicit null assignments leave those
		/// fields unchanged. Each StringAtom field gets its own new instance here.
		/// </summary>
		static CachedAtoms()
		{
			CachedCompound01 = null;
			RemoveAtName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RemoveAt");
			CachedCompound02 = null;
			ClearName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Clear");
			CachedCompound03 = null;
			AddName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Add");
			CachedCompound04 = null;
			CachedCompound05 = null;
			CachedCompound06 = null;
			WinFormsAssemblyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.dll");
			CachedCompound07 = null;
			CachedCompound08 = null;
			// The drop-down type gets its own atom, separate from ToolStripDropDownButtonTypeName
			// further down; the two texts differ only by the Button suffix.
			ToolStripDropDownTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ToolStripDropDown");
			CachedCompound09 = null;
			CachedCompound10 = null;
			CachedCompound11 = null;
			ShowItemToolTipsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ShowItemToolTips");
			AutoSizeCompound = null;
			CachedCompound13 = null;
			CachedCompound14 = null;
			StdFontName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StdFont");
			StdoleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("stdole");
			CachedCompound15 = null;
			CachedCompound16 = null;
			FontName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Font");
			TopName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Top");
			LeftName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Left");
			CachedCompound17 = null;
			BackColorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackColor");
			CachedCompound18 = null;
			CachedCompound19 = null;
			ToolStripItemCollectionTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ToolStripItemCollection");
			CachedCompound20 = null;
			CachedCompound21 = null;
			CachedCompound22 = null;
			LocationName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Location");
			ToolStripTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ToolStrip");
			CountName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count");
			ItemsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Items");
			SortedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Sorted");
			CachedCompound23 = null;
			CachedCompound24 = null;
			CachedCompound25 = null;
			CachedCompound26 = null;
			// The underscore in Constants_DisplayStyle is part of the text, so it must stay
			// exactly as written.
			ConstantsDisplayStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Constants_DisplayStyle");
			ActiveToolBarsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActiveToolBars");
			DisplayStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayStyle");
			CachedCompound27 = null;
			CachedCompound28 = null;
			CachedCompound29 = null;
			ForeColorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ForeColor");
			SizeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Size");
			CachedCompound30 = null;
			VisibleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Visible");
			ToolTipTextName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToolTipText");
			TextName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Text");
			NameName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Name");
			CachedCompound31 = null;
			CachedCompound32 = null;
			EnabledName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Enabled");
			CachedCompound33 = null;
			CachedCompound34 = null;
			CachedCompound35 = null;
			CachedCompound36 = null;
			CachedCompound37 = null;
			CachedCompound38 = null;
			CachedCompound39 = null;
			CachedCompound40 = null;
			CachedCompound41 = null;
			CachedCompound42 = null;
			CachedCompound43 = null;
			CachedCompound44 = null;
			AutoSizeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AutoSize");
			ToolStripSeparatorTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ToolStripSeparator");
			ToolStripTextBoxTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ToolStripTextBox");
			ToolStripMenuItemTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ToolStripMenuItem");
			ToolStripLabelTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ToolStripLabel");
			CachedCompound45 = null;
			CachedCompound46 = null;
			ToolStripComboBoxTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ToolStripComboBox");
			CachedCompound47 = null;
			CachedCompound48 = null;
			CachedCompound49 = null;
			ToolStripButtonTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ToolStripButton");
			ToolStripDropDownButtonTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ToolStripDropDownButton");
			ToolStripItemTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ToolStripItem");
			EventArgsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("E");
			ControlName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Control");
			KeysName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Keys");
			FormsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Forms");
			WindowsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Windows");
			SystemName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System");
			CachedCompound50 = null;
			KeysTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Keys");
			CachedCompound51 = null;
			CachedCompound52 = null;
			CachedCompound53 = null;
			CachedCompound54 = null;
			CachedCompound55 = null;
			CachedCompound56 = null;
			CachedCompound57 = null;
			ToolStripItemDisplayStyleTextName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ToolStripItemDisplayStyle.Text");
			CachedCompound58 = null;
			CachedCompound59 = null;
			ToolStripItemDisplayStyleImageAndTextName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText");
			ToolStripItemDisplayStyleImageName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ToolStripItemDisplayStyle.Image");
			TypeMapsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
			ToolStripItemDisplayStyleTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ToolStripItemDisplayStyle");
			ActiveXToIntrinsicName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
			EmptyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
		} //end static CachedAtoms
		/// <summary>
		/// Does nothing; all state is static and is set up by the static constructor.
		/// </summary>
		public CachedAtoms()
		{
		}
	} //end class CachedAtoms
} //end namespace Zenletia.VBUpgrade.Maps.SymbolTables

namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// A closure whose apply takes exactly one argument and returns what the environment's sequence
	/// function produces for a single assignment. The environment given to the constructor is the
	/// one apply extends with the argument frame.
	/// </summary>
	[System.Serializable]
	public class ActiveToolBars_SSTool___DesignInstance__ : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Checks the arguments through BuildArgumentFrame, then looks up every helper function by
		/// name in the extended environment instead of holding references to them. The result
		/// therefore depends on what the enclosing environment binds for SeqKeyword, AssignKeyword,
		/// DotKeyword, ThisKeyword, ResultArrowSymbol and IdKeyword at call time. For args (t):
		/// Item is bound to t, receiver is dot(this(), resultArrow(t)), and the return value is
		/// seq(assign(dot(receiver, id(AutoSize)), TRUE)).
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Still null when passed to BuildArgumentFrame; the working environment is built only
			// after the argument check succeeds.
			Zenletia.Kablok.Runtime.evaluator.environments.Environment environment = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = BuildArgumentFrame(args, environment, globals);
			// BuildArgumentFrame signals a wrong argument count by returning the shared empty
			// stream, so the test compares references. No arguments, or two arguments, both take
			// this branch.
			if ((object) match == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Any argument count other than one ends here with a plain System.Exception,
				// before anything is bound or looked up.
				throw new System.Exception("Map out the language");
			} //end if((object) match == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			// Adjoins the new frame onto the inherited env, so Item is visible together with the
			// closure's own bindings. Every lookup below has to come after this line, because
			// environment is null until it runs.
			environment = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) match.getHead());
			// Seq, assign and dot are fetched here as function values and applied later in the
			// return, innermost call first.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable seqFunction = environment.lookupVariable(Zenletia.VBUpgrade.Maps.Symbols.SymbolAtoms.SeqKeyword);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable assignFunction = environment.lookupVariable(Zenletia.VBUpgrade.Maps.Symbols.SymbolAtoms.AssignKeyword);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable dotFunction = environment.lookupVariable(Zenletia.VBUpgrade.Maps.Symbols.SymbolAtoms.DotKeyword);
			// Computes the receiver before anything else. ThisKeyword's function is applied to the
			// empty list and ResultArrowSymbol's function to the one-element list holding Item's
			// value. Dot is then applied to the two-element list of those two results, with null
			// for exp each time.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable receiver = environment.lookupVariable(Zenletia.VBUpgrade.Maps.Symbols.SymbolAtoms.DotKeyword).apply(environment.lookupVariable(Zenletia.VBUpgrade.Maps.Symbols.SymbolAtoms.ThisKeyword).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(environment.lookupVariable(Zenletia.VBUpgrade.Maps.Symbols.SymbolAtoms.ResultArrowSymbol).apply(environment.lookupVariable(Zenletia.VBUpgrade.Maps.Symbols.SymbolAtoms.ItemSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			// IdKeyword's function receives the one-element AutoSize list; its result becomes the
			// second operand of the dot call in the return.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable idFunction = environment.lookupVariable(Zenletia.VBUpgrade.Maps.Symbols.SymbolAtoms.IdKeyword);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound autoSizeArgs;
			// The shared cache is filled lazily: the first call builds the list and stores it in
			// Literals.CachedCompound06, and every later call, from any instance, reuses that same
			// compound. Any change a callee makes to it is therefore seen by all later calls.
			if ((object) Zenletia.VBUpgrade.Maps.Symbols.Literals.CachedCompound06 != null)
				autoSizeArgs = Zenletia.VBUpgrade.Maps.Symbols.Literals.CachedCompound06;
			else
			{
				// Builds a one-element list with AutoSizeName as its car and nil as its cdr.
				autoSizeArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.Maps.Symbols.Literals.AutoSizeName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				Zenletia.VBUpgrade.Maps.Symbols.Literals.CachedCompound06 = autoSizeArgs;
			} //end if((object) Zenletia.VBUpgrade.Maps.Symbols.Literals.CachedCompound06 != null)
			// Builds from the inside out: id(AutoSize list), then dot(receiver, id result), then
			// assign(dot result, Globals.TRUE), then seq over a one-element list holding the
			// assignment. Each call passes null for exp and the same globals, and apply returns
			// whatever the seq call returns.
			return seqFunction.apply(assignFunction.apply(dotFunction.apply(receiver.crossCons(idFunction.apply(autoSizeArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		} //end Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply

		/// <summary>
		/// Accepts exactly one argument. When the list is non-nil and its cdr is nil, it returns a
		/// frame that binds ItemSymbol to the list's car; otherwise it returns the shared empty
		/// stream. Examples: (t) gives a frame with Item bound to t, while () and (t u) give the
		/// empty stream, which apply turns into an exception.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildArgumentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Starts from the empty pair frame, so the returned frame has Item as its only
			// binding.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The nil test comes first, so exp.cdr is never read on the empty list; the cdr test
			// then rejects lists of two or more elements.
			if ((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// Stores the car as it is, without evaluating it. The frame that addBinding
				// returns is the one kept and handed back, and apply later recovers it through
				// getHead.
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.Symbols.SymbolAtoms.ItemSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return frame;
			}
			else
			{
				// Returns the shared empty stream instead of throwing, so apply decides what to
				// do; apply tests for it by reference, not by content.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} //end if((object) exp != (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		} //end Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildArgumentFrame
		/// <summary>
		/// Hands env to ClosureAtom's constructor. apply adjoins each call's argument frame onto
		/// the inherited env, so one instance can serve many calls, each with a fresh frame.
		/// </summary>
		public ActiveToolBars_SSTool___DesignInstance__(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}
	} //end class ActiveToolBars_SSTool___DesignInstance__
} //end namespace Zenletia.VBUpgrade.Maps
