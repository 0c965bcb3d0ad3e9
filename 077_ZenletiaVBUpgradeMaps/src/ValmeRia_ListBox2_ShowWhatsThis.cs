/*
 * A Kablok closure takes exactly one argument, binds it to the --expr symbol in a new frame placed
 * over the closure's captured environment, and calls whatever that environment binds to
 * standard-no-map with a one-element list holding the argument. BuildArgumentFrame checks the
 * argument count and builds the frame, and apply turns the returned empty-stream sentinel into an
 * exception. A second namespace holds two static tables. ListBoxStringNames holds StringAtom
 * constants naming Windows Forms types, members and helper classes, mixed with Compound slots that
 * all start null. SymbolNames holds SymbolAtom constants fetched from SymbolTable.getSymbol, of
 * which the closure reads only ExprSymbol and StandardNoMapSymbol. All compiler warnings are
 * disabled from here to the matching restore at the end of the file.
 */
#pragma warning disable
namespace Zenletia.VBUpgrade.Maps
{
    /// <summary>
    /// The closure has no parameter list or body expression of its own; its behaviour is fixed in
    /// apply, which forwards one argument to the standard-no-map function found through the
    /// environment given at construction.
    /// </summary>
    [System.Serializable()]
    public class ValmeRia_ListBox2_ShowWhatsThis : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// The environment is handed to the base class, and apply later reads this.env from it.
        /// Both the argument frame and the lookup of standard-no-map therefore go through the
        /// environment captured here, not through the caller's.
        /// </summary>
        public ValmeRia_ListBox2_ShowWhatsThis(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
            : base(env)
        {
        }

        /// <summary>
        /// The result is whatever standard-no-map returns; apply adds no processing of its own. The
        /// call runs in two steps: bind the single argument under --expr, then look up and invoke
        /// standard-no-map. A wrong number of arguments ends in an exception rather than a value.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The local env is still null when it is passed to BuildArgumentFrame. It only
            // receives a real environment after the frame exists, and that environment is derived
            // from this.env, not from the caller.
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
            // Worked cases: with args = (X), the result is a frame binding --expr to X. With args
            // = () or args = (X Y), the result is the shared empty stream, which the next test
            // catches.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable argumentFrame = BuildArgumentFrame(args, env, globals);
            // Both sides are cast to object, so this is a reference-identity test against the
            // single shared empty-stream instance. Any == overload on Flowable or KStream is
            // bypassed, and an empty stream that is a different object would not match.
            if ((object)argumentFrame == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Every argument count other than one ends here with a plain System.Exception
                // carrying a fixed message. No partial environment is built and standard-no-map is
                // never called.
                throw new System.Exception("Map out the language");
            }
            // The head of the built frame is cast to Frame and adjoined to this.env, so --expr
            // resolves to the argument while every other name, standard-no-map included, resolves
            // through the captured chain. The next line looks up standard-no-map first, then
            // --expr. It wraps the argument into a one-element list with crossCons onto
            // Compound.nil, and applies the function with a null expression and the caller's
            // globals.
            env = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) argumentFrame.getHead());
            { return env.lookupVariable(ListBoxMappings.SymbolNames.StandardNoMapSymbol).apply(env.lookupVariable(ListBoxMappings.SymbolNames.ExprSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals); }
        }

        /// <summary>
        /// Returns a Frame typed as Flowable on success, or KStream.theEmptyStream on any other
        /// shape of input, so apply can test a single return value for failure. The env and globals
        /// parameters play no part in the result, which depends only on the shape and first element
        /// of exp.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildArgumentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The frame starts as the empty pair frame, and bindingFrame takes addBinding's return
            // value. That returned frame is what the caller receives and later adjoins.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame bindingFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The test passes only for a list of exactly one element. For (a), exp is not nil and
            // its cdr is nil. For (), the first test fails. For (a b), the cdr is (b), which is
            // not nil.
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // The element is cast to Flowable, so a car of another type throws
                // InvalidCastException here rather than failing later. The key is ExprSymbol, the
                // same field apply uses for its lookup; if one side changed symbols, the lookup in
                // apply would no longer find this binding.
                bindingFrame = bindingFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ListBoxMappings.SymbolNames.ExprSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                // The frame is returned as a Flowable. apply reads it back through getHead and
                // casts that result to Frame before adjoining it.
                return bindingFrame;
            }
            else
            {
                // This exact shared instance must be returned, because apply detects failure by
                // reference identity rather than by checking emptiness.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
    }
}

