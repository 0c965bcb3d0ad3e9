/*
 * Implements two rewrite rules in one closure, and closureid picks which one runs. Rule 1 takes a
 * single argument and applies the ChangeCreate value to it. Rule 0 recognizes a single assign form
 * whose right side is a cast of a funcall, and rebuilds it as an assignment of that funcall with
 * the instance inserted as its first argument. Matching descends through chained Match methods:
 * each checks one functor and its operands, then either extends a frame with bindings or returns
 * the empty stream. When a sub-match yields several frames, work resumes through call with a label
 * and saved state, and apply adjoins the matched frame to the closure's env so the builders can
 * look the bound symbols up.
 */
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
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DpnqpofouTfswfsSvmft_mtq
{
	[Serializable]
	public class PatternRuleClosure : ClosureAtom
	{
		public Flowable MatchCreateStatArgs(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			// The test passes only for a list of exactly one element: (x) binds CreateStat to x,
			// while () and (x y) give the empty stream.
			if (!(exp == Compound.nil || (exp.cdr != Compound.nil)))
			{
				frame = frame.addBinding(new Binding(RuleSymbols.CreateStatSymbol, (Flowable) (exp.car)));
				return frame;
			}
			
			return KStream.theEmptyStream;
		}
		
		public Flowable EvalChangeCreate(Environment env, Globals globals)
		{
			// Applies the ChangeCreate value to the one-element list (CreateStat), with no
			// expression and the shared globals.
			return env.lookupVariable(RuleSymbols.ChangeCreateSymbol).apply(env.lookupVariable(RuleSymbols.CreateStatSymbol).crossCons(Compound.nil), null, globals);
		}
		
		public Flowable MatchAssignArgs(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (!(exp == Compound.nil || (exp.cdr != Compound.nil)))
			{
				return MatchAssign(exp.car, frame, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchAssign(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A non-null result is used as a compound form whose cdr lists the operands, and null
			// means the functor did not match.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.AssignOperatorSymbol)) != null)
			{
				return MatchAssignOperands(((Compound) exp).cdr, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchAssignOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The assign form needs exactly two operands, the instance and then a cast form; for
			// (obj (cast ...)), ClassInstance is bound to obj.
			bool condition = (exp == Compound.nil);
			if (!condition)
			{
				cframe = cframe.addBinding(new Binding(RuleSymbols.ClassInstanceSymbol, (Flowable) (exp.car)));
				exp = exp.cdr;
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
			condition = (exp == Compound.nil || (exp.cdr != Compound.nil));
			if (!condition)
			{
				return MatchCast(exp.car, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchCast(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.CastSymbol)) != null)
			{
				return MatchCastOperands(((Compound) exp).cdr, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchCastOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				// The first cast operand must be a funcall, and for each frame it yields, label 1
				// in call resumes with the remaining cast operands.
				return MatchFuncall(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[] {exp.cdr, env, globals}));
			}
			
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchCastRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindToType(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindToType(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds ToType to all remaining cast operands as a segment ending at nil, so (cast
			// (funcall f a) T) gives ToType [T]; an empty rest still succeeds.
			return cframe = cframe.addBinding(new Binding(RuleSymbols.ToTypeSymbol, new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable MatchFuncall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.FuncallSymbol)) != null)
			{
				return MatchFuncallOperands(((Compound) exp).cdr, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchFuncallOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				// The first funcall operand is the created function, and whatever follows forms
				// the params segment.
				cframe = cframe.addBinding(new Binding(RuleSymbols.CreateFunctionSymbol, (Flowable) (exp.car)));
				exp = exp.cdr;
			}
			else
			{
				
				return KStream.theEmptyStream;
			}
			
			return MatchParamsSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable MatchParamsSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable hv = null;
			Frame cf = cframe;
			// Params is bound before the loop to a segment starting at iseg, and setEnd moves its
			// end past each accepted element. Elements are checked against cf, the frame from
			// before Params was added.
			SegmentAtom bsegm = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(RuleSymbols.ParamsSymbol, bsegm));
			while (exp != Compound.nil)
			{
				
				if ((hv = MatchNotNothing(exp.car, cf, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (hv.isSingletonStream())
					{
						cf = (Frame) (hv.getHead());
					}
					else
					{
						// If the check yields several frames, matching resumes through label 0 for
						// each one, with the remaining list and the original segment start.
						return hv.flatmap(new GenericInternalFunction(this, 0, new object[] {exp, iseg, env, globals}));
					}
				}
				else
				{
					// A Nothing element leaves a non-empty rest, so MatchEnd fails the whole
					// match.
					return MatchEnd(exp, cframe, env, globals);
				}
				bsegm.setEnd(exp);
			}
			
			return MatchEnd(exp, cframe, env, globals);
		}
		
		public Flowable MatchNotNothing(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The test is inverted: it succeeds with the unchanged frame only when exp is not a
			// Nothing form.
			if (MatchNothing(exp, cframe, env, globals) != KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			
			return cframe;
		}
		
		public Flowable MatchEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchNothing(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.NothingSymbol)) != null)
			{
				return MatchNothingOperands(((Compound) exp).cdr, cframe, env, globals);
			}
			
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchNothingOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// A Nothing form must have no operands, so (nothing) matches and (nothing x) does not.
			if (exp == Compound.nil)
			{
				return cframe;
			}
			
			return KStream.theEmptyStream;
		}
		
		public Flowable BuildAssign(Environment env, Globals globals)
		{
			// Builds (Assign ClassInstance (Funcall CreateFunction ClassInstance ...Params)),
			// where crossCons prepends and crossAppend splices the segment; for example, obj =
			// (cast (funcall f a b) T) becomes obj = funcall(f, obj, a, b).
			return env.lookupVariable(RuleSymbols.AssignOperatorSymbol).apply(env.lookupVariable(RuleSymbols.ClassInstanceSymbol).crossCons(env.lookupVariable(RuleSymbols.FuncallSymbol).apply(env.lookupVariable(RuleSymbols.CreateFunctionSymbol).crossCons(env.lookupVariable(RuleSymbols.ClassInstanceSymbol).crossCons(env.lookupVariable(RuleSymbols.ParamsSymbol).crossAppend(Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals);
		}
		
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			// The labels match those passed to GenericInternalFunction: 0 resumes params, 1
			// resumes the cast rest, and 2 builds the assignment for one frame on the CallX path.
			switch (label)
			{
				
				case 2: 
					// Label 2 reads the frame from the head of arg and adjoins it to the closure's
					// own env.
					InternalFunction.addjoinresult = env.adjoin((Frame) (arg.getHead()));
					result = BuildAssign(InternalFunction.addjoinresult, (Globals) (state[0]));
					break;
				
				case 1: 
					result = MatchCastRest((Compound) (state[0]), (Frame) arg, (Environment) (state[1]), (Globals) (state[2]));
					break;
				
				case 0: 
					result = MatchParamsSegment((Compound) (state[0]), (Compound) (state[1]), (Frame) arg, (Environment) (state[2]), (Globals) (state[3]));
					break;
				}
			return result;
		}
		
		/// <summary>
		/// Selects the rule, 0 for the assign rewrite and 1 for the create rule; for any other
		/// value pexp stays null and apply returns null.
		/// </summary>
		public int closureid = 0;
		public PatternRuleClosure(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable pexp = null;
			switch (closureid)
			{
				
				case 1: 
					pexp = MatchCreateStatArgs(args, env, globals);
					if (pexp != KStream.theEmptyStream)
					{
						result = EvalChangeCreate(env.adjoin((Frame) (pexp.getHead())), globals);
					}
					break;
				
				case 0: 
					pexp = MatchAssignArgs(args, env, globals);
					if (pexp != KStream.theEmptyStream)
					{
						// When exp is CallXOperatorSymbol, every matching frame is rewritten into
						// a result stream; otherwise only the first frame is used.
						if (exp != RuleSymbols.CallXOperatorSymbol)
						{
							result = BuildAssign(env.adjoin((Frame) (pexp.getHead())), globals);
						}
						else
						{
							result = pexp.flatmap(new GenericInternalFunction(this, 2, new object[] {globals}));
						}
					}
					break;
				}
			// On failure, CallX callers get the empty stream, a symbol exp is returned as is, and
			// any other exp raises OutOfTheLanguageException.
			if (pexp == KStream.theEmptyStream)
			{
				if (exp == RuleSymbols.CallXOperatorSymbol)
				{
					result = KStream.theEmptyStream;
				}
				else
				{
					if (exp is SymbolAtom)
					{
						result = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		
		public override ClosureAtom getcopy(Environment env)
		{
			// The copy keeps closureid but takes the given env, and the constructor does not store
			// globals, so null is passed.
			return new PatternRuleClosure(closureid, env, null);
		}
	}
}
