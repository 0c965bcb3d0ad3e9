/*
 * Defines a table of shared s-expression string atoms and empty compound slots, plus a closure
 * that produces one mapping result for a list bar's item collection. When the closure is applied,
 * MatchPattern accepts only a one-element argument list and binds that element to XSymbol. apply
 * then adjoins that frame to the closure's environment and looks up the extend, epair, type and
 * constructor functions there. It builds three epair results (an ActiveXToIntrinsicKey entry, an
 * InheritanceKey entry and a TypeMapsKey entry) and passes them to extend in that order. The
 * constant argument lists for these calls are built on first use and cached in static fields of
 * ListBarMappingTables, so every later application reuses them.
 */
namespace Zenletia.VBUpgrade.Maps.ListBarMappings
{
	
	/// <summary>
	/// Every member of this class is static, and binary serialization stores only instance fields,
	/// so serializing an instance carries no data; the atoms exist once per application domain.
	/// </summary>
	[System.Serializable()]
	public class ListBarConstants
	{
		/// <summary>
		/// This compound slot and the other ListBarCompound fields start as null, and nothing in
		/// this class assigns them, so any code reading them must handle null until something else
		/// stores a value.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ListBarCompound01 = null;
		/// <summary>
		/// Property-name atoms like this hold the bare member name as text. They are public, static
		/// and not readonly, so assigning a new atom to the field changes it for every reader at
		/// once.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SmallImageIndexKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SmallImageIndex");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ListBarCompound02 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LargeImageIndexKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LargeImageIndex");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IndexKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Index");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ListBarCompound03 = null;
		/// <summary>
		/// Dotted values such as this are stored as one atom holding the full member path, not as a
		/// list of separate segments.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemsCountPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Items.Count");
		/// <summary>
		/// Atoms whose names end in TypeName hold a fully qualified type name of the target control
		/// library as plain text; nothing here resolves or loads that type.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemsCollectionTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinListBar.ItemsCollection");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ListBarCompound04 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TagKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Tag");
		/// <summary>
		/// This field and the two FirstGroupItems fields after it hold three spellings of the same
		/// path: a parenthesised call, a bracket indexer and an explicit Item call. Each is a
		/// distinct atom with its own text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FirstGroupItemsPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Groups(0).Items");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TagVariantKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TagVariant");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FirstGroupItemsIndexerPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Groups[0].Items");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FirstGroupItemsItemPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Groups.Item(0).Items.Item");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ListBarCompound05 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GroupsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Groups");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GroupKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Group");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ListBarCompound06 = null;
		/// <summary>
		/// ListItemsKey and ItemsKey are separate atoms with different text, so a lookup keyed on
		/// one does not find entries stored under the other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ListItemsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ListItems");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinListBar.Item");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ListBarCompound07 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CurrentGroupKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CurrentGroup");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ListBarCompound08 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemCountKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ItemCount");
		/// <summary>
		/// Enum value atoms carry the full type prefix. For example, this value's text is the text
		/// of ImageBackgroundStyleTypeName followed by a dot and the member name Tiled.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageBackgroundTiledValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.ImageBackgroundStyle.Tiled");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageBackgroundStretchedValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.ImageBackgroundStyle.Stretched");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageBackgroundCenteredValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.ImageBackgroundStyle.Centered");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageBackgroundStyleTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.ImageBackgroundStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Items");
		/// <summary>
		/// Appearance keys name a nested property through one dot, with the colour property reached
		/// through Appearance.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AppearanceBackColorKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Appearance.BackColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AppearanceForeColorKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Appearance.ForeColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NameKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemKeyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Key");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Text");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GroupTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinListBar.Group");
		/// <summary>
		/// Style values follow the same pattern as the image background values: the StyleTypeName
		/// text, a dot, then the member name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StyleSmallIconsValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinListBar.Style.SmallIcons");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StyleLargeIconsValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinListBar.Style.LargeIcons");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StyleTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinListBar.Style");
		/// <summary>
		/// The four border style values and BorderStyleTypeName again share one prefix; each value
		/// atom adds one member name after it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleDefaultValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UIElementBorderStyle.Default");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleRaisedValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UIElementBorderStyle.Raised");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleNoneValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UIElementBorderStyle.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleInsetValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UIElementBorderStyle.Inset");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UIElementBorderStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CountKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GroupsCollectionTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinListBar.GroupsCollection");
		/// <summary>
		/// The large and small image list Add paths name a method reached through two member steps,
		/// ending at Images.Add.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LargeImageListAddPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LargeImageList.Images.Add");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IconsLargeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IconsLarge");
		/// <summary>
		/// Unlike the other type-name atoms, this holds a bare interface name with no namespace
		/// prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureDispTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IPictureDisp");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SmallImageListAddPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SmallImageList.Images.Add");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Add");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IconsSmallKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IconsSmall");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImagesKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Images");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImagesCountPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Images.Count");
		/// <summary>
		/// TypeMapsKey, InheritanceKey and ActiveXToIntrinsicKey are upper case, which sets them
		/// apart from the mixed-case member names. apply reads same-named atoms from
		/// ListBarMappingTables, not these fields.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
		/// <summary>
		/// The leading underscore is part of the atom's text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtenderIntrinsicName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InheritanceKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
		/// <summary>
		/// A Windows Forms type name, unlike the other type names, which belong to the list bar
		/// library.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageListTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ImageList");
		/// <summary>
		/// A further run of compound slots, all starting as null, with the same null handling rule
		/// as the earlier ones.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ListBarCompound09 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ListBarCompound10 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ListBarCompound11 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ListBarCompound12 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ListBarCompound13 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ListBarCompound14 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ListBarCompound15 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ListBarCompound16 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ListBarCompound17 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ListBarCompound18 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ListBarCompound19 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ListBarCompound20 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ListBarCompound21 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ListBarCompound22 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ListBarCompound23 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ListBarCompound24 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ListBarCompound25 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ListBarCompound26 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ListBarCompound27 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ListBarCompound28 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ListBarCompound29 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ListBarCompound30 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ListBarCompound31 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ListBarCompound32 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ListBarCompound33 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ListBarCompound34 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ListBarCompound35 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ListBarCompound36 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ListBarCompound37 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ListBarCompound38 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ListBarCompound39 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ListBarCompound40 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ListBarCompound41 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ListBarCompound42 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ListBarCompound43 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ListBarCompound44 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ListBarCompound45 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ListBarCompound46 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ListBarCompound47 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ListBarCompound48 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ListBarCompound49 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ListBarCompound50 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ListBarCompound51 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ListBarCompound52 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ListBarCompound53 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ListBarCompound54 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ListBarCompound55 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ListBarCompound56 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ListBarCompound57 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ListBarCompound58 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ListBarCompound59 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ListBarCompound60 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ListBarCompound61 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ListBarCompound62 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ListBarCompound63 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyStringAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ListBarCompound64 = null;
		/// <summary>
		/// Same text role as the ActiveXToIntrinsicKey atom that apply reads from
		/// ListBarMappingTables, but a separate object.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
	}
}


