/*
 * Builds nested applications of procedures bound in the evaluator environment, with the body
 * chosen by the closure id given at construction. For most ids, apply checks the argument list
 * with a matcher, adjoins the first resulting frame to the captured environment, and runs the
 * matching body, which looks up every procedure it applies by symbol in that environment. Matchers
 * report failure with KStream.theEmptyStream; apply then returns the expression itself, returns an
 * empty stream, or throws OutOfTheLanguageException. Multi-step matches continue through
 * GenericInternalFunction objects, whose labels call routes to BindResult or BindSingleFrame.
 * Argument lists built from VbMappingConstants keys are cached in shared static slots the first
 * time they are built.
 */
using QuerySymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_HpupUpUszDbudi_mtq.QuerySymbols;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_5_mtq {
    
    /// <summary>
    /// Closure atom whose behaviour depends on closureid; the environment passed to the base
    /// constructor is the one every body's frame is adjoined to.
    /// </summary>
    [System.SerializableAttribute()]
    public class QueryClosure3 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        
        /// <summary>
        /// Selects the body apply runs: 0 ReturnBinding, 1 ExpandQuery, 2 Execute, 3 BuildChain, 4
        /// Run.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// Only the id and the environment are kept; globals is not stored here and is supplied
        /// again on each apply.
        /// </summary>
        public QueryClosure3(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
        
                base(env) {
            closureid = cid;
        }
        
        /// <summary>
        /// Runs the body selected by closureid against args, and uses exp only in the fallback when
        /// the argument check fails.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable newframes = null;
            
            // Each case first validates args into newframes and calls its body only when newframes
            // is not the empty-stream sentinel, so a failed check reaches the fallback below.
            switch (closureid) {
                
                // Id 3 is the closure ExecuteQuery creates for its negation branch; it accepts
                // only an empty argument list.
                case 3:
                {
                // Comparison is by reference against the shared Compound.nil instance.
                if ((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ) {
                    newframes = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    // Adjoining the empty PairFrame adds no bindings, so BuildChain sees exactly
                    // the environment captured when ExecuteQuery created this closure, including
                    // its m230754 and m230812 bindings.
                    result = BuildChain(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(newframes.getHead()))), globals);
                }else {
                    // Any non-empty argument list is treated as a failed match so the fallback
                    // runs.
                    newframes = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
                }
                // Id 4 takes one argument, the goal term, bound under z1230787 for RunQuery to
                // read.
                case 4:
                {
                // For example args (g) gives a frame binding z1230787 to g; args () or (g h) give
                // the empty stream.
                newframes = BindSingleArgument(args, env, globals);
                if ((newframes != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) ) {
                    // Only the head frame of newframes is used; Run reads the goal back from the
                    // adjoined environment.
                    result = Run(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(newframes.getHead()))), globals);
                }
                break;
                }
                // Id 2 follows the same shape as id 4 but dispatches to Execute, which tries two
                // goal patterns.
                case 2:
                {
                // BindSingleTerm binds the same symbol as BindSingleArgument, so ExecuteQuery
                // finds the goal where RunQuery would.
                newframes = BindSingleTerm(args, env, globals);
                if ((newframes != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) ) {
                    result = Execute(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(newframes.getHead()))), globals);
                }
                break;
                }
                // Id 1 requires exactly one argument but binds nothing from it.
                case 1:
                {
                // EmptyFrame returns an empty frame for a one-element list, so ExpandQuery runs on
                // the captured environment unchanged.
                newframes = EmptyFrame(args, env, globals);
                if ((newframes != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) ) {
                    result = ExpandQuery(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(newframes.getHead()))), globals);
                }
                break;
                }
                // Id 0 has the same one-argument check as id 1 and leads to ReturnBinding.
                case 0:
                {
                // The single argument is ignored; only the count matters.
                newframes = EmptyFrameCompound(args, env, globals);
                if ((newframes != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) ) {
                    result = ReturnBinding(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(newframes.getHead()))), globals);
                }
                break;
                }
            }
            // Fallback for a failed argument check: the outcome depends only on exp, not on args.
            if((newframes == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
            // When exp is the m230776 symbol instance, failure is reported as the empty stream
            // rather than an error.
            if ((exp == QuerySymbols.m230776) ) {
            result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }else if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) ) {
            result = exp;
            }else {
            // A non-symbol expression whose arguments fail the check cannot be handled and is
            // raised with the expression attached.
            throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
            }}
            
            // Holds the body's value, or the fallback value when the check failed.
            return result;
            
        }
        
        /// <summary>
        /// Copies the closure under a new environment, keeping the id so the copy runs the same
        /// body; globals is passed as null since the constructor does not keep it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new QueryClosure3(this.closureid, env, null);
        }
        
        /// <summary>
        /// Accepts only a one-element list: (g) yields a fresh frame with z1230787 bound to g,
        /// anything else yields the empty-stream sentinel.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            
            // The nil test guards the cdr access, and the cdr test rejects lists of two or more
            // elements.
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
            {
                // addBinding returns the frame to use, so the result is reassigned instead of
                // relying on frame being changed in place.
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(QuerySymbols.z1230787, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return frame;
            }}else {
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }}
            
        }
        
        /// <summary>
        /// Entry point for id 4; it delegates without adding bindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Run(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return RunQuery(env, globals);
        }
        
        /// <summary>
        /// Matches the goal against the z1230791 pattern with two operands and, on success, builds
        /// one of two nested application forms depending on the z1230885 test.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The goal is the value bound by BindSingleArgument; getHead takes its first element.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp goal = env.lookupVariable(QuerySymbols.z1230787).getHead();
            
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable newframes = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            
            // FlatMapContinuation starts from an empty frame, so the resulting frame holds only
            // m230754, m230788 and z1230873 bindings made during matching.
            if (((newframes = FlatMapContinuation(goal, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                // Only the first match frame is used; later ones in newframes are ignored.
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(newframes.getHead())));
                // z1230885 is called with no arguments and its head compared by reference with
                // Globals.FALSE, so any other value, including nil, takes this branch.
                if ((env.lookupVariable(QuerySymbols.z1230885).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                    // Lazily builds the one-element list (HInstanceKey) in a shared static slot;
                    // later calls reuse the same Compound instance.
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound hInstanceArgs = VbMappingConstants.CompoundSlot48 ?? (VbMappingConstants.CompoundSlot48 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbMappingConstants.HInstanceKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                    // m230882 applied to (HInstanceKey) returns a procedure that is applied in
                    // turn to a one-element list holding the whole matched goal bound under
                    // z1230873.
                    return env.lookupVariable(QuerySymbols.m230882).apply(hInstanceArgs, null, globals).apply(env.lookupVariable(QuerySymbols.z1230873).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
                }else {
                    // Two cached one-element argument lists, for GetHInstanceKey and ToInt32Key,
                    // are prepared for the nested form below.
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound getHInstanceArgs = VbMappingConstants.CompoundSlot50 ?? (VbMappingConstants.CompoundSlot50 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbMappingConstants.GetHInstanceKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound toInt32Args = VbMappingConstants.CompoundSlot49 ?? (VbMappingConstants.CompoundSlot49 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbMappingConstants.ToInt32Key, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                    // m230794 wraps the GetHInstanceKey list, and z1230793 is applied to a
                    // one-element list holding that result.
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable getHInstanceCall = env.lookupVariable(QuerySymbols.z1230793).apply(env.lookupVariable(QuerySymbols.m230794).apply(getHInstanceArgs, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
                    // m230792 is applied to a two-element list: the previous result, then m230794
                    // applied to the ToInt32Key list.
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable toInt32Access = env.lookupVariable(QuerySymbols.m230792).apply(getHInstanceCall.crossCons(env.lookupVariable(QuerySymbols.m230794).apply(toInt32Args, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
                    // The outermost z1230793 application takes the m230792 result as its only
                    // argument, giving z1230793(m230792(z1230793(...), ...)).
                    return env.lookupVariable(QuerySymbols.z1230793).apply(toInt32Access.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
                }
            }else {
                // A failed match returns Compound.nil rather than the empty stream, so apply does
                // not enter its fallback in that case.
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
            
        }
        
        /// <summary>
        /// Matches exp as a two-operand z1230791 term and then, for each match frame, adds a
        /// binding of the whole original exp through the label-1 continuation.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapContinuation(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // MatchHead reassigns only its own parameter, so exp here is still the full term
            // captured in the state array below.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = MatchHead(exp, cframe, env, globals);
            // State order {exp, env, globals} must match the indices call reads for label 1, where
            // state[0] is passed to BindResult as the term.
            return matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { exp, env, globals }));
        }
        
        /// <summary>
        /// Continuation body for label 1: binds z1230873 to the whole matched term on top of the
        /// frame that MatchHead produced.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindResult(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // With the frame from matching (a b), the result binds m230754 to a, m230788 to b and
            // z1230873 to the full term.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(QuerySymbols.z1230873, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp))));
            return cframe;
        }
        
        /// <summary>
        /// Checks that exp has functor z1230791 and, if so, hands its operand list to
        /// BindPairOperands.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // A non-null return from wfeFunctorCheckExpression is cast to Compound, and its cdr is
            // taken as the operand list.
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.z1230791)) != null)) {
                return BindPairOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds a two-element operand list: (a b) gives m230754 to a and m230788 to b; lists of
        /// any other length give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The length check runs before either car access, so exp.cdr.car is only read when a
            // second element exists.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(QuerySymbols.m230754, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                // Advancing exp reaches the second operand for the next binding.
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(QuerySymbols.m230788, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return cframe;
            }else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same single-argument check and z1230787 binding as BindSingleArgument, used for id 2
        /// instead of id 4.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleTerm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(QuerySymbols.z1230787, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return frame;
            }else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }
        
        /// <summary>
        /// Entry point for id 2; it delegates without adding bindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Execute(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return ExecuteQuery(env, globals);
        }
        
        /// <summary>
        /// Tries two goal patterns in order: a two-operand z1230791 term, then a z1230815 term; the
        /// first that matches decides the result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Reads the goal bound by BindSingleTerm, taking the head of its value.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp goal = env.lookupVariable(QuerySymbols.z1230787).getHead();
            
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable newframes = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            
            // MatchGoal starts from an empty frame and yields m230754 and m230788 bindings for a
            // two-operand z1230791 goal.
            if (((newframes = MatchGoal(goal, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                // Only the first match frame is used.
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(newframes.getHead())));
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
                // Calls z1230853 with the value of m230854 and the literal NetFramework40Key; any
                // head other than Globals.FALSE selects the longer reflection-style chain.
                if ((env.lookupVariable(QuerySymbols.z1230853).apply(env.lookupVariable(QuerySymbols.m230854).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbMappingConstants.NetFramework40Key)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                    // Seven one-element argument lists are cached in static slots; CompoundSlot51
                    // is shared with BuildChain, which fills it with the same FileDescriptionKey
                    // list.
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound qualifiedGetVersionInfoArgs = VbMappingConstants.CompoundSlot62 ?? (VbMappingConstants.CompoundSlot62 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbMappingConstants.QualifiedGetVersionInfoKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound systemNamespaceArgs = VbMappingConstants.CompoundSlot61 ?? (VbMappingConstants.CompoundSlot61 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbMappingConstants.SystemNamespaceKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound reflectionArgs = VbMappingConstants.CompoundSlot60 ?? (VbMappingConstants.CompoundSlot60 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbMappingConstants.ReflectionKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound assemblyArgs = VbMappingConstants.CompoundSlot59 ?? (VbMappingConstants.CompoundSlot59 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbMappingConstants.AssemblyKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound getExecutingAssemblyArgs = VbMappingConstants.CompoundSlot58 ?? (VbMappingConstants.CompoundSlot58 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbMappingConstants.GetExecutingAssemblyKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound locationArgs = VbMappingConstants.CompoundSlot57 ?? (VbMappingConstants.CompoundSlot57 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbMappingConstants.LocationKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound fileDescriptionArgs = VbMappingConstants.CompoundSlot51 ?? (VbMappingConstants.CompoundSlot51 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbMappingConstants.FileDescriptionKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                    
                    // Each key list is wrapped with m230794 before use as an operand in the chain
                    // below.
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable getVersionInfo = env.lookupVariable(QuerySymbols.m230794).apply(qualifiedGetVersionInfoArgs, null, globals);
                    // m230792 combines two wrapped parts, here SystemNamespaceKey then
                    // ReflectionKey, so nesting order follows argument order.
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable reflectionNamespace = env.lookupVariable(QuerySymbols.m230792).apply(env.lookupVariable(QuerySymbols.m230794).apply(systemNamespaceArgs, null, globals).crossCons(env.lookupVariable(QuerySymbols.m230794).apply(reflectionArgs, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
                    // The combined namespace is extended with the AssemblyKey part through another
                    // two-argument m230792 call.
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable assemblyType = env.lookupVariable(QuerySymbols.m230792).apply(reflectionNamespace.crossCons(env.lookupVariable(QuerySymbols.m230794).apply(assemblyArgs, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
                    // The GetExecutingAssemblyKey part is appended to the assembly part, and
                    // z1230793 is applied to that one-element list.
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable executingAssembly = env.lookupVariable(QuerySymbols.z1230793).apply(env.lookupVariable(QuerySymbols.m230792).apply(assemblyType.crossCons(env.lookupVariable(QuerySymbols.m230794).apply(getExecutingAssemblyArgs, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
                    // Here z1230793 gets two arguments: the wrapped QualifiedGetVersionInfoKey
                    // first, then executingAssembly extended with the LocationKey part.
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable versionInfo = env.lookupVariable(QuerySymbols.z1230793).apply(getVersionInfo.crossCons(env.lookupVariable(QuerySymbols.m230792).apply(executingAssembly.crossCons(env.lookupVariable(QuerySymbols.m230794).apply(locationArgs, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
                    // The branch result adds the FileDescriptionKey part to versionInfo with a
                    // final m230792 call.
                    result = env.lookupVariable(QuerySymbols.m230792).apply(versionInfo.crossCons(env.lookupVariable(QuerySymbols.m230794).apply(fileDescriptionArgs, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
                }else {
                    // Alternative form: the_sexecuting gets z1230845 and the value bound to
                    // m230846, and the result is applied below as a procedure.
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable assemblyHelper = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(QuerySymbols.z1230845, env.lookupVariable(QuerySymbols.m230846));
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound qualifiedGetExecutingAssemblyArgs = VbMappingConstants.CompoundSlot52 ?? (VbMappingConstants.CompoundSlot52 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbMappingConstants.QualifiedGetExecutingAssemblyKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
                    // The qualified GetExecutingAssemblyKey list is wrapped by m230794 and then
                    // passed alone to z1230793.
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable executingAssembly = env.lookupVariable(QuerySymbols.z1230793).apply(env.lookupVariable(QuerySymbols.m230794).apply(qualifiedGetExecutingAssemblyArgs, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
                    // assemblyHelper receives four arguments in order: the raw AssemblyHelperKey
                    // and GetMetadataKey, the executingAssembly value, then the raw
                    // FileDescriptionKey; only the third is built through m230794.
                    result = assemblyHelper.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbMappingConstants.AssemblyHelperKey)).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbMappingConstants.GetMetadataKey)).crossCons(executingAssembly.crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbMappingConstants.FileDescriptionKey)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
                }
                return result;
            }else if (((newframes = MatchNegation(goal, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(newframes.getHead())));
                // Rebuilds the inner term by applying z1230791 to the two operands bound during
                // matching.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable operands = env.lookupVariable(QuerySymbols.z1230791).apply(env.lookupVariable(QuerySymbols.m230754).crossCons(env.lookupVariable(QuerySymbols.m230788).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
                // Wraps the rebuilt term and the m230812 value back into a z1230815 form.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable negated = env.lookupVariable(QuerySymbols.z1230815).apply(operands.crossCons(env.lookupVariable(QuerySymbols.m230812).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
                // m230816 receives FileDescriptionKey, the rebuilt term and a new id-3 closure
                // over the current environment, whose m230754 and m230812 bindings BuildChain
                // reads later.
                return env.lookupVariable(QuerySymbols.m230816).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbMappingConstants.FileDescriptionKey)).crossCons(negated.crossCons(new QueryClosure3(3, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
            }else {
                // Neither pattern matched; nil is returned, which apply does not treat as a failed
                // argument check.
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
            
        }
        
        /// <summary>
        /// Body of the id-3 closure; relies on m230754 and m230812 being bound in the environment
        /// captured by ExecuteQuery.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildChain(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable chain = env.lookupVariable(QuerySymbols.m230818);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable memberAccess = env.lookupVariable(QuerySymbols.m230792);
            // m230820 is called with no arguments, and z1230819 is applied to the pair (m230754
            // value, that result).
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable target = env.lookupVariable(QuerySymbols.z1230819).apply(env.lookupVariable(QuerySymbols.m230754).crossCons(env.lookupVariable(QuerySymbols.m230820).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable identifier = env.lookupVariable(QuerySymbols.m230794);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound fileDescriptionArgs = VbMappingConstants.CompoundSlot51 ?? (VbMappingConstants.CompoundSlot51 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbMappingConstants.FileDescriptionKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
            // m230818 is applied to two arguments: target combined with the wrapped
            // FileDescriptionKey by m230792, then z1230819 applied to the m230812 value alone.
            return chain.apply(memberAccess.apply(target.crossCons(identifier.apply(fileDescriptionArgs, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(QuerySymbols.z1230819).apply(env.lookupVariable(QuerySymbols.m230812).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Checks that exp has functor z1230815 and passes its operand list to ProcessList.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNegation(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.z1230815)) != null)) {
                // The cdr holds the operands; ProcessList expects the first to be a z1230791 term
                // and exactly one more after it.
                return ProcessList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches the first operand against the two-operand z1230791 pattern, then checks the rest
        /// through the label-0 continuation; an empty list yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // cframe comes from ExecuteQuery as an empty frame, so the match frame holds only
                // m230754 and m230788.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = MatchExpression(exp.car, cframe, env, globals);
                // State is {rest of list, env, globals}; call passes state[0] to BindSingleFrame,
                // which requires exactly one remaining operand.
                return matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
            }else {
                // An empty operand list means the z1230815 term had no arguments and cannot match.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Label-0 continuation: for a rest list (x) it adds m230812 bound to x to the frame from
        /// the first operand; any other length gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // For example (z1230815 (z1230791 a b) x) passes here with rest (x), while a missing
            // or extra trailing operand fails.
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(QuerySymbols.m230812, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return cframe;
            }else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same functor check as MatchHead, used for the first operand of a z1230815 term.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.z1230791)) != null)) {
                return BindExpressionOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds m230754 and m230788 from a two-element list, or returns the empty stream for any
        /// other length.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpressionOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(QuerySymbols.m230754, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(QuerySymbols.m230788, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return cframe;
            }else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same functor check as MatchHead, used for the first pattern tried by ExecuteQuery.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGoal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, QuerySymbols.z1230791)) != null)) {
                return BindTwoArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Identical pairing rule to BindPairOperands: (a b) binds m230754 to a and m230788 to b.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(QuerySymbols.m230754, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(QuerySymbols.m230788, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return cframe;
            }else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts a one-element argument list without binding anything, returning an empty frame
        /// so apply still has a frame to adjoin.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EmptyFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            
            // The nil test guards the cdr access; lists of length zero or two and up fail.
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return frame;
            }else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }
        
        /// <summary>
        /// Body for id 1: applies m230832 to the wrapped GetFileNameWithoutExtensionKey and
        /// ExecutablePathKey parts, in that order.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable memberAccess = env.lookupVariable(QuerySymbols.m230832);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound getFileNameArgs = VbMappingConstants.CompoundSlot54 ?? (VbMappingConstants.CompoundSlot54 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbMappingConstants.GetFileNameWithoutExtensionKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable getFileName = env.lookupVariable(QuerySymbols.m230794).apply(getFileNameArgs, null, globals);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound executablePathArgs = VbMappingConstants.CompoundSlot53 ?? (VbMappingConstants.CompoundSlot53 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbMappingConstants.ExecutablePathKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
            // Both key lists come from static slots 53 and 54, built on first call and reused
            // afterwards.
            return memberAccess.apply(getFileName.crossCons(env.lookupVariable(QuerySymbols.m230794).apply(executablePathArgs, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Same check as EmptyFrame, used by id 0; the argument value is discarded.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EmptyFrameCompound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
            {
                return frame;
            }}else {
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }}
            
        }
        
        /// <summary>
        /// Body for id 0: returns m230794 applied to the cached one-element CompanyNameKey list,
        /// without reading any match bindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnBinding(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable identifier = env.lookupVariable(QuerySymbols.m230794);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound companyNameArgs = VbMappingConstants.CompoundSlot55 ?? (VbMappingConstants.CompoundSlot55 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbMappingConstants.CompanyNameKey, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
            return identifier.apply(companyNameArgs, null, globals);
        }
        
        /// <summary>
        /// Continuation entry for GenericInternalFunction objects made with this closure; label
        /// picks the step and state carries the values packed when the continuation was created.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // Label 1 comes from FlatMapContinuation and label 0 from ProcessList; any other label
            // returns null.
            switch (label) {
                case 1:
                    // state[0] is the full term to bind, and arg is the frame produced by
                    // MatchHead.
                    result = BindResult((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 0:
                    // state[0] is the operand list after the first, and arg is the frame from
                    // MatchExpression.
                    result = BindSingleFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
            }
            // Either the extended frame or the empty-stream sentinel returned by the step.
            return result;
        }
    }
}
