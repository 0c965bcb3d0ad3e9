/*
 * Runs a nondeterministic rule closure. It reads an expression from the environment and tries to
 * match it against fixed functor shapes. On the first match it adjoins the resulting binding frame
 * to the environment and calls operations looked up through the symbol table. Execute goes through
 * ExecuteWithRules, which tries m77116 first. If m77116 yields a frame, the path runs
 * ExecuteSecondStage and then ResolveSecondStage. If EvaluateDirectStep yields a frame instead,
 * the path runs CollectAllSolutions and then ResolveRemainingRules. Both paths define TheTypeName,
 * force its solutions and read its head back for a further match, so each definition must come
 * before its lookup. Leaf matchers check a functor marker and return either a Frame with Rest,
 * AType or YSymbol bound, or KStream.theEmptyStream. Combinators join these results with
 * interleave and flatmap, using GenericPromise and GenericInternalFunction objects that carry this
 * closure and a number.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq
{
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;

	using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;

	using MUtils = Zenletia.Kablok.Runtime.matcher.MUtils;

	using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;

	[System.Serializable]
	public partial class NondeterministicClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Entry point that forwards unchanged to ExecuteWithRules, so its result is that method's
		/// stream or Globals.FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Execute(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ExecuteWithRules(env, globals);
		}

		/// <summary>
		/// Picks a path by trying matchers in order, each starting from the empty PairFrame.nil.
		/// The first matcher whose result is not the shared empty stream wins, and later matchers
		/// are not tried. Only the head frame of the winning stream is kept, so any further
		/// solutions it could yield are ignored here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteWithRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			{
				// getHead takes the first element of the value bound to Var, so the matchers see
				// that element, not the whole value.
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp relExp = env.lookupVariable(MigrationSymbols.Var).getHead();
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable solutions = null;
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = PairFrame.nil;
				// The cast to object makes this a reference comparison. It relies on every failing
				// matcher returning the single KStream.theEmptyStream instance; any other empty
				// stream would count as a match.
				if (((object)(solutions = m77116(relExp, cframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					// The head is cast to Frame and adjoined so its bindings are visible to the
					// lookups in ExecuteSecondStage; the adjoined environment replaces env for the
					// rest of this call.
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) solutions.getHead());
					return ExecuteSecondStage(env, globals);
				}
				else if (((object)(solutions = EvaluateDirectStep(relExp, cframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					// Reached only when m77116 gave the empty stream. EvaluateDirectStep succeeds
					// for a DotWith form with exactly one argument. The frame it returns binds
					// YSymbol, which is then in scope for CollectAllSolutions.
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) solutions.getHead());
					return CollectAllSolutions(env, globals);
				}
				else
				{
					solutions = PairFrame.nil;
					// Neither matcher produced a frame, so the closure reports failure with
					// Globals.FALSE cast to the stream type.
					return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Globals.FALSE;
				}
			}
		}

		/// <summary>
		/// Defines TheTypeName in env. Its value is the symbol table's GetType operation applied to
		/// a one-element list, which holds the result of calling GetFirstElementFromWithStack with
		/// no arguments. All solutions of the defined result are then forced. Defining must happen
		/// before ResolveRemainingRules, which reads TheTypeName back from this same environment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectAllSolutions(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(MigrationSymbols.TheTypeName, MUtils.the_sexecuting(MigrationSymbols.GetType, env.lookupVariable(MigrationSymbols.SymbolTableSymbol)).apply(env.lookupVariable(MigrationSymbols.GetFirstElementFromWithStack).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
			// Passes the environment that now holds TheTypeName; handing over any other
			// environment would make that lookup miss.
			return ResolveRemainingRules(env, globals);
		}

		/// <summary>
		/// Matches the head of TheTypeName through ConjoinSolutions. On a match it adjoins the
		/// first frame, which can supply AType, and returns the result of applying the
		/// TypeExtendsVbControlExtender value to a one-element list holding GetCompleteName applied
		/// to AType. Otherwise it returns Globals.FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveRemainingRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			{
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp relExp = env.lookupVariable(MigrationSymbols.TheTypeName).getHead();
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable solutions = null;
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = PairFrame.nil;
				// Same reference test against the shared empty stream as in ExecuteWithRules; a
				// stream with several frames still contributes only its head below.
				if (((object)(solutions = ConjoinSolutions(relExp, cframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) solutions.getHead());
					// AType is looked up after adjoin, so it comes from the matched frame or an
					// enclosing binding. Each argument list is built by crossCons onto
					// Compound.nil, so every apply here receives exactly one argument. The final
					// apply result is returned as the closure's stream unchanged.
					return env.lookupVariable(MigrationSymbols.TypeExtendsVbControlExtender).apply(MUtils.the_sexecuting(MigrationSymbols.GetCompleteName, env.lookupVariable(MigrationSymbols.SymbolTableSymbol)).apply(env.lookupVariable(MigrationSymbols.AType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
				}
				else
				{
					solutions = PairFrame.nil;
					return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Globals.FALSE;
				}
			}
		}

		/// <summary>
		/// Builds the match stream for ResolveRemainingRules. The frames from EvaluateQuery are
		/// interleaved with a GenericPromise that carries this closure, the number 42, the same
		/// expression and the entry frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConjoinSolutions(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newcframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable first = null;
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (first = EvaluateQuery(exp, cframe, env, globals))).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 42, exp, newcframe, env, globals));
		}

		/// <summary>
		/// Forwards unchanged to EvaluateExpressionBody.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return EvaluateExpressionBody(exp, cframe, env, globals);
		}

		/// <summary>
		/// Matches a FunTypeMarker form and evaluates its arguments as a conjunction, one after
		/// another.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateExpressionBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A null result from wfeFunctorCheckExpression means the form lacks this functor. A
			// non-null result is cast to Compound and its cdr, the argument list, is used; for
			// (marker a b) the conjuncts are (a b).
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.FunTypeMarker)) != null)
			{
				return EvaluateConjuncts(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			// Non-matching forms yield the shared empty stream, which callers detect by reference.
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Evaluates the first conjunct from cframe. Each resulting frame is fed, via flatmap, to a
		/// GenericInternalFunction carrying 41 and the remaining conjuncts. For (a b), only a is
		/// evaluated here, and (b) travels with the function object.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConjuncts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// An empty conjunct list yields the empty stream rather than cframe, so an empty
			// conjunction produces no frames.
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return EvaluateConjunct(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 41, exp.cdr, env, globals));
			}
			// The empty list case falls through to here.
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Succeeds with cframe unchanged only when exp has exactly one element. For (b) it returns
		/// cframe; for () or (b c) it returns the empty stream. The frame itself is returned as the
		/// result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessLastConjunct(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return cframe;

			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Evaluates one conjunct by running EvaluateDisjunctionStep on it. Each resulting frame is
		/// flatmapped through a GenericInternalFunction carrying 40 and the same expression.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConjunct(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable solutions = null;
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (solutions = EvaluateDisjunctionStep(exp, cframe, env, globals))).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 40, exp, env, globals));
		}

		/// <summary>
		/// Returns cframe extended with AType bound to exp, cast to the stream type; the extended
		/// frame itself is the result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindQueryResult(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.AType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
			return cframe;
		}

		/// <summary>
		/// Interleaves the frames of EvaluateNegationStep on exp with a GenericPromise carrying 39,
		/// the same exp and the entry frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDisjunctionStep(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newcframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable first = null;
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (first = EvaluateNegationStep(exp, cframe, env, globals))).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 39, exp, newcframe, env, globals));
		}

		/// <summary>
		/// Forwards unchanged to EvaluateOrBody.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOrClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return EvaluateOrBody(exp, cframe, env, globals);
		}

		/// <summary>
		/// Matches a TypeDotMarker form; the argument list goes to EvaluateOrBranches, and any
		/// other form gets the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOrBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.TypeDotMarker)) != null)
			{
				return EvaluateOrBranches(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Passes the argument list both as the list and as the iseg parameter of AddOrFrame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOrBranches(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return AddOrFrame(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds Rest to a SegmentAtom built from exp and Compound.nil, so Rest is given the
		/// argument list up to its end; for (marker a b) Rest is built over (a b). The extended
		/// frame is returned as the single result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddOrFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return cframe;
		}

		/// <summary>
		/// Matches a TypeMarker form; its argument list goes to EvaluateNegationBody, and any other
		/// form gets the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNegationStep(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.TypeMarker)) != null)
			{
				return EvaluateNegationBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Passes the argument list twice to AddNegationFrame, as the list and as iseg.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNegationBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return AddNegationFrame(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Same binding as AddOrFrame: Rest is bound to a segment over the argument list, and the
		/// extended frame is returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddNegationFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return cframe;
		}

		/// <summary>
		/// Runs EvaluateInterleaved on exp and flatmaps each frame through a
		/// GenericInternalFunction carrying 38 and exp. ConjoinSolutions uses this stream as the
		/// first source of its interleave.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateQuery(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable solutions = null;
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (solutions = EvaluateInterleaved(exp, cframe, env, globals))).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 38, exp, env, globals));
		}

		/// <summary>
		/// Same binding as BindQueryResult: AType is bound to exp on top of cframe, and that frame
		/// is returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNegationResult(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.AType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
			return cframe;
		}

		/// <summary>
		/// Interleaves the frames of EvaluateLispForm on exp with a GenericPromise carrying 37, exp
		/// and the entry frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateInterleaved(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newcframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable first = null;
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (first = EvaluateLispForm(exp, cframe, env, globals))).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 37, exp, newcframe, env, globals));
		}

		/// <summary>
		/// Forwards unchanged to EvaluateRuleApplication.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRuleBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return EvaluateRuleApplication(exp, cframe, env, globals);
		}

		/// <summary>
		/// Checks TypeDotMarker, the same marker EvaluateOrBody checks; on a match Rest is bound
		/// through EvaluateRuleArguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRuleApplication(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.TypeDotMarker)) != null)
			{
				return EvaluateRuleArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Hands the argument list, as the list and as iseg, to AddRuleArgumentsFrame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRuleArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return AddRuleArgumentsFrame(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds Rest to a SegmentAtom built from the argument list and Compound.nil, and returns
		/// the extended frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddRuleArgumentsFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return cframe;
		}

		/// <summary>
		/// Uses the same TypeMarker check and the same Rest binding as EvaluateNegationStep, so
		/// both produce a Rest frame for the same forms.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateLispForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.TypeMarker)) != null)
			{
				return EvaluateLispArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Passes the argument list, as the list and as iseg, to AddSegmentFrame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateLispArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return AddSegmentFrame(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds Rest to a segment over the argument list; for (marker x) the segment is built over
		/// (x). The extended frame is returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return cframe;
		}

		/// <summary>
		/// Second matcher tried by ExecuteWithRules. It accepts a DotWith form and leaves the arity
		/// check to BindSingleValue.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDirectStep(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.DotWith)) != null)
			{
				return BindSingleValue(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds YSymbol to the sole argument. For (x) it returns cframe extended with YSymbol
		/// bound to x. For () or (x y) it returns the empty stream, which sends ExecuteWithRules to
		/// Globals.FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.YSymbol, exp.car));
				return cframe;
			}
			// Wrong arity leaves cframe unextended and reports no match.
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Defines TheTypeName as the symbol table's GetType applied to a one-element list. That
		/// list holds IdReference applied to the value of CtlSymbol. All solutions of the defined
		/// result are then forced. ResolveSecondStage reads TheTypeName back, so this must run
		/// first and in the same environment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteSecondStage(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(MigrationSymbols.TheTypeName, MUtils.the_sexecuting(MigrationSymbols.GetType, env.lookupVariable(MigrationSymbols.SymbolTableSymbol)).apply(env.lookupVariable(MigrationSymbols.IdReference).apply(env.lookupVariable(MigrationSymbols.CtlSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
			// Hands over the environment that holds both the adjoined m77116 frame and
			// TheTypeName.
			return ResolveSecondStage(env, globals);
		}

		/// <summary>
		/// Mirrors ResolveRemainingRules but matches the head of TheTypeName with
		/// EvaluatePatternStep. On a match it adjoins the first frame and applies
		/// TypeExtendsVbControlExtender to GetCompleteName of AType; otherwise it returns
		/// Globals.FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveSecondStage(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			{
				Zenletia.Kablok.Runtime.parser.sexpressions.Sexp relExp = env.lookupVariable(MigrationSymbols.TheTypeName).getHead();
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable solutions = null;
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = PairFrame.nil;
				// Reference test against the shared empty stream; only the head frame of a
				// successful stream is used.
				if (((object)(solutions = EvaluatePatternStep(relExp, cframe, env, globals)) != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) solutions.getHead());
					// AType must be bound by the matched frame or an enclosing scope for this
					// lookup to succeed. The apply result becomes the closure's stream as is.
					return env.lookupVariable(MigrationSymbols.TypeExtendsVbControlExtender).apply(MUtils.the_sexecuting(MigrationSymbols.GetCompleteName, env.lookupVariable(MigrationSymbols.SymbolTableSymbol)).apply(env.lookupVariable(MigrationSymbols.AType).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
				}
				else
				{
					solutions = PairFrame.nil;
					return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Globals.FALSE;
				}
			}
		}

		/// <summary>
		/// Interleaves the frames of z177133 on exp with a GenericPromise carrying 36, exp and the
		/// entry frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluatePatternStep(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newcframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable first = null;
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (first = z177133(exp, cframe, env, globals))).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 36, exp, newcframe, env, globals));
		}

		/// <summary>
		/// Forwards its arguments unchanged to z177153 and returns that stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentStep(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return z177153(exp, cframe, env, globals);
		}
	}
}