namespace Zenletia.VBUpgrade.Maps
{
	
	/// <summary>
	/// A closure atom whose apply turns one matched argument into an extend call over three fixed
	/// pairs; the environment captured at construction is the parent for every match frame.
	/// </summary>
	[System.Serializable()]
	public class ListBar_SSListItems:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Stores env through the base constructor; apply later reads it as env to adjoin the match
		/// frame and find the functions it calls.
		/// </summary>
		public ListBar_SSListItems(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
		{
		}
		/// <summary>
		/// exp is never read here. globals is passed unchanged to every nested apply, and the
		/// result is whatever extend returns.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Handed to MatchPattern as null, which MatchPattern never reads, then replaced by the
			// adjoined environment.
			Zenletia.Kablok.Runtime.evaluator.environments.Environment environment = null;
			// For an argument list (A) the result is a frame binding XSymbol to A; for () or (A B)
			// it is the empty stream.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = MatchPattern(args, environment, globals);
			// A reference comparison against the shared empty-stream sentinel. Any argument shape
			// other than a one-element list therefore ends in an exception here, not in a null or
			// empty result.
			if ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) bindings == (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				throw (new System.Exception("Map out the language"));
			}
			// The match result is itself a frame. Its head is cast to Frame and adjoined to the
			// closure's env, and the symbol lookups below are made in this new environment.
			environment = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) bindings.getHead());
			// Both functions come from the adjoined environment, so rebinding either symbol there
			// changes this mapping's output.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable extendFunction = environment.lookupVariable(Zenletia.VBUpgrade.Maps.LookupTables.SymbolAtomConstants.ExtendSymbol);
			// The epair symbol is looked up separately for each of the three pairs; each lookup is
			// made in the same environment.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable intrinsicEpair = environment.lookupVariable(Zenletia.VBUpgrade.Maps.LookupTables.SymbolAtomConstants.EpairSymbol);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound intrinsicArgs = null;
			// Lazy cache: the first call builds the list and stores it in the shared static field,
			// and later calls reuse that same Compound. Any change a callee made to it would be
			// seen by every later call.
			if (Zenletia.VBUpgrade.Maps.LookupTables.ListBarMappingTables.UnsetCompound03 != null)
				intrinsicArgs = Zenletia.VBUpgrade.Maps.LookupTables.ListBarMappingTables.UnsetCompound03;
			else
			{
				// Builds the two-element list (ActiveXToIntrinsicKey ItemsCollectionTypeName): two
				// nested Compound cells ending in nil.
				intrinsicArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Maps.LookupTables.ListBarMappingTables.ActiveXToIntrinsicKey, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Maps.LookupTables.ListBarMappingTables.ItemsCollectionTypeName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				Zenletia.VBUpgrade.Maps.LookupTables.ListBarMappingTables.UnsetCompound03 = intrinsicArgs;
			}
			// The exp argument is null on every nested call made here; only the argument list and
			// globals carry data into the callee.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable intrinsicPair = intrinsicEpair.apply(intrinsicArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable inheritanceEpair = environment.lookupVariable(Zenletia.VBUpgrade.Maps.LookupTables.SymbolAtomConstants.EpairSymbol);
			// This key atom is read fresh each call; only its tail comes from a cached list,
			// because crossCons below builds the pair's argument list anew.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom inheritanceKey = Zenletia.VBUpgrade.Maps.LookupTables.ListBarMappingTables.InheritanceKey;
			// The type function's result becomes the value of the inheritance pair.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable typeFunction = environment.lookupVariable(Zenletia.VBUpgrade.Maps.LookupTables.SymbolAtomConstants.TypeSymbol);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound typeArgs;
			// Second lazy cache, with the same first-call build and later reuse as the intrinsic
			// argument list.
			if (Zenletia.VBUpgrade.Maps.LookupTables.ListBarMappingTables.UnsetCompound02 != null)
				typeArgs = Zenletia.VBUpgrade.Maps.LookupTables.ListBarMappingTables.UnsetCompound02;
			else
			{
				// One-element list (VbControlExtenderIntrinsicName).
				typeArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Maps.LookupTables.ListBarMappingTables.VbControlExtenderIntrinsicName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				Zenletia.VBUpgrade.Maps.LookupTables.ListBarMappingTables.UnsetCompound02 = typeArgs;
			}
			// Evaluated inside out. The type function is applied to the cached list, and its
			// result is consed onto nil to make a one-element list. InheritanceKey is consed in
			// front, giving (InheritanceKey typeResult), and epair is applied to that two-element
			// list.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable inheritancePair = inheritanceEpair.apply(inheritanceKey.crossCons(typeFunction.apply(typeArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable typeMapsEpair = environment.lookupVariable(Zenletia.VBUpgrade.Maps.LookupTables.SymbolAtomConstants.EpairSymbol);
			// TypeMapsKey is the key of the third pair, whose value is the constructor function's
			// result.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom typeMapsKey = Zenletia.VBUpgrade.Maps.LookupTables.ListBarMappingTables.TypeMapsKey;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable constructorFunction = environment.lookupVariable(Zenletia.VBUpgrade.Maps.LookupTables.SymbolAtomConstants.ConstructorSymbol);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound constructorArgs;
			// Third lazy cache, following the same pattern as the two above.
			if (Zenletia.VBUpgrade.Maps.LookupTables.ListBarMappingTables.UnsetCompound01 != null)
				constructorArgs = Zenletia.VBUpgrade.Maps.LookupTables.ListBarMappingTables.UnsetCompound01;
			else
			{
				// One-element list (ItemsCollectionTypeName). It reuses the same static atom that
				// the cached intrinsic list holds as its second element.
				constructorArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Maps.LookupTables.ListBarMappingTables.ItemsCollectionTypeName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				Zenletia.VBUpgrade.Maps.LookupTables.ListBarMappingTables.UnsetCompound01 = constructorArgs;
			}
			// Evaluated inside out. The constructor result is wrapped as (TypeMapsKey ctorResult)
			// and paired by epair, and that pair is consed onto nil. inheritancePair and
			// intrinsicPair are then consed in front, giving (intrinsicPair inheritancePair
			// typeMapsPair), which is passed to extend. The list is built only from cached
			// constants and looked-up functions, so every accepted argument leads to the same
			// extend call.
			return extendFunction.apply(intrinsicPair.crossCons(inheritancePair.crossCons(typeMapsEpair.apply(typeMapsKey.crossCons(constructorFunction.apply(constructorArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}

        /// <summary>
        /// Matches one fixed pattern: a list of exactly one element. It returns a frame on success
        /// and the shared empty stream on failure, and the env parameter is not read.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Matching starts from the empty frame, so a successful match yields exactly one
            // binding.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Traced by case. For nil the ternary yields true, which is negated to false, so the
            // match fails. For a longer list the cdr is not nil, so the inner test is true, which
            // is negated to false, so the match fails. Only when the cdr is nil does the outer
            // test become true.
            if (!((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr == (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                // Binds XSymbol to the list's single element, its car.
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.LookupTables.SymbolAtomConstants.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                // The frame is returned as the Flowable result, and apply reads it back through
                // getHead.
                return frame;
            }
            else
            {
                // The shared empty stream signals failure; apply compares against it by reference.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
	}
}
