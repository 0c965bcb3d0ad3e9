/*
 * Implements one closure class whose behaviour is chosen by closureid; apply sends each id to a
 * binding step and then to a body that runs in the closure's env extended with the bound frame. Id
 * 3 takes a class name, event name, event parameter name and argument list. It seeds Segres,
 * Arginitfun and Argvariable, then hands an id 4 closure to IterSegment, and each VbArg argument
 * form it sees appends one Def segment to Segres. Id 1 splits one expression into functor and
 * rest, maps an id 2 closure (EvalDepthFirst) over the rest and applies the evaluated functor to
 * the results; id 0 just evaluates its argument. Binding steps return KStream.theEmptyStream for
 * no match, and call resumes the two flatmap continuations by label.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot_By_Jousjotjd_mtq;
using static Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot_By_Jousjotjd_mtq.SymbolRegistry;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot_By_Jousjotjd_mtq
{
	[Serializable()]
	public class RelationalClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Positional binding for id 3: (c e p args) gives Classname=c, Eventname=e,
		/// EventParamName=p and ActualArgs=args. Any length other than four is no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFourArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp.Length() == 4)
			{
				newFrame = newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Classname, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				newFrame = newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Eventname, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				newFrame = newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.EventParamName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				newFrame = newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.ActualArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return newFrame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		}
		
		/// <summary>
		/// Defines Segres as the result of calling Segment with no arguments, and defines
		/// Arginitfun and Argvariable as nil, in the adjoined frame. ProcessRuleBody later changes
		/// all three with setVariable, which relies on these definitions existing in an enclosing
		/// frame. The id 4 closure is built over this same env, so it sees these three variables
		/// and the four bound by BindFourArguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveFourPartRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolRegistry.Segres, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolRegistry.Arginitfun, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolRegistry.Argvariable, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			// IterSegment receives the id 4 closure and ActualArgs as its two arguments. Its
			// return value is dropped, and the answer is read back from Segres, which the closure
			// calls extend.
			env.lookupVariable(SymbolRegistry.IterSegment).apply(new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot_By_Jousjotjd_mtq.RelationalClosure(4,env,globals).crossCons(env.lookupVariable(SymbolRegistry.ActualArgs).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolRegistry.Segres);
		}

		/// <summary>
		/// Matches only a one-element list, since the test rejects nil and any list whose cdr is
		/// not nil. (a) binds X=a, while () or (a b) is no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				newFrame = newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return newFrame;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return ResolveHeadRule(env, globals);
		}
		
		/// <summary>
		/// Takes the first value of X and accepts it only if it is headed by VbArg with exactly
		/// three operands. For such a form with operands f, t and n, the body runs with Flag1=f,
		/// Migratedtype=t and Argname=n. Anything else returns Compound.nil and leaves Segres
		/// unchanged, so a non-matching argument is skipped instead of raising.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveHeadRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolRegistry.X).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable guardResult = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(!((guardResult = MatchHeadExpression(exp, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				// Only the first frame of the match stream is adjoined.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) guardResult.getHead());
				return ProcessRuleBody(env, globals);
			}
			else {
				guardResult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}

		}
		
		/// <summary>
		/// Builds one argument declaration and appends it to Segres. It reads Classname, Eventname
		/// and EventParamName from the enclosing id 3 frame, and Argname and Migratedtype from the
		/// VbArg match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessRuleBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Asks GetEventArgMap for a value keyed by class, event and argument name and stores
			// it in Arginitfun, which the next step tests.
			env.setVariable(SymbolRegistry.Arginitfun, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.GetEventArgMap).apply(env.lookupVariable(SymbolRegistry.Classname).crossCons(env.lookupVariable(SymbolRegistry.Eventname).crossCons(env.lookupVariable(SymbolRegistry.Argname).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).forceAllSolutions();
			(env.lookupVariable(SymbolRegistry.NullQ).apply(env.lookupVariable(SymbolRegistry.Arginitfun).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.setVariable(SymbolRegistry.Argvariable, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.Def).apply(env.lookupVariable(SymbolRegistry.Argname).crossCons(env.lookupVariable(SymbolRegistry.Migratedtype).crossCons(env.lookupVariable(SymbolRegistry.DotKeyword).apply(env.lookupVariable(SymbolRegistry.IdKeyword).apply(env.lookupVariable(SymbolRegistry.EventParamName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolRegistry.Arginitfun).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)) : env.setVariable(SymbolRegistry.Argvariable, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.Def).apply(env.lookupVariable(SymbolRegistry.Argname).crossCons(env.lookupVariable(SymbolRegistry.Migratedtype).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals))).forceAllSolutions();
			// Wraps Argvariable in a one-element Segment and passes it with the current Segres to
			// AppendSegment. Each argument that reaches this body therefore adds one segment to
			// Segres.
			env.setVariable(SymbolRegistry.Segres, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.AppendSegment).apply(env.lookupVariable(SymbolRegistry.Segres).crossCons(env.lookupVariable(SymbolRegistry.Segment).apply(env.lookupVariable(SymbolRegistry.Argvariable).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).forceAllSolutions();
			// Returns nil; the output that matters is the update to Segres.
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}

		/// <summary>
		/// wfeFunctorCheckExpression returns null unless exp is headed by VbArg. On success only
		/// the operands (the cdr) go to BindThreeArguments, which extends the given cframe.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VbArg)) != null)
			{
				return BindThreeArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		}
		
		/// <summary>
		/// Positional binding into the caller's cframe: exactly three operands give Flag1,
		/// Migratedtype and Argname, and any other count is no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThreeArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Flag1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Migratedtype, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Argname, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		}
		
		/// <summary>
		/// Accepts exactly one argument and hands that element to MatchAndFlatten; an empty or
		/// longer list is no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindListItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return MatchAndFlatten(exp.car, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		}
		
		/// <summary>
		/// Matches exp structurally and, through the label 0 continuation in call, adds
		/// OriginalStructure to every resulting frame. exp here is still the unmatched original,
		/// because CheckExpressionMatch reassigns only its own parameter.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAndFlatten(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable guardResult = null;
			guardResult = CheckExpressionMatch(exp, cframe, env, globals);
			return guardResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{exp, env, globals}));
		}
		
		/// <summary>
		/// Body of the label 0 continuation: it records the whole matched expression under
		/// OriginalStructure, next to Functor and Rest.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRawExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.OriginalStructure, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// wfeCheckExpression yields null when exp fails its check. A non-null result is cast to
		/// Compound, so that cast throws if it is anything else.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckExpressionMatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return BindHeadAndTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		}
		
		/// <summary>
		/// For (f a b) this binds Functor=f and leaves (a b) for BindSegment. A nil compound has no
		/// functor and is no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadAndTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Functor, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			return BindSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds Rest to a SegmentAtom over the remaining operands with nil as its second part,
		/// giving ExecuteCollect a segment it can map over. For (f) the segment is built over nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Rest, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return cframe;
		}
		
		/// <summary>
		/// Maps an id 2 closure over Rest, so each operand goes through EvalDepthFirst, and stores
		/// the outcome in NewRest. It then evaluates Functor against the optimized environment and
		/// applies the result to NewRest spread as the argument list. For (f a b), the evaluated f
		/// is applied to the evaluated a and b, and the value is read back from Result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteCollect(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolRegistry.NewRest, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.MapSegment).apply(new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot_By_Jousjotjd_mtq.RelationalClosure(2,env,globals).crossCons(env.lookupVariable(SymbolRegistry.Rest).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolRegistry.Result, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.Eval).apply(env.lookupVariable(SymbolRegistry.Functor).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.optimize()).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).apply(env.lookupVariable(SymbolRegistry.NewRest).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals))).forceAllSolutions();
			return env.lookupVariable(SymbolRegistry.Result);
		}

		/// <summary>
		/// Same one-element rule as BindSingleArgument, used by id 2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				newFrame = newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return newFrame;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		}
		
		/// <summary>
		/// Evaluates X with EvalDepthFirst; ExecuteCollect reaches this through the id 2 closure it
		/// hands to MapSegment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupAppendBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolRegistry.EvalDepthFirst).apply(env.lookupVariable(SymbolRegistry.X).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}

		/// <summary>
		/// Same one-element rule again, used by id 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				newFrame = newFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return newFrame;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

		}
		
		/// <summary>
		/// Evaluates X against the optimized form of the environment and returns it through Result,
		/// the same way ExecuteCollect evaluates its functor.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable OptimizeAndStore(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolRegistry.Result, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(SymbolRegistry.Eval).apply(env.lookupVariable(SymbolRegistry.X).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.optimize()).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals))).forceAllSolutions();
			return env.lookupVariable(SymbolRegistry.Result);
		}

		/// <summary>
		/// Resumes the continuations given to flatmap. state holds what was packed when the
		/// GenericInternalFunction was made, so its layout depends on the label.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, System.Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable guardResult = null;
			switch (label)
			{
				case 1: 
	                // Label 1 state is {globals}. The frame is the head of arg, adjoined to this
	                // closure's own env, and the extended env is kept in the static
	                // InternalFunction.addjoinresult before ExecuteCollect runs in it.
	                InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg.getHead()));
					guardResult = ExecuteCollect(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
					break;
				case 0: 
					// Label 0 state is {exp, env, globals} from MatchAndFlatten, and arg itself is
					// cast and used as the frame.
					guardResult = BindRawExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
			}

			// A label other than 0 or 1 leaves guardResult null, and null is returned.
			return guardResult;
		}

/// <summary>
/// Chooses the branch in apply. getcopy carries it over, so a copy follows the same branch.
/// </summary>
public int closureid = 0;

/// <summary>
/// Only env reaches the base class; the globals argument is not stored, and apply works with the
/// globals passed to each call.
/// </summary>
public RelationalClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
{
			closureid = cid;
		}

/// <summary>
/// Binds args with the id's matcher and, on a match, runs the id's body in env extended with the
/// first frame. exp is the form being applied; it only shapes the no-match result and which mode id
/// 1 uses.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable guardResult = null;
			switch (closureid)
			{
				// Id 4 takes one argument form; SolveFourPartRule hands it to IterSegment.
				case 4: 
					guardResult = BindSingleArgument(args, env, globals);
					if(!(guardResult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						result = EvaluateRule(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) guardResult.getHead())), globals);
					}
					break;
				// Id 2 takes one operand; ExecuteCollect hands it to MapSegment.
				case 2: 
					guardResult = BindSingleItem(args, env, globals);
					if(!(guardResult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						result = LookupAppendBody(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) guardResult.getHead())), globals);
					}
					break;
				// Id 3 takes four arguments and returns the Segres it builds.
				case 3: 
					guardResult = BindFourArguments(args, env, globals);
					if(!(guardResult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						result = SolveFourPartRule(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) guardResult.getHead())), globals);
					}
					break;
				// Id 1 takes one expression, split into functor and operands.
				case 1: 
					guardResult = BindListItems(args, env, globals);
					if(!(guardResult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						// For any exp other than CallXOperator, only the first frame is used. With
						// CallXOperator, every frame is passed to the label 1 continuation and the
						// results are flattened into one stream.
						if(!(exp == SymbolRegistry.CallXOperator))
						{
							result = ExecuteCollect(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) guardResult.getHead())), globals);
						}
						else {
							result = guardResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[]{globals}));
						}

					}
					break;
				// Id 0 takes one value and evaluates it against the optimized environment.
				case 0: 
					guardResult = BindSingleValue(args, env, globals);
					if(!(guardResult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						result = OptimizeAndStore(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) guardResult.getHead())), globals);
					}
					break;
			}

			// On no match, CallXOperator gets the empty stream, a SymbolAtom exp is returned as it
			// is, and any other exp throws OutOfTheLanguageException. An id outside 0–4 leaves
			// guardResult null, skips this block and returns null.
			if(guardResult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if(exp == SymbolRegistry.CallXOperator)
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					result = exp;
				}
				else
				{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}

			}

			return result;
		}

/// <summary>
/// Rebinds the same closureid to env. The null globals changes nothing, since the constructor does
/// not keep it.
/// </summary>
public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
{
			return new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot_By_Jousjotjd_mtq.RelationalClosure(closureid, env, null);
		}
}
}
