/*
 * Implements four rewrite rules in one closure, with closureid choosing the rule. Each rule takes
 * a single argument form, matches it against fixed functor shapes, and returns a new call built
 * from the matched parts. Matching runs through chains of small methods; each checks one functor
 * or list shape, adds bindings to a frame, and returns that frame or KStream.theEmptyStream on
 * failure. Steps that continue over the rest of an argument list use flatmap with a
 * GenericInternalFunction, whose label and state array match the cases in call. Matched frames are
 * adjoined to the closure environment, and the output applies operators looked up there to lists
 * built with crossCons.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_8_mtq
{
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

	/// <summary>
	/// Serializable closure whose behaviour depends only on closureid and the environment it holds;
	/// getcopy rebuilds it from those two values.
	/// </summary>
	[Serializable]
	public class TemplateClosure : ClosureAtom
	{
		/// <summary>
		/// Continuation entry for the flatmap steps below. Labels 0 to 5 match those given to each
		/// GenericInternalFunction. state holds the list still to match (or, for label 4, the whole
		/// form), the environment and the globals captured at that step. arg is the frame produced
		/// by the previous step.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			// A label outside 0 to 5 matches no case and returns null.
			switch (label)
			{
				case 5:
					// Ends the AssignAmp chain: the arguments left after the first must be exactly
					// one, which is bound to Z.
					result = BindFirstSymbol((Compound) state[0] /* exp */, (Frame) (arg) /* cframe */, (Environment) state[1] /* env */, (Globals) state[2] /* globals */);
					break;
				case 4:
					// Runs after the DotAmp(X, Y) check and binds Expr to that whole
					// first-argument form, so rule 3 can pass it on unchanged.
					result = BindExpressionSymbol((Sexp) state[0] /* exp */, (Frame) (arg) /* cframe */, (Environment) state[1] /* env */, (Globals) state[2] /* globals */);
					break;
				case 3:
					// Runs after the first CallAmp argument matched the case body; the next
					// argument must be an empty ParamListAmp form.
					result = ExpandCaseSequence((Compound) state[0] /* exp */, (Frame) (arg) /* cframe */, (Environment) state[1] /* env */, (Globals) state[2] /* globals */);
					break;
				case 2:
					// Last step of the case chain: exactly one argument must remain, and it must
					// equal Globals.TRUE.
					result = CheckCaseEnd((Compound) state[0] /* exp */, (Frame) (arg) /* cframe */, (Environment) state[1] /* env */, (Globals) state[2] /* globals */);
					break;
				case 1:
					// Runs after the Secondary tail matched; exactly one argument must remain, a
					// ParamListAmp form with one argument.
					result = ParseSecondaryHead((Compound) state[0] /* exp */, (Frame) (arg) /* cframe */, (Environment) state[1] /* env */, (Globals) state[2] /* globals */);
					break;
				case 0:
					// Same as label 1, but for the AltMarkerAtom chain.
					result = ParseAltHead((Compound) state[0] /* exp */, (Frame) (arg) /* cframe */, (Environment) state[1] /* env */, (Globals) state[2] /* globals */);
					break;
			}
			return result;
		}

		/// <summary>
		/// Selects the rule in apply. Rule 3 rewrites DotAmp and AssignAmp forms, and rule 2
		/// rewrites CallAmp/DotAmp forms tagged with CaseMarkerAtom. Rules 1 and 0 rewrite CallAmp
		/// forms tagged with SecondaryMarkerAtom or AltMarkerAtom. Any other value leaves exp1
		/// null, so apply returns null.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// Only env goes to the base class; the rule choice is kept in closureid.
		/// </summary>
		public TemplateClosure(int cid, Environment env, Globals globals) : base(env)
		{
			this.closureid = cid;
		}

		/// <summary>
		/// Every rule first requires args to be a one-element list bound to Expression. Only when
		/// that binding fails does the fallback below decide the result. A shape mismatch inside a
		/// rule returns Compound.nil instead.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable resultReturn = null;
			Flowable exp1 = null;
			switch (closureid)
			{
				case 3:
					exp1 = BindSingleArgument(args, this.env, globals);
					// Adjoins the first frame from the binding step, so the rule body sees
					// Expression as well as names from the closure environment.
					if (exp1 != KStream.theEmptyStream)
						resultReturn = EvaluateHead(this.env.adjoin((Frame) exp1.getHead()), globals);
					break;
				case 2:
					exp1 = BindSingleArgumentFrame(args, this.env, globals);
					if (exp1 != KStream.theEmptyStream)
						resultReturn = EvaluateBindingBody(this.env.adjoin((Frame) exp1.getHead()), globals);
					break;
				case 1:
					exp1 = BindCaseFrame(args, this.env, globals);
					if (exp1 != KStream.theEmptyStream)
						resultReturn = EvaluateSecondary(this.env.adjoin((Frame) exp1.getHead()), globals);
					break;
				case 0:
					exp1 = BindAltFrame(args, this.env, globals);
					if (exp1 != KStream.theEmptyStream)
						resultReturn = EvaluateAltTail(this.env.adjoin((Frame) exp1.getHead()), globals);
					break;
			}
			// Fallback for a wrong argument count, e.g. two arguments. If exp is CallXOperator the
			// result is the empty stream. If exp is any other SymbolAtom, exp itself is returned.
			// Anything else throws OutOfTheLanguageException.
			if (exp1 == KStream.theEmptyStream)
			{
				if (exp == LispSymbols.CallXOperator)
				{
					resultReturn = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					resultReturn = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return resultReturn;
		}

		/// <summary>
		/// Keeps the rule number and binds the copy to the given environment.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new TemplateClosure(closureid, env, null);
		}

		/// <summary>
		/// Accepts only a one-element list. For example, (f) binds Expression to f, while nil or (f
		/// g) yields the empty stream.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(LispSymbols.Expression, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Entry point of rule 3.
		/// </summary>
		public Flowable EvaluateHead(Environment env, Globals globals)
		{
			return EvaluateHeadCore(env, globals);
		}

		/// <summary>
		/// Tries two shapes in turn on the bound Expression. The first is DotAmp(X, Y). The second
		/// is AssignAmp(DotAmp(X, Y), Z).
		/// </summary>
		public Flowable EvaluateHeadCore(Environment env, Globals globals)
		{
			Sexp arg0 = env.lookupVariable(LispSymbols.Expression).getHead();
			Flowable result = null;
			Frame frame = PairFrame.nil;
			// MatchSequenceBody succeeds only for a DotAmp form with exactly two arguments,
			// binding X and Y.
			if ((result = MatchSequenceBody(arg0, frame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) result.getHead());
				// The one-element list holding BoundPropertyAtom is built on first use and stored
				// in CachedLists, so later calls reuse the same list.
				Compound propertyArgs = CachedLists.BoundPropertyList;
				if (propertyArgs == null)
				{
					propertyArgs = new Compound(CachedLists.BoundPropertyAtom, Compound.nil);
					CachedLists.BoundPropertyList = propertyArgs;
				}
				// Builds a six-argument CoordConv call: DotAmp(X, Y); DotKeyword(ResArrow(X),
				// IdKeyword(BoundPropertyAtom)); CoordPixel; GetScaleMode(DotAmp(X, Y)); nil;
				// AxisX. CoordPixel and AxisX are not bound by the matcher, so they come from the
				// closure environment.
				return env.lookupVariable(LispSymbols.CoordConv).apply(env.lookupVariable(LispSymbols.DotAmp).apply(env.lookupVariable(LispSymbols.X).crossCons(env.lookupVariable(LispSymbols.Y).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.DotKeyword).apply(env.lookupVariable(LispSymbols.ResArrow).apply(env.lookupVariable(LispSymbols.X).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(LispSymbols.IdKeyword).apply(propertyArgs, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.CoordPixel).crossCons(env.lookupVariable(LispSymbols.GetScaleMode).apply(env.lookupVariable(LispSymbols.DotAmp).apply(env.lookupVariable(LispSymbols.X).crossCons(env.lookupVariable(LispSymbols.Y).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(((Sexp)Compound.nil).crossCons(env.lookupVariable(LispSymbols.AxisX).crossCons(Compound.nil)))))), null, globals);
			}
			else
			{
				// Second shape. For AssignAmp(DotAmp(a, b), c), the frame holds X=a, Y=b,
				// Expr=DotAmp(a, b) and Z=c.
				if ((result = ParseFunctorArguments(arg0, frame, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame) result.getHead());
					// Passes BoundPropertyAtom, X, Expr, Z and AxisX to
					// ConvertBasicBoundPropertyToPixel.
					return env.lookupVariable(LispSymbols.ConvertBasicBoundPropertyToPixel).apply(((Sexp)CachedLists.BoundPropertyAtom).crossCons(env.lookupVariable(LispSymbols.X).crossCons(env.lookupVariable(LispSymbols.Expr).crossCons(env.lookupVariable(LispSymbols.Z).crossCons(env.lookupVariable(LispSymbols.AxisX).crossCons(Compound.nil))))), null, globals);
				}
				else
				{
					// Neither shape matched. apply returns Compound.nil as is and does not use its
					// fallback.
					result = PairFrame.nil;
					return Compound.nil;
				}
			}
		}

		/// <summary>
		/// Succeeds only when the form's functor is AssignAmp; its argument list then goes to
		/// ParseArgumentList.
		/// </summary>
		public Flowable ParseFunctorArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.AssignAmp)) != null)
			{
				return ParseArgumentList(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// An empty argument list fails. Otherwise the first argument must be DotAmp(X, Y), and the
		/// rest is checked through label 5.
		/// </summary>
		public Flowable ParseArgumentList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				TemplateClosure self = this;
				// flatmap continues with every frame the first-argument match yields, carrying the
				// remaining arguments in the state array.
				return ExpandFormSequence(exp.car, cframe, env, globals).flatmap
					(
						new GenericInternalFunction
						(
							self,
							5,
							new object[] { exp.cdr /* exp */,env /* env */,globals /* globals */ }
						)
						
					);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable BindFirstSymbol(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(LispSymbols.Z, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Matches DotAmp(X, Y) and then, through label 4, binds Expr to the same form.
		/// </summary>
		public Flowable ExpandFormSequence(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable arg1 = null;
			arg1 = MatchFormSequence(exp, cframe, env, globals);
			TemplateClosure self = this;
			return arg1.flatmap
				(
					new GenericInternalFunction
					(
							self,
						4,
						new object[] { exp /* exp */,env /* env */,globals /* globals */ }
					)
					
				);
		}

		/// <summary>
		/// Never fails: it only adds the Expr binding to the incoming frame.
		/// </summary>
		public Flowable BindExpressionSymbol(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(LispSymbols.Expr, exp));
			return cframe;
		}

		/// <summary>
		/// Checks for the DotAmp functor and hands its arguments to ParseSequenceHead.
		/// </summary>
		public Flowable MatchFormSequence(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotAmp)) != null)
			{
				return ParseSequenceHead(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Requires exactly two arguments, bound to X and then Y. For example, (a b) gives X=a,
		/// Y=b; (a) or (a b c) fails.
		/// </summary>
		public Flowable ParseSequenceHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(LispSymbols.X, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(LispSymbols.Y, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Same DotAmp(X, Y) test as MatchFormSequence, used by the first shape of rule 3.
		/// </summary>
		public Flowable MatchSequenceBody(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotAmp)) != null)
			{
				return ParseBindingPair(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Exactly two arguments, bound to X then Y; any other length yields the empty stream.
		/// </summary>
		public Flowable ParseBindingPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(LispSymbols.X, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(LispSymbols.Y, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Rule 2's argument check: one element, bound to Expression.
		/// </summary>
		public Flowable BindSingleArgumentFrame(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(LispSymbols.Expression, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Entry point of rule 2.
		/// </summary>
		public Flowable EvaluateBindingBody(Environment env, Globals globals)
		{
			return EvaluateBindingCore(env, globals);
		}

		/// <summary>
		/// Strips one of two wrappers around X. The first is CallAmp(DotAmp(X,
		/// IdAmp(CaseMarkerAtom)), ParamListAmp(), TRUE). The second is the bare DotAmp(X,
		/// IdAmp(CaseMarkerAtom)).
		/// </summary>
		public Flowable EvaluateBindingCore(Environment env, Globals globals)
		{
			Sexp arg0 = env.lookupVariable(LispSymbols.Expression).getHead();
			Flowable result = null;
			Frame frame = PairFrame.nil;
			// The full CallAmp form is tried first; its first argument has the same shape as the
			// bare form.
			if ((result = MatchCaseForm(arg0, frame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) result.getHead());
				// After the match, the output depends only on X.
				return EvaluateGuardBody(env, globals);
			}
			else
			{
				if ((result = MatchTailForm(arg0, frame, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame) result.getHead());
					// EvaluateTailBody builds the same output from X as EvaluateGuardBody.
					return EvaluateTailBody(env, globals);
				}
				else
				{
					// No match: the result is Compound.nil.
					result = PairFrame.nil;
					return Compound.nil;
				}
			}
		}

		/// <summary>
		/// If X is IdAmp(GuardMarkerAtom), the output calls CallKeyword with ThisKeyword().
		/// Otherwise it calls CallKeyword with ResArrow(X). Both calls put
		/// IdKeyword(KeywordNameAtom) first.
		/// </summary>
		public Flowable EvaluateTailBody(Environment env, Globals globals)
		{
			Sexp arg0 = env.lookupVariable(LispSymbols.X).getHead();
			Flowable arg1 = null;
			Frame frame = PairFrame.nil;
			if ((arg1 = MatchTailMarker(arg0, frame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) arg1.getHead());
				// The one-element KeywordNameAtom list is created once and cached in CachedLists
				// for reuse.
				Compound keywordArgs = CachedLists.KeywordNameList;
				if (keywordArgs == null)
				{
					keywordArgs = new Compound(CachedLists.KeywordNameAtom, Compound.nil);
					CachedLists.KeywordNameList = keywordArgs;
				}
				// Output for the guard marker: CallKeyword(IdKeyword(KeywordNameAtom),
				// ThisKeyword()).
				return env.lookupVariable(LispSymbols.CallKeyword).apply(env.lookupVariable(LispSymbols.IdKeyword).apply(keywordArgs, null, globals).crossCons(env.lookupVariable(LispSymbols.ThisKeyword).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
			}
			else
			{
				arg1 = PairFrame.nil;
				env = env.adjoin((Frame) arg1.getHead());
				Compound keywordArgs = CachedLists.KeywordNameList;
				if (keywordArgs == null)
				{
					keywordArgs = new Compound(CachedLists.KeywordNameAtom, Compound.nil);
					CachedLists.KeywordNameList = keywordArgs;
				}
				// Output for any other X: CallKeyword(IdKeyword(KeywordNameAtom), ResArrow(X)).
				return env.lookupVariable(LispSymbols.CallKeyword).apply(env.lookupVariable(LispSymbols.IdKeyword).apply(keywordArgs, null, globals).crossCons(env.lookupVariable(LispSymbols.ResArrow).apply(env.lookupVariable(LispSymbols.X).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
			}
		}

		/// <summary>
		/// Checks whether X is an IdAmp form whose single argument is the guard marker.
		/// </summary>
		public Flowable MatchTailMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.IdAmp)) != null)
			{
				return CheckTailMarker(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Succeeds only for exactly one argument that equals GuardMarkerAtom under equalp; the
		/// frame passes through unchanged.
		/// </summary>
		public Flowable CheckTailMarker(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(CachedLists.GuardMarkerAtom))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Bare-form test of rule 2: a DotAmp form.
		/// </summary>
		public Flowable MatchTailForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotAmp)) != null)
			{
				return ParseElseBody(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The first argument is bound to X. Exactly one more argument must follow, and it must be
		/// IdAmp(CaseMarkerAtom). For example, DotAmp(a, IdAmp(CaseMarkerAtom)) gives X=a.
		/// </summary>
		public Flowable ParseElseBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(LispSymbols.X, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			// Rejects both a missing second argument and any third one.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchElseMarker(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchElseMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.IdAmp)) != null)
			{
				return CheckElseMarker(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// One argument that equals CaseMarkerAtom under equalp.
		/// </summary>
		public Flowable CheckElseMarker(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(CachedLists.CaseMarkerAtom))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Builds the same output from X as EvaluateTailBody, but is used after the full CallAmp
		/// wrapper has matched.
		/// </summary>
		public Flowable EvaluateGuardBody(Environment env, Globals globals)
		{
			Sexp arg0 = env.lookupVariable(LispSymbols.X).getHead();
			Flowable result = null;
			Frame frame = PairFrame.nil;
			if ((result = MatchGuardForm(arg0, frame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) result.getHead());
				Compound keywordArgs = CachedLists.KeywordNameList;
				if (keywordArgs == null)
				{
					keywordArgs = new Compound(CachedLists.KeywordNameAtom, Compound.nil);
					CachedLists.KeywordNameList = keywordArgs;
				}
				return env.lookupVariable(LispSymbols.CallKeyword).apply(env.lookupVariable(LispSymbols.IdKeyword).apply(keywordArgs, null, globals).crossCons(env.lookupVariable(LispSymbols.ThisKeyword).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
			}
			else
			{
				result = PairFrame.nil;
				env = env.adjoin((Frame) result.getHead());
				Compound keywordArgs = CachedLists.KeywordNameList;
				if (keywordArgs == null)
				{
					keywordArgs = new Compound(CachedLists.KeywordNameAtom, Compound.nil);
					CachedLists.KeywordNameList = keywordArgs;
				}
				return env.lookupVariable(LispSymbols.CallKeyword).apply(env.lookupVariable(LispSymbols.IdKeyword).apply(keywordArgs, null, globals).crossCons(env.lookupVariable(LispSymbols.ResArrow).apply(env.lookupVariable(LispSymbols.X).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
			}
		}

		public Flowable MatchGuardForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.IdAmp)) != null)
			{
				return CheckGuardForm(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// One argument that equals GuardMarkerAtom under equalp; no bindings are added.
		/// </summary>
		public Flowable CheckGuardForm(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(CachedLists.GuardMarkerAtom))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The full case form starts with the CallAmp functor; its arguments are matched in order.
		/// </summary>
		public Flowable MatchCaseForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.CallAmp)) != null)
			{
				return ParseCaseArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The first argument must be DotAmp(X, IdAmp(CaseMarkerAtom)). The rest continues through
		/// label 3.
		/// </summary>
		public Flowable ParseCaseArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				TemplateClosure self = this;
				return MatchCaseBody(exp.car, cframe, env, globals).flatmap
					(
						new GenericInternalFunction
						(
							self,
							3,
							new object[] { exp.cdr /* exp */,env /* env */,globals /* globals */ }
						)
						
					);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The next argument must be ParamListAmp with no arguments. What follows goes to label 2,
		/// which requires a single TRUE.
		/// </summary>
		public Flowable ExpandCaseSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				TemplateClosure self = this;
				return MatchCaseHead(exp.car, cframe, env, globals).flatmap
					(
						new GenericInternalFunction
						(
							self,
							2,
							new object[] { exp.cdr /* exp */,env /* env */,globals /* globals */ }
						)
						
					);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// For example, a remainder of (TRUE) passes. Both () and (TRUE TRUE) fail.
		/// </summary>
		public Flowable CheckCaseEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(Globals.TRUE))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Checks for the ParamListAmp functor.
		/// </summary>
		public Flowable MatchCaseHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.ParamListAmp)) != null)
			{
				return CheckCaseEmpty(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Only an empty argument list passes.
		/// </summary>
		public Flowable CheckCaseEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
		{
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
		/// Same DotAmp(X, IdAmp(CaseMarkerAtom)) shape as MatchTailForm, checked inside the CallAmp
		/// wrapper.
		/// </summary>
		public Flowable MatchCaseBody(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotAmp)) != null)
			{
				return ParseCaseBody(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Binds X to the first argument, then requires exactly one more argument carrying the case
		/// marker.
		/// </summary>
		public Flowable ParseCaseBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(LispSymbols.X, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchCaseTest(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchCaseTest(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.IdAmp)) != null)
			{
				return CheckCaseTest(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// One argument that equals CaseMarkerAtom under equalp.
		/// </summary>
		public Flowable CheckCaseTest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(CachedLists.CaseMarkerAtom))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Rule 1's argument check: one element, bound to Expression.
		/// </summary>
		public Flowable BindCaseFrame(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(LispSymbols.Expression, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Entry point of rule 1.
		/// </summary>
		public Flowable EvaluateSecondary(Environment env, Globals globals)
		{
			return EvaluateSecondaryCore(env, globals);
		}

		/// <summary>
		/// Matches CallAmp(DotAmp(Id, IdAmp(SecondaryMarkerAtom)), ParamListAmp(Str)), binding Id
		/// and Str.
		/// </summary>
		public Flowable EvaluateSecondaryCore(Environment env, Globals globals)
		{
			Sexp arg0 = env.lookupVariable(LispSymbols.Expression).getHead();
			Flowable arg1 = null;
			Frame frame = PairFrame.nil;
			if ((arg1 = MatchSecondaryForm(arg0, frame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) arg1.getHead());
				// Calls the ScMethodCall operator that MUtils.the_sexecuting gets from Helpers. It
				// takes four arguments: DotAtom, SecondaryMarkerAtom, ResArrow(Id) and
				// ForceType(StringAmp(), Str).
				return MUtils.the_sexecuting(LispSymbols.ScMethodCall, env.lookupVariable(LispSymbols.Helpers)).apply(((Sexp)CachedLists.DotAtom).crossCons(((Sexp)CachedLists.SecondaryMarkerAtom).crossCons(env.lookupVariable(LispSymbols.ResArrow).apply(env.lookupVariable(LispSymbols.Id).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(LispSymbols.ForceType).apply(env.lookupVariable(LispSymbols.StringAmp).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(LispSymbols.Str).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)))), null, globals);
			}
			else
			{
				// No match: the result is Compound.nil.
				arg1 = PairFrame.nil;
				return Compound.nil;
			}
		}

		/// <summary>
		/// The form must be headed by CallAmp.
		/// </summary>
		public Flowable MatchSecondaryForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.CallAmp)) != null)
			{
				return ParseSecondaryArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The first argument must be DotAmp(Id, IdAmp(SecondaryMarkerAtom)). The rest is checked
		/// through label 1.
		/// </summary>
		public Flowable ParseSecondaryArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				TemplateClosure self = this;
				return MatchSecondaryTail(exp.car, cframe, env, globals).flatmap
					(
						new GenericInternalFunction
						(
							self,
							1,
							new object[] { exp.cdr /* exp */,env /* env */,globals /* globals */ }
						)
						
					);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Exactly one argument may follow the tail; more or fewer fail.
		/// </summary>
		public Flowable ParseSecondaryHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchSecondaryHead(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// That argument must be a ParamListAmp form.
		/// </summary>
		public Flowable MatchSecondaryHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.ParamListAmp)) != null)
			{
				return BindSecondarySymbol(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The ParamListAmp form must have exactly one argument, bound to Str.
		/// </summary>
		public Flowable BindSecondarySymbol(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(LispSymbols.Str, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Checks for the DotAmp functor before splitting its arguments.
		/// </summary>
		public Flowable MatchSecondaryTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotAmp)) != null)
			{
				return ParseSecondaryTail(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Binds Id to the first argument, then requires exactly one more argument,
		/// IdAmp(SecondaryMarkerAtom).
		/// </summary>
		public Flowable ParseSecondaryTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(LispSymbols.Id, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchSecondaryMarker(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchSecondaryMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.IdAmp)) != null)
			{
				return CheckSecondaryMarker(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// One argument that equals SecondaryMarkerAtom under equalp.
		/// </summary>
		public Flowable CheckSecondaryMarker(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(CachedLists.SecondaryMarkerAtom))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Rule 0's argument check: one element, bound to Expression.
		/// </summary>
		public Flowable BindAltFrame(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(LispSymbols.Expression, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Entry point of rule 0.
		/// </summary>
		public Flowable EvaluateAltTail(Environment env, Globals globals)
		{
			return EvaluateAltTailCore(env, globals);
		}

		/// <summary>
		/// Same shape as rule 1, with AltMarkerAtom in place of SecondaryMarkerAtom:
		/// CallAmp(DotAmp(Id, IdAmp(AltMarkerAtom)), ParamListAmp(Str)).
		/// </summary>
		public Flowable EvaluateAltTailCore(Environment env, Globals globals)
		{
			Sexp arg0 = env.lookupVariable(LispSymbols.Expression).getHead();
			Flowable arg1 = null;
			Frame frame = PairFrame.nil;
			if ((arg1 = MatchAltForm(arg0, frame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) arg1.getHead());
				// Same ScMethodCall construction as rule 1, passing AltMarkerAtom as the second
				// argument.
				return MUtils.the_sexecuting(LispSymbols.ScMethodCall, env.lookupVariable(LispSymbols.Helpers)).apply(((Sexp)CachedLists.DotAtom).crossCons(((Sexp)CachedLists.AltMarkerAtom).crossCons(env.lookupVariable(LispSymbols.ResArrow).apply(env.lookupVariable(LispSymbols.Id).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(LispSymbols.ForceType).apply(env.lookupVariable(LispSymbols.StringAmp).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(LispSymbols.Str).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)))), null, globals);
			}
			else
			{
				// No match: the result is Compound.nil.
				arg1 = PairFrame.nil;
				return Compound.nil;
			}
		}

		public Flowable MatchAltForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.CallAmp)) != null)
			{
				return ParseAltArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The first argument must be DotAmp(Id, IdAmp(AltMarkerAtom)). The rest is checked through
		/// label 0.
		/// </summary>
		public Flowable ParseAltArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				TemplateClosure self = this;
				return MatchAltTail(exp.car, cframe, env, globals).flatmap
					(
						new GenericInternalFunction
						(
							self,
							0,
							new object[] { exp.cdr /* exp */,env /* env */,globals /* globals */ }
						)
						
					);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Exactly one argument may follow the tail.
		/// </summary>
		public Flowable ParseAltHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchAltHead(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// That argument must be a ParamListAmp form.
		/// </summary>
		public Flowable MatchAltHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.ParamListAmp)) != null)
			{
				return BindAltSymbol(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The ParamListAmp form must have exactly one argument, bound to Str.
		/// </summary>
		public Flowable BindAltSymbol(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(LispSymbols.Str, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchAltTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotAmp)) != null)
			{
				return ParseAltTail(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Binds Id to the first DotAmp argument. The second and last argument must be
		/// IdAmp(AltMarkerAtom).
		/// </summary>
		public Flowable ParseAltTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(LispSymbols.Id, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchAltMarker(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchAltMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.IdAmp)) != null)
			{
				return CheckAltMarker(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// One argument that equals AltMarkerAtom under equalp.
		/// </summary>
		public Flowable CheckAltMarker(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(CachedLists.AltMarkerAtom))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
}
