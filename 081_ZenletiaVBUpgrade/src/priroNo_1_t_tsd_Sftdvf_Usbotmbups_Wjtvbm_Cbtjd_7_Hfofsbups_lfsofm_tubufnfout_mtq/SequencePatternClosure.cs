/*
 * Runs one of four clauses picked by closureid, and every clause accepts the argument list whole,
 * binding it as a segment under ParametrosAtom. It then invokes a marker function looked up in the
 * closure's environment extended with that frame: clause 0 applies BreakMarker, 1 ContinueMarker,
 * 2 ContinueDoMarker and 3 ContinueForMarker. Under CallxOperatorAtom the frames are instead
 * streamed through call, whose labels use the same numbering, so a clause id and its continuation
 * label must stay paired.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_tubufnfout_mtq;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_tubufnfout_mtq {
	[Serializable]	
	public class SequencePatternClosure : ClosureAtom {
		/// <summary>
		/// Starts from the empty frame and puts no condition on the list, so any args, nil
		/// included, produces a frame with one binding.
		/// </summary>
		public Flowable MatchSegmentTail(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			return AddTailSegmentBinding(exp, exp, frame, env, globals);
		}
		/// <summary>
		/// Makes the same binding as the head, middle and rest variants: ParametrosAtom is bound to
		/// a SegmentAtom spanning exp up to nil, and iseg, env and globals are ignored.
		/// </summary>
		public Flowable AddTailSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(VbStatementSymbols.ParametrosAtom, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}
		/// <summary>
		/// Calls the function bound to ContinueForMarker with an empty argument list and a null
		/// expression.
		/// </summary>
		public Flowable ApplyTailRule(Environment env, Globals globals) {
			return env.lookupVariable(VbStatementSymbols.ContinueForMarker).apply((Compound)Compound.nil, null, globals);
		}
		public Flowable MatchSegmentHead(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			return AddHeadSegmentBinding(exp, exp, frame, env, globals);
		}
		public Flowable AddHeadSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(VbStatementSymbols.ParametrosAtom, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}
		public Flowable ApplyHeadRule(Environment env, Globals globals) {
			return env.lookupVariable(VbStatementSymbols.ContinueDoMarker).apply((Compound)Compound.nil, null, globals);
		}
		public Flowable MatchSegmentMiddle(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			return AddMiddleSegmentBinding(exp, exp, frame, env, globals);
		}
		public Flowable AddMiddleSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(VbStatementSymbols.ParametrosAtom, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}
		public Flowable ApplyMiddleRule(Environment env, Globals globals) {
			return env.lookupVariable(VbStatementSymbols.ContinueMarker).apply((Compound)Compound.nil, null, globals);
		}
		public Flowable MatchSegmentRest(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			return AddRestSegmentBinding(exp, exp, frame, env, globals);
		}
		public Flowable AddRestSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(VbStatementSymbols.ParametrosAtom, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}
		public Flowable ApplyDefaultRule(Environment env, Globals globals) {
			return env.lookupVariable(VbStatementSymbols.BreakMarker).apply((Compound)Compound.nil, null, globals);
		}
	 	/// <summary>
	 	/// GenericInternalFunction invokes this continuation for each frame, and the label is the
	 	/// clause id that apply passed. Each case adjoins the frame onto the closure's environment
	 	/// and records the result in InternalFunction.addjoinresult. It then runs that clause's
	 	/// rule with the Globals from state[0].
	 	/// </summary>
	 	public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable flo = null;
			switch (label) {
				case 0:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					flo = ApplyDefaultRule(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 1:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					flo = ApplyMiddleRule(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 2:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					flo = ApplyHeadRule(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 3:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					flo = ApplyTailRule(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
			}
			return flo;
		}
		/// <summary>
		/// Chooses the clause in apply and is kept by getcopy; only the values 0 to 3 have cases.
		/// </summary>
		public Int32 closureid = 0;
		public SequencePatternClosure(Int32 cid, Environment env, Globals globals) : base(env) {
			closureid = cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable res = null, flo = null;
			switch (closureid) {
				// For example, with exp a symbol other than CallxOperatorAtom, args (a b) binds
				// ParametrosAtom to the segment from (a b) up to nil. BreakMarker is then applied
				// once in the extended environment, and its result is returned.
				case 0:
					flo = MatchSegmentRest(args, env, globals);
					if (flo != KStream.theEmptyStream) {
						if (exp != VbStatementSymbols.CallxOperatorAtom) {
							res = ApplyDefaultRule(env.adjoin((Frame)flo.getHead()), globals);
						}
						else
							res = flo.flatmap(new GenericInternalFunction(this, 0, new object[] { globals }));
					}
					break;
				case 1:
					flo = MatchSegmentMiddle(args, env, globals);
					if (flo != KStream.theEmptyStream) {
						if (exp != VbStatementSymbols.CallxOperatorAtom) {
							res = ApplyMiddleRule(env.adjoin((Frame)flo.getHead()), globals);
						}
						else
							res = flo.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
					}
					break;
				case 2:
					flo = MatchSegmentHead(args, env, globals);
					if (flo != KStream.theEmptyStream) {
						if (exp != VbStatementSymbols.CallxOperatorAtom) {
							res = ApplyHeadRule(env.adjoin((Frame)flo.getHead()), globals);
						}
						else
							res = flo.flatmap(new GenericInternalFunction(this, 2, new object[] { globals }));
					}
					break;
				case 3:
					flo = MatchSegmentTail(args, env, globals);
					if (flo != KStream.theEmptyStream) {
						if (exp != VbStatementSymbols.CallxOperatorAtom) {
							res = ApplyTailRule(env.adjoin((Frame)flo.getHead()), globals);
						}
						else
							res = flo.flatmap(new GenericInternalFunction(this, 3, new object[] { globals }));
					}
					break;
			}
			// With an empty match stream, CallxOperatorAtom yields an empty stream, a symbol is
			// returned as is, and anything else raises OutOfTheLanguageException. An unknown
			// closureid leaves flo null, skips this block and returns null.
			if (flo == KStream.theEmptyStream) {
				if (exp == VbStatementSymbols.CallxOperatorAtom) {
					res = KStream.theEmptyStream;
				}
				else {
					if (exp is SymbolAtom) {
						res = exp;
					}
					else {
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return res;
		}
		/// <summary>
		/// Rebinds to the supplied environment with the same clause id; the constructor does not
		/// need globals, so null is passed.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			var c = new SequencePatternClosure(closureid, env, null);
			return c;
		}
	}
}
