/*
 * Builds the declaration rules in a runtime environment in one fixed sequence. initialize first
 * runs LoadDeclarations, which binds a few variables and then applies the Segment closure. It then
 * calls each constructor's registration method or builds each rule object, passing the same env
 * and globals to every one. Each step returns a lazy Flowable, and forceAllSolutions is called on
 * it right away, so whatever a step does to env is done before the next step begins. For that
 * reason, reordering the calls can change what each step finds in env.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using NilTypeConstructor2 = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq.NilTypeConstructor2;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq
{
    [System.Serializable()]
    public class DeclarationsFile : FileBase
    {
        /// <summary>
        /// Returns 1 whenever it finishes; nothing here checks what the forced steps produced.
        /// </summary>
        public int initialize(Environment env, Globals globals) {
            // LoadDeclarations must come first, and it looks up ParserSymbols.Segment, so that
            // symbol has to be bound in env before initialize is called, since none of the
            // registrations below have run yet.
            LoadDeclarations(env, globals).forceAllSolutions();
            new NullRule(env, globals).forceAllSolutions();
            new CrossProductRule(env, globals).forceAllSolutions();
            // Each registration method takes the symbol it defines plus env and globals and
            // returns a Flowable, which is forced at once rather than kept.
            SegmentPatternConstructor.RegisterSegmentPattern(ParserSymbols.ModuleKeyword, env, globals).forceAllSolutions();
            ListPatternConstructor.RegisterListPattern(ParserSymbols.ModuleHeader, env, globals).forceAllSolutions();
            SingleElementConstructor.InstallSingle(ParserSymbols.ModuleName, env, globals).forceAllSolutions();
            SegmentConstructor.InstallSegment(ParserSymbols.ModuleInclude, env, globals).forceAllSolutions();
            TypedSegmentConstructor.InstallTypedSegment(ParserSymbols.RecordKeyword, env, globals).forceAllSolutions();
            new EmptyTailRule(env, globals).forceAllSolutions();
            new EmptyListRule(env, globals).forceAllSolutions();
            new PairedSegmentRule(env, globals).forceAllSolutions();
            new SegmentRule(env, globals).forceAllSolutions();
            // ParserSymbols.DefList is handed to two registrations in a row, the pair installer
            // and then the DefList definer, and ParserSymbols.Def reaches DefConstructor here and
            // PairSegmentMatcher below; moving one of a pair changes which registration runs last
            // on that symbol.
            PairTypeConstructor2.InstallPair(ParserSymbols.DefList, env, globals).forceAllSolutions();
            DefListConstructor.Define(ParserSymbols.DefList, env, globals).forceAllSolutions();
            DeclareConstructor.Define(ParserSymbols.Declare, env, globals).forceAllSolutions();
            DefConstructor.Define(ParserSymbols.Def, env, globals).forceAllSolutions();
            SingleItemMatcher.DefineSingle(ParserSymbols.WithEvents, env, globals).forceAllSolutions();
            new PairSegmentRule(env, globals).forceAllSolutions();
            PairSegmentMatcher.Define(ParserSymbols.Def, env, globals).forceAllSolutions();
            MatchTypeConstructor.DefineMatcher(ParserSymbols.TypeDecl, env, globals).forceAllSolutions();
            SequencePatternConstructor.DefineSequence(ParserSymbols.EnumDecl, env, globals).forceAllSolutions();
            ListPatternConstructor2.DefineListPattern(ParserSymbols.Arrow, env, globals).forceAllSolutions();
            SegmentPatternConstructor2.DefineIn(ParserSymbols.Args, env, globals).forceAllSolutions();
            ThunkConstructor.DefineThunk(ParserSymbols.NullableBoolean, env, globals).forceAllSolutions();
            StreamTailConstructor.DefineStreamTail(ParserSymbols.BooleanKeyword, env, globals).forceAllSolutions();
            StreamPairConstructor.DefineStreamPair(ParserSymbols.CharKeyword, env, globals).forceAllSolutions();
            // NilTypeConstructor2 resolves through the using alias to the type in the other
            // namespace, not to a type in this one.
            NilTypeConstructor2.DefineNilType(ParserSymbols.SmallInt, env, globals).forceAllSolutions();
            ToggleConstructor.DefineToggle(ParserSymbols.LongKeyword, env, globals).forceAllSolutions();
            SetConstructor.DefineSet(ParserSymbols.NullableLong, env, globals).forceAllSolutions();
            BindingConstructor.DefineSequence(ParserSymbols.ULong, env, globals).forceAllSolutions();
            SegmentSequenceConstructor.DefineSegment(ParserSymbols.StringKeyword, env, globals).forceAllSolutions();
            NilMatchConstructor.DefineNil(ParserSymbols.VoidKeyword, env, globals).forceAllSolutions();
            EmptyMatchConstructor.DefineEmpty(ParserSymbols.VoidAt, env, globals).forceAllSolutions();
            DimensionsConstructor.Define(ParserSymbols.Dimensions, env, globals).forceAllSolutions();
            ConsTypeConstructor.RegisterConsType(ParserSymbols.Range, env, globals).forceAllSolutions();
            NilTypeConstructor3.RegisterNilType(ParserSymbols.EmptyRange, env, globals).forceAllSolutions();
            new ExpressionRule(env, globals).forceAllSolutions();
            new ListMatchProperty(env, globals).forceAllSolutions();
            TupleTypeConstructor.RegisterTupleType(ParserSymbols.CaseRange, env, globals).forceAllSolutions();
            PairTypeConstructor.RegisterPairType(ParserSymbols.CaseRangeOp, env, globals).forceAllSolutions();
            // ParserSymbols.Constructor is passed again to ModuleConstructor further down, so the
            // module registration runs after this pair-pattern one on the same symbol.
            PairPatternConstructor.DefineConstructor(ParserSymbols.Constructor, env, globals).forceAllSolutions();
            SegmentPatternConstructor3.DefineConstructor(ParserSymbols.GenericConstructor, env, globals).forceAllSolutions();
            QueryConstructor.DefineQueryInstance(ParserSymbols.ConstructorDot, env, globals).forceAllSolutions();
            ModuleConstructor.DefineModuleInstance(ParserSymbols.Constructor, env, globals).forceAllSolutions();
            SequenceRelationConstructor.DefineSequenceRelation(ParserSymbols.Param, env, globals).forceAllSolutions();
            new NumberMatchProperty(env, globals).forceAllSolutions();
            new AtomMatchProperty(env, globals).forceAllSolutions();
            new SymbolMatchProperty(env, globals).forceAllSolutions();
            SegmentRelationConstructor.DefineSegmentRelation(ParserSymbols.CcConst, env, globals).forceAllSolutions();
            UnaryRelationConstructor.DefineUnaryRelation(ParserSymbols.CcIf, env, globals).forceAllSolutions();
            SingleArgTypeConstructor.Define(ParserSymbols.CcElseIf, env, globals).forceAllSolutions();
            SecondNullaryTypeConstructor.Define(ParserSymbols.CcEndIf, env, globals).forceAllSolutions();
            NullaryTypeConstructor.Define(ParserSymbols.CcElse, env, globals).forceAllSolutions();
            return 1;
        }
        // main function
        public Flowable LoadDeclarations(Environment env, Globals globals) {

            // Each of these lines forces Compound.nil and discards the result; none of them takes
            // anything from env or globals.
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            // Binds ParserSymbols.DeffIdentation to the shared CachedValues.EmptyString atom, so
            // every reader of that variable gets the same instance.
            env.defineVariable(ParserSymbols.DeffIdentation, CachedValues.EmptyString).forceAllSolutions();
            Compound.nil.forceAllSolutions();
            // This line and the next both bind ParserSymbols.EvalDepthFirst, with
            // ListSearchClosure ids 0 and then 1; which one a later lookup finds depends on how
            // defineVariable treats a repeated name.
            env.defineVariable(ParserSymbols.EvalDepthFirst, new ListSearchClosure(0, env, globals)).forceAllSolutions();
            env.defineVariable(ParserSymbols.EvalDepthFirst, new ListSearchClosure(1, env, globals)).forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            Compound.nil.forceAllSolutions();
            // Applies the closure bound to ParserSymbols.Segment to an empty argument list with a
            // null expression; the Flowable it returns is not forced here but by the caller,
            // initialize.
            return env.lookupVariable(ParserSymbols.Segment).apply(Compound.nil, null, globals);
        }
        /// <summary>
        /// The constructor does nothing. All setup happens in initialize, which receives env and
        /// globals as arguments instead of storing them.
        /// </summary>
        public DeclarationsFile() {
        }
	}
}
