/*
 * Binds a one-element argument list, runs a fixed series of environment calls, then resolves a
 * query built from the current object type and elements. ExecuteBody changes the environment,
 * including the Elements variable and messages sent to the report and scope managers, before it
 * hands off to ResolveSolutions. ResolveSolutions reads that updated Elements value, so these
 * steps must keep their order. It then either continues through SolveQuery with the first solution
 * frame or maps a delayed call over the queries.
 */
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svcz_vtfsdpouspmpckfdu_mtq{

    [Serializable]
    public partial class RuleQueryAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom{
        /// <summary>
        /// Accepts only a list of exactly one element. For example, (x) gives a frame that binds
        /// ParentSymbol to x, while nil or (x y) gives the empty stream, so callers can tell a
        /// failed match from a success by checking for theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The nil check must come first, because reading exp.cdr on the nil compound is not
            // meant to be part of a successful match.
            if(!(((object)exp==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) && (((object)exp.cdr==(object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))){
                // addBinding returns the frame to use, so the result is assigned back rather than
                // discarded.
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.ParentSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Each call below is forced with forceAllSolutions, so its effects happen now and in this
        /// order rather than lazily later.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
            // Called with an empty argument list, before Elements is rebuilt.
            env.lookupVariable(SymbolRegistry.ClearPopupMenuComponentsSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
            // The new Elements value is computed from the old one, passed as the third item of the
            // list (ObjectType Name Elements), and stored back. ResolveSolutions then works on
            // this updated value.
            env.setVariable(SymbolRegistry.ElementsSymbol, env.lookupVariable(SymbolRegistry.AmpersandProcessContainerFormUserControlElementsSymbol).apply(env.lookupVariable(SymbolRegistry.ObjectTypeSymbol).crossCons(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(env.lookupVariable(SymbolRegistry.ElementsSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).forceAllSolutions();
            // the_sexecuting yields a callable that sends SetModuleKind to the ReportManager
            // object. The message's one-element argument list follows.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable setModuleKind = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolRegistry.SetModuleKindSymbol, env.lookupVariable(SymbolRegistry.ReportManagerSymbol));
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound setModuleKindArgs;
            // The argument compound is built on first use and stored in CachedCompounds, so later
            // calls reuse the same instance instead of building a new one.
            if((object)CachedCompounds.CachedSixthCompound != null){
            setModuleKindArgs = CachedCompounds.CachedSixthCompound;
            } else {
            setModuleKindArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedCompounds.SixthSymbolValue, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            CachedCompounds.CachedSixthCompound = setModuleKindArgs;
            }
            setModuleKind.apply(setModuleKindArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
            // Same pattern as above: AddScope is sent to the ScopeInfoManager, with its argument
            // list cached in CachedSeventhCompound.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable addScope = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolRegistry.AddScopeSymbol, env.lookupVariable(SymbolRegistry.ScopeInfoManagerSymbol));
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound addScopeArgs;
            if((object)CachedCompounds.CachedSeventhCompound != null){
            addScopeArgs = CachedCompounds.CachedSeventhCompound;
            } else {
            addScopeArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedCompounds.SeventhSymbolValue, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            CachedCompounds.CachedSeventhCompound = addScopeArgs;
            }
            addScope.apply(addScopeArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
            // The head of this call's result is compared by reference with Globals.FALSE. If it is
            // FALSE, nothing more happens, since Globals.TRUE is only forced. Any other head calls
            // AddNamespace with (NamespaceCallHead CurrentModuleName nil).
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable isUserHintsPresent = env.lookupVariable(SymbolRegistry.IsUserHintsPresentSymbol);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound isUserHintsPresentArgs;
            if((object)CachedCompounds.CachedEighthCompound != null){
            isUserHintsPresentArgs = CachedCompounds.CachedEighthCompound;
            } else {
            isUserHintsPresentArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedCompounds.EighthSymbolValue, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            CachedCompounds.CachedEighthCompound = isUserHintsPresentArgs;
            }
            (((object)isUserHintsPresent.apply(isUserHintsPresentArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead()==(object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.lookupVariable(SymbolRegistry.AddNamespaceSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedCompounds.NamespaceCallHead).crossCons(env.lookupVariable(SymbolRegistry.CurrentModuleNameSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            // The solving step runs only after every side effect above has been forced.
            return ResolveSolutions(env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveSolutions(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
            // DivideForm is applied to (IsToActivex(ObjectType) . Elements), and the result is
            // wrapped into the queries stream. Only its head is evaluated right away.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable queries = env.lookupVariable(SymbolRegistry.DivideFormSymbol).apply(env.lookupVariable(SymbolRegistry.IsToActivexSymbol).apply(env.lookupVariable(SymbolRegistry.ObjectTypeSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolRegistry.ElementsSymbol).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            // The head is cast to Compound, which assumes DivideForm's result starts with a
            // compound.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable solutions = EvaluateTopLevelQuery((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)queries.getHead(), env, globals);
            bool kLearnCheck = false;
            // Compared by reference with theEmptyStream, matching how BindSingleArgument signals
            // no match. No solution is treated as an error rather than an empty result.
            kLearnCheck = ((object)solutions==(object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if(kLearnCheck){
                throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)CachedCompounds.UnmatchedQueryExpression);
            }
            // With a single query, the first solution frame is added to the environment and
            // solving continues directly.
            kLearnCheck = (queries.isSingletonStream());
            if(kLearnCheck){
                return SolveQuery(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)solutions.getHead()), globals);
            } else {
                // With several queries, each is handled lazily through the delayed call numbered
                // 37 on this object, which carries env and globals.
                return ((queries).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 37, new object[] { env, globals })));
            }
        }
        /// <summary>
        /// Forwards to ContinueWithSolution with the environment that already holds the solution
        /// frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable solution = null;
            solution = ContinueWithSolution(env, globals);
            return solution;
        }
    }
}
