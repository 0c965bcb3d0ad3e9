/*
 * Sets up a form-layout module for a Kablok runtime environment. One class holds shared string,
 * character and integer atoms, and the other fills an Environment with closures, value flowables
 * and registered forms. initialize runs EvaluateLayout first, then binds or registers the
 * remaining definitions one after another, and it calls forceAllSolutions on each result before
 * moving to the next step. Symbols.z1124443, z1124747 and z1125081 each receive more than one
 * definition, so the written order of the calls decides which of them is added later. The
 * Environment and Globals passed to initialize go unchanged to every constructor and registration
 * it calls.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.Closures27
{

    /// <summary>
    /// Holds only static members, so the Serializable attribute carries no per-instance data:
    /// static fields are not part of a serialized object, and every user of the class shares one
    /// copy of each atom.
    /// </summary>
    [System.Serializable]
    public class FormPropertyAtoms
    {
        static public StringAtom UnderscoreName = new StringAtom("_");
        static public StringAtom KeyName = new StringAtom("Key");
        /// <summary>
        /// The CachedCompound fields start as null and nothing in this class assigns them, so code
        /// that reads one must handle null until a value has been stored there; being static, any
        /// stored value is seen by every user.
        /// </summary>
        static public Compound CachedCompound1 = null;
        static public StringAtom IndexName = new StringAtom("index");
        static public StringAtom IImageName = new StringAtom("IImage");
        static public StringAtom IImagesName = new StringAtom("IImages");
        static public StringAtom ComctlLibName = new StringAtom("MSComctlLib");
        static public StringAtom ListImagesName = new StringAtom("ListImages");
        /// <summary>
        /// ExtractorInstancePath is this name with a leading dot: "." + "__ExtractorInstance__"
        /// gives ".__ExtractorInstance__", so a rename has to change both fields together.
        /// </summary>
        static public StringAtom ExtractorInstanceName = new StringAtom("__ExtractorInstance__");
        static public StringAtom ExtractorInstancePath = new StringAtom(".__ExtractorInstance__");
        static public Compound CachedCompound2 = null;
        /// <summary>
        /// The parentheses are CharacterAtom instances, not StringAtom, so a consumer that expects
        /// one atom type will not match the other.
        /// </summary>
        static public CharacterAtom OpenParenAtom = new CharacterAtom('(');
        static public CharacterAtom CloseParenAtom = new CharacterAtom(')');
        static public Compound CachedCompound3 = null;
        static public IntegerAtom FlagsValue256 = new IntegerAtom(256);
        static public StringAtom ImageListName = new StringAtom("ImageList");
        static public StringAtom ImageSizeName = new StringAtom("ImageSize");
        static public IntegerAtom ZeroAtom = new IntegerAtom(0);
        static public Compound CachedCompound4 = null;
        static public Compound CachedCompound5 = null;
        static public Compound CachedCompound6 = null;
        static public StringAtom PropertyPagesName = new StringAtom("PropertyPages");
        static public StringAtom ItemDataName = new StringAtom("ItemData");
        static public StringAtom ListName = new StringAtom("List");
        /// <summary>
        /// Holds a fully qualified enum member path as one string atom rather than as a built
        /// expression; the plain property name follows on the next line.
        /// </summary>
        static public StringAtom FixedSingleBorderName = new StringAtom("System.Windows.Forms.BorderStyle.FixedSingle");
        static public StringAtom BorderStyleName = new StringAtom("BorderStyle");
        static public StringAtom AtBorderStyleName = new StringAtom("@BorderStyle");
        static public Compound CachedCompound7 = null;
        static public Compound CachedCompound8 = null;
        static public StringAtom ClientSizeName = new StringAtom("ClientSize");
        static public StringAtom MeName = new StringAtom("Me");
        static public StringAtom ClientSizeAltName = new StringAtom("ClientSizeFFClientSize");
        static public Compound CachedCompound9 = null;
        static public Compound CachedCompound10 = null;
        static public StringAtom TabPageItemsName = new StringAtom("TabPageItems");
        static public StringAtom ArrayName = new StringAtom("array");
        static public StringAtom AddRangeName = new StringAtom("AddRange");
        static public Compound CachedCompound11 = null;
        static public StringAtom SetItemDataName = new StringAtom("SetItemData");
        static public StringAtom ListBoxHelperName = new StringAtom("listBoxComboBoxHelper1");
        static public StringAtom ListControlHelperName = new StringAtom("ListControlHelper");
        static public Compound CachedCompound12 = null;
        static public Compound CachedCompound13 = null;
        static public Compound CachedCompound14 = null;
        static public Compound CachedCompound15 = null;
        /// <summary>
        /// MinusOneAtom, ZeroAtom, OneAtom and FlagsValue256 are shared integer atoms that code can
        /// reuse instead of allocating new ones.
        /// </summary>
        static public IntegerAtom MinusOneAtom = new IntegerAtom(-1);
        static public StringAtom TempPrefixName = new StringAtom("a__");
        static public Compound CachedCompound16 = null;
        static public StringAtom ItemsName = new StringAtom("Items");
        static public Compound CachedCompound17 = null;
        static public StringAtom DataMemberName = new StringAtom("DataMember");
        static public IntegerAtom OneAtom = new IntegerAtom(1);
        static public StringAtom ArrayElementsName = new StringAtom("ArrayElements");
        static public StringAtom AutoScaleBaseSizeName = new StringAtom("AutoScaleBaseSize");
        static public StringAtom AtAutoScaleBaseSizeName = new StringAtom("@AutoScaleBaseSize");
        static public Compound CachedCompound18 = null;
        static public StringAtom LocationName = new StringAtom("Location");
        static public Compound CachedCompound19 = null;
        static public StringAtom AutoSizeName = new StringAtom("AutoSize");
        static public StringAtom AutoSizeWorkaroundName = new StringAtom("BUG1675AutoSize");
        static public Compound CachedCompound20 = null;
        static public StringAtom FontName = new StringAtom("Font");
        static public StringAtom StdoleName = new StringAtom("stdole");
        static public StringAtom FontTypeName = new StringAtom("System.Drawing.Font");
        static public Compound CachedCompound21 = null;
        static public Compound CachedCompound22 = null;
        static public Compound CachedCompound23 = null;
        static public StringAtom SizeTypeName = new StringAtom("System.Drawing.Size");
        static public StringAtom ControlName = new StringAtom("Control");
        static public StringAtom ControlTypeName = new StringAtom("System.Windows.Forms.Control");
        static public Compound CachedCompound24 = null;
        /// <summary>
        /// DotName and DotChar both hold a dot, one as a StringAtom and one as a CharacterAtom; use
        /// the one whose atom type the consumer expects.
        /// </summary>
        static public StringAtom DotName = new StringAtom(".");
        static public Compound CachedCompound25 = null;
        static public CharacterAtom DotChar = new CharacterAtom('.');
        /// <summary>
        /// EvaluateLayout binds this atom to Symbols.m124412, so that symbol starts out holding
        /// this shared instance.
        /// </summary>
        static public StringAtom EmptyString = new StringAtom("");
        static public Compound CachedCompound26 = null;
        static public Compound CachedCompound27 = null;
    }
    
    /// <summary>
    /// Plugs the module into the runtime through FileBase: initialize is the entry point, and
    /// EvaluateLayout is its first step.
    /// </summary>
    [System.Serializable]
    public class FormLayoutFile : FileBase
    {
        /// <summary>
        /// Builds up env in a fixed sequence and forces each step's solutions before starting the
        /// next, so later definitions see the earlier ones already in place. It returns 1 on every
        /// path that finishes, so failures are not reported through the return value.
        /// </summary>
        public int initialize(Environment env, Globals globals)
        {
            // Runs first so that m124412 and m124414, which EvaluateLayout binds, exist before any
            // later definition in this method. The two lines after it bind Symbols.z1124443 twice,
            // first to QueryClosure(3) and then to ValueFlowable(0); swapping them changes which
            // definition is added last.
            this.EvaluateLayout(env, globals).forceAllSolutions();
            ((Sexp) env.defineVariable(Symbols.z1124443, (Flowable) new QueryClosure(3, env, globals))).forceAllSolutions();
            ((Sexp) env.defineVariable(Symbols.z1124443, (Flowable) new ValueFlowable(0, env, globals))).forceAllSolutions();
            // Registered under Symbols.m124488, which nothing else in this file uses. The next
            // line binds z1124489 to ValueFlowable(1).
            SingleArgFormConstructor.RegisterSingleArgForm(Symbols.m124488, env, globals).forceAllSolutions();
            ((Sexp) env.defineVariable(Symbols.z1124489, (Flowable) new ValueFlowable(1, env, globals))).forceAllSolutions();
            // From here on most registrations use Symbols.z1124443. The ones under z1124605,
            // z1124967 or z1125081, and the ones that take no symbol, are the exceptions to watch
            // when reordering.
            ThreeArgFormConstructor.RegisterThreeArgForm(Symbols.z1124443, env, globals).forceAllSolutions();
            // RecordConstructor is the only definition under Symbols.z1124605.
            RecordConstructor.DefineConstructor(Symbols.z1124605, env, globals).forceAllSolutions();
            MenuSetup.Define(Symbols.z1124443, env, globals).forceAllSolutions();
            AutoSizeSetup.Define(Symbols.z1124443, env, globals).forceAllSolutions();
            SegmentForm.Define(Symbols.z1124443, env, globals).forceAllSolutions();
            SequenceForm.Define(Symbols.z1124443, env, globals).forceAllSolutions();
            DefineTypeForm.Define(Symbols.z1124443, env, globals).forceAllSolutions();
            // The two lines after this bind Symbols.z1124747 twice, to ValueFlowable(2) and then
            // ValueFlowable(3), so their order matters in the same way as the z1124443 pair.
            PairType.DefineInEnvironment(Symbols.z1124443, env, globals).forceAllSolutions();
            ((Sexp) env.defineVariable(Symbols.z1124747, (Flowable) new ValueFlowable(2, env, globals))).forceAllSolutions();
            ((Sexp) env.defineVariable(Symbols.z1124747, (Flowable) new ValueFlowable(3, env, globals))).forceAllSolutions();
            // RecordConstructor2 is the last z1124443 registration before the single z1124967 one.
            RecordConstructor2.DefineConstructor(Symbols.z1124443, env, globals).forceAllSolutions();
            // From here on the property setups for client size, border, font, size and location
            // are registered one after another under the same symbol, so their relative order is
            // the order in which they are added to env.
            // Unlike its neighbours this setup is registered under Symbols.z1124967.
            ControlSetupTypes.Define(Symbols.z1124967, env, globals).forceAllSolutions();
            // The last registration under Symbols.z1124443 in this method.
            ControlSetupItems.Define(Symbols.z1124443, env, globals).forceAllSolutions();
            // Takes no symbol, like ControlSetupItemData and SexpMatchProperty below: it is built
            // with env and globals and forced directly, so its place in the sequence is its only
            // link to the definitions around it.
            new ControlAddRange(env, globals).forceAllSolutions();
            // Starts the run of Symbols.z1125081 definitions, which RecordConstructor3 and the
            // PatternMatchClosure(0) binding continue, with the symbol-less steps in between.
            SegmentTypeConstructor.Define(Symbols.z1125081, env, globals).forceAllSolutions();
            new ControlSetupItemData(env, globals).forceAllSolutions();
            RecordConstructor3.DefineTypeConstructor(Symbols.z1125081, env, globals).forceAllSolutions();
            new SexpMatchProperty(env, globals).forceAllSolutions();
            ((Sexp) env.defineVariable(Symbols.z1125081, (Flowable) new PatternMatchClosure(0, env, globals))).forceAllSolutions();
            // The result is constant: reaching this line means every step above has run its
            // forceAllSolutions call.
            return 1;
        }
        
        /// <summary>
        /// Forces a series of Compound.nil values, binds m124412 to the shared empty string atom,
        /// and binds m124414 twice, to QueryClosure(0) and then QueryClosure(1). It then hands
        /// control to whatever is bound to Symbols.m124442. The Flowable it returns is not forced
        /// here; initialize forces it.
        /// </summary>
        public Flowable EvaluateLayout(Environment env, Globals globals)
        {
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) env.defineVariable(Symbols.m124412, (Flowable) FormPropertyAtoms.EmptyString)).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) env.defineVariable(Symbols.m124414, (Flowable) new QueryClosure(0, env, globals))).forceAllSolutions();
            ((Sexp) env.defineVariable(Symbols.m124414, (Flowable) new QueryClosure(1, env, globals))).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            // m124442 is looked up in env when this line runs and is applied to Compound.nil as
            // its argument list, with null as the second argument. Nothing in this method binds
            // m124442, so it must already be defined in env when initialize is called.
            return env.lookupVariable(Symbols.m124442).apply(Compound.nil, null, globals);
        }
    }
}
