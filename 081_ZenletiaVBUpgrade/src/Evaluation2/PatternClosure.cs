/*
 * Implements a pattern-matching closure whose integer id selects one of four rules, each matching
 * a single argument form and evaluating a rule body against the bindings it finds. apply runs the
 * rule's matcher, which returns either the empty stream or frames of bindings, adjoins a frame to
 * the captured environment and evaluates the body there. With the CallXOperator marker every frame
 * goes through GenericInternalFunction, which calls back into call under a label; otherwise only
 * the first frame is used. The id-0 rule adds an extra flatmap step, labelled 0, that binds Id
 * before its body runs.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.Evaluation2
{
	#region Code

	[Serializable()]
	public class PatternClosure : ClosureAtom
	{
		/// <summary>
		/// Rule selector: 3 matches AmpDot forms, 2 AmpCall, 1 AmpDotWith and 0 AmpId; apply and
		/// call both switch on it.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not kept; only the id and the environment passed to the base
		/// class are stored.
		/// </summary>
		public PatternClosure(int cid,Environment env,Globals globals): base(env)
		{
			this.closureid = cid;
		}
		/// <summary>
		/// args is the list to match; exp acts as a mode flag, the CallXOperator marker asking for
		/// all solutions as a stream, while a symbol is returned as the fallback when nothing
		/// matches.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable retval = null;
			Flowable ares = null;
			switch (closureid)
			{
				// The flatmap label is always the id plus one, so call's labels 1 to 4 line up
				// with ids 0 to 3, leaving label 0 for the id-0 rule's extra step.
				case 3 :
					ares = EvaluateHead(args, env, globals);
					if (!((object) ares == (object) KStream.theEmptyStream))
					{
						if (!((object) exp == (object) SymbolCatalog.CallXOperator))
						{
							// Single-solution mode adjoins only the head frame, so any further
							// matches are ignored.
							retval = ApplyEmptyCall(env.adjoin((Frame) ares.getHead()), globals);
						}
						else
							retval = ares.flatmap(new GenericInternalFunction(this, 4, new object[]{globals}));
					}
					break;
				case 2 :
					ares = ProcessSecondHead(args, env, globals);
					if (!((object) ares == (object) KStream.theEmptyStream))
					{
						if (!((object) exp == (object) SymbolCatalog.CallXOperator))
						{
							retval = ApplyCollectedCall(env.adjoin((Frame) ares.getHead()), globals);
						}
						else
							retval = ares.flatmap(new GenericInternalFunction(this, 3, new object[]{globals}));
					}
					break;
				case 1 :
					ares = ProcessThirdHead(args, env, globals);
					if (!((object) ares == (object) KStream.theEmptyStream))
					{
						if (!((object) exp == (object) SymbolCatalog.CallXOperator))
						{
							retval = ApplyWrappedCall(env.adjoin((Frame) ares.getHead()), globals);
						}
						else
							retval = ares.flatmap(new GenericInternalFunction(this, 2, new object[]{globals}));
					}
					break;
				case 0 :
					ares = ProcessFourthHead(args, env, globals);
					if (!((object) ares == (object) KStream.theEmptyStream))
					{
						if (!((object) exp == (object) SymbolCatalog.CallXOperator))
						{
							retval = EvaluateCondition(env.adjoin((Frame) ares.getHead()), globals);
						}
						else
							retval = ares.flatmap(new GenericInternalFunction(this, 1, new object[]{globals}));
					}
					break;
			}
			// Failure is detected by reference comparison with the shared empty-stream instance,
			// so matchers must return KStream.theEmptyStream itself to signal it.
			if (((object) ares == (object) KStream.theEmptyStream))
			{
				// With the marker, failure yields an empty result stream; otherwise a symbol exp
				// is returned unchanged and any other exp raises OutOfTheLanguageException.
				if (((object) exp == (object) SymbolCatalog.CallXOperator))
				{
					retval = KStream.theEmptyStream;
				}
				else
					if (exp is SymbolAtom)
				{
					retval = exp;
				}
				else
					throw new OutOfTheLanguageException(exp);
			}
			return retval;
		}
		/// <summary>
		/// The copy keeps the rule id but captures the given environment; null globals is harmless
		/// because the constructor ignores them.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Environment env)
		{
			return new PatternClosure(this.closureid, env, null);
		}

		/// <summary>
		/// Accepts exactly one argument: args (x) passes x on, while () or (x y) give the empty
		/// stream; the other three Head methods apply the same check.
		/// </summary>
		public Flowable EvaluateHead(Compound exp,Environment env,Globals globals)
		{
			Frame dec = PairFrame.nil;
			if (!((object) exp == (object) Compound.nil) && ((object) exp.cdr == (object) Compound.nil))
			{
				return EvaluateMatchedExpression(exp.car, dec, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// wfeFunctorCheckExpression yields the form when it is headed by the given functor, or
		/// null otherwise; the result replaces exp so the cdr below is the operand list.
		/// </summary>
		public Flowable EvaluateMatchedExpression(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDot)) != null)
			{
				return BindOperand(((Compound) exp).cdr, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable BindOperand(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// Requires exactly two operands and binds Left to the first; the second is not bound.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Left, (Flowable) exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Applies GetLeftFullName, looked up in the adjoined environment, to a one-element list
		/// holding the Left value.
		/// </summary>
		public Flowable ApplyEmptyCall(Environment env,Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.GetLeftFullName).apply(env.lookupVariable(SymbolCatalog.Left).crossCons(Compound.nil), null, globals);
		}
		public Flowable ProcessSecondHead(Compound exp,Environment env,Globals globals)
		{
			Frame dec = PairFrame.nil;
			if (!((object) exp == (object) Compound.nil) && ((object) exp.cdr == (object) Compound.nil))
			{
				return ProcessSecondMatch(exp.car, dec, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable ProcessSecondMatch(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpCall)) != null)
			{
				return BindFirstThenRest(((Compound) exp).cdr, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds Functor to the first operand and passes the rest on; an AmpCall form with no
		/// operands fails.
		/// </summary>
		public Flowable BindFirstThenRest(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if (!((object) exp == (object) Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Functor, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			return BindSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
		{
			// R holds a SegmentAtom over the remaining operands, which is nil when the form has
			// one operand; iseg is not read.
			return cframe.addBinding(new Binding(SymbolCatalog.R, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable ApplyCollectedCall(Environment env,Globals globals)
		{
			// Only the Functor binding is used here.
			return env.lookupVariable(SymbolCatalog.GetLeftFullName).apply(env.lookupVariable(SymbolCatalog.Functor).crossCons(Compound.nil), null, globals);
		}
		public Flowable ProcessThirdHead(Compound exp,Environment env,Globals globals)
		{
			Frame dec = PairFrame.nil;
			if (!((object) exp == (object) Compound.nil) && ((object) exp.cdr == (object) Compound.nil))
			{
				return ProcessThirdMatch(exp.car, dec, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable ProcessThirdMatch(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDotWith)) != null)
			{
				return BindLastElement(((Compound) exp).cdr, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable BindLastElement(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			// AmpDotWith must carry exactly one operand, bound to Expr.
			if (!((object) exp == (object) Compound.nil) && ((object) exp.cdr == (object) Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Expr, (Flowable) exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable ApplyWrappedCall(Environment env,Globals globals)
		{
			// Expr is not read: GetFirstElementFromWithExpressionStack is called with no arguments
			// and its result goes to GetLeftFullName.
			return env.lookupVariable(SymbolCatalog.GetLeftFullName).apply(env.lookupVariable(SymbolCatalog.GetFirstElementFromWithExpressionStack).apply(Compound.nil, null, globals).crossCons(Compound.nil), null, globals);
		}
		public Flowable ProcessFourthHead(Compound exp,Environment env,Globals globals)
		{
			Frame dec = PairFrame.nil;
			if (!((object) exp == (object) Compound.nil) && ((object) exp.cdr == (object) Compound.nil))
			{
				return ProcessFourthMatch(exp.car, dec, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		public Flowable ProcessFourthMatch(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			Flowable h = null;
			h = ProcessFifthMatch(exp, cframe, env, globals);
			// state carries the exp this method received, not the operand list ProcessFifthMatch
			// strips to, so Id ends up bound to the whole AmpId form.
			return h.flatmap(new GenericInternalFunction(this, 0, new object[]{exp, env, globals}));
		}
		public Flowable BindExpression(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Id, (Flowable) exp));
			return cframe;
		}
		public Flowable ProcessFifthMatch(Sexp exp,Frame cframe,Environment env,Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpId)) != null)
			{
				return PassThroughFrame(((Compound) exp).cdr, cframe, env, globals);
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// The single AmpId operand is only checked; the frame passes through with no new bindings.
		/// </summary>
		public Flowable PassThroughFrame(Compound exp,Frame cframe,Environment env,Globals globals)
		{
			if (!((object) exp == (object) Compound.nil) && ((object) exp.cdr == (object) Compound.nil))
			{
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		/// <summary>
		/// Defines ClassType as GetInnerType applied to what the global symbol table's GetType
		/// gives for Id, forcing all solutions so the definition is computed before CheckHasHead
		/// reads it.
		/// </summary>
		public Flowable EvaluateCondition(Environment env,Globals globals)
		{
			((Sexp) env.defineVariable(SymbolCatalog.ClassType, env.lookupVariable(SymbolCatalog.GetInnerType).apply(MUtils.the_sexecuting(SymbolCatalog.GetType, env.lookupVariable(SymbolCatalog.GlobalSymbolTable)).apply(env.lookupVariable(SymbolCatalog.Id).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			// Returns the empty string atom when ClassType's head is not a VbUserType, otherwise
			// the symbol table's GetCompleteName of ClassType.
			return ((object) CheckHasHead(env, globals).getHead()) == (object) Globals.FALSE ? WellKnownAtoms.EmptyStringAtom : MUtils.the_sexecuting(SymbolCatalog.GetCompleteName, env.lookupVariable(SymbolCatalog.GlobalSymbolTable)).apply(env.lookupVariable(SymbolCatalog.ClassType).crossCons(Compound.nil), null, globals);
		}
		/// <summary>
		/// Yields Globals.TRUE or FALSE rather than a frame; EvaluateCondition compares the head of
		/// this result with FALSE by reference.
		/// </summary>
		public Flowable CheckHasHead(Environment env,Globals globals)
		{
			Sexp first = env.lookupVariable(SymbolCatalog.ClassType).getHead();
			Flowable auxstream = null;
			if (!((object) (auxstream = MatchesType(first, PairFrame.nil, env, globals)) == (object) KStream.theEmptyStream))
			{
				return Globals.TRUE;
			}
			return Globals.FALSE;
		}
		public Flowable MatchesType(Sexp expr,Frame cframe,Environment env,Globals globals)
		{
			if (!AMHelper.isType(SymbolCatalog.VbUserType, expr, env, globals))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Callback entry for GenericInternalFunction; state holds the values captured when each
		/// flatmap was built, in that order.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable retval = null;
			switch (label)
			{
				case 4 :
					// As in apply, the head of arg is the frame to adjoin; the adjoined
					// environment is also stored in the static InternalFunction.addjoinresult
					// before the body runs.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					retval = ApplyEmptyCall(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 3 :
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					retval = ApplyCollectedCall(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 2 :
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					retval = ApplyWrappedCall(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 1 :
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					retval = EvaluateCondition(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 0 :
					// Label 0 receives the frame itself as arg, with the exp, environment and
					// globals captured in ProcessFourthMatch.
					retval = BindExpression((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
			}
			return retval;
		}
	}

	#endregion

}
