/*
 * Defines two holders of static atoms for the Kablok s-expression runtime and a closure,
 * DAO_Fields, that takes one argument and passes three computed values to a function found in its
 * environment. SymbolAtoms fills each of its fields from SymbolTable.getSymbol when the type is
 * first initialized. InteropStrings does the same for its StringAtom fields, built with new, while
 * its Compound fields start out null. DAO_Fields.apply first calls BuildFirstBinding, which
 * accepts exactly one argument and turns it into a one-binding frame, then extends the closure's
 * captured environment with that frame. In that environment it looks up functions by symbols from
 * the GeneratedSymbols alias and applies them to argument lists that it builds once and caches in
 * fields of the GeneratedStrings alias; the three results go, in order, to the function bound to
 * GeneratedSymbols.z139.
 */
using Zenletia;
namespace Zenletia.VBUpgrade.Maps {
    using GeneratedSymbols = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_EBPIFMQFS_Gjfmet_drarovel.xxxx;
    using GeneratedStrings = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_EBPIFMQFS_Gjfmet_drarovel.xxxxx;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    /// <summary>
    /// Marks the type for .NET runtime serialization; every field below is static, so serializing
    /// an instance carries none of their values.
    /// </summary>
    [System.Serializable()]
    public class SymbolAtoms {
        /// <summary>
        /// Empty constructor; every member is static, so an instance carries no state and callers
        /// reach the fields through the type name.
        /// </summary>
        public SymbolAtoms() {
        }

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogNotUpgradedSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-was-not-upgraded");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotWithSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot-with");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WithExpressionStackSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*with-expression-stack*");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentFirstSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-first");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DatasetDotWithSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dataset-dot-with");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DatasetDotSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dataset-dot");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValInArraySymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":valinarray");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&call");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamListSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&param-list");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IndexSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("index");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RecordsetSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rs");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeDotSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type-dot");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-type");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MethodCallSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+method-call");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonIdSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultArrowSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColonDotSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AssignSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":=");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogDifferentBehaviorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-different-behavior-ewi");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpEqualsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&=");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValueSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FieldInstanceSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("field-instance");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpressionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardFieldOptionsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-field-options");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ESymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("e");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+constructor");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HelpersSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*helpers*");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassRefStrSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+class-ref-str");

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
        /// Last initializer in the class; a new symbol field follows the same getSymbol pattern,
        /// and an initializer that read a field declared below it would still see null because of
        /// the textual order.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentationSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
    }

    /// <summary>
    /// Serializable like the class above; none of the static fields here are part of an instance's
    /// serialized state.
    /// </summary>
    [System.Serializable()]
    public class InteropStrings {
        /// <summary>
        /// Empty constructor; all members are static, so instances hold nothing.
        /// </summary>
        public InteropStrings() {
        }

        /// <summary>
        /// The thirty-five numbered slots and the three named Compound fields after them are all
        /// initialized to null, so any reader must handle null until something stores a Compound
        /// there.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundSlot1 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundSlot2 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundSlot3 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundSlot4 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundSlot5 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundSlot6 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundSlot7 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundSlot8 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundSlot9 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundSlot10 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundSlot11 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundSlot12 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundSlot13 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundSlot14 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundSlot15 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundSlot16 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundSlot17 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundSlot18 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundSlot19 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundSlot20 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundSlot21 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundSlot22 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundSlot23 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundSlot24 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundSlot25 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundSlot26 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundSlot27 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundSlot28 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundSlot29 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundSlot30 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundSlot31 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundSlot32 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundSlot33 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundSlot34 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundSlot35 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound DataColumnCollectionCompound = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlExtenderCompound = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ActiveXIntrinsicCompound = null;

        /// <summary>
        /// Each StringAtom is built once per process during type initialization and then shared.
        /// The fields are neither const nor readonly, so any code can reassign one, and every
        /// reader sees the new object from then on.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ValueName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Value");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Item");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowZeroLengthName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowZeroLength");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetDbTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetDBType");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DaoRecordSetHelperName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DAORecordSetHelper");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataTypeEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataTypeEnum");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DaoName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DAO");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetType");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbUtilsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DBUtils");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataType");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Type");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SizeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Size");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldHelperName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldHelper");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MappedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("mapped");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DeleteName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Delete");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IndexCollectionHelperName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IndexCollectionHelper");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NameText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Name");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CreateIndexName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateIndex");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IndexesName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Indexes");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CreateFieldName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateField");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Fields");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TableDefHelperName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TableDefHelper");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TableDefCollectionHelperName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TableDefCollectionHelper");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetTableDefsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetTableDefs");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CreateTableDefName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateTableDef");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DaoDatabaseHelperName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DAODatabaseHelper");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RefreshName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Refresh");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RemoveName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Remove");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CountName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Add");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtenderIntrinsicName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InheritanceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");

        /// <summary>
        /// Unlike the short member names around it, this atom's text is a fully qualified .NET type
        /// name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataColumnCollectionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DataColumnCollection");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
    }

    /// <summary>
    /// Closure whose captured environment is the one given to the base constructor and read back as
    /// this.env in apply; serializable like the holder classes.
    /// </summary>
    [System.Serializable()]
    public class DAO_Fields : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Hands the defining environment to ClosureAtom; apply later adjoins the argument frame to
        /// it, so the bound parameter is visible together with every variable of that environment.
        /// </summary>
        public DAO_Fields(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : 
                base(env) {
        }

        /// <summary>
        /// Runs the closure on args. The exp parameter is not read, and globals is passed on to
        /// every nested apply. The result is whatever the function bound to GeneratedSymbols.z139
        /// returns when given the three values computed below.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment local = null;
            // BuildFirstBinding yields either a frame that binds GeneratedSymbols.m12 to the
            // single argument or the empty stream for any other argument count.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable env = this.BuildFirstBinding(args, local, globals);
            // An empty stream means the call had zero arguments or two or more; apply stops with a
            // plain System.Exception rather than going on without the binding. For example, args
            // (a b) ends here, while (a) continues.
            if (env == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                throw new System.Exception("Map out the language");
            }
            // Puts the new frame on top of the captured environment; every lookup below goes
            // through local, so both the argument binding and the captured variables are
            // reachable. The explicit cast throws InvalidCastException if the head is not a Frame.
            local = this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(env.getHead())));
            // Fetched first but applied last, at the return, to the three-element list of computed
            // values.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable output = local.lookupVariable(GeneratedSymbols.z139);
            // The same symbol, GeneratedSymbols.m40, is looked up twice more below; each later
            // lookup runs only after the preceding applications have finished.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable activeXFunction = local.lookupVariable(GeneratedSymbols.m40);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound activeXArguments;
            // Lazy cache: the two-element argument list (z141 m42) is built on the first call that
            // finds GeneratedStrings.z143 null and stored there. Every later call reuses that same
            // Compound instead of allocating a new list.
            if ((GeneratedStrings.z143 != null)) {
                activeXArguments = GeneratedStrings.z143;
            }
            else {
                // Compound takes a head and a tail, so nesting two of them and ending with
                // Compound.nil gives a proper two-element list.
                activeXArguments = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(GeneratedStrings.z141)), new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(GeneratedStrings.m42)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
                GeneratedStrings.z143 = activeXArguments;
            }
            // First of the three values handed to output; null goes in as exp and the shared
            // globals are passed through.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable activeXMap = activeXFunction.apply(activeXArguments, null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable inheritanceFunction = local.lookupVariable(GeneratedSymbols.m40);
            // Placed first in the argument list for the second application of the m40 function.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom inheritanceKey = GeneratedStrings.m44;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable extenderFunction = local.lookupVariable(GeneratedSymbols.z145);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound extenderArguments;
            // Same cache pattern as above, this time for the one-element list (m46) kept in
            // GeneratedStrings.z147.
            if ((GeneratedStrings.z147 != null)) {
                extenderArguments = GeneratedStrings.z147;
            }
            else {
                extenderArguments = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(GeneratedStrings.m46)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
                GeneratedStrings.z147 = extenderArguments;
            }
            // Builds the argument list (m44, extender result) by chaining crossCons down to
            // Compound.nil. The extender result comes from applying extenderFunction to (m46), so
            // that call runs before the m40 function receives its arguments. The outcome is the
            // second value handed to output.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable inheritanceMap = inheritanceFunction.apply((inheritanceKey.crossCons(extenderFunction.apply(extenderArguments, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
            // Third lookup of GeneratedSymbols.m40; this function is applied only inside the
            // return expression.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable typeMapsFunction = local.lookupVariable(GeneratedSymbols.m40);
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom typeMapsKey = GeneratedStrings.m48;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable columnsFunction = local.lookupVariable(GeneratedSymbols.z149);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound columnsArguments;
            // Cache for the one-element list (m42) in GeneratedStrings.m50. This list and the
            // cached list in z143 are both built from the same field, m42.
            if ((GeneratedStrings.m50 != null)) {
                columnsArguments = GeneratedStrings.m50;
            }
            else {
                columnsArguments = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(GeneratedStrings.m42)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
                GeneratedStrings.m50 = columnsArguments;
            }
            // C# evaluates the innermost argument expressions first. The order is therefore:
            // columnsFunction on (m42), then the m40 function on (m48, that result), then output
            // on the list (activeXMap, inheritanceMap, type-maps result). Output's result is
            // returned unchanged.
            return output.apply(activeXMap.crossCons(inheritanceMap.crossCons(typeMapsFunction.apply((typeMapsKey.crossCons(columnsFunction.apply(columnsArguments, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }

        /// <summary>
        /// Turns the argument list into the first frame for apply. It returns a Frame with one
        /// binding when exp has exactly one element and KStream.theEmptyStream otherwise; the
        /// Flowable return type covers both cases, and apply compares the result against the empty
        /// stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildFirstBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Starts from the empty pair frame, so the result holds only the argument binding.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame processedTransient = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Exactly one argument: exp must be a non-empty list whose tail is Compound.nil. The
            // nil test comes first and && short-circuits, so exp.cdr is not read when exp is the
            // empty list.
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                // Binds GeneratedSymbols.m12 to the single element, and the explicit cast throws
                // InvalidCastException if that element is not a Flowable. The frame returned by
                // addBinding is the one kept, so the result does not depend on whether addBinding
                // changes its receiver.
                processedTransient = processedTransient.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(GeneratedSymbols.m12, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return processedTransient;
            }
            else {
                // Reached for the empty list and for lists of two or more elements; for example,
                // (a b) has a non-nil cdr. apply turns this result into an exception.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
    }
}
