/*
 * A SpecialForm closure picks its behaviour from closureid when apply is called. Each case checks
 * the argument count, binds the arguments in a fresh frame and evaluates a body in that frame
 * adjoined to the captured environment. Ids 4 and 2 return new closures with ids 5 and 3. Ids 5, 3
 * and 1 build results by applying procedures looked up through SymbolCatalog. Id 0 binds its first
 * argument, runs a guard over it and re-enters through call labels 0, 1 and 2 as results are
 * flat-mapped. When binding fails, apply returns the empty stream, returns a symbol argument, or
 * throws.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;
using System.Linq.Expressions;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_NtDpnDumMjcVujmt_mtq
{
    /// <summary>
    /// The body that apply runs is picked by closureid, and the environment is the one captured by
    /// the ClosureAtom base constructor.
    /// </summary>
    [Serializable]
    public class SpecialForm : ClosureAtom
    {
		/// <summary>
		/// Valid ids are 0 to 5. Any other id leaves frames and result null, so apply returns null.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is ignored, which is why getcopy can pass null.
		/// </summary>
		public SpecialForm(int cid,Environment env, Globals globals) : base (env) {closureid = cid;}

		/// <summary>
		/// A closure of this kind is returned by id 4 and takes the single argument handled by case
		/// 5.
		/// </summary>
		public Flowable MakeBindingClosure(Environment env, Globals globals) {
			return new SpecialForm(5,env, globals);
		}

		/// <summary>
		/// Exactly one argument is accepted. Both nil and a list of two or more give the empty
		/// stream.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				cframe =cframe.addBinding(new Binding(SymbolCatalog.CurrentParam,exp.car));
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// If EqualPredicate finds CurrentParam equal to the DefaultValueMarker value, the result
		/// is SegmentSymbol applied to no arguments. Otherwise AssignMarker is applied to two
		/// values: an IdKeyword call and ResArrow applied to CurrentParam.
		/// </summary>
		public Flowable EvaluateConditional(Environment env, Globals globals) {
			Flowable g;
			if ((env.lookupVariable(SymbolCatalog.EqualPredicate).apply(env.lookupVariable(SymbolCatalog.CurrentParam).crossCons(env.lookupVariable(SymbolCatalog.DefaultValueMarker).apply(Compound.nil,null, globals).crossCons(Compound.nil)),null, globals).getHead() != Globals.FALSE)) {
				g = env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Compound.nil,null, globals);
			} else {
				Flowable a = env.lookupVariable(SymbolCatalog.AssignMarker);
				Flowable f;
				// The value's type is found by applying the callable from MUtils.the_sexecuting to
				// CurrentParam. IsVbNumericType then decides between the ImageIndexProperty and
				// ImageKeyProperty argument lists.
				if ((env.lookupVariable(SymbolCatalog.IsVbNumericType).apply(MUtils.the_sexecuting(SymbolCatalog.GetTypeSymbol,env.lookupVariable(SymbolCatalog.SymbolTableSymbol)).apply(env.lookupVariable(SymbolCatalog.CurrentParam).crossCons(Compound.nil),null, globals).crossCons(Compound.nil),null, globals).getHead() != Globals.FALSE)) {
					Flowable b = env.lookupVariable(SymbolCatalog.IdKeyword);
					Compound c;
					// The one-element list is built once and kept in a static LiteralCatalog
					// field, so all instances share it afterwards.
					if (LiteralCatalog.PendingCompoundD != null) {c = LiteralCatalog.PendingCompoundD;} else {
						c = new Compound(LiteralCatalog.ImageIndexProperty,Compound.nil);
						LiteralCatalog.PendingCompoundD = c;
					}
					f = b.apply(c,null, globals);
				} else {
					Flowable d = env.lookupVariable(SymbolCatalog.IdKeyword);
					Compound e;
					if (LiteralCatalog.PendingCompoundE != null) {e = LiteralCatalog.PendingCompoundE;} else {
						e = new Compound(LiteralCatalog.ImageKeyProperty,Compound.nil);
						LiteralCatalog.PendingCompoundE = e;
					}
					f = d.apply(e,null, globals);
				}
				g = a.apply(f.crossCons(env.lookupVariable(SymbolCatalog.ResArrow).apply(env.lookupVariable(SymbolCatalog.CurrentParam).crossCons(Compound.nil),null, globals).crossCons(Compound.nil)),null, globals);
			}
			return g;
		}

		/// <summary>
		/// Exactly two arguments are needed, and they are bound as PropName and CurrentType. Other
		/// lengths give the empty stream.
		/// </summary>
		public Flowable BindTwoArguments(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 2) {
				cframe =cframe.addBinding(new Binding(SymbolCatalog.PropName,exp.car));
				exp = exp.cdr;
				cframe =cframe.addBinding(new Binding(SymbolCatalog.CurrentType,exp.car));
				exp = exp.cdr;
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// A closure of this kind is returned by id 2, so it sees the PropName and CurrentType
		/// bindings made there.
		/// </summary>
		public Flowable MakeTailClosure(Environment env, Globals globals) {
			return new SpecialForm(3,env, globals);
		}

		public Flowable BindSingleOperand(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				cframe =cframe.addBinding(new Binding(SymbolCatalog.CurrentParam,exp.car));
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The test is the reverse of EvaluateConditional's. When CurrentParam is not equal to the
		/// default marker, AssignMarker gets IdKeyword(PropName) and ForceType(CurrentType,
		/// CurrentParam). When it is equal, the result is SegmentSymbol().
		/// </summary>
		public Flowable EvaluateAlternative(Environment env, Globals globals) {
			return (env.lookupVariable(SymbolCatalog.EqualPredicate).apply(env.lookupVariable(SymbolCatalog.CurrentParam).crossCons(env.lookupVariable(SymbolCatalog.DefaultValueMarker).apply(Compound.nil,null, globals).crossCons(Compound.nil)),null, globals).getHead() == Globals.FALSE ? env.lookupVariable(SymbolCatalog.AssignMarker).apply(env.lookupVariable(SymbolCatalog.IdKeyword).apply(env.lookupVariable(SymbolCatalog.PropName).crossCons(Compound.nil),null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.CurrentType).crossCons(env.lookupVariable(SymbolCatalog.CurrentParam).crossCons(Compound.nil)),null, globals).crossCons(Compound.nil)),null, globals) : env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Compound.nil,null, globals));
		}

		/// <summary>
		/// Exactly two arguments are needed, and they are bound as NSymbol and ValSymbol. Other
		/// lengths give the empty stream.
		/// </summary>
		public Flowable BindPairArguments(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 2) {
				cframe =cframe.addBinding(new Binding(SymbolCatalog.NSymbol,exp.car));
				exp = exp.cdr;
				cframe =cframe.addBinding(new Binding(SymbolCatalog.ValSymbol,exp.car));
				exp = exp.cdr;
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// FillSegment is called with three arguments: the value of NSymbol, a fresh
		/// SegmentSymbol() result, and the value of ValSymbol.
		/// </summary>
		public Flowable EvaluateCombination(Environment env, Globals globals) {
			return (env.lookupVariable(SymbolCatalog.FillSegment).apply(env.lookupVariable(SymbolCatalog.NSymbol).crossCons(env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(Compound.nil,null, globals).crossCons(env.lookupVariable(SymbolCatalog.ValSymbol).crossCons(Compound.nil))),null, globals));
		}

		/// <summary>
		/// Only the first argument is matched and guarded here. The rest of the list travels as
		/// state to call label 1, so apply with id 0 needs exactly three arguments.
		/// </summary>
		public Flowable MatchAndExpand(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil) {
				return ExpandMatches(AddMatchBinding(exp.car,cframe,env, globals),env, globals).flatmap(new GenericInternalFunction(this, 1, exp.cdr, env, globals));
			} else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// exp here is the argument list minus its first element. For (5 s x) it is (s x), so
		/// SegSymbol is bound to s in the frame that already holds NSymbol. The third argument is
		/// stepped over and never bound.
		/// </summary>
		public Flowable BindRestArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp.Length() == 2) {
				cframe =cframe.addBinding(new Binding(SymbolCatalog.SegSymbol,exp.car));
				exp = exp.cdr;
				exp = exp.cdr;
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// A match passes only if the guard, run with the match frame adjoined, gives something
		/// other than FALSE. A singleton guard result is tested directly. A longer stream is
		/// flat-mapped through call label 0, which keeps the match frame for each non-FALSE
		/// element.
		/// </summary>
		public Flowable ExpandMatches(Flowable matchresult, Environment env, Globals globals) {
			Flowable matched = matchresult;
			if (matched == KStream.theEmptyStream) {
				return KStream.theEmptyStream;
			} else {
				Flowable guardResult = null;
				guardResult = CheckGuard(env.adjoin((Frame) matchresult),globals);
				if (guardResult == KStream.theEmptyStream) {
					guardResult = KStream.theEmptyStream;
				} else {
					if (guardResult.isSingletonStream()) {
						if (!(guardResult == Globals.FALSE)) {
							guardResult = matchresult;
						} else {
							guardResult = KStream.theEmptyStream;
						}
					} else {
						guardResult = guardResult.flatmap(new GenericInternalFunction(this, 0, matchresult));
					}
				}
				return guardResult;
			}
		}

		/// <summary>
		/// A non-number NSymbol value short-circuits to FALSE, so LessOperator is only applied to
		/// numbers, with NSymbol first and ZeroValue second.
		/// </summary>
		public Flowable CheckGuard(Environment env, Globals globals) {
			return (env.lookupVariable(SymbolCatalog.NumberPredicate).apply(env.lookupVariable(SymbolCatalog.NSymbol).crossCons(Compound.nil),null, globals).getHead() == Globals.FALSE ? Globals.FALSE : env.lookupVariable(SymbolCatalog.LessOperator).apply(env.lookupVariable(SymbolCatalog.NSymbol).crossCons((LiteralCatalog.ZeroValue).crossCons(Compound.nil)),null, globals));
		}

		/// <summary>
		/// The binding is added to the frame passed in. In MatchAndExpand that frame starts empty.
		/// </summary>
		public Flowable AddMatchBinding(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe =cframe.addBinding(new Binding(SymbolCatalog.NSymbol,exp));
			return cframe;
		}

		/// <summary>
		/// SegSymbol's binding is the result of a successful id 0 application.
		/// </summary>
		public Flowable LookupResult(Environment env, Globals globals) {
			return env.lookupVariable(SymbolCatalog.SegSymbol);
		}

		/// <summary>
		/// This is the continuation dispatcher for the GenericInternalFunction objects created
		/// above. Each label's state array has the layout given at the point where it was built.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable result = null; 
			switch (label) {
			case 2:
				// The adjoined environment is stored in the static InternalFunction.addjoinresult
				// before the lookup runs.
				InternalFunction.addjoinresult = env.adjoin((Frame)(arg.getHead()));
				result = LookupResult(InternalFunction.addjoinresult, (Globals)state[0]);
				break; 
			case 1:
				result = BindRestArgument((Compound)state[0],(Frame)(arg),(Environment)state[1], (Globals)state[2]);
				break; 
			case 0:
				// A guard element of FALSE drops the match by returning the empty stream at once,
				// without passing through result.
				if (arg != Globals.FALSE) {
					result = (Flowable)state[0];
				} else {
					return KStream.theEmptyStream;
				}
				break; 
			} 
			return result;
		}
		/// <summary>
		/// The exp parameter is the caller's operator expression. It is only checked against
		/// CallXOperator, and it becomes the fallback result when no arguments bind.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable result = null;
			Flowable frames = null;
			switch (closureid) {
			case 5:
				frames = BindSingleArgument(args, env, globals);
				if (frames != KStream.theEmptyStream) {
					result = EvaluateConditional(env.adjoin((Frame)(frames.getHead())), globals);
				}
				break;
			case 3:
				frames = BindSingleOperand(args, env, globals);
				if (frames != KStream.theEmptyStream) {
					result = EvaluateAlternative(env.adjoin((Frame)(frames.getHead())), globals);
				}
				break;
			case 4:
				// Id 4 accepts only an empty argument list and binds nothing before creating the
				// id 5 closure.
				if (args == Compound.nil) {
					frames = PairFrame.nil;
					result = MakeBindingClosure(env.adjoin((Frame)(frames.getHead())), globals);
				} else {
					frames = KStream.theEmptyStream;
				}
				break;
			case 2:
				frames = BindTwoArguments(args, env, globals);
				if (frames != KStream.theEmptyStream) {
					result = MakeTailClosure(env.adjoin((Frame)(frames.getHead())), globals);
				}
				break;
			case 1:
				frames = BindPairArguments(args, env, globals);
				if (frames != KStream.theEmptyStream) {
					result = EvaluateCombination(env.adjoin((Frame)(frames.getHead())), globals);
				}
				break;
			case 0:
				frames = MatchAndExpand(args, env, globals);
				if (frames != KStream.theEmptyStream) {
					// Without CallXOperator, only the first frame's SegSymbol is returned. With
					// it, every frame is mapped through call label 2.
					if (exp != SymbolCatalog.CallXOperator) {
						result = LookupResult(env.adjoin((Frame)(frames.getHead())), globals);
					} else {
						result = frames.flatmap(new GenericInternalFunction(this, 2,globals)); 
					}
				}

				break; 
			} 			
			// This also catches case 4 with arguments, because that branch sets frames to the
			// empty stream on purpose.
			if (frames == KStream.theEmptyStream) {
				if (exp == SymbolCatalog.CallXOperator) {
					result = KStream.theEmptyStream;
				} else {
					// If no arguments bind, a symbol operator is returned unchanged. Any other
					// non-CallXOperator expression throws OutOfTheLanguageException.
					if (exp is SymbolAtom) {
						result = exp;
					} else {
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		/// <summary>
		/// The copy keeps closureid and swaps in the given environment.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) { 
			return new SpecialForm(closureid,env,null);
		}
	}
}