namespace Zenletia.VBUpgrade.Maps.ListBoxMappings
{
    /// <summary>
    /// All fields here are public static and not readonly, so any code can replace them, and every
    /// reader sees the replacement. Field initialisers run once, in textual order, when the type is
    /// initialised. None of them reads another field, so reordering them changes nothing. The
    /// StringAtom fields hold fixed text. Every CompoundSlot field starts null and stays null until
    /// something assigns it, so a reader must handle null.
    /// </summary>
    [System.Serializable()]
    public class ListBoxStringNames
    {
        /// <summary>
        /// Type names such as this one are fully qualified .NET type names with namespace. Member
        /// names such as RemoveItem or Clear are bare identifiers, so the two kinds are not
        /// interchangeable where a full type name is expected.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckedListBoxTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.CheckedListBox");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot1 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RemoveItemName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RemoveItem");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot2 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClearName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Clear");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot3 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddItemName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddItem");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot4 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TopIndexName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TopIndex");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SortedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Sorted");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot6 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetSelectedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetSelected");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot7 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetSelectedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetSelected");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot8 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FindFormName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FindForm");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot9 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetNewIndexName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetNewIndex");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot10 = null;
        /// <summary>
        /// Unlike the other member names, this one ends in a digit and names a field rather than a
        /// method or property. The exact text, including case, is what the atom carries.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ListBoxHelperFieldName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("listBoxHelper1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot11 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectionModeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectionMode");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot12 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetSelectedIndexName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetSelectedIndex");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot13 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetSelectedIndexName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetSelectedIndex");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot14 = null;
        /// <summary>
        /// ListBoxHelperTypeName, ListControlExtendersName, ControlArrayHelperName and similar
        /// atoms are short class names without namespace, unlike the System.Windows.Forms names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ListBoxHelperTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ListBoxHelper");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15 = null;
        /// <summary>
        /// The CompoundSlot fields from here through CompoundSlot33 are declared back to back with
        /// no StringAtom between them. Like all the slots, they start null.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot16 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot17 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot18 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot19 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot20 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot21 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot22 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot23 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot24 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot25 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot26 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot27 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot28 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot29 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot30 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot31 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot32 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot33 = null;
        /// <summary>
        /// GetItemData, SetItemData, GetListItem and SetListItem form get/set pairs of names. Each
        /// is a separate atom, so changing one text does not change its partner.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetItemDataName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetItemData");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot34 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetItemDataName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetItemData");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot35 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetListItemName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetListItem");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot36 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetListItemName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetListItem");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot37 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ListControlExtendersName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ListControlExtenders");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot38 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IntegralHeightName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IntegralHeight");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot39 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ForeColorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ForeColor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot40 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColorConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColorConstants");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot41 = null;
        /// <summary>
        /// IFontDisp, stdole and Font are declared consecutively with no Compound slot between
        /// them, unlike most names in this table.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FontDispInterfaceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IFontDisp");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StdoleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("stdole");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FontName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Font");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot42 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetColumnWidthName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetColumnWidth");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot43 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnWidthName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnWidth");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot44 = null;
        /// <summary>
        /// ListBox, Panel, CheckedListBox and GroupBox are the only atoms in this table carrying a
        /// System.Windows.Forms namespace prefix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ListBoxTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ListBox");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot45 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PanelTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Panel");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot46 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot47 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot48 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetToolTipName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetToolTip");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot49 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetToolTipName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetToolTip");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot50 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolTipMainName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToolTipMain");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot51 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MousePointerConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MousePointerConstants");
        /// <summary>
        /// The text is kept exactly as written; nothing here changes its case or expands it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ValmeRiaName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ValmeRia");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Cursor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot52 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IndexName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Index");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot53 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetControlIndexName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetControlIndex");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot54 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ControlArrayHelperName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ControlArrayHelper");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot55 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Text");
        /// <summary>
        /// TYPEMAPS and ACTIVEXTOINTRINSIC are the only all-uppercase atoms in the table. Their
        /// case is part of the text, so a comparison that is case-sensitive would not match a
        /// lowercase spelling.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GroupBoxTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.GroupBox");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot56 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot57 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot58 = null;
        /// <summary>
        /// This atom holds an empty string rather than null, so reading it never yields a null
        /// StringAtom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BlankName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot59 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot60 = null;
        /// <summary>
        /// These four slots are declared in the order 63, 64, 62, 61. Since each initialiser is the
        /// constant null, the order has no effect on their values.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot63 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot64 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot62 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot61 = null;
    }

