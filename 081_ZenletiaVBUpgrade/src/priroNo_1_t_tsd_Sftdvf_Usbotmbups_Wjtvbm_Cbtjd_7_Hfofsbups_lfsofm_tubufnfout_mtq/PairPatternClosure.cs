/*
 * Matches an argument list against one of four list shapes chosen by a numeric clause id. On a
 * match it extends the closure's environment with the resulting frame and invokes a function
 * looked up in that environment. Clause 0 accepts any list and binds it whole as a segment,
 * clauses 1 and 2 accept only the empty list, and clause 3 accepts exactly one element. When the
 * shape fails, the exp argument decides the result: an empty stream, the symbol itself, or an
 * exception.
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
	public class PairPatternClosure : ClosureAtom {
		/// <summary>
		/// Succeeds only for a one-element list. For (x) the frame binds ReturnTypeAtom to x, while
		/// () and (x y) both take the else branch and give the empty stream that apply treats as no
		/// match.
		/// </summary>
		public Flowable MatchSingleElement(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				frame = frame.addBinding(new Binding(VbStatementSymbols.ReturnTypeAtom, (Flowable)exp.car));
				return frame;
			}
			else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// If the head of GenerateCsharpAtom's value is FALSE, this calls ExitFunctionMarker with
		/// no arguments. Otherwise it passes the ReturnTypeAtom value through GetDefaultValueAtom,
		/// then ResRewrite, then ReturnMarker, innermost first, wrapping each intermediate value as
		/// a one-element list by crossCons onto nil.
		/// </summary>
		public Flowable ExpandCrossProduct(Environment env, Globals globals) {
			return env.lookupVariable(VbStatementSymbols.GenerateCsharpAtom).getHead() == Globals.FALSE ? env.lookupVariable(VbStatementSymbols.ExitFunctionMarker).apply((Compound)Compound.nil, null, globals)
				: env.lookupVariable(VbStatementSymbols.ReturnMarker).apply(env.lookupVariable(VbStatementSymbols.ResRewrite).apply(env.lookupVariable(VbStatementSymbols.GetDefaultValueAtom).apply(env.lookupVariable(VbStatementSymbols.ReturnTypeAtom).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil), null, globals);
		}
		public Flowable ApplyEmptyTail(Environment env, Globals globals) {
			return env.lookupVariable(VbStatementSymbols.ExitDoMarker).apply((Compound)Compound.nil, null, globals);
		}
		public Flowable ApplyEmptyHead(Environment env, Globals globals) {
			return env.lookupVariable(VbStatementSymbols.ExitForMarker).apply((Compound)Compound.nil, null, globals);
		}
		public Flowable MatchWholeSegment(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			return AddSegmentBinding(exp, exp, frame, env, globals);
		}
		/// <summary>
		/// Binds ParametrosAtom to the entire argument list as a segment ending at nil and returns
		/// the new frame as the match result; iseg, env and globals are not used.
		/// </summary>
		public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(VbStatementSymbols.ParametrosAtom, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}
		public Flowable ApplyEmptyRest(Environment env, Globals globals) {
			return env.lookupVariable(VbStatementSymbols.ContinueWhileMarker).apply((Compound)Compound.nil, null, globals);
		}
	 	/// <summary>
	 	/// Continuation reached through GenericInternalFunction when apply flat-maps over matched
	 	/// frames. state[0] carries the Globals that apply packed, and a label other than 0 returns
	 	/// null.
	 	/// </summary>
	 	public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable flo = null;
			switch (label) {
				case 0:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					flo = ApplyEmptyRest(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
			}
			return flo;
		}
		public Int32 closureid = 0;
		public PairPatternClosure(Int32 cid, Environment env, Globals globals) : base(env) {
			closureid = cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable res = null, flo = null;
			switch (closureid) {
				case 0:
					flo = MatchWholeSegment(args, env, globals);
					if (flo != KStream.theEmptyStream) {
						// With CallxOperatorAtom, every frame in the match stream is fed to call
						// with label 0; otherwise only the first frame is used.
						if (exp != VbStatementSymbols.CallxOperatorAtom) {
							res = ApplyEmptyRest(env.adjoin((Frame)flo.getHead()), globals);
						}
						else
							res = flo.flatmap(new GenericInternalFunction(this, 0, new object[] { globals }));
					}
					break;
				case 1:
					if (args == Compound.nil) {
						flo = PairFrame.nil;
						res = ApplyEmptyHead(env.adjoin((Frame)flo.getHead()), globals);
					}
					else {
						flo = KStream.theEmptyStream;
					}
					break;
				case 2:
					if (args == Compound.nil) {
						flo = PairFrame.nil;
						res = ApplyEmptyTail(env.adjoin((Frame)flo.getHead()), globals);
					}
					else {
						flo = KStream.theEmptyStream;
					}
					break;
				case 3:
					flo = MatchSingleElement(args, env, globals);
					if (flo != KStream.theEmptyStream) {
						res = ExpandCrossProduct(env.adjoin((Frame)flo.getHead()), globals);
					}
					break;
			}
			// On no match, CallxOperatorAtom gets an empty stream, a symbol is returned unchanged,
			// and anything else raises OutOfTheLanguageException. A closureid outside 0 to 3 skips
			// this block with res still null, so null is returned.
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
		/// The copy keeps the clause id but binds the given environment; globals is passed as null
		/// because the constructor does not store it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			var c = new PairPatternClosure(closureid, env, null);
			return c;
		}
	}
}
