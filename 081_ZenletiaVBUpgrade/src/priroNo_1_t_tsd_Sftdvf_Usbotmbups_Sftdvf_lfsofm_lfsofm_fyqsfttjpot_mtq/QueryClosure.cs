/*
 * Four closures, picked by closureid, that match their arguments into a frame and evaluate in the
 * captured environment. When nothing matches, a shared fallback returns the empty stream for
 * CallXOperator, echoes a symbol, or throws. Id 0 evaluates its single argument. Id 1 splits one
 * compound into functor and rest, maps id 2 (EvalDepthFirst on one value) over the rest, and
 * applies the evaluated functor to the results. Id 3 folds one digit into an accumulated value and
 * hands the rest to DigitsWithBaseToDecimal. Ids 1 and 3 resume through call, whose labels and
 * state arrays must match the ones built here.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot_mtq
{
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
	[System.SerializableAttribute()]
	public class QueryClosure:ClosureAtom {
		public int closureid = 0;
		public QueryClosure(int cid,Environment env,Globals globals):base(env) {
			closureid = cid;
		}
		/// <summary>
		/// Outside CallXOperator, ids 1 and 3 use only the head frame of the match. Under
		/// CallXOperator they flatmap over every frame. The flatmap labels are not the closure ids:
		/// id 3 uses label 2 and id 1 uses label 1.
		/// </summary>
		public override Flowable apply(Compound args,Flowable exp,Globals globals) {
			Flowable returnValue = null;
			Flowable arg = null;
			bool cond;
			switch(closureid) {
				case 2:
				{
					arg = MatchMappedArg(args,env, globals);
					cond = !((object)arg == (object)KStream.theEmptyStream);
					if (cond) {
						returnValue = EvalXDepthFirst(env.adjoin((Frame)arg.getHead()), globals);
					}
					break;

				}
				case 3:
				{
					arg = MatchDigitsArgs(args,env, globals);
					cond = !((object)arg == (object)KStream.theEmptyStream);
					if (cond) {
						cond = !((object)exp == (object)ExpressionSymbols.CallXOperator);
						if (cond) {
							returnValue = AccumulateDigit(env.adjoin((Frame)arg.getHead()), globals);
						} else {
							returnValue = arg.flatmap(new GenericInternalFunction(this, 2, new object[] { globals }));
						}
					}
					break;

				}
				case 1:
				{
					arg = MatchStructureArg(args,env, globals);
					cond = !((object)arg == (object)KStream.theEmptyStream);
					if (cond) {
						cond = !((object)exp == (object)ExpressionSymbols.CallXOperator);
						if (cond) {
							returnValue = EvalStructure(env.adjoin((Frame)arg.getHead()), globals);
						} else {
							returnValue = arg.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
						}
					}
					break;

				}
				case 0:
				{
					arg = MatchEvalArg(args,env, globals);
					cond = !((object)arg == (object)KStream.theEmptyStream);
					if (cond) {
						returnValue = EvalX(env.adjoin((Frame)arg.getHead()), globals);
					}
					break;

				}
			}
			cond = (object)arg == (object)KStream.theEmptyStream;
			if (cond) {
				cond = (object)exp == (object)ExpressionSymbols.CallXOperator;
				if (cond) {
					returnValue = KStream.theEmptyStream;
				} else {
					cond = (object)exp is SymbolAtom;
					if (cond) {
						returnValue = exp;
					} else {
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return returnValue;
		}
		/// <summary>
		/// A null from wfeCheckExpression means no match. Otherwise the value it returned, not the
		/// original exp, is cast to Compound and split.
		/// </summary>
		public Flowable MatchCompound(Sexp exp,Frame cframe,Environment env, Globals globals) {
			if ((object)(exp=WfeHelper.wfeCheckExpression(exp)) != null) {
				return BindFunctor(((Compound)exp),cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindOriginalStructure(Sexp exp,Frame cframe,Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(ExpressionSymbols.OriginalStructure, exp));
			return cframe;
		}
		/// <summary>
		/// An empty compound gives no match. Otherwise Functor takes the first element and Rest a
		/// segment of the remainder; for example, (f a b) binds Functor to f and Rest to a segment
		/// over (a b).
		/// </summary>
		public Flowable BindFunctor(Compound exp,Frame cframe,Environment env, Globals globals) {
			if (!((object)exp == (object)Compound.nil)) {
				cframe = cframe.addBinding(new Binding(ExpressionSymbols.Functor, exp.car));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			return BindRest(exp,exp,cframe, env, globals);
		}
		public Flowable BindRest(Compound exp,Compound iseg,Frame cframe,Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(ExpressionSymbols.Rest, new SegmentAtom(exp,Compound.nil)));
		}
		/// <summary>
		/// Needs at least three arguments, bound in order to OldBase, Accumulated and Digit1.
		/// Anything after them goes into RestDigits, which may be empty. Fewer than three arguments
		/// give the empty stream.
		/// </summary>
		public Flowable MatchDigitsArgs(Compound exp,Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			bool cond = !((object)(exp) == (object)Compound.nil);
			if (cond) {
				cframe = cframe.addBinding(new Binding(ExpressionSymbols.OldBase, exp.car));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			cond = !((object)(exp) == (object)Compound.nil);
			if (cond) {
				cframe = cframe.addBinding(new Binding(ExpressionSymbols.Accumulated, exp.car));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			cond = !((object)(exp) == (object)Compound.nil);
			if (cond) {
				cframe = cframe.addBinding(new Binding(ExpressionSymbols.Digit1, exp.car));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			return BindRestDigits(exp,exp,cframe, env, globals);
		}
		public Flowable BindRestDigits(Compound exp,Compound iseg,Frame cframe,Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(ExpressionSymbols.RestDigits, new SegmentAtom(exp,Compound.nil)));
		}
		/// <summary>
		/// Calls DigitsWithBaseToDecimal with OldBase first. Next comes the PlusSymbol function
		/// applied to the TimesSymbol result of Accumulated and OldBase, together with Digit1.
		/// RestDigits is appended last. If those symbols are bound to addition and multiplication,
		/// then base 10, accumulated 12, digit 3 and rest (4) lead to a call with 10, 123 and 4.
		/// </summary>
		public Flowable AccumulateDigit(Environment env, Globals globals) {
			return env.lookupVariable(ExpressionSymbols.DigitsWithBaseToDecimal).apply((Compound)env.lookupVariable(ExpressionSymbols.OldBase).crossCons(env.lookupVariable(ExpressionSymbols.PlusSymbol).apply((Compound)env.lookupVariable(ExpressionSymbols.TimesSymbol).apply((Compound)env.lookupVariable(ExpressionSymbols.Accumulated).crossCons(env.lookupVariable(ExpressionSymbols.OldBase).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(ExpressionSymbols.Digit1).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(ExpressionSymbols.RestDigits).crossAppend(Compound.nil))), null, globals);
		}
		/// <summary>
		/// The test accepts exactly one argument. An empty list, or a list with a second element,
		/// gives no match.
		/// </summary>
		public Flowable MatchStructureArg(Compound exp,Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if (!((object)(exp) == (object)Compound.nil || (object)(exp.cdr) != (object)Compound.nil)) {
				return MatchStructure(exp.car,cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Each frame from MatchCompound goes through call label 0, which adds OriginalStructure
		/// bound to the exp passed in here. The state array order here (exp, env, globals) is the
		/// order label 0 reads.
		/// </summary>
		public Flowable MatchStructure(Sexp exp,Frame cframe,Environment env, Globals globals) {
			Flowable clause = null;
			clause = MatchCompound(exp,cframe, env, globals);
			return clause.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, env, globals }));
		}
		/// <summary>
		/// The two steps must run in this order because the second reads NewRest. First, NewRest is
		/// MapSegment applied to a fresh id 2 closure on this env and to Rest. Then Result is the
		/// Eval of Functor against the optimized environment, applied to NewRest spliced in as
		/// arguments. forceAllSolutions is called on each defined value before Result is looked up.
		/// </summary>
		public Flowable EvalStructure(Environment env, Globals globals) {
			((Sexp)env.defineVariable(ExpressionSymbols.NewRest, env.lookupVariable(ExpressionSymbols.MapSegment).apply((Compound)new QueryClosure(2,env, globals).crossCons(env.lookupVariable(ExpressionSymbols.Rest).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(ExpressionSymbols.Result, env.lookupVariable(ExpressionSymbols.Eval).apply((Compound)env.lookupVariable(ExpressionSymbols.Functor).crossCons(((Sexp)env.optimize()).crossCons(Compound.nil)), null, globals).apply((Compound)env.lookupVariable(ExpressionSymbols.NewRest).crossAppend(Compound.nil), null, globals))).forceAllSolutions();
			return env.lookupVariable(ExpressionSymbols.Result);
		}
		/// <summary>
		/// Uses the same single-argument test as MatchEvalArg, binding the lone element to XSymbol
		/// for the depth-first call.
		/// </summary>
		public Flowable MatchMappedArg(Compound exp,Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if (!((object)(exp) == (object)Compound.nil || (object)(exp.cdr) != (object)Compound.nil)) {
				cframe = cframe.addBinding(new Binding(ExpressionSymbols.XSymbol, exp.car));
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvalXDepthFirst(Environment env, Globals globals) {
			return env.lookupVariable(ExpressionSymbols.EvalDepthFirst).apply((Compound)env.lookupVariable(ExpressionSymbols.XSymbol).crossCons(Compound.nil), null, globals);
		}
		public Flowable MatchEvalArg(Compound exp,Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if (!((object)(exp) == (object)Compound.nil || (object)(exp.cdr) != (object)Compound.nil)) {
				cframe = cframe.addBinding(new Binding(ExpressionSymbols.XSymbol, exp.car));
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Evaluates X against the optimized environment and defines the result as Result, calling
		/// forceAllSolutions on it, then returns the lookup of Result.
		/// </summary>
		public Flowable EvalX(Environment env, Globals globals) {
			((Sexp)env.defineVariable(ExpressionSymbols.Result, env.lookupVariable(ExpressionSymbols.Eval).apply((Compound)env.lookupVariable(ExpressionSymbols.XSymbol).crossCons(((Sexp)env.optimize()).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			return env.lookupVariable(ExpressionSymbols.Result);
		}
		/// <summary>
		/// Resumes flatmap callbacks, with the state layout fixed by the caller. Labels 1 and 2
		/// expect { globals }. Label 0 expects { exp, env, globals }, and its arg is the frame
		/// itself, not a stream of frames. The adjoined environment goes through the static
		/// InternalFunction.addjoinresult, so it is shared process-wide rather than held by this
		/// closure.
		/// </summary>
		public override Flowable call(int label,object[] state,Sexp arg) {
			Flowable returnValue = null;
			switch(label) {
				case 2:
				{
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					returnValue = AccumulateDigit(InternalFunction.addjoinresult, (Globals)state[0]);
					break;

				}
				case 1:
				{
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					returnValue = EvalStructure(InternalFunction.addjoinresult, (Globals)state[0]);
					break;

				}
				case 0:
				{
					returnValue = BindOriginalStructure((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;

				}
			}
			return returnValue;
		}
		/// <summary>
		/// Copies keep closureid, so a copied id 2 closure still evaluates depth-first. Globals is
		/// passed as null and is ignored by the constructor.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new QueryClosure(closureid,env,null);
		}
	}
}
