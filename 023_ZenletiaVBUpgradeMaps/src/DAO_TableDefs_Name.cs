/*
 * Rewrites a one-argument `Name` call the same way the `CreateIndex` map does, using the string
 * atom `Name` in place of `CreateIndex`. It also holds two static tables shared by these maps.
 * `SymbolNames` holds the symbol atoms the maps look up in their environment. `SexpCache` holds
 * string atoms and lazily built argument lists.
 */
namespace Zenletia.VBUpgrade.Maps {
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.VBUpgrade.Maps.Atoms;
    
    [System.Serializable()]
    public class DAO_TableDefs_Name : ClosureAtom {
        public DAO_TableDefs_Name(Environment env) : 
                base(env) {
        }
        
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment __scm_env1 = null;
            // The argument count is checked before any environment is built. The frame comes back
            // inside the result, or the empty stream comes back when the count is wrong.
            Flowable rhs31 = this.BindFirstArgument(args, __scm_env1, globals);
            if ((rhs31 == KStream.theEmptyStream)) {
                throw new System.Exception("Map out the language");
            }
            // The new frame binds only `e`. Lookups of `standard-field-options` and `segment`
            // therefore go past it to the closure's environment `env`, while `e` resolves to the
            // call's argument.
            __scm_env1 = env.adjoin(((Frame)(rhs31.getHead())));
            Flowable rhs32 = __scm_env1.lookupVariable(SymbolNames.StandardFieldOptions);
            Flowable rhs33 = __scm_env1.lookupVariable(SymbolNames.SegmentSymbol);
            Compound rhs34;
            // This is a check-then-fill on a static field. A second caller sees the first caller's
            // list, so the cached `("Name")` must not be mutated by anything it is passed to.
            if ((SexpCache.CachedNameArgs != null)) rhs34 = SexpCache.CachedNameArgs; else {
                rhs34 = new Compound(SexpCache.NameText, ((Compound)(Compound.nil)));
                SexpCache.CachedNameArgs = rhs34;
            }
            // Trace for `args = (x)`. `segment` is applied to `("Name")`, and the result is
            // `crossAppend`ed with nil. `standard-field-options` is applied to that. The value it
            // returns is applied to `(x)`, which is built by `crossCons`ing the value of `e` onto
            // nil.
            return rhs32.apply(rhs33.apply(rhs34, null, globals).crossAppend(((Flowable)(Compound.nil))), null, globals).apply(__scm_env1.lookupVariable(SymbolNames.ElementSymbol).crossCons(((Flowable)(Compound.nil))), null, globals);
        }
        
