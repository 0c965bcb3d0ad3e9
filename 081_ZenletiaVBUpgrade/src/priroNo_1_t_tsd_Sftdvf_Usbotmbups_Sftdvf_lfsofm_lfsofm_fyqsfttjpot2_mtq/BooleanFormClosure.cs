/*
 * Matches a single argument against one of four fixed patterns and returns a boolean, a computed
 * value or a stream of results. The closureid given to the constructor picks the pattern in apply:
 * 3 accepts any single argument and yields FALSE, while 2, 1 and 0 need the argument to pass
 * wfeFunctorCheckExpression for SqlLikeSymbol, IntervalSymbol or DecimalSymbol. Each matcher
 * builds bindings in a Frame that starts from PairFrame.nil, and the body then runs in the
 * closure's environment adjoined with that frame. When exp is CallXOperatorSymbol, ids 2 to 0
 * produce their results through flatmap, which calls back into call with a label equal to the id.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;

using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot2_mtq {
	[Serializable]
	public class BooleanFormClosure : ClosureAtom {
		/// <summary>
		/// Succeeds only when exp is a one-element list and binds XSymbol to that element. The
		/// frame itself is the success value, and theEmptyStream means no match.
		/// </summary>
		public Flowable MakeHeadFrame(Compound exp ,Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			// This negated test is true only for a non-nil list whose cdr is nil. For example, (a)
			// passes, while () and (a b) fail.
			if(!(((exp) == (Compound.nil) || ((exp.cdr) != (Compound.nil))))) {
				cframe = cframe.addBinding(new Binding(ReservedSymbols.XSymbol,((Flowable)(exp.car))));
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable ReturnFalse(Environment env, Globals globals) {
			return Globals.FALSE;
		}
		/// <summary>
		/// Uses the same one-element check as MakeHeadFrame, then passes the element to the functor
		/// check together with a fresh empty frame.
		/// </summary>
		public Flowable ApplyHeadFrame(Compound exp ,Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if(!(((exp) == (Compound.nil) || ((exp.cdr) != (Compound.nil))))) {
				return CheckFunctorRest(exp.car,cframe,env,globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable CheckFunctorRest(Sexp exp ,Frame cframe,Environment env, Globals globals) {
			// exp is reassigned to the helper's result. A non-null result is cast to Compound, and
			// its cdr is taken as the items after the functor.
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)ReservedSymbols.SqlLikeSymbol)) != null) {
				return BindRestFrame(((Compound)exp).cdr,cframe,env,globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Needs at least one item after the functor. For items t, a, b, TypeSymbol binds t and
		/// RefSymbol binds the segment (a b). With no items the match fails with theEmptyStream.
		/// </summary>
		public Flowable BindRestFrame(Compound exp ,Frame cframe,Environment env, Globals globals) {
			if(!(((exp) == (Compound.nil)))) {
				cframe = cframe.addBinding(new Binding(ReservedSymbols.TypeSymbol,((Flowable)(exp.car))));
				exp = exp.cdr;
			}
			else {
				return KStream.theEmptyStream;
			}
			return BindRestSegment (exp, exp, cframe,env,globals);
		}
		public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(ReservedSymbols.RefSymbol,((Flowable)(new SegmentAtom(exp,Compound.nil)))));
		}
		public Flowable ApplyCrossConsRest(Environment env, Globals globals) {
			// Runs in an environment that already holds the BindRestFrame bindings. It looks up
			// the value of DecimalTypePredicateSymbol and applies it to crossCons(Compound.nil) of
			// the TypeSymbol value, with null as exp.
			return env.lookupVariable(ReservedSymbols.DecimalTypePredicateSymbol).apply(env.lookupVariable(ReservedSymbols.TypeSymbol).crossCons(Compound.nil),null,globals);
		}
		public Flowable ApplySecondHeadFrame(Compound exp ,Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if(!(((exp) == (Compound.nil) || ((exp.cdr) != (Compound.nil))))) {
				return CheckSecondFunctor(exp.car,cframe,env,globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Works like CheckFunctorRest but for IntervalSymbol. Any number of items after the
		/// functor, including none, is accepted and bound to NSymbol as a segment.
		/// </summary>
		public Flowable CheckSecondFunctor(Sexp exp ,Frame cframe,Environment env, Globals globals) {
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)ReservedSymbols.IntervalSymbol)) != null) {
				return SecondSegmentFromRest(((Compound)exp).cdr,cframe,env,globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable SecondSegmentFromRest(Compound exp ,Frame cframe,Environment env, Globals globals) {
			return BindSecondSegment (exp, exp, cframe,env,globals);
		}
		public Flowable BindSecondSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(ReservedSymbols.NSymbol,((Flowable)(new SegmentAtom(exp,Compound.nil)))));
		}
		public Flowable ReturnTrue(Environment env, Globals globals) {
			return Globals.TRUE;
		}
		public Flowable ApplyLastFrame(Compound exp ,Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if(!(((exp) == (Compound.nil) || ((exp.cdr) != (Compound.nil))))) {
				return CheckLastFunctor(exp.car,cframe,env,globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The DecimalSymbol variant: the items after the functor, possibly none, are bound to
		/// SSymbol as a segment.
		/// </summary>
		public Flowable CheckLastFunctor(Sexp exp ,Frame cframe,Environment env, Globals globals) {
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)ReservedSymbols.DecimalSymbol)) != null) {
				return LastSegmentFromRest(((Compound)exp).cdr,cframe,env,globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable LastSegmentFromRest(Compound exp ,Frame cframe,Environment env, Globals globals) {
			return BindLastSegment(exp,exp,cframe,env,globals);
		}
		public Flowable BindLastSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(ReservedSymbols.SSymbol,((Flowable)(new SegmentAtom(exp,Compound.nil)))));
		}
		public Flowable ReturnTrueEnvironment(Environment env, Globals globals) {
			return Globals.TRUE;
		}
		/// <summary>
		/// GenericInternalFunction reaches this method during flatmap. The label equals the
		/// closureid that created it, the head of arg is the match frame, and state[0] holds the
		/// Globals.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label) {
				case 2: {
					// The adjoined environment is passed through the static
					// InternalFunction.addjoinresult field, which all closures share, before it is
					// used.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = ApplyCrossConsRest(InternalFunction.addjoinresult,	(Globals) state[0]);
					break;
				}
				case 1: {
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = ReturnTrue(InternalFunction.addjoinresult,	(Globals) state[0]);
					break;
				}
				case 0: {
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = ReturnTrueEnvironment(InternalFunction.addjoinresult,	(Globals) state[0]);
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// Selects the pattern in apply and is carried over by getcopy.
		/// </summary>
		public int closureid = 0;
		public BooleanFormClosure(int cid,Environment env, Globals globals) : base(env) {
			closureid = cid;
		}
		/// <summary>
		/// exp is compared by reference with CallXOperatorSymbol to choose between one immediate
		/// result and a flatmapped stream.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable result=null; Flowable firstBranch=null;
			Boolean strictCompareTemp;

			switch(closureid) {
				case 3 : {
					firstBranch = MakeHeadFrame (args, env, globals);
					// A failed match is detected by reference equality with theEmptyStream, the
					// only no-match value that the matchers return.
					strictCompareTemp = firstBranch!=KStream.theEmptyStream;
					if(strictCompareTemp) {
						// Case 3 does not check for CallXOperatorSymbol, so a match yields FALSE
						// even in stream mode.
						result = ReturnFalse(env.adjoin((Frame)firstBranch.getHead()),	 globals);
					}
					break;
				}
				case 2 : {
					firstBranch = ApplyHeadFrame (args, env, globals);
					strictCompareTemp = firstBranch!=KStream.theEmptyStream;
					if(strictCompareTemp) {
						strictCompareTemp = exp!=ReservedSymbols.CallXOperatorSymbol;
						if(strictCompareTemp) {
							result = ApplyCrossConsRest(env.adjoin((Frame)firstBranch.getHead()),	 globals);
						}
						else {
							// Each frame in the stream goes to call with label 2, which evaluates
							// ApplyCrossConsRest in that frame's environment.
							result = firstBranch.flatmap(new GenericInternalFunction(this, 2, new object[] { globals }));
						}
					}
					break;
				}
				case 1 : {
					firstBranch = ApplySecondHeadFrame (args, env, globals);
					strictCompareTemp = firstBranch!=KStream.theEmptyStream;
					if(strictCompareTemp) {
						strictCompareTemp = exp!=ReservedSymbols.CallXOperatorSymbol;
						if(strictCompareTemp) {
							result = ReturnTrue(env.adjoin((Frame)firstBranch.getHead()),	 globals);
						}
						else {
							result = firstBranch.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
						}
					}
					break;
				}
				case 0 : {
					firstBranch = ApplyLastFrame (args, env, globals);
					strictCompareTemp = firstBranch!=KStream.theEmptyStream;
					if(strictCompareTemp) {
						strictCompareTemp = exp!=ReservedSymbols.CallXOperatorSymbol;
						if(strictCompareTemp) {
							result = ReturnTrueEnvironment(env.adjoin((Frame)firstBranch.getHead()),	 globals);
						}
						else {
							result = firstBranch.flatmap(new GenericInternalFunction(this, 0, new object[] { globals }));
						}
					}
					break;
				}
			}
			// Handles the no-match case. In stream mode it returns an empty stream; otherwise a
			// symbol exp is returned unchanged, and any other exp raises
			// OutOfTheLanguageException.
			strictCompareTemp = firstBranch==KStream.theEmptyStream;
			if(strictCompareTemp) {
				strictCompareTemp = exp==ReservedSymbols.CallXOperatorSymbol;
				if(strictCompareTemp) {
					result = KStream.theEmptyStream;
				}
				else {
					strictCompareTemp = (exp is SymbolAtom);
					if(strictCompareTemp) {
						result = exp;
					}
					else {
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		public override ClosureAtom getcopy (Environment env)	{
		    // Passes null for globals because the constructor does not store that argument.
		    return new BooleanFormClosure (closureid, env, null);
		}
	}
}
