/*
 * Rewrites matched argument lists for four rule variants selected by closureid. apply runs a
 * pattern matcher that returns either a binding Frame or KStream.theEmptyStream, adjoins that
 * frame to the closure's environment, and builds the replacement by applying functions looked up
 * in that environment. Variant 3 binds three arguments, tests whether a statement built from Ref
 * has one of two shapes, uses the outcome to pick a side-effecting call, then returns its rewrite;
 * variant 2 binds two arguments and picks one of three rewrites; variants 1 and 0 return the value
 * bound to Rs after a type check. Lazy alternatives and flatmap continuations come back through
 * call, whose numeric labels route saved state arrays to ProveFrom, ProveFirst, CheckTrueLiteral,
 * ProveBodyEntry, CheckNilLiteral or the Rs lookup. When no frame matches, apply gives an empty
 * stream for CallXOperator, returns a SymbolAtom unchanged, and throws OutOfTheLanguageException
 * for anything else.
 */
using SymbolNames = Zenletia.VBUpgrade.Mapping.SymbolNames;
using Zenletia.Kablok.Runtime.utils;using Zenletia.Kablok.Runtime.evaluator;using Zenletia.Kablok.Runtime.evaluator.environments;using Zenletia.Kablok.Runtime.evaluator.streams;using Zenletia.Kablok.Runtime.exceptions;using Zenletia.Kablok.Runtime.matcher;using Zenletia.Kablok.Runtime.parser.sexpressions;using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_nbqqjoh_vujmt_mtq{[System.Serializable]public class RuleClosure:ClosureAtom{public override Flowable call(int label, object[] state, Sexp arg) { Flowable result = null; switch (label) { case 5: result=ProveFrom((Sexp)(state[0]), (Frame)(state[1]), (Environment)(state[2]), (Globals)(state[3])); break;case 4: result=ProveFirst((Compound)(state[0]), (Frame)(object)arg, (Environment)(state[1]), (Globals)(state[2])); break;case 3: result=CheckTrueLiteral((Sexp)(state[0]), (Frame)(state[1]), (Environment)(state[2]), (Globals)(state[3])); break;case 2: result=ProveBodyEntry((Sexp)(state[0]), (Frame)(state[1]), (Environment)(state[2]), (Globals)(state[3])); break;case 1: result=CheckNilLiteral((Sexp)(state[0]), (Frame)(state[1]), (Environment)(state[2]), (Globals)(state[3])); break;case 0: InternalFunction.addjoinresult=env.adjoin((Frame)(object)arg.getHead());result=LookupResult(InternalFunction.addjoinresult, (Globals)(state[0])); break;}return result;}public int closureid=0;public RuleClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) : base(env) { closureid=cid;}public override Flowable apply(Compound args, Flowable exp, Globals globals) { Flowable result = null; Flowable frame = null; switch (closureid) { case 3:frame=MatchTriple(args, env, globals); if (frame != KStream.theEmptyStream) { result=ProveGoal(env.adjoin((Frame)(object)frame.getHead()), globals); };break;case 2:frame=BindPairArgs(args, env, globals); if (frame != KStream.theEmptyStream) { result=RunQueryEntry(env.adjoin((Frame)(object)frame.getHead()), globals); };break;case 1:frame=MatchSingleType(args, env, globals); if (frame != KStream.theEmptyStream) { if (exp != SymbolNames.CallXOperator) { result=LookupResult(env.adjoin((Frame)(object)frame.getHead()), globals); } else { Flowable frm = frame;result=frm.flatmap(new GenericInternalFunction(this, 0, new object[]{globals})); };};break;case 0:frame=MatchSingleIdentity(args, env, globals); if (frame != KStream.theEmptyStream) { result=LookupFallback(env.adjoin((Frame)(object)frame.getHead()), globals); };break;}if (frame == KStream.theEmptyStream) { if (exp == SymbolNames.CallXOperator) { result=KStream.theEmptyStream; } else { if (exp is SymbolAtom) { result=exp; } else { throw new OutOfTheLanguageException(exp); } } }return result;}public override ClosureAtom getcopy(Environment env) {return new RuleClosure(closureid, env, null);}
        /// <summary>
        /// Argument matcher for closureid 3. Only a list of exactly three elements matches; the
        /// elements are bound in order to Ref, NewRef and GetGraphicsExpr on a fresh PairFrame.nil.
        /// Any other length, including an empty list, gives KStream.theEmptyStream, which apply
        /// treats as no match. For (a b c) the frame holds Ref=a, NewRef=b and GetGraphicsExpr=c.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTriple(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length() == 3)
            {
                // Each addBinding result is assigned back to frame, so later bindings build on
                // earlier ones. The cast to Flowable throws if an element is not one.
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Ref, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                // Moving exp to its cdr after each binding makes car the next element, so binding
                // order follows list order.
                exp = exp.cdr;
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.NewRef, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.GetGraphicsExpr, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return frame;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Rewrite for closureid 3. It runs after MatchTriple's frame is adjoined, so Ref, NewRef
        /// and GetGraphicsExpr resolve through env. If CheckProvable gives Globals.FALSE, the
        /// manager bound to SelectiveRulesManager is run through MUtils.the_sexecuting with UseRule
        /// and the list (StatementLabel GraphicsDisposalLabel NewRef-value GetGraphicsExpr-value).
        /// Otherwise LogEwi is applied to LogmPictureBoxHdc's value. forceAllSolutions drains the
        /// chosen call's stream so its effects happen before the return value is built, and its
        /// result is discarded.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProveGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            (this.CheckProvable(env, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolNames.UseRule, env.lookupVariable(SymbolNames.SelectiveRulesManager)).apply(TypeNameRegistry.StatementLabel.crossCons(TypeNameRegistry.GraphicsDisposalLabel.crossCons(env.lookupVariable(SymbolNames.NewRef).crossCons(env.lookupVariable(SymbolNames.GetGraphicsExpr).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )))), (Flowable)null, globals) : env.lookupVariable(SymbolNames.LogEwi).apply(env.lookupVariable(SymbolNames.LogmPictureBoxHdc).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ), (Flowable)null, globals)).forceAllSolutions();
            // Builds the result from the inside out: DotKeyword of GetGraphicsExpr with IdKeyword
            // of a compound holding GetHdcMethodName, wrapped in Funcall; then DotKeyword of that
            // call with IdKeyword of ToInt32MethodName, wrapped in an outer Funcall.
            // CachedCompound08 and CachedCompound07 are created on first use and stored in
            // TypeNameRegistry's static fields, so later calls reuse the same compounds.
            return env.lookupVariable(SymbolNames.Funcall).apply(env.lookupVariable(SymbolNames.DotKeyword).apply(env.lookupVariable(SymbolNames.Funcall).apply(env.lookupVariable(SymbolNames.DotKeyword).apply(env.lookupVariable(SymbolNames.GetGraphicsExpr).crossCons(env.lookupVariable(SymbolNames.IdKeyword).apply(((TypeNameRegistry.CachedCompound08 != null) ? (TypeNameRegistry.CachedCompound08) : (TypeNameRegistry.CachedCompound08 = (new Compound(TypeNameRegistry.GetHdcMethodName, Compound.nil)))), (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals).crossCons(Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolNames.IdKeyword).apply(((TypeNameRegistry.CachedCompound07 != null) ? (TypeNameRegistry.CachedCompound07) : (TypeNameRegistry.CachedCompound07 = (new Compound(TypeNameRegistry.ToInt32MethodName, Compound.nil)))), (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals).crossCons(Compound.nil), (Flowable)null, globals);
        }
        
        /// <summary>
        /// Turns the statement test into Globals.TRUE or Globals.FALSE. It applies Epair to the
        /// values of Ref and CurrentStatement and takes the head of the result as the expression to
        /// test. ProveSequence then searches for a frame, starting from an empty PairFrame.nil.
        /// Only whether the returned stream is empty matters; the bindings found are discarded.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckProvable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp result = env.lookupVariable(SymbolNames.Epair).apply(env.lookupVariable(SymbolNames.Ref).crossCons(env.lookupVariable(SymbolNames.CurrentStatement).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )), (Flowable)null, globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Any non-empty stream counts as success, even when only one of ProveSequence's two
            // alternatives matched.
            if (!((frame = this.ProveSequence(result, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            else
            {
                frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }
        
        /// <summary>
        /// Tries two shapes for the Epair expression. ProveHead's solutions come first. The
        /// ProveFrom branch is wrapped in a GenericPromise, so it is computed only when interleave
        /// asks for it. Label 5 in call unpacks the saved array {exp, cframe, env, globals} into
        /// ProveFrom in that order, so this array layout and that call case must stay in step.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProveSequence(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame mycframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
             result = ProveHead(exp, cframe, env, globals);
            return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 5, new object[]{exp, mycframe, env, globals}));
        }
        
        /// <summary>
        /// Target of call label 5. It only forwards to ProveExpression, which gives the deferred
        /// branch of ProveSequence its own entry point.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProveFrom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return ProveExpression(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Second statement shape. exp must be an Epair form, as judged by
        /// WfeHelper.wfeFunctorCheckExpression; its non-null result is cast to Compound, and the
        /// cdr is the argument list. With the matchers below it, this accepts Epair(WithJoker(x),
        /// AndAssign(any, AmpersandDotWith(Id(HdcName or HandlePropertyName)))) and binds WithRef
        /// to x.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProveExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp parg;
            if ((parg = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.Epair)) != null)
            {
                return ProveList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)parg).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches the first Epair argument with ProveAssertion. For each frame that yields,
        /// flatmap continues with the remaining arguments: label 4 in call passes the remaining
        /// list as state[0] and the produced frame as arg to ProveFirst. An empty argument list has
        /// no first element and gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProveList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((object)exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // The cdr is captured before flatmap runs, so every frame from the first argument
                // is continued against the same remaining list.
                return ProveAssertion(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[]{exp.cdr, env, globals}));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires the remaining argument list to have exactly one element. For (y) it proves y
        /// with ProveOperand; for () or (y z) it fails. Combined with ProveList, this means the
        /// Epair form here must have exactly two arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProveFirst(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The guard !(exp == nil || exp.cdr != nil) holds only for a one-element list. The
            // same test recurs in the other single-argument checks of this class.
            if (!((object)exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object)exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return ProveOperand(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The second Epair argument must be an AndAssign form; ProveOperandPair checks that form's
        /// arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProveOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp parg;
            if ((parg = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.AndAssign)) != null)
            {
                return ProveOperandPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)parg).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Skips the first AndAssign argument without examining it, then requires exactly one more.
        /// For (p q) it proves q with ProveBranch; (), (p) and (p q r) all fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProveOperandPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            bool tmp = (object)exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!(tmp))
            {
                // The skipped element is never bound or compared, so any value is accepted in that
                // position.
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (!((object)exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object)exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return ProveBranch(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The AndAssign operand must be an AmpersandDotWith form; ProveBranchPair checks its
        /// argument count.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProveBranch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp parg;
            if ((parg = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.AmpersandDotWith)) != null)
            {
                return ProveBranchPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)parg).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts an AmpersandDotWith with exactly one argument and passes that argument to
        /// ProveAlternative. Zero or several arguments give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProveBranchPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!((object)exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object)exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return ProveAlternative(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The single AmpersandDotWith argument must itself be an Id form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProveAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp parg;
            if ((parg = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.Id)) != null)
            {
                return ProveAlternativePair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)parg).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Id must have exactly one argument, which ProveDisjunct compares against two fixed names.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProveAlternativePair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!((object)exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object)exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return ProveDisjunct(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Succeeds when exp equals TypeNameRegistry.HdcName, through CheckFalseLiteral, or equals
        /// HandlePropertyName, through CheckTrueLiteral, which label 3 in call runs lazily. Both
        /// checks receive the same incoming frame, so a match on either side yields that frame
        /// unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProveDisjunct(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame mycframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
             // The HdcName check runs eagerly. The HandlePropertyName check runs only when
             // interleave requests the promise.
             result = CheckFalseLiteral(exp, cframe, env, globals);
            return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3, new object[]{exp, mycframe, env, globals}));
        }
        
        /// <summary>
        /// Compares exp with TypeNameRegistry.HandlePropertyName using equalp. A match returns the
        /// incoming frame unchanged as the single solution; anything else returns the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTrueLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!exp.equalp(TypeNameRegistry.HandlePropertyName))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Compares exp with TypeNameRegistry.HdcName using equalp. A match returns the incoming
        /// frame unchanged; anything else returns the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFalseLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!exp.equalp(TypeNameRegistry.HdcName))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// The first Epair argument must be a WithJoker form; AddAssertionBinding handles its
        /// arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProveAssertion(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp parg;
            if ((parg = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.WithJoker)) != null)
            {
                return AddAssertionBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)parg).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// WithJoker must have exactly one argument. That argument is bound to WithRef on the frame
        /// passed in, and the extended frame is the solution ProveList hands on through label 4.
        /// Zero or several arguments give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddAssertionBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!((object)exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object)exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // The binding extends the frame that ProveSequence passed down, so later steps of
                // this shape see WithRef beside any bindings already there.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.WithRef, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// First statement shape, also rooted at Epair. With ProveHeadPair and the chain after it,
        /// this accepts Epair(r, AndAssign(any, r)) or Epair(r, AndAssign(any, Dot(r, Id(HdcName or
        /// HandlePropertyName)))). The first r is bound to Ref, and each later r must be equalp to
        /// it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProveHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp parg;
            if ((parg = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.Epair)) != null)
            {
                return ProveHeadPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)parg).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds Ref to the first Epair argument on the incoming frame, then requires exactly one
        /// further argument, which ProveHeadBody examines. For (a b) the frame gains Ref=a and b is
        /// tested; (a) and (a b c) fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProveHeadPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            bool tmp = (object)exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!(tmp))
            {
                // Ref is bound before the rest is checked, so CheckBoundValue and ProveRestPair
                // can later read it from cframe.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Ref, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (!((object)exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object)exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return ProveHeadBody(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The second Epair argument must be an AndAssign form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProveHeadBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp parg;
            if ((parg = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.AndAssign)) != null)
            {
                return ProveBodyPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)parg).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// As in ProveOperandPair, the first AndAssign argument is skipped without examination and
        /// exactly one more must follow; that one goes to ProveBody.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProveBodyPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            bool tmp = (object)exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!(tmp))
            {
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (!((object)exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object)exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return ProveBody(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Offers two alternatives for the AndAssign operand. CheckBoundValue accepts it when it
        /// equals the value bound to Ref. The deferred branch, which label 2 in call runs through
        /// ProveBodyEntry, accepts a Dot form. interleave merges the frames from both, so either
        /// can supply solutions.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProveBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame mycframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
             result = CheckBoundValue(exp, cframe, env, globals);
            return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, new object[]{exp, mycframe, env, globals}));
        }
        
        /// <summary>
        /// Target of call label 2. It forwards the state saved by ProveBody to ProveRest.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProveBodyEntry(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return ProveRest(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Reads the first value of the Ref binding from cframe and compares it with exp using
        /// equalp. This relies on ProveHeadPair having bound Ref earlier on the same frame. A match
        /// returns cframe unchanged; any other value gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckBoundValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!cframe.getBinding(SymbolNames.Ref).firstValue().equalp(exp))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// The AndAssign operand must be a Dot form; ProveRestPair checks its arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProveRest(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp parg;
            if ((parg = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.Dot)) != null)
            {
                return ProveRestPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)parg).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The first Dot argument must be present and equalp to the value of Ref in cframe, and
        /// both failures are folded into tmp. Exactly one further argument must then follow; it is
        /// passed to ProveRestHead. For Dot(r, Id(HdcName)) with Ref=r, matching continues with
        /// Id(HdcName).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProveRestPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Because || short-circuits, exp.car is read only after the nil test has passed.
            bool tmp = (object)exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !cframe.getBinding(SymbolNames.Ref).firstValue().equalp(exp.car);
            if (!(tmp))
            {
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (!((object)exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object)exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return ProveRestHead(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The second Dot argument must be an Id form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProveRestHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp parg;
            if ((parg = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.Id)) != null)
            {
                return ProveRestTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)parg).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Id must have exactly one argument; that argument is handed to ProveTail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProveRestTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!((object)exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object)exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return ProveTail(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts the name when CheckNilOrTrue finds HdcName, or when CheckNilLiteral finds
        /// HandlePropertyName; call label 1 runs CheckNilLiteral lazily. This mirrors ProveDisjunct
        /// on the other statement shape.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProveTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame mycframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
             result = CheckNilOrTrue(exp, cframe, env, globals);
            return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[]{exp, mycframe, env, globals}));
        }
        
        /// <summary>
        /// Compares exp with TypeNameRegistry.HandlePropertyName using equalp and returns the
        /// incoming frame on a match, otherwise the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNilLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!exp.equalp(TypeNameRegistry.HandlePropertyName))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Compares exp with TypeNameRegistry.HdcName using equalp and returns the incoming frame
        /// on a match, otherwise the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNilOrTrue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!exp.equalp(TypeNameRegistry.HdcName))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Argument matcher for closureid 2. Exactly two elements are bound, in order, to FieldsRef
        /// and ItemRef; any other length gives the empty stream. For (f i) the frame holds
        /// FieldsRef=f and ItemRef=i.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length() == 2)
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.FieldsRef, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.ItemRef, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return frame;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Rewrite for closureid 2, called after BindPairArgs's frame is adjoined; it forwards to
        /// RunQuery.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunQueryEntry(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return RunQuery(env, globals);
        }
        
        /// <summary>
        /// Chooses among three rewrites based on GetRecordsetRefFromFields applied to FieldsRef. If
        /// that value is Compound.nil, the result is ValinArray applied to the ToRes forms of
        /// FieldsRef and ItemRef. Otherwise the value is bound to Rs and CheckQueryTrue decides
        /// between two results. One is Funcall of DotWith over IdKeyword(FieldsMemberName) with
        /// ToRes(ItemRef). The other is Funcall of DotKeyword(ToRes(Rs),
        /// IdKeyword(GetFieldMethodName)) with ToRes(ItemRef).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Only the head of the applied function's stream is used, so any further solutions are
            // ignored.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp result = env.lookupVariable(SymbolNames.GetRecordsetRefFromFields).apply(env.lookupVariable(SymbolNames.FieldsRef).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ), (Flowable)null, globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // CheckEmptyFrame is tried first. On a match an empty frame is adjoined, so the
            // ValinArray rewrite sees no new bindings.
            if (!((frame = this.CheckEmptyFrame(result, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frame.getHead());
                return env.lookupVariable(SymbolNames.ValinArray).apply(env.lookupVariable(SymbolNames.ToRes).apply(env.lookupVariable(SymbolNames.FieldsRef).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolNames.ToRes).apply(env.lookupVariable(SymbolNames.ItemRef).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ), (Flowable)null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )), (Flowable)null, globals);
            }
            else if (!((frame = this.AddBindingFrame(result, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                // The Rs binding from AddBindingFrame is adjoined first, because the second
                // rewrite below looks up Rs in env.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frame.getHead());
                // The test compares against Globals.FALSE, so any other head from CheckQueryTrue
                // takes the DotWith branch. CachedCompound09 and CachedCompound10 are built on
                // first use and reused afterwards.
                return this.CheckQueryTrue(env, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(SymbolNames.Funcall).apply(env.lookupVariable(SymbolNames.DotWith).apply(env.lookupVariable(SymbolNames.IdKeyword).apply(((TypeNameRegistry.CachedCompound09 != null) ? (TypeNameRegistry.CachedCompound09) : (TypeNameRegistry.CachedCompound09 = (new Compound(TypeNameRegistry.FieldsMemberName, Compound.nil)))), (Flowable)null, globals).crossCons(Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolNames.ToRes).apply(env.lookupVariable(SymbolNames.ItemRef).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ), (Flowable)null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )), (Flowable)null, globals) : env.lookupVariable(SymbolNames.Funcall).apply(env.lookupVariable(SymbolNames.DotKeyword).apply(env.lookupVariable(SymbolNames.ToRes).apply(env.lookupVariable(SymbolNames.Rs).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolNames.IdKeyword).apply(((TypeNameRegistry.CachedCompound10 != null) ? (TypeNameRegistry.CachedCompound10) : (TypeNameRegistry.CachedCompound10 = (new Compound(TypeNameRegistry.GetFieldMethodName, Compound.nil)))), (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolNames.ToRes).apply(env.lookupVariable(SymbolNames.ItemRef).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ), (Flowable)null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )), (Flowable)null, globals);
            }
            else
            {
                // Reached only when both CheckEmptyFrame and AddBindingFrame return the empty
                // stream. The exception carries MatchCaseLabel, not the input value.
                throw new OutOfTheLanguageException(TypeNameRegistry.MatchCaseLabel);
            }
        }
        
        /// <summary>
        /// Tests the head of FieldsRef's value with CheckSubgoal, starting from an empty frame. A
        /// match maps to Globals.TRUE and no match to Globals.FALSE. So the result is TRUE exactly
        /// when that value is an AmpersandDotWith form with one argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckQueryTrue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // FieldsRef was bound by BindPairArgs and reaches this method through env; only its
            // head is tested.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp result = env.lookupVariable(SymbolNames.FieldsRef).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((frame = this.CheckSubgoal(result, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            else
            {
                frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }
        
        /// <summary>
        /// Accepts only an AmpersandDotWith form; ReturnFrameIfNil then checks its argument count.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSubgoal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp parg;
            if ((parg = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.AmpersandDotWith)) != null)
            {
                return ReturnFrameIfNil(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)parg).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Returns the frame unchanged when the argument list has exactly one element; the argument
        /// itself is neither examined nor bound. () and (a b) give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfNil(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!((object)exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object)exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds Rs to expr on the given frame and applies no test beforehand. In RunQuery it is
        /// the branch reached when CheckEmptyFrame has not matched.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddBindingFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Rs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)expr));
            return cframe;
        }
        
        /// <summary>
        /// Matches only when expr is the Compound.nil object itself, by reference comparison, and
        /// then returns cframe with nothing added. Any other value gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEmptyFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!((object)expr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Argument matcher for closureid 1. Exactly one argument is allowed, and MatchType
        /// examines it starting from an empty frame. Together with the matchers after it, this
        /// accepts Dot(rs, Id(FieldsMemberName)) when rs has type RecordsetRef, and binds Rs to rs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleType(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object)exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return MatchType(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The single argument must be a Dot form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp parg;
            if ((parg = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.Dot)) != null)
            {
                return MatchTypeList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)parg).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The first Dot argument must satisfy AMHelper.isType for RecordsetRef in env; it is then
        /// bound to Rs. Exactly one more argument must follow, and it goes to MatchTypeArg. Missing
        /// arguments, a failed type check or a third argument give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            bool tmp = (object)exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!(tmp))
            {
                // tmp is reused: it first records an empty list, then a failed type check.
                tmp = !Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolNames.RecordsetRef, exp.car, env, globals);
                if (!(tmp))
                {
                    // Rs is bound before the second argument is checked. If that later check
                    // fails, the whole frame is dropped.
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Rs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (!((object)exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object)exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return MatchTypeArg(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The second Dot argument must be an Id form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeArg(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp parg;
            if ((parg = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.Id)) != null)
            {
                return MatchNilPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)parg).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Succeeds when Id has exactly one argument equalp to FieldsMemberName, returning the
        /// frame that already holds Rs. Id(FieldsMemberName) matches; Id(x) for any other x, Id()
        /// and Id(a b) fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNilPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!((object)exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object)exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(TypeNameRegistry.FieldsMemberName)))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Rewrite for closureid 1: returns the value bound to Rs, so a matched Dot(rs,
        /// Id(FieldsMemberName)) is replaced by rs. call label 0 also reaches this method. There
        /// the frame from the flatmap argument's head is adjoined to env, staged through the static
        /// InternalFunction.addjoinresult field, and Rs is looked up in that environment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(SymbolNames.Rs);
        }
        
        /// <summary>
        /// Argument matcher for closureid 0. It accepts a single argument of type RecordsetRef and
        /// binds it to Rs. An empty list, a list of two or more elements, or a failed isType check
        /// gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleIdentity(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // tmp is true for an empty list or for a list with more than one element, so only a
            // one-element list reaches the type check.
            bool tmp = (object)exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!(tmp))
            {
                tmp = !Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolNames.RecordsetRef, exp.car, env, globals);
                if (!(tmp))
                {
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.Rs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Rewrite for closureid 0: returns the Rs value, so the single matched argument becomes
        /// the result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupFallback(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(SymbolNames.Rs);
        }
}}
