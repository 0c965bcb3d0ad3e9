/*
 * Implements four pattern-matching rules that rewrite argument lists, with closureid choosing
 * which rule apply runs. Each rule first matches its arguments into binding frames, returning the
 * empty stream on mismatch. It then evaluates a body in the closure environment extended with a
 * frame. Under MappingSymbols.CallXOperator every frame is streamed through flatmap, which
 * re-enters call with a label. Otherwise only the first frame is used. A failed match yields the
 * empty stream, the symbol itself, or an OutOfTheLanguageException, depending on exp.
 */
using System;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Closures18 {
	[System.Serializable]
	public class MatchClosure2 : ClosureAtom {
		/// <summary>
		/// Only 0 to 3 select a rule; any other value leaves both locals null, so apply returns
		/// null.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// The globals argument is not stored; getcopy passes null for it.
		/// </summary>
		public MatchClosure2(int cid, Environment env, Globals globals) : base(env) {
			closureid = cid;
		}
		
		/// <summary>
		/// Pattern-phase results are compared by reference against KStream.theEmptyStream, so only
		/// that exact instance counts as a failed match.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable res = null;
			Flowable bindexpr = null;
			switch (closureid) {
				case 0: {
					bindexpr = MatchFirstElement(args, env, globals);
					if (bindexpr != KStream.theEmptyStream) {
						if (exp != MappingSymbols.CallXOperator) {
							res = EvaluateAlternative(env.adjoin((Frame)bindexpr.getHead()), globals);
						} else {
							// Label 2 makes call adjoin each matched frame and run
							// EvaluateAlternative, so all matches contribute to the result stream.
							res = bindexpr.flatmap(new GenericInternalFunction(this, 2, new Object[]{globals}));
						}
					}
				}
				break;
				case 1: {
					bindexpr = MatchListElements(args, env, globals);
					if (bindexpr != KStream.theEmptyStream) {
						if (exp != MappingSymbols.CallXOperator) {
							res = EvaluateConditional(env.adjoin((Frame)bindexpr.getHead()), globals);
						} else {
							res = bindexpr.flatmap(new GenericInternalFunction(this, 5, new Object[]{globals}));
						}
					}
				}
				break;
				case 2: {
					// Unlike the other rules, this one uses the first frame even under
					// CallXOperator.
					bindexpr = BindSingleItem(args, env, globals);
					if (bindexpr != KStream.theEmptyStream) {
						res = LookupItem(env.adjoin((Frame)bindexpr.getHead()), globals);
					}
				}
				break;
				case 3: {
					bindexpr = EvaluateHead(args, env, globals);
					if (bindexpr != KStream.theEmptyStream) {
						if (exp != MappingSymbols.CallXOperator) {
							res = BuildResultList(env.adjoin((Frame)bindexpr.getHead()), globals);
						} else {
							res = bindexpr.flatmap(new GenericInternalFunction(this, 6, new Object[]{globals}));
						}
					}
				}
				break;
			}
			// A null bindexpr from an unknown closureid skips this block, so no exception is
			// raised for it.
			if (bindexpr == KStream.theEmptyStream) {
				if (exp == MappingSymbols.CallXOperator) {
					res = KStream.theEmptyStream;
				} else
					if (exp is SymbolAtom) {
						res = exp;
					} else {
						throw new OutOfTheLanguageException(exp);
					}
			}
			return res;
		}
		
		/// <summary>
		/// Builds a closure with the same rule bound to a different environment.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new MatchClosure2(closureid, env, null);
		}
		
		/// <summary>
		/// Labels 0, 1, 3 and 4 continue the pattern phase and cast arg to Frame directly; labels
		/// 2, 5 and 6 run a rule body on arg's head.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg) {
			Flowable retcont = null;
			switch (label) {
				case 6: {
					// InternalFunction.addjoinresult is a static field written and immediately
					// read here, so these steps rely on nothing else touching it in between.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					retcont = BuildResultList(InternalFunction.addjoinresult, (Globals)state[0]);
				}
				break;
				case 5: {
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					retcont = EvaluateConditional(InternalFunction.addjoinresult, (Globals)state[0]);
				}
				break;
				case 4: {
					// For labels 0, 1, 3 and 4, state holds the remaining pattern, then the
					// environment, then globals, as packed by the matching methods.
					retcont = BindElementFrame((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				}
				break;
				case 3: {
					retcont = BindExpression((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				}
				break;
				case 2: {
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					retcont = EvaluateAlternative(InternalFunction.addjoinresult, (Globals)state[0]);
				}
				break;
				case 1: {
					retcont = BindFirstElement((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				}
				break;
				case 0: {
					retcont = BindWholeExpression((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				}
				break;
			}
			return retcont;
		}
		
		public Flowable EvaluateHead(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil; {
				// Succeeds only for exactly one argument: the test fails on an empty list or a
				// non-nil tail.
				if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
					return MatchStringBody(exp.car, cframe, env, globals);
				} else {
					return KStream.theEmptyStream;
				} 
			}
		}
		
		public Flowable MatchStringBody(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// Any non-string argument fails the match instead of throwing.
			if (exp is StringAtom) {
				return MatchKeywordSequence(((StringAtom)exp).toCharList(), cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchKeywordSequence(Compound exp, Frame cframe, Environment env, Globals globals) {
			// The character list must start with these atoms in this order, each checked with
			// equalp; running out of characters early fails the match.
			Sexp[] keywords = new Sexp[] {
				AtomTable.z1107681, AtomTable.m107682, AtomTable.m109326, AtomTable.z1109325, AtomTable.m107684,
				AtomTable.m107686, AtomTable.m109324, AtomTable.z1109323, AtomTable.m109322, AtomTable.m107680
			};
			foreach (Sexp keyword in keywords) {
				if (exp == Compound.nil || !exp.car.equalp(keyword)) {
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
			}
			// After the loop, exp points at the characters following the prefix, which become the
			// Rest segment.
			return BindSegment(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			// Binds Rest to a segment holding every remaining character, which may be none.
			return cframe = cframe.addBinding(new Binding(MappingSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable BuildResultList(Environment env, Globals globals) {
			// Appends Rest to nil, applies StringWord, and passes that result to StringAppend
			// after AtomTable.m109318. FixCompleteNameForMapping is then applied to the appended
			// string.
			return env.lookupVariable(MappingSymbols.FixCompleteNameForMapping).apply(env.lookupVariable(MappingSymbols.StringAppend).apply(AtomTable.m109318.crossCons(env.lookupVariable(MappingSymbols.StringWord).apply(env.lookupVariable(MappingSymbols.Rest).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
		}
		
		public Flowable BindSingleItem(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil; {
				if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
					// CompleteName gets the sole argument unchanged, and LookupItem returns it.
					cframe = cframe.addBinding(new Binding(MappingSymbols.CompleteName, exp.car));
					return cframe;
				} else {
					return KStream.theEmptyStream;
				} 
			}
		}
		
		public Flowable LookupItem(Environment env, Globals globals) {
			return env.lookupVariable(MappingSymbols.CompleteName);
		}
		
		public Flowable MatchListElements(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil; {
				if (!(exp == Compound.nil)) {
					// The first argument must match the identifier pattern; label 4 then requires
					// exactly one further argument.
					return MatchElement(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, new Object[]{exp.cdr, env, globals}));
				} else {
					return KStream.theEmptyStream;
				} 
			}
		}
		
		public Flowable BindElementFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				// Binding ResExp here completes the frame EvaluateConditional needs: IdName,
				// Vb6Exp and ResExp.
				cframe = cframe.addBinding(new Binding(MappingSymbols.ResExp, exp.car));
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchElement(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Flowable retcont = null;
			// The functor check runs first; label 3 then adds the whole expression as Vb6Exp to
			// each resulting frame.
			retcont = CheckFunctorExpression(exp, cframe, env, globals);
			return retcont.flatmap(new GenericInternalFunction(this, 3, new Object[]{exp, env, globals}));
		}
		
		public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(MappingSymbols.Vb6Exp, exp));
			return cframe;
		}
		
		public Flowable CheckFunctorExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// The tested value replaces exp, and its cdr gives the operand list for the AmpId
			// functor.
			if ((exp = WfeHelper.wfeFunctorCheckExpression((Sexp)exp, MappingSymbols.AmpId)) != null) {
				return MatchOperand(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchOperand(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Exactly one operand is accepted and bound as IdName.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				cframe = cframe.addBinding(new Binding(MappingSymbols.IdName, exp.car));
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable EvaluateConditional(Environment env, Globals globals) {
			// Returns FALSE when IsEnumElement rejects Vb6Exp. Otherwise it tests, with
			// IsFromActivexManagedTlb, the GetLeftSide of the symbol table's complete name for
			// Vb6Exp. ResExp comes back unchanged when that test is FALSE and is passed through
			// MapManagedTlbEnumElement when it is not.
			return (env.lookupVariable(MappingSymbols.IsEnumElement).apply(env.lookupVariable(MappingSymbols.Vb6Exp).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? Globals.FALSE : env.lookupVariable(MappingSymbols.IsFromActivexManagedTlb).apply(env.lookupVariable(MappingSymbols.GetLeftSide).apply(MUtils.the_sexecuting(MappingSymbols.GetCompleteName, env.lookupVariable(MappingSymbols.SymbolTable)).apply(env.lookupVariable(MappingSymbols.Vb6Exp).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals)).getHead() == Globals.FALSE ? env.lookupVariable(MappingSymbols.ResExp) : env.lookupVariable(MappingSymbols.MapManagedTlbEnumElement).apply(env.lookupVariable(MappingSymbols.ResExp).crossCons(Compound.nil), null, globals);
		}
		
		public Flowable MatchFirstElement(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil; {
				if (!(exp == Compound.nil)) {
					// Same shape as MatchListElements, but with the two-operand AmpDot pattern and
					// labels 0 and 1.
					return MatchFirstOperand(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new Object[]{exp.cdr, env, globals}));
				} else {
					return KStream.theEmptyStream;
				} 
			}
		}
		
		public Flowable BindFirstElement(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				// ResExp is the second and last argument; extra arguments fail the match.
				cframe = cframe.addBinding(new Binding(MappingSymbols.ResExp, exp.car));
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchFirstOperand(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Flowable retcont = null;
			retcont = CheckFunctorOne(exp, cframe, env, globals);
			// Label 0 adds the whole first argument as Vb6Exp after LeftSide and Id are bound.
			return retcont.flatmap(new GenericInternalFunction(this, 0, new Object[]{exp, env, globals}));
		}
		
		public Flowable BindWholeExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(MappingSymbols.Vb6Exp, exp));
			return cframe;
		}
		
		public Flowable CheckFunctorOne(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// The AmpDot functor's operands are its cdr, checked by MatchPairOfElements.
			if ((exp = WfeHelper.wfeFunctorCheckExpression((Sexp)exp, MappingSymbols.AmpDot)) != null) {
				return MatchPairOfElements(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable MatchPairOfElements(Compound exp, Frame cframe, Environment env, Globals globals) {
			// For an operand list (a b), LeftSide binds to a and Id to b; one or three operands
			// fail.
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(MappingSymbols.LeftSide, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(MappingSymbols.Id, exp.car));
				exp = exp.cdr;
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable EvaluateAlternative(Environment env, Globals globals) {
			// Shares EvaluateConditional's outer structure. The managed-library test instead takes
			// the complete name of the symbol table's type for LeftSide, so it looks up the left
			// operand rather than Vb6Exp.
			return (env.lookupVariable(MappingSymbols.IsEnumElement).apply(env.lookupVariable(MappingSymbols.Vb6Exp).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? Globals.FALSE : env.lookupVariable(MappingSymbols.IsFromActivexManagedTlb).apply(MUtils.the_sexecuting(MappingSymbols.GetCompleteName, env.lookupVariable(MappingSymbols.SymbolTable)).apply(MUtils.the_sexecuting(MappingSymbols.GetType, env.lookupVariable(MappingSymbols.SymbolTable)).apply(env.lookupVariable(MappingSymbols.LeftSide).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals)).getHead() == Globals.FALSE ? env.lookupVariable(MappingSymbols.ResExp) : env.lookupVariable(MappingSymbols.MapManagedTlbEnumElement).apply(env.lookupVariable(MappingSymbols.ResExp).crossCons(Compound.nil), null, globals);
		}
	}
}