    /// <summary>
    /// Every field is produced by SymbolTable.getSymbol from a lowercase text, at the latest when a
    /// field of this class is first read. The text passed must match, character for character, the
    /// name under which a value is bound or looked up elsewhere. Because apply and
    /// BuildArgumentFrame both read ExprSymbol from this same field, binding and lookup use one
    /// object. Like the string table, these fields are public static and not readonly.
    /// </summary>
    [System.Serializable()]
    public class SymbolNames
    {
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemoveItemSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("removeitem");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClearSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("clear");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ItemSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("item");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddItemSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("additem");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SelectedSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("selected");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SelectedItemsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("selecteditems");
        /// <summary>
        /// Names wrapped in asterisks, such as *is-design-mode*, *extender-manager* and *helpers*,
        /// are passed with the asterisks as part of the text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsDesignModeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-design-mode*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtenderManagerSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*extender-manager*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UpgradeExtenderPropSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("upgrade-extender-prop");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetSelectionModeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-selectionmode");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SelectionModeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("selectionmode");
        /// <summary>
        /// The sc+ prefix is part of the symbol text here and in the later sc+ entries, so it must
        /// be included wherever the symbol is matched.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassRefStrSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+class-ref-str");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtenderTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extendertype");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CountSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("count");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ItemsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("items");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ItemDataSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("itemdata");
        /// <summary>
        /// The ampersand-prefixed names (&amp;string, &amp;call, &amp;param-list, &amp;boolean,
        /// &amp;type, &amp;id, &amp;type-dot, &amp;integer, &amp;=, &amp;dot) are separate symbols
        /// from any unprefixed name with the same letters.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&string");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtensionMethodCallSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+extension-method-call");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&call");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("f");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamListSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&param-list");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IndexSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("index");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ListSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("list");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BooleanTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&boolean");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HelpersSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*helpers*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunCallSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+fun-call");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeDotSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type-dot");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntegerTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&integer");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-type");
        /// <summary>
        /// := and &amp;= are fetched as two distinct symbols even though both contain an equals
        /// sign.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AssignSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":=");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AssignTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&=");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValueSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value");
        /// <summary>
        /// The colon-prefixed names :id, :dot, :funcall and :constructor keep the colon in their
        /// text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FuncallKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":funcall");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MemberNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("membername");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InstanceSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("instance");
        /// <summary>
        /// This symbol and ExprSymbol below are the two that ValmeRia_ListBox2_ShowWhatsThis.apply
        /// reads. standard-no-map is looked up and invoked as a function, and --expr is both bound
        /// to the argument and looked up again.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardNoMapSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-no-map");
        /// <summary>
        /// The two leading hyphens are part of the text. BuildArgumentFrame binds under this
        /// symbol, and apply looks it up, so both sides must keep using this field.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExprSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("--expr");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EpairSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtendSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extend");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperatorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructureSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirstSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
        /// <summary>
        /// The text is passed exactly as written, so a binding elsewhere under this name must use
        /// the identical spelling to be found through this field.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentationSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
    }
}
#pragma warning restore
