/*
 * Matches an argument list against one of four patterns chosen by closureid, and on success runs a
 * body that builds a new expression by applying functions looked up in the environment. Matching
 * is written over streams of frames: each step returns KStream.theEmptyStream for no match, or one
 * or more Frame solutions, and steps chain with flatmap and try alternatives with interleave.
 * Follow-on steps are not called directly but packed into GenericInternalFunction or
 * GenericPromise objects that hold this closure, an integer label and a state array; call switches
 * on that label to unpack the state in the same order and resume. Bodies read variables such as
 * ExprSymbol, ExpressionSymbol and IntSymbol that the match steps bound, so a body must only run
 * on an environment adjoined with a successful match frame.
 */
using System;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_gpsdf_uzqf_dtibsq_mtq
{
	/// <summary>
	/// Serializable closure atom whose only per-instance state, besides the environment kept by the
	/// base class, is closureid; apply switches on that id.
	/// </summary>
	[Serializable()]
	public class QueryClosure: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Selects the pattern and body used by apply: 3 uses EvaluateConjunction and SolveQuery, 2
		/// EvaluateSolutionsList and DefineQueryResult, 1 EvaluateRuleList and EvaluateIfGoal, 0
		/// EvaluateSwitchRules and EvaluateFindGoal; apply has a case only for 0 to 3.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored; only the id and, through the base constructor, the
		/// environment are kept.
		/// </summary>
		public QueryClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env) { closureid = cid; }
		/// <summary>
		/// Resumes a step packed elsewhere in this class with the same label: state is the object
		/// array built at packing time, read back in the same order and with the same casts, and
		/// arg is the value the stream hands in, usually the Frame produced by the previous match
		/// step. Changing the order of a state array at a packing site means changing the matching
		/// case here too.
		/// </summary>
		public override  Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) { Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
		switch(label)
		{
			case 32:{
				// Label 32 is the per-solution form of apply's closureid 3 body: the head frame of
				// arg is adjoined to this closure's env, staged in the static
				// InternalFunction.addjoinresult and read straight back, and SolveQuery runs on
				// the result via RunGoalWithEnv.
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				retval = RunGoalWithEnv(InternalFunction.addjoinresult, (Globals)state[0]);}break;
			case 31:{
				retval = ContinueConjunction((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);}break;
			// Second alternative of EvaluateDisjunction: the CurrencyTypeSymbol form is tried now,
			// and the SingleTypeSymbol form is left in a promise with label 28; both start from
			// the frame saved before the first alternative.
			case 30:{
				retval = BindSingleGoal((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);}break;
			case 29:{
				 Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp1 = RunGoalExpression((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
				DelayedCallInterface dci2 = (DelayedCallInterface)this;
				int labeldci3 = 28;
				retval = tmp1.interleave((Forzable)(new GenericPromise(dci2, labeldci3, new object[]{ (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]})));}break;
			case 28:{
				retval = RunSexpGoal((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);}break;
			case 27:{
				retval = ForwardGoalArgs((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);}break;
			case 26:{
				// Labels 26 and 24 both restart EvaluateSegmentGoal with the same segment start,
				// once per frame handed in; they use this closure's own env rather than one taken
				// from state.
				retval = EvaluateSegmentGoal((Compound)state[0], (Compound)state[1], env, (Frame)(arg), (Globals)state[2]);}break;
			case 25:{
				 // Label 25 grows the segment by one character: the head character must pass
				 // EvaluateCheckGoal against the frame saved before the ExpressionSymbol binding,
				 // and each resulting frame restarts the segment match one position further on
				 // through label 24.
				 Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp4 = EvaluateCheckGoal(((Compound)state[0]).car , (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				DelayedCallInterface dci5 = (DelayedCallInterface)this;
				int labeldci6 = 24;
				retval = tmp4.flatmap((InternalFunction)(new GenericInternalFunction(dci5, labeldci6, new object[]{ ((Compound)state[0]).cdr, (Compound)state[1], (Globals)state[4]})));}break;
			case 24:{
				retval = EvaluateSegmentGoal((Compound)state[0], (Compound)state[1], env, (Frame)(arg), (Globals)state[2]);}break;
			case 23:{
				 // Label 23 tries the CurValueTypeSymbol value for EvaluateWrappedGoal and defers
				 // the SngValueTypeSymbol value to label 22.
				 Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp7 = MatchFalseGoal((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
				DelayedCallInterface dci8 = (DelayedCallInterface)this;
				int labeldci9 = 22;
				retval = tmp7.interleave((Forzable)(new GenericPromise(dci8, labeldci9, new object[]{ (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]})));}break;
			case 22:{
				retval = MatchTruthGoal((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);}break;
			case 21:{
				retval = ForwardSingleGoal((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);}break;
			case 20:{
				retval = EvaluateSegmentRest((Compound)state[0], (Compound)state[1], env, (Frame)(arg), (Globals)state[2]);}break;
			case 19:{
				 // Label 19 is the EvaluateSegmentRest counterpart of label 25, continuing through
				 // label 18.
				 Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp10 = CheckEmptyRest(((Compound)state[0]).car , (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				DelayedCallInterface dci11 = (DelayedCallInterface)this;
				int labeldci12 = 18;
				retval = tmp10.flatmap((InternalFunction)(new GenericInternalFunction(dci11, labeldci12, new object[]{ ((Compound)state[0]).cdr, (Compound)state[1], (Globals)state[4]})));}break;
			case 18:{
				retval = EvaluateSegmentRest((Compound)state[0], (Compound)state[1], env, (Frame)(arg), (Globals)state[2]);}break;
			case 17:{
				 // Label 17 tries the CurValueTypeSymbol value for EvaluateWrappedRest and defers
				 // the SngValueTypeSymbol value to label 16.
				 Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp13 = MatchFalseRest((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
				DelayedCallInterface dci14 = (DelayedCallInterface)this;
				int labeldci15 = 16;
				retval = tmp13.interleave((Forzable)(new GenericPromise(dci14, labeldci15, new object[]{ (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]})));}break;
			case 16:{
				retval = MatchTruthRest((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);}break;
			case 15:{
				// Label 15 is the per-solution form of apply's closureid 2 body: each matched
				// frame is adjoined and DefineQueryResult runs on it.
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				retval = DefineQueryResult(InternalFunction.addjoinresult, (Globals)state[0]);}break;
			case 14:{
				retval = EvaluateClauseList((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);}break;
			case 13:{
				retval = BindTailGoal((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);}break;
			case 12:{
				 Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp16 = DispatchHeadGoal((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
				DelayedCallInterface dci17 = (DelayedCallInterface)this;
				int labeldci18 = 11;
				retval = tmp16.interleave((Forzable)(new GenericPromise(dci17, labeldci18, new object[]{ (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]})));}break;
			case 11:{
				retval = DispatchGoal((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);}break;
			case 10:{
				retval = ReturnFrameIfPending((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);}break;
			// Label 9 filters one value from the EqualQuerySymbol relation when FilterMatchResult
			// got several: any value other than Globals.FALSE passes on the frame saved in
			// state[0], and FALSE drops it.
			case 9:{
				if(!(arg == Globals.FALSE))
				{
					retval = (Flowable)(state[0]);
				}
				else
				{
					return KStream.theEmptyStream;
				}break;
			}
			case 8:{
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				// Label 8 is the per-solution form of apply's closureid 1 body, EvaluateIfGoal.
				retval = EvaluateIfGoal(InternalFunction.addjoinresult, (Globals)state[0]);}break;
			case 7:{
				retval = EvaluateRuleTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);}break;
			case 6:{
				retval = BindRuleFrame((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);}break;
			case 5:{
				retval = BindRuleTerm((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);}break;
			case 4:{
				// Labels 4 and 3 reduce the condition value inside EvaluateIfGoal; arg here is
				// that value, not a frame.
				retval = ReduceConditional(arg, (Environment)state[0], (Globals)state[1]);}break;
			case 3:{
				retval = ReduceConditionalConstant(arg, (Environment)state[0], (Globals)state[1]);}break;
			case 2:{
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				// Label 2 is the per-solution form of apply's closureid 0 body, EvaluateFindGoal.
				retval = EvaluateFindGoal(InternalFunction.addjoinresult, (Globals)state[0]);}break;
			case 1:{
				retval = EvaluateCaseList((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);}break;
			case 0:{
				retval = BindCaseFrame((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);}break;
		};
		return retval;
		}
		/// <summary>
		/// Rebuilds the closure over another environment with the same closureid; passing null for
		/// globals changes nothing because the constructor ignores it.
		/// </summary>
		public  override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new QueryClosure(closureid, env, null); }
		/// <summary>
		/// Matches args against the pattern for closureid and, on success, runs that pattern's body
		/// on env extended with the match frame. When exp is CallXOperatorSymbol every solution
		/// goes through the body by flatmap, and the results are merged; for any other exp only the
		/// first solution, taken with getHead, reaches the body. A failed match, including an empty
		/// args list, is settled by the code after the switch.
		/// </summary>
		public override  Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Globals globals)
		{
			Flowable retval = null;
			Flowable matchresult = null;
			switch(closureid)
			{
				case 3:{
					matchresult = EvaluateConjunction(args, env, globals);
					if(matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
					// Example: if the match yields two frames and exp is not CallXOperatorSymbol,
					// only the first frame is used; with CallXOperatorSymbol, label 32 runs
					// SolveQuery once for each of the two frames.
					if(exp != TranslationSymbols.CallXOperatorSymbol)
					{
					retval = RunGoalWithEnv(env.adjoin((Frame)(matchresult.getHead())), globals);
					}
					else
					{
					Flowable tmp17 = matchresult;
					DelayedCallInterface dci18 = (DelayedCallInterface)this;
					int labeldci19 = 32;
					retval = tmp17.flatmap((InternalFunction)(new GenericInternalFunction(dci18, labeldci19, new object[]{ globals})));
					}
					}}break;
				// closureid 2 follows the same scheme with DefineQueryResult as the body and label
				// 15 for the per-solution path.
				case 2:{
					matchresult = EvaluateSolutionsList(args, env, globals);
					if(matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
					if(exp != TranslationSymbols.CallXOperatorSymbol)
					{
					retval = DefineQueryResult(env.adjoin((Frame)(matchresult.getHead())), globals);
					}
					else
					{
					Flowable tmp20 = matchresult;
					DelayedCallInterface dci21 = (DelayedCallInterface)this;
					int labeldci22 = 15;
					retval = tmp20.flatmap((InternalFunction)(new GenericInternalFunction(dci21, labeldci22, new object[]{ globals})));
					}
					}}break;
				// closureid 1 follows the same scheme with EvaluateIfGoal as the body and label 8
				// for the per-solution path.
				case 1:{
					matchresult = EvaluateRuleList(args, env, globals);
					if(matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
					if(exp != TranslationSymbols.CallXOperatorSymbol)
					{
					retval = EvaluateIfGoal(env.adjoin((Frame)(matchresult.getHead())), globals);
					}
					else
					{
					Flowable tmp23 = matchresult;
					DelayedCallInterface dci24 = (DelayedCallInterface)this;
					int labeldci25 = 8;
					retval = tmp23.flatmap((InternalFunction)(new GenericInternalFunction(dci24, labeldci25, new object[]{ globals})));
					}
					}}break;
				// closureid 0 follows the same scheme with EvaluateFindGoal as the body and label
				// 2 for the per-solution path.
				case 0:{
					matchresult = EvaluateSwitchRules(args, env, globals);
					if(matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
					if(exp != TranslationSymbols.CallXOperatorSymbol)
					{
					retval = EvaluateFindGoal(env.adjoin((Frame)(matchresult.getHead())), globals);
					}
					else
					{
					Flowable tmp26 = matchresult;
					DelayedCallInterface dci27 = (DelayedCallInterface)this;
					int labeldci28 = 2;
					retval = tmp26.flatmap((InternalFunction)(new GenericInternalFunction(dci27, labeldci28, new object[]{ globals})));
					}
					}}break;
			}
			// The comparison is by reference with the shared empty stream, which every matcher in
			// this class returns on failure, so an args list of the wrong shape or length lands
			// here.
			if(matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
			// A failed match gives no solutions under CallXOperatorSymbol, a SymbolAtom exp is
			// handed back unchanged, and any other exp raises OutOfTheLanguageException carrying
			// exp.
			if(exp == TranslationSymbols.CallXOperatorSymbol)
			{
			retval = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
			if(exp is SymbolAtom)
			{
			retval = (Flowable)(exp);
			}
			else
			{
			Flowable tmp29 = exp;
			throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(tmp29);
			}
			}
			}
			return retval;
		}
		/// <summary>
		/// Pattern for closureid 3, started from an empty PairFrame. The first element must be a
		/// bare LongTypeSymbol form, meaning WfeHelper.wfeFunctorCheckExpression accepts it for
		/// that symbol and the compound it returns has a nil cdr. The second must be a bare
		/// DoubleTypeSymbol, CurrencyTypeSymbol or SingleTypeSymbol form (EvaluateDisjunction).
		/// Exactly one element must follow, and BindSingleGoal binds it to ExprSymbol. Labels 31
		/// and 30 chain these steps.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConjunction(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if(exp != Compound.nil)
			{
				Flowable tmp30 = MatchCoreGoal(exp.car, cframe, env, globals);
				DelayedCallInterface dci31 = (DelayedCallInterface)this;
				int labeldci32 = 31;
				return tmp30.flatmap((InternalFunction)(new GenericInternalFunction(dci31, labeldci32, new object[]{ exp.cdr, env, globals})));
			}
			else
			{
			return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Second step of the closureid 3 pattern: a list that ends after the first element fails
		/// here, and the frames from EvaluateDisjunction go with the remaining tail to
		/// BindSingleGoal through label 30.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueConjunction(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				Flowable tmp33 = EvaluateDisjunction(exp.car, cframe, env, globals);
				DelayedCallInterface dci34 = (DelayedCallInterface)this;
				int labeldci35 = 30;
				return tmp33.flatmap((InternalFunction)(new GenericInternalFunction(dci34, labeldci35, new object[]{ exp.cdr, env, globals})));
			}
			else
			{
			return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Last step: succeeds only when exactly one element is left, so a tail of (x) binds
		/// ExprSymbol to x, while an empty tail or (x y) gives the empty stream. The extended frame
		/// is itself returned as the one-solution result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleGoal(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(TranslationSymbols.ExprSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
				return cframe;
			}
			else
			{
			return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Tries the three accepted forms for the second element in the order DoubleTypeSymbol,
		/// CurrencyTypeSymbol (label 29), SingleTypeSymbol (label 28). Later alternatives are
		/// wrapped in promises rather than run here, and each starts from the frame saved in
		/// origcframe.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDisjunction(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame origcframe = (Frame)(cframe); Flowable retval = null;
			retval = MatchLeftGoal(exp, cframe, env, globals);
			Flowable tmp36 = retval;
			DelayedCallInterface dci37 = (DelayedCallInterface)this;
			int labeldci38 = 29;
			return tmp36.interleave((Forzable)(new GenericPromise(dci37, labeldci38, new object[]{ exp, origcframe, env, globals})));
		}
		/// <summary>
		/// Thin forwarders reached from labels 28 and 29 of EvaluateDisjunction.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSexpGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchRecursiveGoal(exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunGoalExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchHeadGoal(exp, cframe, env, globals);
		}
		/// <summary>
		/// The return value of the functor check replaces exp, so the cdr test applies to the
		/// compound the helper returned, not to the original argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRecursiveGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(TranslationSymbols.SingleTypeSymbol))) != null)
			{
				return ReturnFrameIfEmpty(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Nil-tail test used after each functor check: a nil rest returns the frame unchanged as a
		/// single solution, and anything else returns the empty stream; the other ReturnFrameIf
		/// helpers in this class have the same body.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
			return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts a bare CurrencyTypeSymbol form; used as the second alternative of
		/// EvaluateDisjunction.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(TranslationSymbols.CurrencyTypeSymbol))) != null)
			{
				return ReturnFrameIfEmptyTail(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
			return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts a bare DoubleTypeSymbol form; the first alternative of EvaluateDisjunction.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeftGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(TranslationSymbols.DoubleTypeSymbol))) != null)
			{
				return ReturnFrameIfEmptyLeft(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfEmptyLeft(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
			return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts a bare LongTypeSymbol form; the first element of the closureid 3 pattern.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCoreGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(TranslationSymbols.LongTypeSymbol))) != null)
			{
				return ReturnFrameIfNilCore(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfNilCore(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
			return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body for closureid 3, reached from apply or label 32.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunGoalWithEnv(Environment env, Globals globals)
		{
			return SolveQuery(env, globals);
		}
		/// <summary>
		/// Reads the element bound to ExprSymbol and tries two shapes in order, using only the
		/// first frame of the first shape that matches. CheckGoalExpression accepts a checked
		/// compound whose head is a DblValueTypeSymbol, CurValueTypeSymbol or SngValueTypeSymbol
		/// value and whose only other element is a string matching the segment pattern.
		/// MatchAlternativeGoal accepts a NegTypeSymbol form that wraps such a compound. When
		/// neither matches, the expression is rebuilt through ToResSymbol and FuncallSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveQuery(Environment env, Globals globals)
		{
			Sexp matchresult = env.lookupVariable(TranslationSymbols.ExprSymbol).getHead(); Flowable tmpresult = null;
			Frame cframe = PairFrame.nil;
			// condresult is true when the first shape fails; the second shape is only tried in
			// that case, so a value matching both always takes the first branch.
			bool condresult = (tmpresult = CheckGoalExpression(matchresult, cframe, env, globals)) == KStream.theEmptyStream;
			if(!condresult)
			{
				env = env.adjoin((Frame)(tmpresult.getHead()));
				// The segment bound to ExpressionSymbol is put in a list and passed to
				// StringSymbol, whose result goes to LngValueSymbol. When IncVarSizeSymbol's value
				// is Globals.FALSE, that result and the result of calling LongSymbol with no
				// arguments are then passed to CastSymbol; otherwise the LngValueSymbol result is
				// returned directly.
				return (env.lookupVariable(TranslationSymbols.IncVarSizeSymbol).getHead() == Globals.FALSE) ?env.lookupVariable(TranslationSymbols.CastSymbol).apply(env.lookupVariable(TranslationSymbols.LngValueSymbol).apply(env.lookupVariable(TranslationSymbols.StringSymbol).apply(env.lookupVariable(TranslationSymbols.ExpressionSymbol).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Compound.nil)), null, globals).crossCons(env.lookupVariable(TranslationSymbols.LongSymbol).apply((Compound)Compound.nil, null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Compound.nil))), null, globals):env.lookupVariable(TranslationSymbols.LngValueSymbol).apply(env.lookupVariable(TranslationSymbols.StringSymbol).apply(env.lookupVariable(TranslationSymbols.ExpressionSymbol).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Compound.nil)), null, globals);
			}
			else
			{
			condresult = (tmpresult = MatchAlternativeGoal(matchresult, cframe, env, globals)) == KStream.theEmptyStream;
			if(!condresult)
			{
				env = env.adjoin((Frame)(tmpresult.getHead()));
				// The same StringSymbol and LngValueSymbol chain wrapped in MinusOpSymbol. Here
				// the CastSymbol step with the LongSymbol result sits inside MinusOpSymbol when
				// IncVarSizeSymbol's value is not Globals.FALSE, and is left out when it is.
				return (env.lookupVariable(TranslationSymbols.IncVarSizeSymbol).getHead() == Globals.FALSE) ?env.lookupVariable(TranslationSymbols.MinusOpSymbol).apply(env.lookupVariable(TranslationSymbols.LngValueSymbol).apply(env.lookupVariable(TranslationSymbols.StringSymbol).apply(env.lookupVariable(TranslationSymbols.ExpressionSymbol).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Compound.nil)), null, globals):env.lookupVariable(TranslationSymbols.MinusOpSymbol).apply(env.lookupVariable(TranslationSymbols.CastSymbol).apply(env.lookupVariable(TranslationSymbols.LngValueSymbol).apply(env.lookupVariable(TranslationSymbols.StringSymbol).apply(env.lookupVariable(TranslationSymbols.ExpressionSymbol).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Compound.nil)), null, globals).crossCons(env.lookupVariable(TranslationSymbols.LongSymbol).apply((Compound)Compound.nil, null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Compound.nil))), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Compound.nil)), null, globals);
			}
			else
			{
			tmpresult = PairFrame.nil;
			env = env.adjoin((Frame)(tmpresult.getHead()));
			// Fallback: ToResSymbol is applied to the ExprSymbol value, and that result is called
			// through FuncallSymbol with IdSymbol applied to a one-element list of
			// ConvertToInt32Method. CachedCompound11 is built on first use, kept in
			// ConversionSymbols and reused afterwards, including by DefineQueryResult.
			return env.lookupVariable(TranslationSymbols.FuncallSymbol).apply(env.lookupVariable(TranslationSymbols.IdSymbol).apply(ConversionSymbols.CachedCompound11 != null ? ConversionSymbols.CachedCompound11 : (ConversionSymbols.CachedCompound11 = ((Compound)new Compound((Sexp)ConversionSymbols.ConvertToInt32Method, (Compound)Compound.nil))), null, globals).crossCons(env.lookupVariable(TranslationSymbols.ToResSymbol).apply(env.lookupVariable(TranslationSymbols.ExprSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Compound.nil))), null, globals);
			}
			}
		}
		/// <summary>
		/// Accepts a bare NegTypeSymbol head with exactly one argument (ForwardAlternativeArgs);
		/// that argument must pass WfeHelper.wfeCheckExpression, and its compound goes through
		/// EvaluateGoalList, the same head-then-string pattern CheckGoalExpression uses.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(TranslationSymbols.NegTypeSymbol))) != null)
			{
				return ForwardAlternativeArgs(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Empty or longer argument lists give the empty stream; only a single argument is checked
		/// further.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForwardAlternativeArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchCheckedGoal(exp.car, cframe, env, globals);
			}
			else
			{
			return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The compound returned by WfeHelper.wfeCheckExpression, not the original exp, is what
		/// EvaluateGoalList matches.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCheckedGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return EvaluateGoalList(((Compound)exp), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// First element is one of the value symbols (EvaluateWrappedGoal); the rest goes with each
		/// resulting frame to ForwardGoalArgs through label 27.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGoalList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				Flowable tmp39 = EvaluateWrappedGoal(exp.car, cframe, env, globals);
				DelayedCallInterface dci40 = (DelayedCallInterface)this;
				int labeldci41 = 27;
				return tmp39.flatmap((InternalFunction)(new GenericInternalFunction(dci40, labeldci41, new object[]{ exp.cdr, env, globals})));
			}
			else
			{
			return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// After the head exactly one element must remain, and MatchStringGoal matches it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForwardGoalArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchStringGoal(exp.car, cframe, env, globals);
			}
			else
			{
			return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Only a StringAtom passes; its characters, as a list from toCharList, go on to the
		/// segment match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp is StringAtom)
			{
				return EvaluateCharGoal(((StringAtom)(exp)).toCharList(), cframe, env, globals);
			}
			else
			{
			return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The whole character list is both the segment start and the current position, so matching
		/// starts with an empty prefix.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCharGoal(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return EvaluateSegmentGoal(exp, exp, env, cframe, globals);
		}
		/// <summary>
		/// Splits a character list into a prefix bound to ExpressionSymbol as a SegmentAtom and a
		/// tail that is either empty or exactly one HashCharacter (EvaluateTailGoal). At each
		/// position the tail is tried first; on success that answer is returned interleaved with a
		/// promise (label 25) for longer prefixes. Otherwise the current character must not be
		/// DotCharacter, the position advances and setEnd moves the segment end. Example for a, b,
		/// HashCharacter: the tail fails at a and b, both are consumed, at HashCharacter the tail
		/// succeeds with prefix a b, and the promise later yields the whole list with an empty
		/// tail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentGoal(Compound exp, Compound iseg, Environment env, Frame cframe, Globals globals)
		{
			Flowable retval = null;
			// cframe is kept without the ExpressionSymbol binding so that label 25 restarts longer
			// prefixes from it; matchresult starts as the same frame and is threaded through the
			// per-character checks.
			Frame extendframe = (Frame)(cframe); Flowable matchresult = (Flowable)(cframe); SegmentAtom segment = new SegmentAtom((iseg), (exp));
			extendframe = extendframe.addBinding(new Binding(TranslationSymbols.ExpressionSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(segment)));
			while(exp != Compound.nil)
			{
			// The tail test always uses extendframe, so a successful answer carries the
			// SegmentAtom with its end at the current position.
			retval = EvaluateTailGoal(exp, (Frame)extendframe, env, globals);
			if(retval != KStream.theEmptyStream)
			{
				Flowable tmp42 = retval;
				DelayedCallInterface dci43 = (DelayedCallInterface)this;
				int labeldci44 = 25;
				return tmp42.interleave((Forzable)(new GenericPromise(dci43, labeldci44, new object[]{ exp, iseg, cframe, env, globals})));
			}
			// A DotCharacter at a position where the tail test failed ends the whole match with
			// the empty stream, so no solution contains a DotCharacter.
			matchresult = EvaluateCheckGoal(exp.car, (Frame)matchresult, env, globals);
			if(matchresult != KStream.theEmptyStream)
			{
				exp = exp.cdr;
				// Only a one-frame result lets the loop continue in place; several frames send the
				// rest of the list to label 26, which restarts EvaluateSegmentGoal for each frame
				// with the same start.
				if(matchresult.isSingletonStream())
				{
					matchresult = (Frame)(matchresult.getHead());
				}
				else
				{
					Flowable tmp45 = matchresult;
					DelayedCallInterface dci46 = (DelayedCallInterface)this;
					int labeldci47 = 26;
					return tmp45.flatmap((InternalFunction)(new GenericInternalFunction(dci46, labeldci47, new object[]{ exp, iseg,globals})));
				}
			}
			else
			{
			return KStream.theEmptyStream;
			}
			// setEnd runs after exp has advanced, so the SegmentAtom handed to the binding now
			// covers every character consumed so far.
			segment.setEnd(exp);
			}
			// Reached only after every character was consumed: the tail is then the empty list,
			// which EvaluateTailGoal accepts, so the whole list becomes the segment; an empty
			// character list matches once with an empty segment.
			return EvaluateTailGoal(exp, (Frame)extendframe, env, globals);
		}
		/// <summary>
		/// Negation of CheckLiteralGoal: passes the frame through for any character except
		/// DotCharacter, which gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCheckGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(CheckLiteralGoal(exp, cframe, env, globals) != KStream.theEmptyStream)
			{
			return KStream.theEmptyStream;
			}
			else
			{
			return cframe;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTailGoal(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return EvaluateSequenceGoal(exp, cframe, env, globals);
		}
		/// <summary>
		/// Accepts a tail that is empty, or exactly one HashCharacter with nothing after it. In the
		/// HashCharacter branch the second interleaved term tests the whole tail for nil, which
		/// cannot hold there, so it adds no solution. Example: a tail of HashCharacter alone gives
		/// one frame, HashCharacter followed by anything gives none.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequenceGoal(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(Compound.nil == exp)
			{
				return ReturnFrameIfNil(exp, cframe, env, globals);
			}
			else
			{
			Flowable matchresult = CheckEmptyGoal(exp.car, cframe, env, globals);
			if(matchresult != KStream.theEmptyStream)
			{
				return ReturnFrameIfNil(exp.cdr, (Frame)(matchresult), env, globals).interleave((Forzable)(ReturnFrameIfNil(exp, cframe, env, globals)));
			}
			else
			{
			return ReturnFrameIfNil(exp, cframe, env, globals);
			}}
		}
		/// <summary>
		/// Passes the frame through only when exp equals ConversionSymbols.HashCharacter under
		/// equalp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEmptyGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(!(exp.equalp(ConversionSymbols.HashCharacter)))
			{
			return KStream.theEmptyStream;
			}
			else
			{
			return cframe;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfNil(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
			return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Passes the frame through only when exp equals ConversionSymbols.DotCharacter under
		/// equalp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckLiteralGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(!(exp.equalp(ConversionSymbols.DotCharacter)))
			{
			return KStream.theEmptyStream;
			}
			else
			{
			return cframe;
			}
		}
		/// <summary>
		/// The head of the goal list may be a DblValueTypeSymbol, CurValueTypeSymbol or
		/// SngValueTypeSymbol value, tried in that order through labels 23 and 22 and merged by
		/// interleave, each starting from the original frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateWrappedGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame origcframe = (Frame)(cframe); Flowable retval = null;
			retval = MatchNilGoal(exp, cframe, env, globals);
			Flowable tmp48 = retval;
			DelayedCallInterface dci49 = (DelayedCallInterface)this;
			int labeldci50 = 23;
			return tmp48.interleave((Forzable)(new GenericPromise(dci49, labeldci50, new object[]{ exp, origcframe, env, globals})));
		}
		/// <summary>
		/// Matches SngValueTypeSymbol itself, or a typed expression whose inner expression from
		/// getExpression equals it; the frame comes back unchanged, so nothing is bound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTruthGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(!(exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(TranslationSymbols.SngValueTypeSymbol))
			|| (exp.typedExpressionp() && exp.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(TranslationSymbols.SngValueTypeSymbol)))))
			{
			return KStream.theEmptyStream;
			}
			else
			{
			return cframe;
			}
		}
		/// <summary>
		/// Same test as MatchTruthGoal, for CurValueTypeSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFalseGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(!(exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(TranslationSymbols.CurValueTypeSymbol))
			|| (exp.typedExpressionp() && exp.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(TranslationSymbols.CurValueTypeSymbol)))))
			{
			return KStream.theEmptyStream;
			}
			else
			{
			return cframe;
			}
		}
		/// <summary>
		/// Same test as MatchTruthGoal, for DblValueTypeSymbol; this is the first alternative
		/// tried.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNilGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(!(exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(TranslationSymbols.DblValueTypeSymbol))
			|| (exp.typedExpressionp() && exp.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(TranslationSymbols.DblValueTypeSymbol)))))
			{
			return KStream.theEmptyStream;
			}
			else
			{
			return cframe;
			}
		}
		/// <summary>
		/// First shape tried by SolveQuery: exp must pass WfeHelper.wfeCheckExpression, and the
		/// compound it returns is matched by EvaluateNestedGoal.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckGoalExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return EvaluateNestedGoal(((Compound)exp), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// First element is one of the value symbols (EvaluateWrappedRest); the rest goes with each
		/// resulting frame to ForwardSingleGoal through label 21.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNestedGoal(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				Flowable tmp51 = EvaluateWrappedRest(exp.car, cframe, env, globals);
				DelayedCallInterface dci52 = (DelayedCallInterface)this;
				int labeldci53 = 21;
				return tmp51.flatmap((InternalFunction)(new GenericInternalFunction(dci52, labeldci53, new object[]{ exp.cdr, env, globals})));
			}
			else
			{
			return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// After the head exactly one element must remain, and it must be a StringAtom
		/// (EvaluateStringGoal).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForwardSingleGoal(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return EvaluateStringGoal(exp.car, cframe, env, globals);
			}
			else
			{
			return KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateStringGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp is StringAtom)
			{
				return EvaluateStringChars(((StringAtom)(exp)).toCharList(), cframe, env, globals);
			}
			else
			{
			return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The whole character list is both the segment start and the current position, as in
		/// EvaluateCharGoal.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateStringChars(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return EvaluateSegmentRest(exp, exp, env, cframe, globals);
		}
		/// <summary>
		/// Same prefix-and-tail matching as EvaluateSegmentGoal, with its own continuation labels
		/// 19, 18 and 20. The ExpressionSymbol segment bound here is what SolveQuery later passes
		/// to StringSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentRest(Compound exp, Compound iseg, Environment env, Frame cframe, Globals globals)
		{
			Flowable retval = null;
			Frame extendframe = (Frame)(cframe); Flowable matchresult = (Flowable)(cframe); SegmentAtom segment = new SegmentAtom((iseg), (exp));
			extendframe = extendframe.addBinding(new Binding(TranslationSymbols.ExpressionSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(segment)));
			while(exp != Compound.nil)
			{
			retval = EvaluateTailRest(exp, (Frame)extendframe, env, globals);
			if(retval != KStream.theEmptyStream)
			{
				Flowable tmp54 = retval;
				DelayedCallInterface dci55 = (DelayedCallInterface)this;
				int labeldci56 = 19;
				return tmp54.interleave((Forzable)(new GenericPromise(dci55, labeldci56, new object[]{ exp, iseg, cframe, env, globals})));
			}
			// As in EvaluateSegmentGoal, a DotCharacter reached before a successful tail makes the
			// whole match fail.
			matchresult = CheckEmptyRest(exp.car, (Frame)matchresult, env, globals);
			if(matchresult != KStream.theEmptyStream)
			{
				exp = exp.cdr;
				if(matchresult.isSingletonStream())
				{
					matchresult = (Frame)(matchresult.getHead());
				}
				else
				{
					Flowable tmp57 = matchresult;
					DelayedCallInterface dci58 = (DelayedCallInterface)this;
					int labeldci59 = 20;
					return tmp57.flatmap((InternalFunction)(new GenericInternalFunction(dci58, labeldci59, new object[]{ exp, iseg,globals})));
				}
			}
			else
			{
			return KStream.theEmptyStream;
			}
			// Moves the end of the bound segment to the new position.
			segment.setEnd(exp);
			}
			return EvaluateTailRest(exp, (Frame)extendframe, env, globals);
		}
		/// <summary>
		/// Passes the frame through for any character except DotCharacter.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEmptyRest(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(CheckLiteralRest(exp, cframe, env, globals) != KStream.theEmptyStream)
			{
			return KStream.theEmptyStream;
			}
			else
			{
			return cframe;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTailRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return EvaluateSequenceRest(exp, cframe, env, globals);
		}
		/// <summary>
		/// Accepts an empty tail or exactly one HashCharacter, as EvaluateSequenceGoal does.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequenceRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(Compound.nil == exp)
			{
				return ReturnFrameIfNilRest(exp, cframe, env, globals);
			}
			else
			{
			Flowable matchresult = CheckEmptyLead(exp.car, cframe, env, globals);
			if(matchresult != KStream.theEmptyStream)
			{
				return ReturnFrameIfNilRest(exp.cdr, (Frame)(matchresult), env, globals).interleave((Forzable)(ReturnFrameIfNilRest(exp, cframe, env, globals)));
			}
			else
			{
			return ReturnFrameIfNilRest(exp, cframe, env, globals);
			}}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEmptyLead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(!(exp.equalp(ConversionSymbols.HashCharacter)))
			{
			return KStream.theEmptyStream;
			}
			else
			{
			return cframe;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfNilRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
			return KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckLiteralRest(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(!(exp.equalp(ConversionSymbols.DotCharacter)))
			{
			return KStream.theEmptyStream;
			}
			else
			{
			return cframe;
			}
		}
		/// <summary>
		/// Tries DblValueTypeSymbol now and defers CurValueTypeSymbol and SngValueTypeSymbol to
		/// labels 17 and 16, each starting from the saved frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateWrappedRest(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame origcframe = (Frame)(cframe); Flowable retval = null;
			retval = MatchNilRest(exp, cframe, env, globals);
			Flowable tmp60 = retval;
			DelayedCallInterface dci61 = (DelayedCallInterface)this;
			int labeldci62 = 17;
			return tmp60.interleave((Forzable)(new GenericPromise(dci61, labeldci62, new object[]{ exp, origcframe, env, globals})));
		}
		/// <summary>
		/// Matches SngValueTypeSymbol or a typed expression wrapping it, binding nothing.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTruthRest(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(!(exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(TranslationSymbols.SngValueTypeSymbol))
			|| (exp.typedExpressionp() && exp.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(TranslationSymbols.SngValueTypeSymbol)))))
			{
			return KStream.theEmptyStream;
			}
			else
			{
			return cframe;
			}
		}
		/// <summary>
		/// Matches CurValueTypeSymbol or a typed expression wrapping it, binding nothing.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFalseRest(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(!(exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(TranslationSymbols.CurValueTypeSymbol))
			|| (exp.typedExpressionp() && exp.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(TranslationSymbols.CurValueTypeSymbol)))))
			{
			return KStream.theEmptyStream;
			}
			else
			{
			return cframe;
			}
		}
		/// <summary>
		/// Matches DblValueTypeSymbol or a typed expression wrapping it, binding nothing.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNilRest(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(!(exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(TranslationSymbols.DblValueTypeSymbol))
			|| (exp.typedExpressionp() && exp.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(TranslationSymbols.DblValueTypeSymbol)))))
			{
			return KStream.theEmptyStream;
			}
			else
			{
			return cframe;
			}
		}
		/// <summary>
		/// Pattern for closureid 2, from an empty PairFrame: a bare IntegerTypeSymbol form, then a
		/// bare SingleTypeSymbol, DoubleTypeSymbol or CurrencyTypeSymbol form (EvaluateHeadGoal),
		/// then exactly one element bound to ExprSymbol (BindTailGoal). Labels 14 and 13 chain the
		/// steps.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSolutionsList(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if(exp != Compound.nil)
			{
				Flowable tmp63 = DispatchStringGoal(exp.car, cframe, env, globals);
				DelayedCallInterface dci64 = (DelayedCallInterface)this;
				int labeldci65 = 14;
				return tmp63.flatmap((InternalFunction)(new GenericInternalFunction(dci64, labeldci65, new object[]{ exp.cdr, env, globals})));
			}
			else
			{
			return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Second step of the closureid 2 pattern; fails when the list ended after the first
		/// element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateClauseList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				Flowable tmp66 = EvaluateHeadGoal(exp.car, cframe, env, globals);
				DelayedCallInterface dci67 = (DelayedCallInterface)this;
				int labeldci68 = 13;
				return tmp66.flatmap((InternalFunction)(new GenericInternalFunction(dci67, labeldci68, new object[]{ exp.cdr, env, globals})));
			}
			else
			{
			return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Succeeds only when exactly one element remains, binding it to ExprSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailGoal(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(TranslationSymbols.ExprSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
				return cframe;
			}
			else
			{
			return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Tries SingleTypeSymbol now, then DoubleTypeSymbol (label 12) and CurrencyTypeSymbol
		/// (label 11), each from the saved frame, merged by interleave.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHeadGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame origcframe = (Frame)(cframe); Flowable retval = null;
			retval = DispatchCallGoal(exp, cframe, env, globals);
			Flowable tmp69 = retval;
			DelayedCallInterface dci70 = (DelayedCallInterface)this;
			int labeldci71 = 12;
			return tmp69.interleave((Forzable)(new GenericPromise(dci70, labeldci71, new object[]{ exp, origcframe, env, globals})));
		}
		/// <summary>
		/// Forwarders reached from labels 11 and 12.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return DispatchTruthGoal(exp, cframe, env, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchHeadGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return DispatchNilGoal(exp, cframe, env, globals);
		}
		/// <summary>
		/// Accepts a bare CurrencyTypeSymbol form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchTruthGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(TranslationSymbols.CurrencyTypeSymbol))) != null)
			{
				return ReturnFrameIfNilGoal(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfNilGoal(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
			return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts a bare DoubleTypeSymbol form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchNilGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(TranslationSymbols.DoubleTypeSymbol))) != null)
			{
				return ReturnFrameIfNilTail(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfNilTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
			return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts a bare SingleTypeSymbol form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchCallGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(TranslationSymbols.SingleTypeSymbol))) != null)
			{
				return ReturnFrameIfNilCall(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfNilCall(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
			return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts a bare IntegerTypeSymbol form; the first element of the closureid 2 pattern.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchStringGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(TranslationSymbols.IntegerTypeSymbol))) != null)
			{
				return ReturnFrameIfNilString(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfNilString(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
			return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body for closureid 2. It defines ResExprSymbol as ToResSymbol applied to the ExprSymbol
		/// value, and ResFunIdSymbol as IdSymbol applied to a list of ConvertToInt32Method when
		/// IncVarSizeSymbol's value is not Globals.FALSE, else to a list of ConvertToInt16Method.
		/// forceAllSolutions is called on each defined value. Both definitions must be in place
		/// before ResolveQueryBody and LookupQueryRelation read them.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineQueryResult(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(TranslationSymbols.ResExprSymbol, env.lookupVariable(TranslationSymbols.ToResSymbol).apply(env.lookupVariable(TranslationSymbols.ExprSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Compound.nil)), null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(TranslationSymbols.ResFunIdSymbol, (env.lookupVariable(TranslationSymbols.IncVarSizeSymbol).getHead() != Globals.FALSE) ?env.lookupVariable(TranslationSymbols.IdSymbol).apply(ConversionSymbols.CachedCompound11 != null ? ConversionSymbols.CachedCompound11 : (ConversionSymbols.CachedCompound11 = ((Compound)new Compound((Sexp)ConversionSymbols.ConvertToInt32Method, (Compound)Compound.nil))), null, globals):env.lookupVariable(TranslationSymbols.IdSymbol).apply(ConversionSymbols.CachedCompound12 != null ? ConversionSymbols.CachedCompound12 : (ConversionSymbols.CachedCompound12 = ((Compound)new Compound((Sexp)ConversionSymbols.ConvertToInt16Method, (Compound)Compound.nil))), null, globals))).forceAllSolutions();
			return ResolveQueryBody(env, globals);
		}
		/// <summary>
		/// If the ResExprSymbol value already is a FuncallSymbol form whose first argument equals
		/// ResFunIdSymbol under EqualQuerySymbol and which has exactly one more element, that value
		/// is returned unchanged. Otherwise it is wrapped as a FuncallSymbol call of ResFunIdSymbol
		/// on it. Example: with ResFunIdSymbol bound to F, a call of F on e comes back as it is,
		/// while a call of some G not equal to F becomes a call of F on that call.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveQueryBody(Environment env, Globals globals)
		{
			Sexp matchresult = env.lookupVariable(TranslationSymbols.ResExprSymbol).getHead(); Flowable tmpresult = null;
			Frame cframe = PairFrame.nil;
			// Only the first matching frame is adjoined, and the returned value does not depend on
			// it.
			if((tmpresult = MatchQueryGoal(matchresult, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)(tmpresult.getHead()));
				return (env.lookupVariable(TranslationSymbols.ResExprSymbol));
			}
			else
			{
			tmpresult = PairFrame.nil;
			env = env.adjoin((Frame)(tmpresult.getHead()));
			// The head of an empty PairFrame is adjoined before the wrapping call is built from
			// the ResFunIdSymbol and ResExprSymbol values.
			return env.lookupVariable(TranslationSymbols.FuncallSymbol).apply(env.lookupVariable(TranslationSymbols.ResFunIdSymbol).crossCons(env.lookupVariable(TranslationSymbols.ResExprSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Compound.nil))), null, globals);
			}
		}
		/// <summary>
		/// Accepts a FuncallSymbol form and matches its arguments with EvaluateQueryGoals.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQueryGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(TranslationSymbols.FuncallSymbol))) != null)
			{
				return EvaluateQueryGoals(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first argument is bound to FunIdSymbol and kept only where FilterMatchResult
		/// approves; label 10 then requires exactly one element left, without binding it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateQueryGoals(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				Flowable tmp72 = FilterMatchResult(BindQueryFrame(exp.car, cframe, env, globals), env, globals);
				DelayedCallInterface dci73 = (DelayedCallInterface)this;
				int labeldci74 = 10;
				return tmp72.flatmap((InternalFunction)(new GenericInternalFunction(dci73, labeldci74, new object[]{ exp.cdr, env, globals})));
			}
			else
			{
			return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Succeeds for exactly one remaining element; the element itself is not inspected or
		/// bound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfPending(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return cframe;
			}
			else
			{
			return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Keeps the frame only where the EqualQuerySymbol relation between ResFunIdSymbol and the
		/// bound FunIdSymbol holds. A single result is compared with Globals.FALSE directly;
		/// several results go through label 9, so the frame is emitted once per value that is not
		/// FALSE. Example: two non-FALSE values and one FALSE value give the frame twice.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterMatchResult(Flowable matchresult, Environment env, Globals globals)
		{
			if(matchresult == KStream.theEmptyStream)
			{
			return KStream.theEmptyStream;
			}
			else
			{
			Flowable tmpresult = null; tmpresult = null;
			// The relation is evaluated in env extended with the candidate frame, so FunIdSymbol
			// resolves to the argument just bound.
			tmpresult = LookupQueryRelation(env.adjoin((Frame)(matchresult)), globals);
			if(tmpresult == KStream.theEmptyStream)
			{
			tmpresult = KStream.theEmptyStream;
			}
			else
			{
			if(tmpresult.isSingletonStream())
			{
			if(tmpresult != Globals.FALSE)
			{
			tmpresult = (Flowable)(matchresult);
			}
			else
			{
			tmpresult = KStream.theEmptyStream;
			}
			}
			else
			{
			 Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp75 = tmpresult;
			DelayedCallInterface dci76 = (DelayedCallInterface)this;
			int labeldci77 = 9;
			tmpresult = tmp75.flatmap((InternalFunction)(new GenericInternalFunction(dci76, labeldci77, new object[]{ matchresult})));
			}
			}
			return tmpresult;
			}
		}
		/// <summary>
		/// Applies EqualQuerySymbol to the ResFunIdSymbol and FunIdSymbol values.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupQueryRelation(Environment env, Globals globals)
		{
			return env.lookupVariable(TranslationSymbols.EqualQuerySymbol).apply(env.lookupVariable(TranslationSymbols.ResFunIdSymbol).crossCons(env.lookupVariable(TranslationSymbols.FunIdSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Compound.nil))), null, globals);
		}
		/// <summary>
		/// Binds FunIdSymbol to exp with no check, so it always yields one frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindQueryFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(TranslationSymbols.FunIdSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp)));
			return cframe;
		}
		/// <summary>
		/// Pattern for closureid 1, from an empty PairFrame: a bare IntegerTypeSymbol form, with
		/// that whole element bound to IntSymbol (EvaluateRuleHead), then a bare LongTypeSymbol
		/// form (EvaluateRuleTail), then exactly one element bound to ExpressionSymbol
		/// (BindRuleFrame). Labels 7 and 6 chain the steps.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRuleList(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if(exp != Compound.nil)
			{
				Flowable tmp78 = EvaluateRuleHead(exp.car, cframe, env, globals);
				DelayedCallInterface dci79 = (DelayedCallInterface)this;
				int labeldci80 = 7;
				return tmp78.flatmap((InternalFunction)(new GenericInternalFunction(dci79, labeldci80, new object[]{ exp.cdr, env, globals})));
			}
			else
			{
			return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Second step of the closureid 1 pattern; the remaining tail goes with each frame to
		/// BindRuleFrame through label 6.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRuleTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				Flowable tmp81 = MatchRuleGoal(exp.car, cframe, env, globals);
				DelayedCallInterface dci82 = (DelayedCallInterface)this;
				int labeldci83 = 6;
				return tmp81.flatmap((InternalFunction)(new GenericInternalFunction(dci82, labeldci83, new object[]{ exp.cdr, env, globals})));
			}
			else
			{
			return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Succeeds only when exactly one element remains, binding it to ExpressionSymbol rather
		/// than ExprSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRuleFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(TranslationSymbols.ExpressionSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
				return cframe;
			}
			else
			{
			return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts a bare LongTypeSymbol form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(TranslationSymbols.LongTypeSymbol))) != null)
			{
				return ReturnFrameIfNilRule(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfNilRule(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
			return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The state array keeps the exp passed in, not the compound returned by the functor check
		/// inside MatchRuleTerm, so label 5 binds IntSymbol to the original element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRuleHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable retval = null;
			retval = MatchRuleTerm(exp, cframe, env, globals);
			Flowable tmp84 = retval;
			DelayedCallInterface dci85 = (DelayedCallInterface)this;
			int labeldci86 = 5;
			return tmp84.flatmap((InternalFunction)(new GenericInternalFunction(dci85, labeldci86, new object[]{ exp, env, globals})));
		}
		/// <summary>
		/// Binds IntSymbol to the element with no further check.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRuleTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(TranslationSymbols.IntSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp)));
			return cframe;
		}
		/// <summary>
		/// Accepts a bare IntegerTypeSymbol form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(TranslationSymbols.IntegerTypeSymbol))) != null)
			{
				return ReturnFrameIfNilRuleTail(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfNilRuleTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
			return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body for closureid 1. MUtils.the_sexecuting is given IsIntToShortForcedSymbol and the
		/// IntSymbol value, and the result is reduced by ReduceConditional through label 4. If the
		/// head of the reduced value is Globals.FALSE, the result is ToResSymbol applied to the
		/// ExpressionSymbol value; otherwise that result and ToResSymbol applied to the IntSymbol
		/// value are passed to CastSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateIfGoal(Environment env, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable conditionresult = MUtils.the_sexecuting(TranslationSymbols.IsIntToShortForcedSymbol, env.lookupVariable(TranslationSymbols.IntSymbol));
			return (conditionresult.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)(this), 4, new object[]{ env, globals})).getHead() == Globals.FALSE) ?env.lookupVariable(TranslationSymbols.ToResSymbol).apply(env.lookupVariable(TranslationSymbols.ExpressionSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Compound.nil)), null, globals):env.lookupVariable(TranslationSymbols.CastSymbol).apply(env.lookupVariable(TranslationSymbols.ToResSymbol).apply(env.lookupVariable(TranslationSymbols.ExpressionSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Compound.nil)), null, globals).crossCons(env.lookupVariable(TranslationSymbols.ToResSymbol).apply(env.lookupVariable(TranslationSymbols.IntSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Compound.nil))), null, globals);
		}
		/// <summary>
		/// A symbolic condition throws UnknownErrorException, a value other than FALSE is returned
		/// as it is, and Globals.FALSE is replaced by a choice on IncVarSizeSymbol. Trace: FALSE
		/// with IncVarSizeSymbol not FALSE stays FALSE, so EvaluateIfGoal skips the cast; FALSE
		/// with IncVarSizeSymbol FALSE becomes Globals.TRUE, which ReduceConditionalConstant
		/// returns unless it is symbolic, so the cast is applied.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConditional(Sexp arg, Environment env, Globals globals)
		{
			if(arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			else
			{
			if(arg == Globals.FALSE)
			{
				return ((env.lookupVariable(TranslationSymbols.IncVarSizeSymbol).getHead() != Globals.FALSE) ?(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Globals.FALSE:Globals.TRUE).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)(this), 3, new object[]{ env, globals}));
			}
			else
			{
			return arg;
			}}
		}
		/// <summary>
		/// Second check on the value chosen for FALSE: symbolic values throw as in
		/// ReduceConditional, and anything else, FALSE included, is returned as it is.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConditionalConstant(Sexp arg, Environment env, Globals globals)
		{
			if(arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			else
			{
			if(arg == Globals.FALSE)
			{
				return Globals.FALSE;
			}
			else
			{
			return arg;
			}}
		}
		/// <summary>
		/// Pattern for closureid 0, from an empty PairFrame: a bare ShortTypeSymbol form, then a
		/// bare StringTypeSymbol form (EvaluateCaseList), then exactly one element bound to
		/// ExprSymbol (BindCaseFrame). Labels 1 and 0 chain the steps.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSwitchRules(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if(exp != Compound.nil)
			{
				Flowable tmp87 = MatchCaseHead(exp.car, cframe, env, globals);
				DelayedCallInterface dci88 = (DelayedCallInterface)this;
				int labeldci89 = 1;
				return tmp87.flatmap((InternalFunction)(new GenericInternalFunction(dci88, labeldci89, new object[]{ exp.cdr, env, globals})));
			}
			else
			{
			return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Second step of the closureid 0 pattern; fails when the list ended after the first
		/// element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCaseList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil)
			{
				Flowable tmp90 = MatchCaseGoal(exp.car, cframe, env, globals);
				DelayedCallInterface dci91 = (DelayedCallInterface)this;
				int labeldci92 = 0;
				return tmp90.flatmap((InternalFunction)(new GenericInternalFunction(dci91, labeldci92, new object[]{ exp.cdr, env, globals})));
			}
			else
			{
			return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Succeeds only when exactly one element remains, binding it to ExprSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCaseFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(TranslationSymbols.ExprSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
				return cframe;
			}
			else
			{
			return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts a bare StringTypeSymbol form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCaseGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(TranslationSymbols.StringTypeSymbol))) != null)
			{
				return ReturnFrameIfNilCase(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfNilCase(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
			return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts a bare ShortTypeSymbol form; the first element of the closureid 0 pattern.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCaseHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(TranslationSymbols.ShortTypeSymbol))) != null)
			{
				return ReturnFrameIfNilCaseTail(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfNilCaseTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
			return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body for closureid 0: ToResSymbol applied to the ExprSymbol value is passed to a
		/// FuncallSymbol call using the id built from DoubleParseMethod, and that call is wrapped
		/// in an outer FuncallSymbol call using the id built from ConvertToInt16Method.
		/// CachedCompound12 and CachedCompound14 are built on first use and reused afterwards;
		/// CachedCompound12 is shared with DefineQueryResult.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFindGoal(Environment env, Globals globals)
		{
			return env.lookupVariable(TranslationSymbols.FuncallSymbol).apply(env.lookupVariable(TranslationSymbols.IdSymbol).apply(ConversionSymbols.CachedCompound12 != null ? ConversionSymbols.CachedCompound12 : (ConversionSymbols.CachedCompound12 = ((Compound)new Compound((Sexp)ConversionSymbols.ConvertToInt16Method, (Compound)Compound.nil))), null, globals).crossCons(env.lookupVariable(TranslationSymbols.FuncallSymbol).apply(env.lookupVariable(TranslationSymbols.IdSymbol).apply(ConversionSymbols.CachedCompound14 != null ? ConversionSymbols.CachedCompound14 : (ConversionSymbols.CachedCompound14 = ((Compound)new Compound((Sexp)ConversionSymbols.DoubleParseMethod, (Compound)Compound.nil))), null, globals).crossCons(env.lookupVariable(TranslationSymbols.ToResSymbol).apply(env.lookupVariable(TranslationSymbols.ExprSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Compound.nil)), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Compound.nil))), null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Compound.nil))), null, globals);
		}
	}
}
