/*
 * Implements four pattern-matched rules behind one closure: closureid picks which argument pattern
 * is tried and which body runs. In apply, a matcher checks that exactly one argument was given and
 * that it has the expected functor and arity, binds its parts into a fresh frame, and yields a
 * stream of frames. The body is then evaluated in the closure's environment extended with a frame.
 * By default only the first frame is used; when exp is CallXOperator, every frame is mapped
 * through call(), whose integer labels resume the same step for each solution. When nothing
 * matches, a symbol is returned unchanged and any other expression raises
 * OutOfTheLanguageException.
 */
namespace Zenletia.VBUpgrade.Evaluation2 {
   [System.Serializable()]
	public class ModuleLookupClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		/// <summary>
		/// Matcher for closureid 3: accepts a single argument headed by AmpMe with no further
		/// arguments, then keeps only the frames for which NotProvable yields something other than
		/// FALSE (continuation label 9).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstGoal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
	
			// Matching starts from the empty frame; each successful step returns an extended frame
			// rather than changing this one.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
	
			// Equivalent to exp != nil && exp.cdr == nil, so exactly one argument is required:
			// args (g) pass, while () and (g h) fall through to the empty stream.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
	
			    // The guard runs after the pattern match, so each matched frame is visible through
			    // env.adjoin when CurrentModuleName is tested.
			    return ProcessGoal(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[] {env,globals}));
	
			} else {
	
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	
			}
			
		}
	
		/// <summary>
		/// Guard for closureid 3: applies NullP to the current value of CurrentModuleName and
		/// inverts the answer, so it yields TRUE only when NullP returns FALSE for that value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable NotProvable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
	
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable fl;
	
			// Only the head of NullP's result stream is compared, and any value other than FALSE
			// counts as true here.
			if (env.lookupVariable(SymbolCatalog.NullP).apply(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead()!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
	
			    Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret_val=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
	
				return ret_val;
	
			} else {
	
				fl=Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
	
			}
	
			return fl;
	
		}
	
		/// <summary>
		/// Pass-through kept as the entry point for the AmpMe pattern; EvaluateFirstGoal calls this
		/// rather than the core.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessGoal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
	
			return this.ProcessGoalCore(exp,cframe,env,globals);
	
		}
	
		/// <summary>
		/// Succeeds only when exp is a compound whose functor is AmpMe; the remaining arguments go
		/// to FinishArguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessGoalCore(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
	
			// A non-null result is treated as the matched compound, and its cdr holds the
			// arguments after the functor.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp ctest; ctest=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpMe);
	
			if (ctest!=null) {
	
			    return this.FinishArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ctest).cdr,cframe,env,globals);
	
			} else {
	
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	
			}
	
		}
	
		/// <summary>
		/// AmpMe takes no arguments: an empty list returns the frame unchanged as a one-frame
		/// result, and anything else gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
	
			if (exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
	
			    Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret_val=cframe;
	
				return ret_val;
	
			} else {
	
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	
			}
	
		}
	
		/// <summary>
		/// Body for closureid 3: the result is the value bound to CurrentModuleName in the
		/// environment built from the matched frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveFrame(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
	
			return env.lookupVariable(SymbolCatalog.CurrentModuleName);
	
		}
	
		/// <summary>
		/// Matcher for closureid 2: one argument, which may take any of the AmpType, AmpTypeDot or
		/// AmpId forms; every successful frame also binds X to the whole argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
	
			// Every alternative starts from this same empty frame, so bindings from one form never
			// leak into another.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
	
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
	
			    return this.EvaluateWithFrame(exp.car,cframe,env,globals);
	
			} else {
	
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	
			}
	
		}
	
		/// <summary>
		/// Collects the frames from all three forms, then flatmaps label 6 over them so that
		/// BindSexp adds X to each frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateWithFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
	
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable u = null;
	
			u=this.EvaluateAndInterleave(exp,cframe,env,globals);
	
			// The argument expression travels in the state array because the continuation gets
			// only the frame as arg.
			return u.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] {exp,env,globals}));
	
		}
	
		/// <summary>
		/// Adds X bound to the whole matched expression, so ForceSolutions can reach the original
		/// argument whichever form matched.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSexp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
	
			cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
	
			return cframe;
	
		}
	
		/// <summary>
		/// Tries AmpType first, then interleaves its frames with those of AmpTypeDot and AmpId,
		/// which are reached through the promise labelled 5 and, inside it, label 4.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAndInterleave(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
	
			Zenletia.Kablok.Runtime.evaluator.environments.Frame append;
	
			// The untouched frame is saved for the promise, so the later alternatives start clean
			// even if the first alternative extended cframe.
			append=cframe;
	
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable p = null;
	
			p=this.MatchThirdForm(exp,cframe,env,globals);
	
			// The four state slots must stay in this order (expression, frame, environment,
			// globals) because labels 5 and 4 read them by index.
			return p.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 5, new object[] {exp,append,env,globals}));
	
		}
	
		/// <summary>
		/// Entry point for the AmpId alternative, reached from continuation label 4.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchPrimary(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
	
			return this.MatchFirstForm(exp,cframe,env,globals);
	
		}
	
		/// <summary>
		/// Entry point for the AmpTypeDot alternative, reached from continuation label 5.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchSecondary(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
	
			return this.MatchSecondForm(exp,cframe,env,globals);
	
		}
	
		/// <summary>
		/// AmpId form: the expression must carry the AmpId functor, and its arguments go to
		/// BindFirstSegment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
	
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp q_test; q_test=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpId);
	
			if (q_test!=null) {
	
			    return this.BindFirstSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) q_test).cdr,cframe,env,globals);
	
			} else {
	
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	
			}
	
		}
	
		/// <summary>
		/// Needs exactly one argument, which is bound to Name; for example (AmpId foo) gives Name =
		/// foo, while zero or two arguments give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
	
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
	
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Name, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
	
			    Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret_val=cframe;
	
				return ret_val;
	
			} else {
	
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	
			}
	
		}
	
		/// <summary>
		/// AmpTypeDot form: the expression must carry the AmpTypeDot functor, and all its arguments
		/// are bound as one segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
	
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp pbqp_test; pbqp_test=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpTypeDot);
	
			if (pbqp_test!=null) {
	
			    return this.BindRestAsSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) pbqp_test).cdr,cframe,env,globals);
	
			} else {
	
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	
			}
	
		}
	
		/// <summary>
		/// The argument list is both the segment start and the starting point passed to
		/// BindSegment, so the segment covers every argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestAsSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
	
			return this.BindSegment(exp,exp,cframe,env,globals);
	
		}
	
		/// <summary>
		/// Binds R to a SegmentAtom over exp up to nil; with arguments (a b), R is the segment a b.
		/// This form also accepts an empty argument list, giving an empty segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
	
			// The iseg parameter is not read here; only exp defines the segment.
			cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.R, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
	
			return cframe;
	
		}
	
		/// <summary>
		/// AmpType form: the expression must carry the AmpType functor and at least one argument,
		/// the first naming the type and the rest forming a segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
	
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp ceg_gdeieuu_test; ceg_gdeieuu_test=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpType);
	
			if (ceg_gdeieuu_test!=null) {
	
			    return this.BindRestTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ceg_gdeieuu_test).cdr,cframe,env,globals);
	
			} else {
	
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	
			}
	
		}
	
		/// <summary>
		/// Splits the arguments into a head bound to Name and a tail handed on as the segment; an
		/// empty argument list fails with the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
	
			{
				
				// Example: arguments (a b c) bind Name = a, and exp moves on to (b c) before the
				// segment is built.
				if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
	
				      cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Name, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				      exp=exp.cdr;
	
				} else {
	
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	
				}
				
			}
	
			// The tail may be empty, so (AmpType a) succeeds with R as an empty segment.
			return this.BindTailSegment(exp,exp,cframe,env,globals);
	
		}
	
		/// <summary>
		/// Same binding as BindSegment: R becomes the SegmentAtom over the remaining arguments, and
		/// iseg is not read.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
	
			cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.R, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
	
			return cframe;
	
		}
	
		/// <summary>
		/// Body for closureid 2: reads Info from X, using the_sexecuting, and tests it with NullP.
		/// If NullP returns FALSE, nil is forced; otherwise GetInfo is applied to X and all its
		/// solutions are forced. Either way the forced result is dropped, and Module is then read
		/// from X.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForceSolutions(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
	
			(env.lookupVariable(SymbolCatalog.NullP).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.Info, env.lookupVariable(SymbolCatalog.X)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead()==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil:env.lookupVariable(SymbolCatalog.GetInfo).apply(env.lookupVariable(SymbolCatalog.X).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
	
			// The return value is read only after forceAllSolutions has finished, so any work
			// GetInfo does comes first.
			return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.Module, env.lookupVariable(SymbolCatalog.X));
	
		}
	
		/// <summary>
		/// Matcher for closureid 1: accepts a single argument of the AmpDotWith form, then filters
		/// its frames through ProvableCheck using continuation label 2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBodyHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
	
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
	
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
	
			    // Each matched frame is checked separately; frames for which the guard yields
			    // FALSE are dropped.
			    return EvaluateMatchedArgs(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] {env,globals}));
	
			} else {
	
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	
			}
	
		}
	
		/// <summary>
		/// Guard for closureid 1: applies EmptySegmentP to WithExpressionStack and inverts the head
		/// of the answer, so it yields TRUE only when EmptySegmentP returns FALSE for that stack.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProvableCheck(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
	
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable fl;
	
			if (env.lookupVariable(SymbolCatalog.EmptySegmentP).apply(env.lookupVariable(SymbolCatalog.WithExpressionStack).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead()!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
	
			    Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret_val=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
	
				return ret_val;
	
			} else {
	
				fl=Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
	
			}
	
			return fl;
	
		}
	
		/// <summary>
		/// Pass-through to the AmpDotWith matcher, kept as the matcher step EvaluateBodyHead calls.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateMatchedArgs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
	
			return this.MatchArgumentForm(exp,cframe,env,globals);
	
		}
	
		/// <summary>
		/// AmpDotWith form: the expression must carry the AmpDotWith functor, and its arguments go
		/// to BindArgumentBinding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgumentForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
	
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp b_test; b_test=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpDotWith);
	
			if (b_test!=null) {
	
			    return this.BindArgumentBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) b_test).cdr,cframe,env,globals);
	
			} else {
	
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	
			}
	
		}
	
		/// <summary>
		/// Exactly one argument is allowed, and it is bound to RightSide; (AmpDotWith r) gives
		/// RightSide = r, while any other count gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgumentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
	
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
	
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.RightSide, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
	
			    Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret_val=cframe;
	
				return ret_val;
	
			} else {
	
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	
			}
	
		}
	
		/// <summary>
		/// Body for closureid 1: calls GetFirstElementFromWithExpressionStack with no arguments,
		/// builds the two-argument list (that element, RightSide) for AmpDot, and passes AmpDot's
		/// result as the only argument to GetModule.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyConsCombination(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
	
			// The argument lists are built with crossCons onto nil, so each apply receives a
			// proper list: AmpDot gets two elements and GetModule one.
			return env.lookupVariable(SymbolCatalog.GetModule).apply(env.lookupVariable(SymbolCatalog.AmpDot).apply(env.lookupVariable(SymbolCatalog.GetFirstElementFromWithExpressionStack).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.RightSide).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
	
		}
	
		/// <summary>
		/// Matcher for closureid 0: one argument of the AmpEquals form, with no guard after the
		/// match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
	
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
	
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
	
			    return this.MatchPairForm(exp.car,cframe,env,globals);
	
			} else {
	
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	
			}
	
		}
	
		/// <summary>
		/// AmpEquals form: the expression must carry the AmpEquals functor, and its arguments go to
		/// BindPairArguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
	
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp qpqet_test; qpqet_test=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpEquals);
	
			if (qpqet_test!=null) {
	
			    return this.BindPairArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) qpqet_test).cdr,cframe,env,globals);
	
			} else {
	
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	
			}
	
		}
	
		/// <summary>
		/// Requires exactly two arguments: the first is bound to LeftSideOnly and the second to
		/// Value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
	
			// Example: arguments (x 5) give LeftSideOnly = x and Value = 5, while (x) or (x 5 6)
			// fail with the empty stream.
			if (exp.Length()==2) {
	
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.LeftSideOnly, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Value, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				// After both steps exp is nil, and the frame with both bindings is the only
				// result.
				exp=exp.cdr;
	
			    Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret_val=cframe;
	
				return ret_val;
	
			} else {
	
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	
			}
	
		}
	
		/// <summary>
		/// Body for closureid 0: GetModule is applied to a one-element list holding the value of
		/// LeftSideOnly.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyListHead(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
	
			return env.lookupVariable(SymbolCatalog.GetModule).apply(env.lookupVariable(SymbolCatalog.LeftSideOnly).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
	
		}
	
	
		/// <summary>
		/// Resumes a step after a stream operation; label picks the step and state carries what
		/// that step needs. Labels 10, 7, 3 and 0 run the bodies for closureids 3, 2, 1 and 0 on
		/// each solution frame. Labels 9 and 2 run the guards, labels 8 and 1 filter the guard's
		/// values, and labels 6, 5 and 4 continue the closureid 2 matcher.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {	
	
			switch (label) {
				case 10: {
				// The solution frame is the head of arg and extends the closure's own env; the
				// static addjoinresult holds the new environment only until the next line passes
				// it on.
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
				return this.ResolveFrame(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
	
				}
				// Guard step for closureid 3: arg is the matched frame, which is added to the
				// saved environment so that NotProvable sees its bindings.
				case 9: {
				     Zenletia.Kablok.Runtime.evaluator.streams.Flowable pred=null;
				     // pred is the guard's result: the empty stream, a singleton boolean, or a
				     // stream of several values.
				     Zenletia.Kablok.Runtime.evaluator.streams.Flowable unset=null;
				     
				     pred=this.NotProvable(((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg),(Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
				     // A guard that produced nothing rejects the frame.
				     if (pred==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				     } else {
				         // A single value decides at once: any value other than FALSE keeps the
				         // frame and FALSE drops it.
				         if (pred.isSingletonStream()) {
				            if (pred!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
	
							       return arg;
	
							} else {
	
								return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	
							}
				         } else {
				            // With several values, label 8 checks each one and keeps the frame
				            // once per value that is not FALSE.
				            return pred.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[] {arg}));
				         }
				     }
	
				}
				// Filter for label 9: state[0] is the frame under test, returned for each
				// non-FALSE value.
				case 8: {
				if (arg==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
	
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	
					} else {
	
						return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
	
					}
	
				}
				// Runs ForceSolutions for one solution frame of closureid 2, in the same way as
				// label 10.
				case 7: {
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
				return this.ForceSolutions(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
	
				}
				// Adds the X binding to each frame from the three closureid 2 forms; state holds
				// expression, environment and globals, in that order.
				case 6: {
				return this.BindSexp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
	
				}
				// Second alternative of closureid 2: AmpTypeDot frames interleaved with the AmpId
				// alternative, which is reached through label 4 and receives the same state slots.
				case 5: {
				return this.DispatchSecondary((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2],(Zenletia.Kablok.Runtime.evaluator.Globals) state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 4, new object[] {state[0],state[1],state[2],state[3]}));
	
				}
				// Last alternative of closureid 2: the AmpId form, which does not chain anything
				// further.
				case 4: {
				return this.DispatchPrimary((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2],(Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
	
				}
				// Runs ApplyConsCombination for one solution frame of closureid 1.
				case 3: {
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
				return this.ApplyConsCombination(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
	
				}
				// Guard step for closureid 1, with the same decision rules as label 9 but using
				// ProvableCheck.
				case 2: {
				     Zenletia.Kablok.Runtime.evaluator.streams.Flowable pred=null;
				     Zenletia.Kablok.Runtime.evaluator.streams.Flowable unset=null;
				     
				     pred=this.ProvableCheck(((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg),(Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
				     if (pred==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				     } else {
				         if (pred.isSingletonStream()) {
				            if (pred!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
	
							       return arg;
	
							} else {
	
								return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	
							}
				         } else {
				            // With several guard values, label 1 keeps the frame once per value
				            // that is not FALSE.
				            return pred.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] {arg}));
				         }
				     }
	
				}
				// Filter for label 2: returns the saved frame unless the value is FALSE.
				case 1: {
				if (arg==Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
	
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	
					} else {
	
						return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
	
					}
	
				}
				// Runs ApplyListHead for one solution frame of closureid 0.
				case 0: {
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
				return this.ApplyListHead(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
	
				}
	
			}
			// Reached only for a label not listed above.
			return null;
		}
	
		/// <summary>
		/// Chooses which of the four rules apply runs: 3 is AmpMe, 2 is the type forms, 1 is
		/// AmpDotWith and 0 is AmpEquals.
		/// </summary>
		public int closureid=0;
	
		/// <summary>
		/// The environment goes to ClosureAtom, and the bodies later extend it with matched frames.
		/// The globals argument is not stored.
		/// </summary>
		public ModuleLookupClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) { 
			closureid=cid;
	
		}
	
		/// <summary>
		/// args holds the call's arguments, and exp is compared against CallXOperator to choose
		/// between first-frame and all-frames evaluation.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret_val=null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable p=null;
	
		    // Each case runs its matcher, then either evaluates the body on the first frame or
		    // flatmaps the body continuation over every frame.
		    switch (closureid) {
				case 3: {
				     p=this.EvaluateFirstGoal(args, env, globals);
				     if (p!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				        // Outside a CallXOperator call, only p.getHead(), the first solution
				        // frame, is used.
				        if (exp!=SymbolCatalog.CallXOperator) {
				            ret_val=this.ResolveFrame(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) p.getHead()),globals);
				        } else {
				            // For a CallXOperator call, label 10 evaluates the body for every
				            // frame, so all solutions are returned as a stream.
				            ret_val=p.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[] {globals}));
				        }
				     }
				}
				break;
				// Rule for the type forms; its frames carry X plus Name and/or R, depending on
				// which form matched.
				case 2: {
				     p=this.EvaluateHead(args, env, globals);
				     if (p!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				        if (exp!=SymbolCatalog.CallXOperator) {
				            ret_val=this.ForceSolutions(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) p.getHead()),globals);
				        } else {
				            ret_val=p.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[] {globals}));
				        }
				     }
				}
				break;
				// Rule for AmpDotWith, whose frames have already passed ProvableCheck.
				case 1: {
				     p=this.EvaluateBodyHead(args, env, globals);
				     if (p!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				        if (exp!=SymbolCatalog.CallXOperator) {
				            ret_val=this.ApplyConsCombination(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) p.getHead()),globals);
				        } else {
				            ret_val=p.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] {globals}));
				        }
				     }
				}
				break;
				// Rule for AmpEquals; here p holds frames with LeftSideOnly and Value bound.
				case 0: {
				     p=this.EvaluateSingleArg(args, env, globals);
				     if (p!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				        if (exp!=SymbolCatalog.CallXOperator) {
				            ret_val=this.ApplyListHead(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) p.getHead()),globals);
				        } else {
				            ret_val=p.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {globals}));
				        }
				     }
				}
				break;
                // For an unknown closureid, p stays null, so the fallback below is skipped and
                // null is returned.
                default:
                        {
                        break;
                        }
	            }
			// Fallback when the matcher found nothing: the outcome depends on how the closure was
			// called and on the expression given.
			if (p==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				if (exp==SymbolCatalog.CallXOperator) {
					// In a CallXOperator call, no match simply means no solutions.
					ret_val=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	
				} else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
	
					// A symbol that no rule handles evaluates to itself.
					ret_val=exp;
	
				} else {
					// Any other unmatched expression is reported with the expression attached.
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return ret_val;
		}
	
		/// <summary>
		/// Makes a closure with the same rule id bound to the given environment; null is passed for
		/// globals because the constructor does not use them.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
	
			return new ModuleLookupClosure(closureid, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) env, null);			
		}
	}
}
