/*
 * Matches s-expressions against fixed nested patterns and yields streams of binding frames. Each
 * matcher returns a Frame as its Flowable on success, or KStream.theEmptyStream when the shape
 * does not fit. Functor heads are tested through WfeHelper.wfeFunctorCheckExpression. Argument
 * lists are then walked in one of two ways: a helper either requires exactly one element, or
 * matches the first element and flatmaps the rest through a numbered GenericInternalFunction
 * continuation. Alternatives are combined by interleaving a first stream with a GenericPromise
 * that carries the expression, the starting frame, the environment and the globals under a branch
 * number.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq {
	public partial class StreamClosure:ClosureAtom {
		/// <summary>
		/// Tries the keyword test in MatchFrameAlternate first, then interleaves its stream with
		/// the deferred alternative numbered 53. The promise keeps the frame as it was on entry, so
		/// the second alternative starts from the same bindings as the first. The four array slots
		/// hold the expression, the frame, the environment and the globals, in that order.
		/// </summary>
		public Flowable InterleaveWithPromise2(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Frame originalFrame = cframe;
			Flowable flows = null;
			flows = MatchFrameAlternate(exp, cframe, env, globals);
			Flowable result = flows;
			StreamClosure self = this;
			int __branchId = 53;
			object[] closureInstances = new object[4];
			closureInstances[0] = exp;
			closureInstances[1] = originalFrame;
			closureInstances[2] = env;
			closureInstances[3] = globals;
			return result.interleave(new GenericPromise(self, __branchId, closureInstances));
		}

		public Flowable MatchFrameOnly(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// Keyword test: a match yields the unchanged frame, so the stream holds only the
			// incoming bindings; any other expression gives no results.
			if(exp.equalp(Keywords.m50590)) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchFrameAlternate(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if(exp.equalp(Keywords.z150589)) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable ExpandCompoundFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// wfeFunctorCheckExpression signals rejection with null. A non-null result replaces
			// exp and is cast to Compound, so its cdr is the argument list.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m49768)) != null) {
				return FlatMapCdrSequence(((Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Matches the first argument with ExpandFunctorA and flatmaps every resulting frame
		/// through continuation 52. That continuation gets the remaining arguments, the environment
		/// and the globals, but not a frame, which comes from each stream element. An empty
		/// argument list yields no frames.
		/// </summary>
		public Flowable FlatMapCdrSequence(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(exp == Compound.nil) {
				return KStream.theEmptyStream;
			}
			else {
				Flowable members = ExpandFunctorA(exp.car, cframe, env, globals);
				object[] others = new object[3];
				others[0] = exp.cdr;
				others[1] = env;
				others[2] = globals;
				return members.flatmap(new GenericInternalFunction(this, 52, others));
			}
		}

		public Flowable ExpandSingleElement(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Accepts only a one-element list. For example, (a) passes, while () fails the nil
			// test and (a b) fails because its cdr is not nil.
			if(exp != Compound.nil && exp.cdr == Compound.nil) {
				return ExpandFunctorWithCdr(exp.car, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable ExpandFunctorWithCdr(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z149749)) != null) {
				return ReturnFrameIfEmptyTail(((Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable ReturnFrameIfEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Succeeds only when the argument list has exactly one element and that element equals
			// Keywords.m50778; the frame then passes through with no new binding.
			if(exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(Keywords.m50778)) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable ExpandFunctorA(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z149757)) != null) {
				return FlatMapCdrSequenceTwo(((Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Same first-then-rest walk as FlatMapCdrSequence, but the first argument goes through
		/// ExpandFunctorD and the rest through continuation 51.
		/// </summary>
		public Flowable FlatMapCdrSequenceTwo(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(exp == Compound.nil) {
				return KStream.theEmptyStream;
			}
			else {
				Flowable members = ExpandFunctorD(exp.car, cframe, env, globals);
				object[] others = new object[3];
				others[0] = exp.cdr;
				others[1] = env;
				others[2] = globals;
				return members.flatmap(new GenericInternalFunction(this, 51, others));
			}
		}

		public Flowable ExpandSingleItem(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(exp != Compound.nil && exp.cdr == Compound.nil) {
				return ExpandFunctorC(exp.car, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable ExpandFunctorC(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m50608)) != null) {
				return BindSingleArgument(((Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable BindSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(exp != Compound.nil && exp.cdr == Compound.nil) {
				// Binds SymbolCatalog.z150605 to the single argument itself, cast to Flowable. The
				// frame returned by addBinding is the one handed back.
				cframe = cframe.addBinding(new Binding(SymbolCatalog.z150605, (Flowable)exp.car));
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable ExpandFunctorD(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m49790)) != null) {
				return ExpandSingleItemB(((Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// One-argument guard in front of ExpandFunctorE, part of the chain m49790 → z149749 →
		/// FlatMapAfterEvaluate.
		/// </summary>
		public Flowable ExpandSingleItemB(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(exp != Compound.nil && exp.cdr == Compound.nil) {
				return ExpandFunctorE(exp.car, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable ExpandFunctorE(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z149749)) != null) {
				return ExpandHeadItem(((Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable ExpandHeadItem(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(exp != Compound.nil && exp.cdr == Compound.nil) {
				return FlatMapAfterEvaluate(exp.car, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Runs the interleaved alternatives of InterleaveAfterBinding, then feeds each frame they
		/// yield to continuation 50. That continuation gets the same expression, not a tail,
		/// together with the environment and the globals.
		/// </summary>
		public Flowable FlatMapAfterEvaluate(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Flowable flows = null;
			flows = InterleaveAfterBinding(exp, cframe, env, globals);
			object[] others = new object[3];
			others[0] = exp;
			others[1] = env;
			others[2] = globals;
			return flows.flatmap(new GenericInternalFunction(this, 50, others));
		}

		public Flowable BindDefinition(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// Binds SymbolCatalog.m50510 to the whole expression with no shape test, so every call
			// yields exactly one extended frame.
			cframe = cframe.addBinding(new Binding(SymbolCatalog.m50510, (Flowable)exp));
			return cframe;
		}

		/// <summary>
		/// Same interleave layout as InterleaveWithPromise2: MatchSymbolAlternateA supplies the
		/// first stream and branch 49 the deferred one, both starting from the entry frame.
		/// </summary>
		public Flowable InterleaveAfterBinding(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Frame originalFrame = cframe;
			Flowable flows = null;
			flows = MatchSymbolAlternateA(exp, cframe, env, globals);
			Flowable result = flows;
			StreamClosure self = this;
			int __branchId = 49;
			object[] closureInstances = new object[4];
			closureInstances[0] = exp;
			closureInstances[1] = originalFrame;
			closureInstances[2] = env;
			closureInstances[3] = globals;
			return result.interleave(new GenericPromise(self, __branchId, closureInstances));
		}

		/// <summary>
		/// Mirrors MatchFrameOnly: the same keyword yields the unchanged frame, and anything else
		/// yields the empty stream.
		/// </summary>
		public Flowable MatchSymbolAlternateB(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if(exp.equalp(Keywords.m50590)) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchSymbolAlternateA(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if(exp.equalp(Keywords.z150589)) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Interleaves the stream from EvaluateAfterSecondFunctor with the deferred branch 48. The
		/// promise holds the entry frame, the expression, the environment and the globals.
		/// </summary>
		public Flowable InterleaveWithPromiseB(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Frame originalFrame = cframe;
			Flowable flows = null;
			flows = EvaluateAfterSecondFunctor(exp, cframe, env, globals);
			Flowable result = flows;
			StreamClosure self = this;
			int __branchId = 48;
			object[] closureInstances = new object[4];
			closureInstances[0] = exp;
			closureInstances[1] = originalFrame;
			closureInstances[2] = env;
			closureInstances[3] = globals;
			return result.interleave(new GenericPromise(self, __branchId, closureInstances));
		}

		/// <summary>
		/// Entry point for the second chain. It has the same head test as ExpandCompoundFunctor,
		/// but its inner steps end in a segment binding instead of a single one.
		/// </summary>
		public Flowable DelegateToSegment(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return ExpandFunctorF(exp, cframe, env, globals);
		}

		public Flowable ExpandFunctorF(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m49768)) != null) {
				return FlatMapCdrSequenceC(((Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The first argument goes through ExpandFunctorH; every frame it yields is continued by
		/// branch 47 with the rest of the list.
		/// </summary>
		public Flowable FlatMapCdrSequenceC(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(exp == Compound.nil) {
				return KStream.theEmptyStream;
			}
			else {
				Flowable members = ExpandFunctorH(exp.car, cframe, env, globals);
				object[] others = new object[3];
				others[0] = exp.cdr;
				others[1] = env;
				others[2] = globals;
				return members.flatmap(new GenericInternalFunction(this, 47, others));
			}
		}

		public Flowable ExpandSingleItemD(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(exp != Compound.nil && exp.cdr == Compound.nil) {
				return ExpandFunctorG(exp.car, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable ExpandFunctorG(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z149749)) != null) {
				return ReturnFrameIfEmptyTailB(((Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Same one-element, m50778-only test as ReturnFrameIfEmptyTail, used from ExpandFunctorG.
		/// </summary>
		public Flowable ReturnFrameIfEmptyTailB(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(Keywords.m50778)) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable ExpandFunctorH(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z149757)) != null) {
				return FlatMapCdrSequenceD(((Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Deepest list walk of the second chain: the first argument goes to EvaluateStatements,
		/// and continuation 46 handles the remaining arguments for each frame.
		/// </summary>
		public Flowable FlatMapCdrSequenceD(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(exp == Compound.nil) {
				return KStream.theEmptyStream;
			}
			else {
				Flowable members = EvaluateStatements(exp.car, cframe, env, globals);
				object[] others = new object[3];
				others[0] = exp.cdr;
				others[1] = env;
				others[2] = globals;
				return members.flatmap(new GenericInternalFunction(this, 46, others));
			}
		}

		/// <summary>
		/// One-argument guard leading to ExpandFunctorI; lists of zero or two or more elements give
		/// no frames.
		/// </summary>
		public Flowable ExpandSingleItemE(Compound exp, Frame cframe, Environment env, Globals globals) {
			if(exp != Compound.nil && exp.cdr == Compound.nil) {
				return ExpandFunctorI(exp.car, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable ExpandFunctorI(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m50608)) != null) {
				return BindSegmentTail(((Compound)exp).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Passes the argument list in both parameter positions of BindSegmentAtom2.
		/// </summary>
		public Flowable BindSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindSegmentAtom2(exp, exp, cframe, env, globals);
		}

		public Flowable BindSegmentAtom2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			// Unlike BindSingleArgument, binds z150605 to a SegmentAtom that wraps the whole
			// argument list with a nil tail, not just its first element. An empty list still
			// binds, to a segment over nil.
			cframe = cframe.addBinding(new Binding(SymbolCatalog.z150605, (Flowable)new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
	}
}
