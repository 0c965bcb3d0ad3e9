/*
 * Defines a type constructor that splits a list into four parts. A leading segment is bound as Id,
 * one element that the IsString closure accepts is bound as Att, one more element is bound as
 * Value, and the remaining tail is bound as Default. Results form a lazy stream of frames:
 * MatchSegments tries Id lengths from shortest up and defers longer ones through a promise. call
 * dispatches those deferred steps and per-frame steps by label.
 */
namespace Zenletia.VBUpgrade.Closures26 {
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.utils;
	[System.Serializable()]
	public class SegmentMatchConstructor: TypeConstructor {
		public static Flowable DefineSegmentConstructor(SymbolAtom functor, Environment env, Globals globals){ 
			return env.defineVariable(functor, new SegmentMatchConstructor(env, globals));
		} //end DefineSegmentConstructor
		public override void execbody(Environment env, Globals globals){
			if (!(env.IsInitialized())) {
				env.defineMethod(WellKnownSymbols.GetStrSymbol, new PatternClosure2(0, env, globals));
				env.defineMethod(WellKnownSymbols.SkeletonEvalSymbol, new PatternClosure2(1, env, globals));
				env.defineMethod(WellKnownSymbols.ToResWordSymbol, new PatternClosure2(2, env, globals));
			} //end if
		} //end execbody
		public override Flowable match(Compound exp, Environment env, Globals globals){
			Frame cframe = PairFrame.nil;
			// Passing the list as both the segment start and the current position makes the first
			// Id segment tried empty.
			return MatchSegments(exp, exp, cframe, env, globals);
		} //end match
		public Flowable MatchSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
			Frame save_cframe = cframe;
			Flowable matchresult = null;
			// The segment runs from iseg to the current position, and setEnd grows it. Each call
			// makes its own segment, so frames already returned keep theirs.
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(WellKnownSymbols.IdSymbol, seg));
			while(exp != Compound.nil) {
				if ((matchresult = MatchRemainingSegments(exp, cframe, env, globals)) != KStream.theEmptyStream){
					// On the first success, the frames are interleaved with a promise (label 2)
					// that resumes one element further on. Example: for (a b c), Id is first empty
					// with Att a; the promise then retries with Id (a) and Att b.
					return matchresult.interleave(new GenericPromise( this, 2, new object[] { exp, iseg, save_cframe, env, globals }));
				}else {
					exp = exp.cdr;
					seg.setEnd(exp);
				} 
			}
			// Here exp is nil, so the result is the empty stream, because Att needs at least one
			// element after Id.
			return MatchRemainingSegments(exp, cframe, env, globals);
		} //end MatchSegments
		public Flowable MatchRemainingSegments(Compound exp, Frame cframe, Environment env, Globals globals){
			if (exp != Compound.nil){
				// Binds Att to the current element and keeps the frame only if the IsString check
				// passes. Each surviving frame then matches the rest through label 1.
				Flowable matchresult = CombineMatchResults(BindExpression(exp.car, cframe, env, globals), env, globals);
				return matchresult.flatmap(new GenericInternalFunction( this, 1, new object[] { exp.cdr, env, globals }));
			}else {
				return KStream.theEmptyStream;
			} 
		} //end MatchRemainingSegments
		public Flowable MatchFirstSegment(Compound exp, Frame cframe, Environment env, Globals globals){
			if (exp != Compound.nil){
				// Value needs one more element; the whole remainder after it, ending at nil,
				// becomes the Default segment.
				cframe = cframe.addBinding(new Binding(WellKnownSymbols.ValueSymbol, exp.car));
				exp = exp.cdr;
			}else {
				return KStream.theEmptyStream;
			} 
			return AddSegmentBinding(exp, exp, cframe, env, globals);
		} //end MatchFirstSegment
		public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
			return cframe = cframe.addBinding(new Binding(WellKnownSymbols.DefaultSymbol, new SegmentAtom(exp, Compound.nil)));
		} //end AddSegmentBinding
		public Flowable CombineMatchResults(Flowable matchresult, Environment env, Globals globals){
			if (matchresult == KStream.theEmptyStream){
				return KStream.theEmptyStream;
			}else {
				Flowable out_match = null;
				out_match = RunMatchContinuation(env.adjoin((Frame)matchresult), globals);
				if (out_match == KStream.theEmptyStream){
					out_match = KStream.theEmptyStream;
				}else {
					// A single answer decides directly: FALSE rejects, and anything else keeps the
					// frame. For several answers, label 0 returns the frame once for each
					// non-FALSE answer.
					if (out_match.isSingletonStream()){
						if (out_match == Globals.FALSE){
							out_match = KStream.theEmptyStream;
						}else {
							out_match = matchresult;
						} 
					}else {
						out_match = out_match.flatmap(new GenericInternalFunction( this, 0, new object[] { matchresult }));
					} 
				} 
				return out_match;
			} 
		} //end CombineMatchResults
		public Flowable RunMatchContinuation(Environment env, Globals globals){
			return env.lookupVariable(WellKnownSymbols.IsStringSymbol).apply((Flowable)env.lookupVariable(WellKnownSymbols.AttSymbol).crossCons(Compound.nil), null, globals);
		} //end RunMatchContinuation
		public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals){
			cframe = cframe.addBinding(new Binding(WellKnownSymbols.AttSymbol, exp));
			return cframe;
		} //end BindExpression
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable result = null;
			switch(label) {
				case 2: {
					// Restarts just past the element where the last match was found, using the
					// saved frame that lacks this call's Id binding.
					result = MatchSegments((((Compound)state[0])).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				} break;
				case 1: {
					result = MatchFirstSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				} break;
				case 0: {
					if (arg != Globals.FALSE){
						result = (Flowable)state[0];
					}else {
						return KStream.theEmptyStream;
					} 
				} break;
			} //end switch
			return result;
		} //end call
		public SegmentMatchConstructor(Environment e, Globals g): base(WellKnownSymbols.VbAttributeAmpSymbol){
			env = e;
			globals = g;
			type = WellKnownSymbols.VbAttributeSymbol;
			e.defineVariable(WellKnownSymbols.VbAttributeSymbol, this);
		} //end SegmentMatchConstructor
	} //end SegmentMatchConstructor
}
