/*
 * Sets up an interpreter environment and defines one closure type that rebuilds expressions.
 * Bootstrapper.initialize first defines variables and then registers a fixed series of syntax and
 * type constructors in the given environment, forcing each call's result before the next one runs.
 * FrameClosure is a closure atom whose closureid chooses one of three behaviours: 0 hands a single
 * argument to the Builder variable; 1 splits one compound expression into a head and a rest
 * segment, maps closure 2 over the rest and hands both to Builder; 2 applies the Transform
 * variable to its single argument. Each mode first matches its argument list into a frame of
 * bindings. It then adjoins that frame to the closure's environment, so the evaluate methods can
 * read the bindings as ordinary variables. When no match is found, the exp argument of apply
 * decides whether the result is an empty stream, a symbol returned unchanged, or an exception.
 */
namespace Zenletia.VBUpgrade.Bootstrap
{
    [System.Serializable()]
    public class Bootstrapper : Zenletia.Kablok.Runtime.utils.FileBase
    {
        /// <summary>
        /// Runs DefineVariables first and then one definer per known symbol, in source order. Each
        /// call's returned stream is drained with forceAllSolutions before the next line runs. The
        /// method returns 1 no matter what the definers produced.
        /// </summary>
        public int initialize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
                        DefineVariables(env, globals).forceAllSolutions();
                        LBoundConstructor.DefineLBound(KnownSymbols.VbLBoundSymbol, env, globals).forceAllSolutions();
                        UBoundConstructor.DefineUBound(KnownSymbols.VbUBoundSymbol, env, globals).forceAllSolutions();
                        SingleSyntaxConstructor.Define(KnownSymbols.VbFunLoadSymbol, env, globals).forceAllSolutions();
                        TripleSyntaxConstructor.Define(KnownSymbols.VbGetSettingSymbol, env, globals).forceAllSolutions();
                        RestSyntaxConstructor.Define(KnownSymbols.VbDebugPrintSymbol, env, globals).forceAllSolutions();
                        RestSequenceConstructor.Define(KnownSymbols.VbDebugPrintlineSymbol, env, globals).forceAllSolutions();
                        SequenceConstructor.Define(KnownSymbols.VbAssertSymbol, env, globals).forceAllSolutions();
                        UnaryTypeConstructor.DefineUnaryConstructor(KnownSymbols.BlankLineSymbol, env, globals).forceAllSolutions();
                        ZeroArityTypeConstructor.DefineConstructor(KnownSymbols.ColonSymbol, env, globals).forceAllSolutions();
            return 1;
        }
        
        
        /// <summary>
        /// Binds DeffIdentationSymbol to LiteralStrings.BlankValue. It then defines
        /// EvalDepthFirstSymbol with a RelationClosure numbered 0 and afterwards with one numbered
        /// 1, each forced on its own line. The remaining lines only force Compound.nil. The
        /// returned stream comes from whatever SegmentSymbol is bound to.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineVariables(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {            
                        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
                        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
                        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
                        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
                        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
                        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
                        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
                        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
                        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
                        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
                        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
                        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
                        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
                        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
                        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
                        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
                        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
                        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
                        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
                        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
                        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
                        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
                        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
                        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
                        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
                        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
                        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
                        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
                        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
                        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
                        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
                        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
                        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
                        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
                        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
                        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
                        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
                        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
                        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
                        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
                        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
                        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
                        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
                        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
                        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
                        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
                        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(KnownSymbols.DeffIdentationSymbol, LiteralStrings.BlankValue))).forceAllSolutions();
                        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
                        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(KnownSymbols.EvalDepthFirstSymbol, new RelationClosure(0, env, globals)))).forceAllSolutions();
                        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(KnownSymbols.EvalDepthFirstSymbol, new RelationClosure(1, env, globals)))).forceAllSolutions();
                        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
                        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
                        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
                        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
                        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
                        ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
            // SegmentSymbol must already be resolvable through env.lookupVariable at this point.
            // It is applied to an empty argument list with a null expression argument, and its
            // stream is returned unforced.
            return env.lookupVariable(KnownSymbols.SegmentSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
    }
}

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_Wjtvbm_Cbtjd_6_wc_gvo_tusjoh_mtq
{
    /// <summary>
    /// A single class serves three closure kinds, chosen by closureid. The call method is the
    /// callback target of the GenericInternalFunction objects this class builds: label 0 comes from
    /// MatchExpression and label 1 from the all-solutions branch of apply.
    /// </summary>
    [System.Serializable()]
    public class FrameClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Accepts only an argument list with exactly one element. For (x) it matches x as a
        /// compound expression. For () or (x y) it yields theEmptyStream, which apply treats as "no
        /// match".
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Matching starts from the empty PairFrame.nil, so the resulting frame holds only the
            // bindings this match adds.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            
            if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return MatchExpression(exp.car, cframe, env, globals);
            }
            
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Two stages run here. MatchCompound binds Head and RestSegment, and every frame it yields
        /// is then passed through call label 0, which adds an Expression binding for the whole exp.
        /// For (f a b) the final frame binds Head to f, RestSegment to a segment over (a b), and
        /// Expression to (f a b).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            
            res = MatchCompound(exp, cframe, env, globals);
            
            // The state array order is relied on by call case 0: state[0] is read as the Sexp,
            // state[1] as the Environment and state[2] as Globals. Reordering the array breaks
            // those casts.
            return res.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{exp, env, globals}));
        }
        
        /// <summary>
        /// Extends the frame with Expression bound to the full expression. The extended frame is
        /// returned as the single result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.ExpressionSymbol, exp));
            
            return cframe;
        }
        
        /// <summary>
        /// WfeHelper.wfeCheckExpression signals rejection by returning null, which becomes
        /// theEmptyStream. Any non-null value it returns is cast to Compound, so that value has to
        /// be a Compound or the cast throws.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCompound(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The assignment inside the condition replaces exp with the checked value, and
            // MatchHead receives that value.
            if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
            {
                return MatchHead((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals);
            }
            
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// A non-empty compound binds Head to its first element and passes the remaining list on.
        /// For (f a b), Head is f and (a b) continues. An empty compound yields no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.HeadSymbol, exp.car));
                
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
            // The rest list goes on to be bound as a segment, even when it is empty.
            return BindRestSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// The rest binding always succeeds. It wraps the whole remaining list as a SegmentAtom
        /// running from exp up to nil and binds it to RestSegment. For (f) the segment is empty but
        /// the match still holds.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
                        return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.RestSegmentSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))); 
        }
        
        /// <summary>
        /// Runs with env already extended by the match frame, so Head, RestSegment and Expression
        /// resolve as variables. The first statement applies MapFunction to a new closure 2 and the
        /// rest segment, storing the mapped list as MappedRest. The second statement applies
        /// Builder to Head and the optimized environment, applies that result again to MappedRest,
        /// and stores the outcome as Result. MappedRest has to be defined before the second
        /// statement looks it up.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCompound(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(ClosureSymbols.MappedRestSymbol, env.lookupVariable(ClosureSymbols.MapFunctionSymbol).apply(new FrameClosure(2, env, globals).crossCons(env.lookupVariable(ClosureSymbols.RestSegmentSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)))).forceAllSolutions();
            
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(ClosureSymbols.ResultSymbol, env.lookupVariable(ClosureSymbols.BuilderSymbol).apply(env.lookupVariable(ClosureSymbols.HeadSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.optimize())).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).apply(env.lookupVariable(ClosureSymbols.MappedRestSymbol).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)))).forceAllSolutions();
            
            // The value is read back from the environment rather than taken from the
            // defineVariable call that stored it.
            return env.lookupVariable(ClosureSymbols.ResultSymbol);
        }
        
        /// <summary>
        /// Uses the same one-element rule as MatchSingleArgument, but binds the element directly to
        /// Argument without examining its shape. For (x) the frame binds Argument to x. Any other
        /// length yields theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTransformArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            
            if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.ArgumentSymbol, exp.car));
                
                return cframe;
            }
            
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Applies the Transform variable to a one-element list holding Argument. Transform is
        /// looked up through env, so for the closure 2 built in EvaluateCompound it resolves
        /// through that compound's extended environment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTransform(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
                        return env.lookupVariable(ClosureSymbols.TransformSymbol).apply(env.lookupVariable(ClosureSymbols.ArgumentSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Has the same matching rule as MatchTransformArgument and binds the same Argument symbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBuildArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            
            if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.ArgumentSymbol, exp.car));
                
                return cframe;
            }
            
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Builder is applied once, to Argument and the optimized environment. Unlike
        /// EvaluateCompound, this result is not applied again to any mapped list. The value is
        /// stored as Result and read back.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBuild(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(ClosureSymbols.ResultSymbol, env.lookupVariable(ClosureSymbols.BuilderSymbol).apply(env.lookupVariable(ClosureSymbols.ArgumentSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.optimize())).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)))).forceAllSolutions();
            
            return env.lookupVariable(ClosureSymbols.ResultSymbol);
        }
        
        /// <summary>
        /// Dispatches flatmap callbacks by label. Each label expects a different state layout:
        /// label 0 carries {exp, env, globals} from MatchExpression, and label 1 carries {globals}
        /// from apply. An unknown label returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            
            switch(label)
            {
                case 1:
                // The frame is taken from the head of arg and adjoined to this closure's own env
                // field. The adjoined environment is held in the static field
                // InternalFunction.addjoinresult, which belongs to that class rather than to this
                // instance.
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                
                // state[0] is globals here, because apply passes new object[]{globals} for label
                // 1.
                res = EvaluateCompound(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                

            break;
                case 0:
                // In this label arg itself is cast to the frame, whereas label 1 takes
                // arg.getHead().
                res = BindExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                

            break;
            }
            
            return res;
            
        }
        
        /// <summary>
        /// Selects the behaviour in apply: 0 for build, 1 for compound and 2 for transform. getcopy
        /// carries the value over to copies.
        /// </summary>
        public int closureid=0;
        /// <summary>
        /// Only cid is kept by this class, and env is handed to the base ClosureAtom. The env that
        /// call and apply later use is that base environment.
        /// </summary>
        public FrameClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) 
        { 
            closureid=cid;
        }
        
        
        /// <summary>
        /// args is the argument list. The exp argument is used as a mode flag: AllSolutionsSymbol
        /// asks for every solution as a stream, and any other value becomes the fallback result
        /// when matching fails.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable alternativesnotok = null;
            
            switch(closureid)
            {
                case 2 :
                
                alternativesnotok = MatchTransformArgument(args, env, globals);
                

                
                // Closures 0 and 2 evaluate only against the first frame of the match stream,
                // taken with getHead.
                if(alternativesnotok != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    res = EvaluateTransform(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)alternativesnotok.getHead()), globals);
                }
                

            break;
                case 1 :
                
                alternativesnotok = MatchSingleArgument(args, env, globals);
                

                
                if(alternativesnotok != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // Closure 1 evaluates only the first frame unless all solutions are requested.
                    // With AllSolutionsSymbol, every frame is sent through call label 1, so each
                    // frame gets its own EvaluateCompound.
                    if(exp != ClosureSymbols.AllSolutionsSymbol)
                    {
                        res = EvaluateCompound(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)alternativesnotok.getHead()), globals);
                    }
                    else
                    {
                        res = alternativesnotok.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[]{globals}));
                    }
                

                }
                

            break;
                case 0 :
                
                alternativesnotok = MatchBuildArgument(args, env, globals);
                

                
                if(alternativesnotok != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    res = EvaluateBuild(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)alternativesnotok.getHead()), globals);
                }
                

            break;
            }
            

            
            // Applies the no-match fallback. If closure 1 receives (a b) and exp is a SymbolAtom
            // s, the call returns s unchanged. If exp is AllSolutionsSymbol, the result is the
            // empty stream. For any other exp, including null, it throws
            // OutOfTheLanguageException.
            if(alternativesnotok == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                if(exp == ClosureSymbols.AllSolutionsSymbol)
                {
                    res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    {
                        res = exp;
                    }
                    else
                    {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            
            return res;
            
        }
        
        /// <summary>
        /// Builds a new closure with the same closureid over a different environment. Passing null
        /// for globals changes nothing, since the constructor keeps only cid and env.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) 
        { 
                        return new FrameClosure(closureid, env, null); 
        }
    }
}
