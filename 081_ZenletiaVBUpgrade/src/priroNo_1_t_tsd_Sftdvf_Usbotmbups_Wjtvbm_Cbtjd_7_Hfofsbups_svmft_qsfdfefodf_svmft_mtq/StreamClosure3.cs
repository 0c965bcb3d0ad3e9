/*
 * Rewrites a list of expressions by searching it for an element that WfeHelper.wfeCheckExpression
 * accepts as a compound whose first item is the ShiftLeftOperator or ShiftRightOperator symbol,
 * then rebuilding the list around that element. closureid picks one of four rule sets, Outer,
 * Inner, Middle and Base; their methods match the same way and differ only in the labels they use
 * and the head operator their CombineBindings applies. Each set goes down through
 * EvaluateSegments, EvaluateOperands, EvaluateSexp, EvaluateCompound, EvaluateOperand and the
 * marker checks, extending a Frame with bindings for S1, S2, S3 and Func2 along the way. Later
 * steps are packed into GenericPromise or GenericInternalFunction objects that carry this closure,
 * an integer label and state values, and call maps each label back to its method. apply runs the
 * search, then combines the first match, maps every match, returns the operator symbol unchanged,
 * or throws.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_qsfdfefodf_svmft_mtq
{
	/// <summary>
	/// A ClosureAtom whose behaviour is chosen by closureid; the env used by apply and by the
	/// combine labels 23, 17, 11 and 5 is the environment passed to the base constructor.
	/// </summary>
	[Serializable]
	public class StreamClosure3 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Selects the rule set apply runs: 3 is Outer, 2 is Inner, 1 is Middle and 0 is Base. Any
		/// other value matches no case in apply, so joinresult and res both stay null and apply
		/// returns null.
		/// </summary>
		public int closureid = 0;
	
		/// <summary>
		/// Makes a new closure with the same closureid over the given environment; globals is
		/// passed as null because the constructor does not keep it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy (Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new StreamClosure3(closureid,env,null);
		}
	
		/// <summary>
		/// Only cid and env are used: env goes to the ClosureAtom base and cid becomes closureid,
		/// while globals is accepted and dropped.
		/// </summary>
		public StreamClosure3 (int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
	
		/// <summary>
		/// Entry point of the Outer search over one argument list; the list is passed as both the
		/// scan position and the fixed segment start.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable OuterEvaluateSegments (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The search starts from the empty frame, so S1 is the first binding and every later
			// binding is added on top of it.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return OuterEvaluateSegmentsFrom(exp,exp,cframe,env,globals);
		}
	
		/// <summary>
		/// Scans exp from left to right for an element that matches, with iseg fixed at the list
		/// start so S1 always runs from iseg up to, but not including, the element under test.
		/// Example with (p q (L r s) t), L being the ShiftLeftOperator symbol: p and q fail and S1
		/// grows to (p q), then (L r s) matches with Func2 = L, S3 = (r s) and S2 = (t).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable OuterEvaluateSegmentsFrom (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Keeps the incoming frame from before S1 is added, so the scan resumed by label 22
			// starts from it and binds a fresh S1 instead of stacking a second S1 on this one.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame _ = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable f = null;
			// The segment starts empty, with both ends at exp. The frame holds this same object,
			// so the setEnd calls below change what S1 covers without rebinding it.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segatom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1,segatom));
			// Each pass tests the element at the head of exp; a list with no accepted element runs
			// this loop to its end.
			while(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				// theEmptyStream is compared by reference, so any other stream means at least one
				// binding frame came back for the current element.
				if((f = OuterEvaluateOperands(exp,cframe,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					// Returns right away, so segatom is never widened past a matched element. The
					// search for later matches is not run here: it is packed into a GenericPromise
					// with label 22, carrying exp, iseg, the frame without S1, env and globals,
					// and joined to f by interleave.
					return f.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,22,exp, iseg, _, env, globals));
				}
				// A failed element is moved into the prefix: after p fails in (p q (L r s) t), exp
				// becomes (q (L r s) t).
				exp = exp.cdr;
				// Moves the end of S1 to the new exp, so in that example S1 now covers (p).
				segatom.setEnd(exp);
			}
			// exp is nil here, so EvaluateOperands returns theEmptyStream; an empty args list
			// reaches this line without entering the loop and gives the same empty result.
			return OuterEvaluateOperands(exp,cframe,env,globals);
		}
	
		/// <summary>
		/// Tests exp.car as the element; for each frame that match yields, label 21 binds S2 to the
		/// rest of the list after it, exp.cdr. A nil list gives theEmptyStream without testing
		/// anything.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable OuterEvaluateOperands (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return OuterEvaluateSexp(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,21,exp.cdr,env,globals));
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	
		/// <summary>
		/// Runs for label 21 with the frame produced for the matched element; exp is the part of
		/// the list after that element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable OuterBindRemainingSegment (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return OuterBindRemainingSegmentFrom(exp,exp,cframe,env,globals);
		}
	
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable OuterBindRemainingSegmentFrom (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Binds S2 to a segment from exp to the end of the list and returns the extended frame
			// as the one result, since a Frame is also a Flowable. A tail of (t) gives S2 = (t),
			// and a nil tail gives an empty S2, so a match on the last element still succeeds.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
	
		/// <summary>
		/// Filters one element through WfeHelper.wfeCheckExpression: a null result rejects it with
		/// theEmptyStream, and otherwise the value it returned, not the original, is cast to
		/// Compound and matched further.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable OuterEvaluateSexp (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null) {
				return OuterEvaluateCompound((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp,cframe,env,globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	
		/// <summary>
		/// Matches the first item of the element as the operator; each frame that passes gets S3
		/// bound, through label 20, to the element's remaining items. An empty compound yields
		/// theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable OuterEvaluateCompound (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return OuterEvaluateOperand(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,20,exp.cdr,env,globals));
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	
		/// <summary>
		/// Runs for label 20; exp is the element's tail after its operator item.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable OuterBindRemainingArguments (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return OuterBindRemainingArgumentsFrom(exp,exp,cframe,env,globals);
		}
	
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable OuterBindRemainingArgumentsFrom (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Binds S3 to the element's arguments up to the end of that element, so (L r s) gives
			// S3 = (r s) and (L) gives an empty S3; the extended frame is the single result.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
	
		/// <summary>
		/// Runs both marker checks on the operator item, then label 19 binds Func2 for each frame
		/// that passed.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable OuterEvaluateOperand (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable alternatives = null;
	
			alternatives = OuterEvaluateAlternatives(exp,cframe,env,globals);
			// exp is passed to label 19 as it appeared, so a typed expression wrapping the marker
			// is bound whole, wrapper included.
			return alternatives.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,19,exp,env,globals));
		}
	
		/// <summary>
		/// Runs for label 19; exp is the operator item that passed a marker check. Binding it as
		/// Func2 lets OuterCombineBindings look it up and apply it to S3.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable OuterBindArgument (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2,exp));
			return cframe;
		}
	
		/// <summary>
		/// Yields the frames for which exp is one of the two marker symbols. Each check returns
		/// either the unchanged frame or theEmptyStream, and the two results are joined by
		/// interleave.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable OuterEvaluateAlternatives (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Saved for the deferred check, which reads its frame from the promise state rather
			// than from a flatmap argument.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe2 = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable secondMarker = null;
	
			// The ShiftLeftOperator test runs now.
			secondMarker = OuterCheckSecondMarker(exp,cframe,env,globals);
			// The ShiftRightOperator test is packed as label 18 with exp and the saved frame, and
			// call runs OuterCheckFirstMarker from that state.
			return secondMarker.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,18,exp,cframe2,env,globals));
		}
	
		/// <summary>
		/// Accepts exp when it equals ShiftRightOperator or is a typed expression whose inner
		/// expression does. It binds nothing, so on success the frame comes back unchanged as the
		/// single result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable OuterCheckFirstMarker (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// && binds tighter than ||, so getExpression is only read when typedExpressionp is
			// true.
			if(!(exp.equalp(Symbols.ShiftRightOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.ShiftRightOperator))) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
	
		/// <summary>
		/// The same test for ShiftLeftOperator; it is the check OuterEvaluateAlternatives runs
		/// directly.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable OuterCheckSecondMarker (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!(exp.equalp(Symbols.ShiftLeftOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.ShiftLeftOperator))) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
	
		/// <summary>
		/// Builds the rewritten list from an environment that holds the match bindings and hands it
		/// to the value of PreIncrementOperator. Read from the inside out: Func2 is applied to the
		/// S3 list, that result becomes a one-item list passed to ParenOperator, the ParenOperator
		/// result is consed onto S2, and S1 is appended in front. With S1 = (p q), Func2 = L, S3 =
		/// (r s) and S2 = (t), the list given to PreIncrementOperator is p, q, ParenOperator of L
		/// applied to (r s), then t.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable OuterCombineBindings (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Each nested apply gets null as its exp argument and the same globals.
			return env.lookupVariable(Symbols.PreIncrementOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals);
		}
	
		/// <summary>
		/// Entry point of the Inner search. Its deferred steps use labels 12 to 16, and apply uses
		/// label 17 for the per-match combine.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InnerEvaluateSegments (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Empty starting frame; S1 becomes its first binding.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return InnerEvaluateSegmentsFrom(exp,exp,cframe,env,globals);
		}
	
		/// <summary>
		/// The same prefix scan as OuterEvaluateSegmentsFrom. A match returns at once, and the
		/// remaining split points are resumed through label 16.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InnerEvaluateSegmentsFrom (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Frame from before S1 is added, passed to label 16 so the resumed scan builds on it
			// rather than on this S1.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame _ = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable f = null;
			// The S1 segment begins empty at exp and is widened in place by setEnd.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segatom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1,segatom));
			while(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				// Any stream other than the theEmptyStream singleton means the element at exp
				// matched.
				if((f = InnerEvaluateOperands(exp,cframe,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					// The resumed call receives state[0].cdr, so the element that just matched is
					// not tested again.
					return f.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,16,exp, iseg, _, env, globals));
				}
				// Moves past a failed element: for (a b (L c)), failing at a leaves S1 = (a) while
				// b is tested.
				exp = exp.cdr;
				segatom.setEnd(exp);
			}
			// exp is nil by now, so this returns theEmptyStream, which is also the result for an
			// empty list.
			return InnerEvaluateOperands(exp,cframe,env,globals);
		}
	
		/// <summary>
		/// Label 15 binds S2 to exp.cdr for every frame from the element match; a nil exp gives
		/// theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InnerEvaluateOperands (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return InnerEvaluateSexp(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,15,exp.cdr,env,globals));
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	
		/// <summary>
		/// Runs for label 15 and passes exp as both segment start and list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InnerBindRemainingSegment (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return InnerBindRemainingSegmentFrom(exp,exp,cframe,env,globals);
		}
	
		/// <summary>
		/// S2 runs from exp to the end of the list; the extended frame itself is returned as the
		/// single result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InnerBindRemainingSegmentFrom (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
	
		/// <summary>
		/// A null from wfeCheckExpression rejects the element; otherwise the checked value is cast
		/// to Compound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InnerEvaluateSexp (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null) {
				return InnerEvaluateCompound((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp,cframe,env,globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	
		/// <summary>
		/// Label 14 binds S3 to the element's tail after its operator item; an empty compound
		/// yields theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InnerEvaluateCompound (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return InnerEvaluateOperand(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,14,exp.cdr,env,globals));
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	
		/// <summary>
		/// Runs for label 14.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InnerBindRemainingArguments (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return InnerBindRemainingArgumentsFrom(exp,exp,cframe,env,globals);
		}
	
		/// <summary>
		/// S3 runs from exp to the end of the element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InnerBindRemainingArgumentsFrom (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
	
		/// <summary>
		/// Marker checks on the operator item, then label 13 binds Func2 for each frame that
		/// passed.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InnerEvaluateOperand (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable alternatives = null;
	
			alternatives = InnerEvaluateAlternatives(exp,cframe,env,globals);
			return alternatives.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,13,exp,env,globals));
		}
	
		/// <summary>
		/// Runs for label 13 and binds Func2 to the operator item as it appeared.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InnerBindArgument (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2,exp));
			return cframe;
		}
	
		/// <summary>
		/// The ShiftLeftOperator test runs now; the ShiftRightOperator test is deferred as label 12
		/// using the saved frame cframe2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InnerEvaluateAlternatives (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe2 = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable secondMarker = null;
	
			secondMarker = InnerCheckSecondMarker(exp,cframe,env,globals);
			return secondMarker.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,12,exp,cframe2,env,globals));
		}
	
		/// <summary>
		/// Label 12 target: yields the unchanged frame only for ShiftRightOperator, either bare or
		/// as the inner expression of a typed expression.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InnerCheckFirstMarker (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!(exp.equalp(Symbols.ShiftRightOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.ShiftRightOperator))) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
	
		/// <summary>
		/// The ShiftLeftOperator test run directly by InnerEvaluateAlternatives.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InnerCheckSecondMarker (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!(exp.equalp(Symbols.ShiftLeftOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.ShiftLeftOperator))) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
	
		/// <summary>
		/// Builds the same list shape as OuterCombineBindings, that is S1, ParenOperator around
		/// Func2 applied to S3, then S2, but hands it to the value of NotOperator.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InnerCombineBindings (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Symbols.NotOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals);
		}
	
		/// <summary>
		/// Entry point of the Middle search; labels 6 to 10 carry its deferred steps, and label 11
		/// carries the per-match combine.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MiddleEvaluateSegments (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return MiddleEvaluateSegmentsFrom(exp,exp,cframe,env,globals);
		}
	
		/// <summary>
		/// The same scan as the other sets, resuming through label 10. For (x (R y)), with R the
		/// ShiftRightOperator symbol, x fails, then (R y) matches with S1 = (x), Func2 = R, S3 =
		/// (y) and S2 empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MiddleEvaluateSegmentsFrom (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Frame without S1, saved for the label 10 resume.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame _ = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable f = null;
			// Shared segment object; the frame binds it, and setEnd widens it in place.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segatom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1,segatom));
			while(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				// A non-empty result means the element at exp matched.
				if((f = MiddleEvaluateOperands(exp,cframe,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					// Later split points are left to the label 10 promise, which is joined to the
					// matches already found by interleave.
					return f.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,10,exp, iseg, _, env, globals));
				}
				// The failed element becomes part of the prefix.
				exp = exp.cdr;
				// S1 now ends at the new exp.
				segatom.setEnd(exp);
			}
			// exp is nil here, so the result is theEmptyStream.
			return MiddleEvaluateOperands(exp,cframe,env,globals);
		}
	
		/// <summary>
		/// Label 9 binds S2 to exp.cdr for each frame of the element match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MiddleEvaluateOperands (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return MiddleEvaluateSexp(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,9,exp.cdr,env,globals));
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	
		/// <summary>
		/// Runs for label 9.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MiddleBindRemainingSegment (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MiddleBindRemainingSegmentFrom(exp,exp,cframe,env,globals);
		}
	
		/// <summary>
		/// S2 runs from exp to the end of the list; an empty tail gives an empty S2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MiddleBindRemainingSegmentFrom (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
	
		/// <summary>
		/// The element must pass wfeCheckExpression; its non-null result is what gets cast to
		/// Compound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MiddleEvaluateSexp (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null) {
				return MiddleEvaluateCompound((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp,cframe,env,globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	
		/// <summary>
		/// Label 8 binds S3 to the element's arguments after the operator item.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MiddleEvaluateCompound (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return MiddleEvaluateOperand(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,8,exp.cdr,env,globals));
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	
		/// <summary>
		/// Runs for label 8.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MiddleBindRemainingArguments (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MiddleBindRemainingArgumentsFrom(exp,exp,cframe,env,globals);
		}
	
		/// <summary>
		/// S3 runs from exp to the end of the element; the extended frame is the single result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MiddleBindRemainingArgumentsFrom (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
	
		/// <summary>
		/// Marker checks, then label 7 binds Func2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MiddleEvaluateOperand (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable alternatives = null;
	
			alternatives = MiddleEvaluateAlternatives(exp,cframe,env,globals);
			return alternatives.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,7,exp,env,globals));
		}
	
		/// <summary>
		/// Runs for label 7 and binds Func2 to the operator item that passed a check.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MiddleBindArgument (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2,exp));
			return cframe;
		}
	
		/// <summary>
		/// The ShiftLeftOperator test runs now; the ShiftRightOperator test waits as label 6 with
		/// cframe2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MiddleEvaluateAlternatives (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe2 = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable secondMarker = null;
	
			secondMarker = MiddleCheckSecondMarker(exp,cframe,env,globals);
			return secondMarker.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,6,exp,cframe2,env,globals));
		}
	
		/// <summary>
		/// Label 6 target; returns the frame unchanged only for ShiftRightOperator, bare or typed.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MiddleCheckFirstMarker (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!(exp.equalp(Symbols.ShiftRightOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.ShiftRightOperator))) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
	
		/// <summary>
		/// ShiftLeftOperator test, run directly by MiddleEvaluateAlternatives.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MiddleCheckSecondMarker (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!(exp.equalp(Symbols.ShiftLeftOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.ShiftLeftOperator))) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
	
		/// <summary>
		/// The same rebuilt list, S1, ParenOperator around Func2 applied to S3, then S2, handed to
		/// the value of EscapedSubtractOperator.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MiddleCombineBindings (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Symbols.EscapedSubtractOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals);
		}
	
		/// <summary>
		/// Entry point of the Base search; labels 0 to 4 carry its deferred steps, and label 5
		/// carries the per-match combine.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BaseEvaluateSegments (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return BaseEvaluateSegmentsFrom(exp,exp,cframe,env,globals);
		}
	
		/// <summary>
		/// The same scan as the other sets, resuming through label 4 one element past each match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BaseEvaluateSegmentsFrom (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Frame without S1, kept for the label 4 resume.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame _ = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable f = null;
			// The segment starts empty at exp.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segatom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1,segatom));
			while(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				// A non-empty result means the element at exp matched.
				if((f = BaseEvaluateOperands(exp,cframe,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					// The rest of the scan is deferred as label 4.
					return f.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,4,exp, iseg, _, env, globals));
				}
				// Advance past a failed element.
				exp = exp.cdr;
				// Widens S1 to cover it.
				segatom.setEnd(exp);
			}
			// Always reached with nil exp, giving theEmptyStream.
			return BaseEvaluateOperands(exp,cframe,env,globals);
		}
	
		/// <summary>
		/// Label 3 binds S2 to exp.cdr for each frame of the element match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BaseEvaluateOperands (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return BaseEvaluateSexp(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,3,exp.cdr,env,globals));
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	
		/// <summary>
		/// Runs for label 3.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BaseBindRemainingSegment (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BaseBindRemainingSegmentFrom(exp,exp,cframe,env,globals);
		}
	
		/// <summary>
		/// S2 runs from exp to the end of the list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BaseBindRemainingSegmentFrom (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
	
		/// <summary>
		/// A null from wfeCheckExpression rejects the element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BaseEvaluateSexp (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null) {
				return BaseEvaluateCompound((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp,cframe,env,globals);
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	
		/// <summary>
		/// Label 2 binds S3 to the element's tail after the operator item.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BaseEvaluateCompound (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return BaseEvaluateOperand(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,2,exp.cdr,env,globals));
			} else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	
		/// <summary>
		/// Runs for label 2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BaseBindRemainingArguments (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BaseBindRemainingArgumentsFrom(exp,exp,cframe,env,globals);
		}
	
		/// <summary>
		/// S3 runs from exp to the end of the element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BaseBindRemainingArgumentsFrom (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
	
		/// <summary>
		/// Marker checks, then label 1 binds Func2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BaseEvaluateOperand (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable alternatives = null;
	
			alternatives = BaseEvaluateAlternatives(exp,cframe,env,globals);
			return alternatives.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,1,exp,env,globals));
		}
	
		/// <summary>
		/// Runs for label 1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BaseBindArgument (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2,exp));
			return cframe;
		}
	
		/// <summary>
		/// The ShiftLeftOperator test runs now; the ShiftRightOperator test is deferred as label 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BaseEvaluateAlternatives (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe2 = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable secondMarker = null;
	
			secondMarker = BaseCheckSecondMarker(exp,cframe,env,globals);
			return secondMarker.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,0,exp,cframe2,env,globals));
		}
	
		/// <summary>
		/// Label 0 target: the ShiftRightOperator test, bare or typed.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BaseCheckFirstMarker (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!(exp.equalp(Symbols.ShiftRightOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.ShiftRightOperator))) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
	
		/// <summary>
		/// The ShiftLeftOperator test, run directly by BaseEvaluateAlternatives.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BaseCheckSecondMarker (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!(exp.equalp(Symbols.ShiftLeftOperator) || exp.typedExpressionp() && exp.getExpression().equalp(Symbols.ShiftLeftOperator))) {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
	
		/// <summary>
		/// The same rebuilt list, handed to the value of ModuloOperator.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BaseCombineBindings (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Symbols.ModuloOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals);
		}
	
		/// <summary>
		/// Runs a deferred step: the label given when a GenericPromise or GenericInternalFunction
		/// was built in this class selects the method, and the state values keep the order they
		/// were passed to that constructor. For the flatmap labels 21 to 19, 15 to 13, 9 to 7 and 3
		/// to 1, arg is the frame produced by the step before. For the promise labels 22, 18, 16,
		/// 12, 10, 6, 4 and 0, every input, the frame included, comes from state.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call (int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable f = null;
			switch(label) {
			// Per-match combine for Outer, used when apply got CallXOperator. The frame from
			// arg.getHead() is adjoined to the closure's env, the result is written to the static
			// InternalFunction.addjoinresult and then passed to OuterCombineBindings, and state[0]
			// is the globals given when the function was built.
			case 23: 
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
				f = OuterCombineBindings(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
				break;
			// Resumes the Outer scan one element past the match, state[0].cdr, keeping the list
			// start from state[1] and the frame without S1 from state[2].
			case 22: 
				f = OuterEvaluateSegmentsFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
				break;
			// state[0] is the list after the matched element, and arg is the frame produced for
			// that element.
			case 21: 
				f = OuterBindRemainingSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			// state[0] is the element's tail after its operator item.
			case 20: 
				f = OuterBindRemainingArguments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			// state[0] is the operator item that passed a marker check.
			case 19: 
				f = OuterBindArgument((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			// The deferred ShiftRightOperator check; the frame comes from state[1], where
			// OuterEvaluateAlternatives stored cframe2.
			case 18: 
				f = OuterCheckFirstMarker((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
				break;
			// Labels 17 to 12 repeat the pattern of 23 to 18 for the Inner set, with NotOperator
			// as the combine head.
			case 17: 
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
				f = InnerCombineBindings(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
				break;
			case 16: 
				f = InnerEvaluateSegmentsFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
				break;
			case 15: 
				f = InnerBindRemainingSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 14: 
				f = InnerBindRemainingArguments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 13: 
				f = InnerBindArgument((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 12: 
				f = InnerCheckFirstMarker((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
				break;
			// Labels 11 to 6 repeat the pattern for the Middle set.
			case 11: 
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
				f = MiddleCombineBindings(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
				break;
			case 10: 
				f = MiddleEvaluateSegmentsFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
				break;
			case 9: 
				f = MiddleBindRemainingSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 8: 
				f = MiddleBindRemainingArguments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 7: 
				f = MiddleBindArgument((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 6: 
				f = MiddleCheckFirstMarker((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
				break;
			// Labels 5 to 0 repeat the pattern for the Base set.
			case 5: 
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
				f = BaseCombineBindings(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
				break;
			case 4: 
				f = BaseEvaluateSegmentsFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
				break;
			case 3: 
				f = BaseBindRemainingSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 2: 
				f = BaseBindRemainingArguments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 1: 
				f = BaseBindArgument((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			case 0: 
				f = BaseCheckFirstMarker((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
				break;
			}
			// f stays null for any label not handled above.
			return f;
		}
	
		/// <summary>
		/// Runs the rule set chosen by closureid on args against the closure's env. When there is a
		/// match and exp is not the CallXOperator object, only the first frame is adjoined and
		/// combined, giving one rewrite; with CallXOperator every frame is mapped through the
		/// combine label, giving one result per match. With no match, CallXOperator gives
		/// theEmptyStream, a SymbolAtom exp is returned unchanged, and anything else raises
		/// OutOfTheLanguageException.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable joinresult = null;
	
			// Both checks against CallXOperator and theEmptyStream below compare references.
			switch(closureid) {
			 case 3:
// Outer set: the search over args yields a stream of binding frames, or theEmptyStream.
joinresult = OuterEvaluateSegments(args,env,globals);	
					if(joinresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
// Only the CallXOperator object itself takes the branch that maps every match.
if(exp != Symbols.CallXOperator) {
// Only the head frame is used. Adjoining it to env lets OuterCombineBindings find S1, S2, S3 and
// Func2 through lookupVariable.
res = OuterCombineBindings(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)joinresult.getHead()),globals);	
} else {
// Label 23 repeats the adjoin and combine for each frame.
res = joinresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,23,globals));
} 				}
				 break;
			 case 2:
// Inner set: same flow, with label 17 for the mapped combine.
joinresult = InnerEvaluateSegments(args,env,globals);	
					if(joinresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
if(exp != Symbols.CallXOperator) {
res = InnerCombineBindings(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)joinresult.getHead()),globals);	
} else {
res = joinresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,17,globals));
} 				}
				 break;
			 case 1:
// Middle set, with label 11.
joinresult = MiddleEvaluateSegments(args,env,globals);	
					if(joinresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
if(exp != Symbols.CallXOperator) {
res = MiddleCombineBindings(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)joinresult.getHead()),globals);	
} else {
res = joinresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,11,globals));
} 				}
				 break;
			 case 0:
// Base set, with label 5.
joinresult = BaseEvaluateSegments(args,env,globals);	
					if(joinresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
if(exp != Symbols.CallXOperator) {
res = BaseCombineBindings(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)joinresult.getHead()),globals);	
} else {
res = joinresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,5,globals));
} 				}
				 break;
			}
			// False when closureid matched no case, since joinresult is then still null.
			if(joinresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
			if(exp == Symbols.CallXOperator) {
				res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} else if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
				res = exp;
			} else {
// Any other exp, a null one included, raises OutOfTheLanguageException carrying that value.
throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			}
			}
			return res;
		}
	}
}
