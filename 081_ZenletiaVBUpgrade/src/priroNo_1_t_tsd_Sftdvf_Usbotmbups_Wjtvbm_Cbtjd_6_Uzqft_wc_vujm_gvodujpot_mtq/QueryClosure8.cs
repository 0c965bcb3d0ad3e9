/*
 * A closure that matches its single argument against one of four patterns, chosen by closureid,
 * and then runs a body in the closure environment extended with the pattern's bindings. Each
 * pattern starts from an empty frame, adds bindings, and returns either a frame stream or the
 * empty stream. apply either flatmaps the frame stream through call, via a numeric label, when exp
 * is CallXOperator, or runs the body once on the first frame. call is the single re-entry point
 * for every deferred step, so each label used in a GenericInternalFunction must have a matching
 * case there.
 */
using System;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot_mtq
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	
	[System.Serializable]
	
	public class QueryClosure8 : ClosureAtom
	{
		
		/// <summary>
		/// Pattern for closureid 3, which first checks that the argument is a VbIdReference.
		/// </summary>
		public Flowable EvaluateFirst(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			
			// Accepts exactly one argument: for args (a) it continues with a, while () or (a b)
			// give the empty stream.
			if (!(exp == Compound.nil || (exp.cdr != Compound.nil)))
			{
				return EvaluateBoundExpression(exp.car, frame, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateBoundExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			Flowable flowable = null;
			
			
			
			// Any argument not of type VbIdReference ends the match with no frames; a match binds
			// the whole argument to Ref.
			if (AMHelper.isType(Symbols.VbIdReference, exp, env, globals))
			{
				cframe = cframe.addBinding(new Binding(Symbols.Ref, exp));
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
			
			flowable = cframe;
			
			// The frame is flatmapped through call label 5, which gets state {exp, env, globals}
			// and continues with EvaluateSexp.
			return flowable.flatmap(new GenericInternalFunction(this, 5, new object[]{exp, env, globals}));
		}

		public Flowable EvaluateSexp(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return EvaluateChecked(exp, cframe, env, globals);
		}
		public Flowable EvaluateChecked(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			// wfeCheckExpression returns null to reject; a non-null result is used as a Compound
			// list.
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return EvaluateBody( (Compound)exp, cframe, env, globals);
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			
			
			// An empty list has no functor, so it gives no match.
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(Symbols.Functor, exp.car));
				exp = exp.cdr;
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
			
			
			return BindSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// iseg is not read; the remaining list after the functor becomes the Rest segment.
		/// </summary>
		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			
			
			// For (f x y), EvaluateBody binds Functor to f and this binds Rest to a segment over
			// (x y), so the frame now holds Ref, Functor and Rest.
			return cframe = cframe.addBinding(new Binding(Symbols.Rest, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Defines Result as Eval applied to the functor and the optimized environment, then
		/// applies that to the Rest elements. It forces all solutions, then calls CloneRef with
		/// (Ref Result) and forces that too, so both side effects finish before Result is returned.
		/// </summary>
		public Flowable RunQuery(Environment env, Globals globals)
		{
			
			((Sexp) env.defineVariable(Symbols.Result, env.lookupVariable(Symbols.Eval).apply(env.lookupVariable(Symbols.Functor).crossCons(((Sexp) env.optimize()).crossCons(Compound.nil)), null, globals).apply(env.lookupVariable(Symbols.Rest).crossAppend(Compound.nil), null, globals))).forceAllSolutions();
			((Flowable) env.lookupVariable(Symbols.CloneRef).apply((Flowable) env.lookupVariable(Symbols.Ref).crossCons((Flowable) env.lookupVariable(Symbols.Result).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
			return env.lookupVariable(Symbols.Result);
		}
		
		/// <summary>
		/// Pattern for closureid 2: binds the argument to X without a type check, then defers the
		/// shape check through call label 3.
		/// </summary>
		public Flowable EvaluateHeadFrame(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			
			// The same one-argument rule as EvaluateFirst applies here.
			if (!(exp == Compound.nil || (exp.cdr != Compound.nil)))
			{
				return BindFrame(exp.car, frame, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			Flowable flowable = null;
			
			
			
			cframe = cframe.addBinding(new Binding(Symbols.X, exp));
			
			flowable = cframe;
			
			return flowable.flatmap(new GenericInternalFunction(this, 3, new object[]{exp, env, globals}));
		}

		public Flowable EvaluateFunctorForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return CheckFunctorForm(exp, cframe, env, globals);
		}
		public Flowable CheckFunctorForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			// Requires the argument to be a compound headed by LongMarker; the marker is dropped
			// and only the tail is passed on.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.LongMarker)) != null)
			{
				return FinishFunctorForm( ((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
		}
		public Flowable FinishFunctorForm(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			
			// The tail must be empty: (LongMarker) keeps the frame, while (LongMarker 1) yields no
			// frames.
			if (exp == Compound.nil)
			{
				
				
				return cframe;
			}
			else
			{
				
				return KStream.theEmptyStream;
				
			}
		}
		/// <summary>
		/// Defines NewVal as LongMarker applied to no arguments and forces it. It then runs
		/// SetIncVarSize on NewVal with IncVarSize of X as its argument, and returns NewVal.
		/// </summary>
		public Flowable AssertFacts(Environment env, Globals globals)
		{
			
			((Sexp) env.defineVariable(Symbols.NewVal, env.lookupVariable(Symbols.LongMarker).apply(Compound.nil, null, globals))).forceAllSolutions();
			MUtils.the_sexecuting(Symbols.SetIncVarSize, env.lookupVariable(Symbols.NewVal)).apply((Flowable) MUtils.the_sexecuting(Symbols.IncVarSize, env.lookupVariable(Symbols.X)).crossCons(Compound.nil), null, globals).forceAllSolutions();
			return env.lookupVariable(Symbols.NewVal);
		}
		
		/// <summary>
		/// Pattern for closureid 1, built like the closureid 2 pattern but keyed on IntegerMarker;
		/// it continues through call label 1.
		/// </summary>
		public Flowable EvaluateGoalHead(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			
			if (!(exp == Compound.nil || (exp.cdr != Compound.nil)))
			{
				return BindGoal(exp.car, frame, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			Flowable flowable = null;
			
			
			
			cframe = cframe.addBinding(new Binding(Symbols.X, exp));
			
			flowable = cframe;
			
			return flowable.flatmap(new GenericInternalFunction(this, 1, new object[]{exp, env, globals}));
		}

		public Flowable EvaluateGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return CheckGoal(exp, cframe, env, globals);
		}
		public Flowable CheckGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			// Same check as CheckFunctorForm, with IntegerMarker as the required head.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.IntegerMarker)) != null)
			{
				return FinishGoal( ((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
		}
		public Flowable FinishGoal(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			
			// (IntegerMarker) matches, and any extra element after the marker yields no frames.
			if (exp == Compound.nil)
			{
				
				
				return cframe;
			}
			else
			{
				
				return KStream.theEmptyStream;
				
			}
		}
		/// <summary>
		/// Same steps as AssertFacts, with NewVal produced by IntegerMarker.
		/// </summary>
		public Flowable RunGoalQuery(Environment env, Globals globals)
		{
			
			((Sexp) env.defineVariable(Symbols.NewVal, env.lookupVariable(Symbols.IntegerMarker).apply(Compound.nil, null, globals))).forceAllSolutions();
			MUtils.the_sexecuting(Symbols.SetIncVarSize, env.lookupVariable(Symbols.NewVal)).apply((Flowable) MUtils.the_sexecuting(Symbols.IncVarSize, env.lookupVariable(Symbols.X)).crossCons(Compound.nil), null, globals).forceAllSolutions();
			return env.lookupVariable(Symbols.NewVal);
		}
		
		/// <summary>
		/// Pattern for closureid 0: unlike the others it checks the shape directly, without a
		/// deferred flatmap step, and binds no Ref or X.
		/// </summary>
		public Flowable EvaluateRuleHead(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			
			if (!(exp == Compound.nil || (exp.cdr != Compound.nil)))
			{
				return CheckRuleHead(exp.car, frame, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable CheckRuleHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{
				return BindRuleHead( (Compound)exp, cframe, env, globals);
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindRuleHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			
			
			// Splits (f x y) into Functor f and Rest (x y); an empty list gives no match.
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(Symbols.Functor, exp.car));
				exp = exp.cdr;
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
			
			
			return BindRuleSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindRuleSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			
			
			return cframe = cframe.addBinding(new Binding(Symbols.Rest, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Same Eval application as RunQuery, but the result is returned unforced and nothing is
		/// defined in the environment or passed to CloneRef.
		/// </summary>
		public Flowable BuildRuleQuery(Environment env, Globals globals)
		{
			
			return env.lookupVariable(Symbols.Eval).apply(env.lookupVariable(Symbols.Functor).crossCons(((Sexp) env.optimize()).crossCons(Compound.nil)), null, globals).apply(env.lookupVariable(Symbols.Rest).crossAppend(Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Continuation dispatcher for GenericInternalFunction. Labels 5, 3 and 1 receive state
		/// {exp, env, globals} and finish a pattern match. Labels 6, 4, 2 and 0 receive state
		/// {globals} and run a body.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			
			Flowable flowable = null;
			
			switch(label)
			{
				case 6:
					// The body runs in the closure's own env, extended with the matched frame
					// taken from the head of arg; addjoinresult is a static field on
					// InternalFunction that is overwritten on each such call.
					InternalFunction.addjoinresult = env.adjoin((Frame)(object) arg.getHead());
					flowable = RunQuery(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				case 5:
					flowable = EvaluateSexp((Sexp) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 4:
					InternalFunction.addjoinresult = env.adjoin((Frame)(object) arg.getHead());
					flowable = AssertFacts(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				case 3:
					flowable = EvaluateFunctorForm((Sexp) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 2:
					InternalFunction.addjoinresult = env.adjoin((Frame)(object) arg.getHead());
					flowable = RunGoalQuery(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				case 1:
					flowable = EvaluateGoal((Sexp) state[0], (Frame)(object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 0:
					InternalFunction.addjoinresult = env.adjoin((Frame)(object) arg.getHead());
					flowable = BuildRuleQuery(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
			}
			
			return flowable;
		}
		
		/// <summary>
		/// Selects which pattern and body apply uses; it is set once by the constructor and kept by
		/// getcopy.
		/// </summary>
		public int closureid = 0;
		public QueryClosure8(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Runs the selected pattern on args. If it matched, the CallXOperator form maps the body
		/// over every matching frame, and any other exp runs the body only on the first frame.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			
			Flowable flowable = null;
			Flowable addJoinResult = null;
			
			
			switch(closureid)
			{
				case 3: {
					addJoinResult = this.EvaluateFirst(args, this.env, globals);
					if (addJoinResult != KStream.theEmptyStream) {
						// Lazily maps each frame through the body's call label: 6 for id 3, 4 for
						// id 2, 2 for id 1 and 0 for id 0.
						if (exp == Symbols.CallXOperator) {
							flowable = addJoinResult.flatmap(new GenericInternalFunction(this, 6, new object[]{globals}));
						}
						else
						{
							flowable = RunQuery(env.adjoin((Frame)(object) addJoinResult.getHead()), globals);
						}
					}
				}break;
				
				case 2: {
					addJoinResult = this.EvaluateHeadFrame(args, this.env, globals);
					if (addJoinResult != KStream.theEmptyStream) {
						if (exp == Symbols.CallXOperator) {
							flowable = addJoinResult.flatmap(new GenericInternalFunction(this, 4, new object[]{globals}));
						}
						else
						{
							flowable = AssertFacts(env.adjoin((Frame)(object) addJoinResult.getHead()), globals);
						}
					}
				}break;
				
				case 1: {
					addJoinResult = this.EvaluateGoalHead(args, this.env, globals);
					if (addJoinResult != KStream.theEmptyStream) {
						if (exp == Symbols.CallXOperator) {
							flowable = addJoinResult.flatmap(new GenericInternalFunction(this, 2, new object[]{globals}));
						}
						else
						{
							flowable = RunGoalQuery(env.adjoin((Frame)(object) addJoinResult.getHead()), globals);
						}
					}
				}break;
				
				case 0: {
					addJoinResult = this.EvaluateRuleHead(args, this.env, globals);
					if (addJoinResult != KStream.theEmptyStream) {
						if (exp == Symbols.CallXOperator) {
							flowable = addJoinResult.flatmap(new GenericInternalFunction(this, 0, new object[]{globals}));
						}
						else
						{
							flowable = BuildRuleQuery(env.adjoin((Frame)(object) addJoinResult.getHead()), globals);
						}
					}
				}break;
				
			}
			
			
			// On no match, CallXOperator gets the empty stream, a symbol exp is returned
			// unchanged, and anything else throws OutOfTheLanguageException. For an id outside 0
			// to 3 both locals stay null, so null is returned.
			if (addJoinResult == KStream.theEmptyStream)
			{
				if (exp == Symbols.CallXOperator)
				{
					return KStream.theEmptyStream;
				}
				else
				{
					if (exp is SymbolAtom)
					{
						return exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return flowable;
		}
		
		public override ClosureAtom getcopy(Environment env)
		{
			// The constructor does not use its globals argument, so passing null is enough; only
			// closureid and the new env carry over.
			return new QueryClosure8(closureid, env, null);
		}
	}
}
