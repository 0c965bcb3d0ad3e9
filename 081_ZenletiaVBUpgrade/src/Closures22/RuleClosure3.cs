/*
 * Rewrites a comparison between two operands, Exp1 and Exp2, by running rule logic against the
 * environment and then handing the pair to TranslateComparations. apply chooses a body by
 * closureid: 1 runs EvaluateBody and 0 runs RunQueryTail. EvaluateBody sets some state, then runs
 * one pattern rule on the head of Exp1 and one on the head of Exp2, and resets that state. Each
 * rule accepts either (Id z171689) or (Dot x (Id z171689)) and binds XSymbol to x in the Dot form.
 * Each rule tries the Dot form first and defers the Id form through a GenericPromise, which comes
 * back through call with label 0 or 1.
 */
using System;
namespace Zenletia.VBUpgrade.Closures22
{
	/// <summary>
	/// One class serves two bodies, selected by closureid. The matcher methods come in two parallel
	/// chains, one for the Exp1 rule and one for the Exp2 rule, and they differ only in which entry
	/// point they serve.
	/// </summary>
	[Serializable()]
	public class RuleClosure3 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// The lines before EvaluateSecondRule set ObjectType to z171683 and PmeType to m71244. The
		/// two rule checks then run, Exp1 first and then Exp2. After them, ObjectType, PmeType, Pme
		/// and ObjectName are each reset to m71004. Those resets overwrite whatever the rules
		/// stored through SetPme and SetObjectName. Each call is forced with forceAllSolutions and
		/// its result is dropped, so only side effects count. The four resets share the cached list
		/// m71700, which is built on the first reset and reused by the other three.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(VbSymbolCatalog.SetObjectType)).apply(CompoundCache.m71684 ?? (CompoundCache.m71684 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CompoundCache.z171683, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).forceAllSolutions();
			((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(VbSymbolCatalog.SetPmeType)).apply(CompoundCache.m71686 ?? (CompoundCache.m71686 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CompoundCache.m71244, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).forceAllSolutions();
			// Runs the Exp1 rule for its side effects only. If the head of Exp1 does not match,
			// this yields Compound.nil and nothing is stored.
			EvaluateSecondRule(env, globals).forceAllSolutions();
			// Runs the Exp2 rule for its side effects only. It receives the same environment as
			// the Exp1 rule, because each rule adjoins its match frame only to its own local copy.
			EvaluateCondition(env, globals).forceAllSolutions();
			((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(VbSymbolCatalog.SetObjectType)).apply(CompoundCache.m71700 ?? (CompoundCache.m71700 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CompoundCache.m71004, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).forceAllSolutions();
			((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(VbSymbolCatalog.SetPmeType)).apply(CompoundCache.m71700 ?? (CompoundCache.m71700 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CompoundCache.m71004, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).forceAllSolutions();
			((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(VbSymbolCatalog.SetPme)).apply(CompoundCache.m71700 ?? (CompoundCache.m71700 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CompoundCache.m71004, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).forceAllSolutions();
			((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(VbSymbolCatalog.SetObjectName)).apply(CompoundCache.m71700 ?? (CompoundCache.m71700 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CompoundCache.m71004, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).forceAllSolutions();
			// The result of the body is TranslateComparations applied to the four-element list
			// (EqualsKeyword Exp1 Exp2 NameSymbol). Each value is looked up and consed right to
			// left onto Compound.nil.
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(VbSymbolCatalog.TranslateComparations)).apply(env.lookupVariable(VbSymbolCatalog.EqualsKeyword).crossCons(env.lookupVariable(VbSymbolCatalog.Exp1).crossCons(env.lookupVariable(VbSymbolCatalog.Exp2).crossCons(env.lookupVariable(VbSymbolCatalog.NameSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		
		/// <summary>
		/// Returns Compound.nil if the head of Exp2 matches neither pattern. If it matches and
		/// EnumMigrateToIsComparison gives anything other than FALSE, it returns TRUE. Otherwise it
		/// returns the result of ProcessResults.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCondition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the first solution of Exp2 is matched. Any further solutions in that stream are
			// ignored.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp prepend = env.lookupVariable(VbSymbolCatalog.Exp2).getHead();
			// Holds the interleaved stream of match frames. Only its head is used, so the first
			// frame that matches wins.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable nextframes;
			// The match starts from the empty PairFrame.nil, so the frame holds only what the
			// pattern binds. The test compares by reference against the shared empty-stream
			// instance.
			if ((object) (nextframes = InterleaveClauses(prepend, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Adjoins the first match frame to the environment. In the Dot form this makes
				// XSymbol visible to ProcessResults. The reassignment is local, so the caller's
				// environment is unchanged.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) nextframes.getHead());
				// Inverts the result of EnumMigrateToIsComparison(Exp1, Exp2). Any value other
				// than Globals.FALSE, compared by reference, becomes FALSE, and FALSE becomes
				// TRUE. For example, a TRUE result becomes FALSE, which sends control to the TRUE
				// branch on the next line.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable negated = (object) env.lookupVariable(VbSymbolCatalog.EnumMigrateToIsComparison).apply(env.lookupVariable(VbSymbolCatalog.Exp1).crossCons(env.lookupVariable(VbSymbolCatalog.Exp2).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead() != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
				// When the comparison held, negated is FALSE and the method returns TRUE without
				// touching any state. Only a FALSE comparison goes on to ProcessResults.
				return (object) negated.getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : ProcessResults(env, globals);
			}
			// A failed pattern match returns Compound.nil, not the empty stream. Callers only
			// force this result, so either value just means that no work was done.
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
		
		/// <summary>
		/// Records the left side of the complete Exp2 as ObjectName, sets the PME to z171689,
		/// stores the formatted name, and then logs the behaviour-difference warning. The name is
		/// taken from Exp2, the operand whose head this path matched.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessResults(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(VbSymbolCatalog.ObjectName, env.lookupVariable(VbSymbolCatalog.GetLeftSide).apply(env.lookupVariable(VbSymbolCatalog.GetCompleteExp).apply(env.lookupVariable(VbSymbolCatalog.Exp2).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(VbSymbolCatalog.SetPme)).apply(CompoundCache.m71696 ?? (CompoundCache.m71696 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CompoundCache.z171689, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).forceAllSolutions();
			((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(VbSymbolCatalog.SetObjectName)).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(VbSymbolCatalog.GetExpr, env.lookupVariable(VbSymbolCatalog.FormatExpression)).apply(env.lookupVariable(VbSymbolCatalog.ObjectName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).forceAllSolutions();
			// The final log call passes the behaviour-difference error together with the z171689
			// marker. That call's stream becomes the result of EvaluateCondition.
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(VbSymbolCatalog.LogEwi)).apply(env.lookupVariable(VbSymbolCatalog.LogErrorBehaviorDifferent).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CompoundCache.z171689).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		
		/// <summary>
		/// Combines the two pattern alternatives for the Exp2 rule. The Dot alternative is
		/// evaluated now, and the Id alternative is wrapped in a GenericPromise with label 1. The
		/// promise stores exp, frestart, env and globals in that order, which is the order call
		/// casts them back.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveClauses(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Keeps the starting frame for the deferred alternative. BindFirstArgument rebinds
			// only its own parameter, so this is the same frame the Dot alternative received.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frestart = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable nextframes = null;
			// The Dot alternative runs first. Its frames therefore come first in the interleaved
			// result.
			nextframes = ResolveSecondAlternative(exp, cframe, env, globals);
			// Label 1 must stay paired with ResolveFirstAlternative in call. Changing either side
			// would send the deferred match to the Exp1 chain.
			return nextframes.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this, 1, new object[] { exp, frestart, env, globals }));
		}
		
		
		/// <summary>
		/// Entry point that call reaches through label 1 when the deferred Id alternative for the
		/// Exp2 rule is forced.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveFirstAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Forwards unchanged, so the deferred match sees the original exp, frame, env and
			// globals saved in the promise.
			return ResolveAlternative(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Matches an expression that is itself (Id z171689). For example, (Id z171689) passes the
		/// functor check, and its argument list (z171689) then passes MatchEndMarker. This
		/// alternative adds no binding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A non-null result means exp has the Id functor. It is then treated as a compound
			// whose cdr is the argument list.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbSymbolCatalog.Id)) != null)
			{
				return MatchEndMarker((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp)).cdr, cframe, env, globals);
			}
			else
			{
				// Any other functor, including Dot, fails this alternative with the empty stream.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The condition is true only when the argument list has exactly one element and that
		/// element is equalp to z171689. Empty lists, longer lists and other values give the empty
		/// stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndMarker(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CompoundCache.z171689))))
			{
				// The unchanged frame is returned as the single solution of this match.
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches (Dot x rest) and passes the argument list on to BindFirstArgument. Any other
		/// shape yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveSecondAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Strips the Dot functor. The cdr of the resulting compound holds the Dot arguments.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbSymbolCatalog.Dot)) != null)
			{
				// Only the cdr is passed on, so the Dot atom itself is never bound.
				return BindFirstArgument((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp)).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Needs exactly two arguments: binds XSymbol to the first and requires the second to match
		/// (Id z171689). For example, the arguments (A (Id z171689)) bind XSymbol to A, leave ((Id
		/// z171689)), and the match succeeds.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// addBinding returns the frame that is used from here on. The new binding is
				// visible only along this alternative's path.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) VbSymbolCatalog.XSymbol), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				// Moves past the bound argument, so the following check sees only the remaining
				// arguments.
				exp = exp.cdr;
			}
			else
			{
				// A Dot with no arguments cannot match.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// Requires exactly one remaining argument. Both (A) alone and (A B C) fail here.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// The remaining argument is matched as a whole expression against the Id pattern,
				// carrying the frame that holds XSymbol.
				return ResolveThirdAlternative(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Checks that the second Dot argument is (Id z171689).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveThirdAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbSymbolCatalog.Id)) != null)
			{
				return CheckEndOfList((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp)).cdr, cframe, env, globals);
			}
			else
			{
			}
			// This is reached only when the functor check fails. The empty if/else leaves this
			// line as the single failure exit.
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Applies the same single-element z171689 test as MatchEndMarker, here to the arguments of
		/// the inner Id. On success it returns the frame that already holds XSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEndOfList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CompoundCache.z171689))))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The Exp1 counterpart of EvaluateCondition. It uses the same inverted
		/// EnumMigrateToIsComparison test, but on a match it runs FinishSecondRule.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSecondRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Matches only the first solution of Exp1.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp prepend = env.lookupVariable(VbSymbolCatalog.Exp1).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable nextframes;
			// Reference comparison against the shared empty stream, as in EvaluateCondition.
			if ((object) (nextframes = InterleaveSecondRule(prepend, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Adjoins the first frame to a local environment only. In the Dot case it carries
				// XSymbol into FinishSecondRule.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) nextframes.getHead());
				// The same Exp1/Exp2 comparison as in EvaluateCondition. The argument order stays
				// Exp1, Exp2 here too.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable negated = (object) env.lookupVariable(VbSymbolCatalog.EnumMigrateToIsComparison).apply(env.lookupVariable(VbSymbolCatalog.Exp1).crossCons(env.lookupVariable(VbSymbolCatalog.Exp2).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead() != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
				// TRUE when the comparison held. Otherwise control falls through to
				// FinishSecondRule.
				return (object) negated.getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : FinishSecondRule(env, globals);
			}
			// Compound.nil signals that the head of Exp1 matched neither pattern.
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
		
		/// <summary>
		/// Sets ObjectName to the left side of the complete Exp1, then sets the PME to z171689. It
		/// then hands ObjectName to SetObjectName as it is, without the FormatExpression step that
		/// ProcessResults applies. Finally it logs the same behaviour-difference warning.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishSecondRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(VbSymbolCatalog.ObjectName, env.lookupVariable(VbSymbolCatalog.GetLeftSide).apply(env.lookupVariable(VbSymbolCatalog.GetCompleteExp).apply(env.lookupVariable(VbSymbolCatalog.Exp1).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(VbSymbolCatalog.SetPme)).apply(CompoundCache.m71696 ?? (CompoundCache.m71696 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CompoundCache.z171689, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).forceAllSolutions();
			((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(VbSymbolCatalog.SetObjectName)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(VbSymbolCatalog.ObjectName).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).forceAllSolutions();
			// The log call's stream becomes the result of EvaluateSecondRule.
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(VbSymbolCatalog.LogEwi)).apply(env.lookupVariable(VbSymbolCatalog.LogErrorBehaviorDifferent).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CompoundCache.z171689).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		
		/// <summary>
		/// Mirrors InterleaveClauses for the Exp1 rule, except that the deferred Id alternative
		/// uses label 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSecondRule(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Same starting frame for the deferred alternative.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frestart = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable nextframes = null;
			// The Dot alternative runs first.
			nextframes = ResolveSecondRuleSecond(exp, cframe, env, globals);
			// Label 0 must stay paired with ResolveSecondRuleFirst in call.
			return nextframes.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this, 0, new object[] { exp, frestart, env, globals }));
		}
		
		
		/// <summary>
		/// Entry point that call reaches through label 0 when the deferred Id alternative for the
		/// Exp1 rule is forced.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveSecondRuleFirst(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Forwards the saved state unchanged.
			return ResolveSecondRuleAlternative(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Matches (Id z171689) directly without binding anything. This is the Exp1 twin of
		/// ResolveAlternative.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveSecondRuleAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A non-null result means the Id functor matched.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbSymbolCatalog.Id)) != null)
			{
				return MatchSecondRuleEnd((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp)).cdr, cframe, env, globals);
			}
			else
			{
				// Non-Id expressions fail this alternative.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Succeeds only for a single argument equalp to z171689, returning the frame as the one
		/// solution.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondRuleEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CompoundCache.z171689))))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches (Dot x rest) for the Exp1 rule, the same as ResolveSecondAlternative.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveSecondRuleSecond(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Strips the Dot functor, keeping the argument list in cdr.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbSymbolCatalog.Dot)) != null)
			{
				// Passes the Dot arguments on to be bound and checked.
				return BindSecondRuleArgument((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp)).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds XSymbol to the first Dot argument and requires exactly one further argument, which
		/// must match (Id z171689).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondRuleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// The returned frame replaces cframe for the rest of this path.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) VbSymbolCatalog.XSymbol), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				// Advances to the remaining arguments.
				exp = exp.cdr;
			}
			else
			{
				// An empty Dot argument list fails.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// Exactly one argument must remain.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// Matches the last argument against the Id pattern, using the frame that already
				// holds XSymbol.
				return ResolveSecondRuleThird(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Checks that the second Dot argument is (Id z171689) for the Exp1 rule.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveSecondRuleThird(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbSymbolCatalog.Id)) != null)
			{
				return CheckSecondRuleEnd((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp)).cdr, cframe, env, globals);
			}
			else
			{
			}
			// The only failure exit, taken when the functor is not Id.
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same single-element z171689 test, returning the frame that holds XSymbol on success.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSecondRuleEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CompoundCache.z171689))))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Body for closureid 0. It builds a string from the formatted Exp1, the constant m71712
		/// and the formatted Exp2, in that order, through StringAppend.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunQueryTail(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Each operand is formatted by the callable that MUtils.the_sexecuting builds from
			// GetExpr and the current FormatExpression value. The three pieces are consed right to
			// left into StringAppend's argument list.
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(VbSymbolCatalog.StringAppend)).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(VbSymbolCatalog.GetExpr, env.lookupVariable(VbSymbolCatalog.FormatExpression)).apply(env.lookupVariable(VbSymbolCatalog.Exp1).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CompoundCache.m71712).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(VbSymbolCatalog.GetExpr, env.lookupVariable(VbSymbolCatalog.FormatExpression)).apply(env.lookupVariable(VbSymbolCatalog.Exp2).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		
        /// <summary>
        /// Callback for the GenericPromise objects created in the two interleave methods. label
        /// selects the deferred alternative: 0 for the Exp1 rule and 1 for the Exp2 rule. state
        /// must hold exp, frame, env and globals in that order. arg is not used.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnvalue = null;
            // A label other than 0 or 1 leaves returnvalue as null.
            switch (label)
            {
                case 0: 
                    returnvalue = ResolveSecondRuleFirst((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                    break;
                case 1:
                    returnvalue = ResolveFirstAlternative((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                    break;
            }
            return returnvalue;
        }
        /// <summary>
        /// Selects the body that apply runs. It is set once by the constructor and copied by
        /// getcopy.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Only cid is stored, and env goes to the base class. globals is not used here.
        /// </summary>
        public RuleClosure3(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            : base(env) 
        {
            closureid = cid;
        }
		/// <summary>
		/// Accepts only an empty argument list. With nil args it runs the body chosen by closureid
		/// against the inherited env extended by an empty frame. Otherwise it fails according to
		/// what exp is.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
            // Set only when a body actually runs.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnvalue = null;
			// Records whether the arguments matched. PairFrame.nil marks a match, and the empty
			// stream marks a mismatch.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable next = null;
            switch (closureid)
            {
                case 0:
                    // This closure takes no arguments, so any non-nil args is a mismatch.
                    if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                    {
                        // An empty frame stands in for the absence of parameters to bind.
                        next = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        // The head of PairFrame.nil is adjoined, giving the body a fresh frame on
                        // top of the closure's environment.
                        returnvalue = RunQueryTail(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)next.getHead()), globals);
                    }
                    else
                    {
                        // A mismatch is handled after the switch, based on exp.
                        next = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                case 1:
                    // Same no-argument rule as for closureid 0.
                    if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                    {
                        next = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        // Runs the full rewrite body in a fresh frame.
                        returnvalue = EvaluateBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)next.getHead()), globals);
                    }
                    else
                    {
                        // A mismatch is handled after the switch.
                        next = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;

            }
            // Reached only on an argument mismatch. A successful match skips this block and
            // returns the body's result.
            if (next == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {

                // CallXOperator, compared by reference, turns a mismatch into a quiet failure with
                // the empty stream.
                if ((object)exp == (object)VbSymbolCatalog.CallXOperator)
                {
                    returnvalue = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                {
                    // Any other symbol is returned unchanged as the result.
                    return exp;
                }
                else
                {
                    // Every other kind of exp is rejected with OutOfTheLanguageException.
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            return returnvalue;
		}
		
		/// <summary>
		/// Makes a closure with the same closureid bound to a different environment. Passing null
		/// for globals loses nothing, because the constructor ignores that argument.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new RuleClosure3(this.closureid,env, null);
		}
		
	}
}