        /// <summary>
        /// Builds a frame with the single binding `e` set to the first element of `exp`, but only
        /// when `exp` is a list of exactly one element. For any other length it returns the empty
        /// stream.
        /// </summary>
        public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals) {
            Frame rhs35 = PairFrame.nil;
            // Worked cases. `()` is nil, so it returns the empty stream. `(a b)` has a non-nil
            // cdr, so it also returns the empty stream. `(a)` has a nil cdr, so it binds `e` to
            // `a`.
            if ((! (((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil))))) {
                rhs35 = rhs35.addBinding(new Binding(SymbolNames.ElementSymbol, ((Flowable)(exp.car))));
                return rhs35;
            }
            return KStream.theEmptyStream;
        }
    }
    
    namespace Atoms {
        using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
        using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
        using Zenletia.Kablok.Runtime.parser;
        
        /// <summary>
        /// Each field asks `SymbolTable` for its symbol once, when the class is first used. Every
        /// map that reads these fields then uses the same atom instance for its environment lookups
        /// and bindings.
        /// </summary>
        [System.Serializable()]
        public class SymbolNames {
            
            /// <summary>
            /// Looked up by both apply methods. Its value is applied to the segment result, and
            /// what it returns is applied to the argument list.
            /// </summary>
            public static SymbolAtom StandardFieldOptions = SymbolTable.getSymbol("standard-field-options");
            
            /// <summary>
            /// The single parameter name. `BindFirstArgument` binds it, and `apply` looks it up to
            /// build the final argument list.
            /// </summary>
            public static SymbolAtom ElementSymbol = SymbolTable.getSymbol("e");
            
            public static SymbolAtom ConstructorSymbol = SymbolTable.getSymbol("sc+constructor");
            
            public static SymbolAtom TypeMarkerSymbol = SymbolTable.getSymbol("&type");
            
            public static SymbolAtom HelpersSymbol = SymbolTable.getSymbol("*helpers*");
            
            public static SymbolAtom ClassRefStrSymbol = SymbolTable.getSymbol("sc+class-ref-str");
            
            public static SymbolAtom EpairSymbol = SymbolTable.getSymbol("epair");
            
            public static SymbolAtom ExtendSymbol = SymbolTable.getSymbol("extend");
            
            /// <summary>
            /// Applied in both apply methods to the cached one-string list before `crossAppend`.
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
            
            public static SymbolAtom DeffIndentationSymbol = SymbolTable.getSymbol("*deff-identation*");
        }
        
        /// <summary>
        /// The `Compound` fields start as null and are filled by the first map call that needs
        /// them; the `Name` and `CreateIndex` maps fill theirs in `apply`. The string atoms are
        /// created when the class initializes. Everything here is static and mutable, so a value
        /// stored by one call is seen by all later calls and instances.
        /// </summary>
        [System.Serializable()]
        public class SexpCache {
            
            /// <summary>
            /// After the first `DAO_TableDefs_Name.apply`, this holds the one-element list
            /// `("Name")`.
            /// </summary>
            public static Compound CachedNameArgs = null;
            
            /// <summary>
            /// After the first `DAO_TableDefs_CreateIndex.apply`, this holds the one-element list
            /// `("CreateIndex")`.
            /// </summary>
            public static Compound CachedCreateIndexArgs = null;
            
            public static Compound CachedIndexesList = null;
            
            public static Compound CachedFieldsList = null;
            
            public static Compound CachedCreateFieldList = null;
            
            public static Compound CachedPlanList = null;
            
            public static Compound CachedRestList = null;
            
            public static Compound CachedBodyList = null;
            
            public static Compound CachedTailList = null;
            
            public static Compound CachedHeadList = null;
            
            public static Compound CachedSpecList = null;

            public static Compound CachedOptionList = null;

            public static Compound CachedStepList = null;

            public static Compound CachedPathList = null;

            public static Compound CachedNodeList = null;

            public static Compound CachedItemList = null;

            public static Compound CachedEntryList = null;

            public static Compound CachedValueList = null;

            public static Compound CachedKeyList = null;

            public static Compound CachedRecordList = null;

            public static Compound CachedSlotList = null;

            public static Compound CachedFrameList = null;

            public static Compound CachedBlockList = null;

            /// <summary>
            /// `NameText` and `CreateIndexText` are the sole elements of the two lists cached
            /// above.
            /// </summary>
            public static StringAtom NameText = new StringAtom("Name");

            /// <summary>
            /// It is shared, so the same atom instance appears in every `CreateIndex` mapping.
            /// </summary>
            public static StringAtom CreateIndexText = new StringAtom("CreateIndex");

            public static StringAtom IndexesText = new StringAtom("Indexes");

            public static StringAtom CreateFieldText = new StringAtom("CreateField");

            public static StringAtom FieldsText = new StringAtom("Fields");

            public static StringAtom TableDefHelperText = new StringAtom("TableDefHelper");

            public static StringAtom TableDefCollectionHelperText = new StringAtom("TableDefCollectionHelper");

            public static StringAtom GetTableDefsText = new StringAtom("GetTableDefs");

            public static StringAtom CreateTableDefText = new StringAtom("CreateTableDef");

            public static StringAtom DaoDatabaseHelperText = new StringAtom("DAODatabaseHelper");

            public static StringAtom RefreshText = new StringAtom("Refresh");

            public static StringAtom RemoveText = new StringAtom("Remove");

            public static StringAtom CountText = new StringAtom("Count");

            public static StringAtom AddText = new StringAtom("Add");

            public static StringAtom TypeMapsText = new StringAtom("TYPEMAPS");

            public static StringAtom VbControlExtenderIntrinsicText = new StringAtom("_VbControlExtender_Intrinsic");

            public static StringAtom InheritanceText = new StringAtom("INHERITANCE");

            public static StringAtom DataColumnCollectionText = new StringAtom("System.Data.DataColumnCollection");

            public static StringAtom ActiveXToIntrinsicText = new StringAtom("ACTIVEXTOINTRINSIC");

            public static StringAtom DefaultText = new StringAtom("");
        }
    }
}
