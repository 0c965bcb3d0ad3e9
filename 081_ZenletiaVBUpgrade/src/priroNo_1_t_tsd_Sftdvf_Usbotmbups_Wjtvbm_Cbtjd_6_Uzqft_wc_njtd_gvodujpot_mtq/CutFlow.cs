/*
 * Rewrites argument lists and return forms by pattern matching. Each instance is one of four
 * rules, chosen by closureid; apply matches the call's arguments into a Frame of bindings, adjoins
 * that frame to the closure's environment and builds the result from the bound variables. The
 * list-scanning rules produce their matches lazily, through GenericInternalFunction and
 * GenericPromise objects that call back into call with a numeric label and a tags array as saved
 * state. When invoked with CallXOperator, apply returns the stream of every result. Otherwise it
 * uses only the first match, or hands back a symbol operand unchanged when nothing matches.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot_mtq
{
	/// <summary>
	/// Pattern closure whose behaviour depends only on closureid and the captured environment, so
	/// getcopy can rebind it to another environment.
	/// </summary>
	[Serializable]
	public class CutFlow : ClosureAtom
	{
			/// <summary>
			/// Picks the rule in apply: 0 is optional &amp;arg rewriting, 1 is plain &amp;arg
			/// rewriting, 2 builds a not-supported form, and 3 returns the second argument.
			/// </summary>
			public int closureid = 0;
      /// <summary>
      /// The globals parameter is not stored; every method that needs it receives it per call.
      /// </summary>
      public CutFlow(int cid, Environment env, Globals globals) : base(env) {
         closureid = cid;
      }

	/// <summary>
	/// A match yields a stream of frames. Under CallXOperator each frame is mapped to a result
	/// through the label 7, 6 or 3 continuation in call. In any other mode only the first frame is
	/// adjoined and built. Rule 2 has no stream branch, so it always uses the first frame.
	/// </summary>
	public override Flowable apply(Compound args, Flowable exp, Globals globals)
	{
		Flowable result = null;
		Flowable narges = null;
		switch (closureid) {
			case 3:
				narges = MatchExprResult(args, env, globals);
				if (!(narges == KStream.theEmptyStream)) {
				if ((exp == SymbolAtoms.CallXOperator)) {
				Flowable matches = narges;
				CutFlow self = this;
				int go = 7;
				object[] tags = new object[] {
					globals};
					result = matches.flatmap(new GenericInternalFunction(self, go, tags));
				} else {
				result = ReturnResult(env.adjoin(((Frame)narges.getHead())), globals);
				}
				}
				break;
			case 2:
				narges = MatchReturnValue(args, env, globals);
				if (!(narges == KStream.theEmptyStream)) {
				result = BuildNotSupported(env.adjoin(((Frame)narges.getHead())), globals);
				}
				break;
			case 1:
				narges = MatchPlainArgs(args, env, globals);
				if (!(narges == KStream.theEmptyStream)) {
				if ((exp == SymbolAtoms.CallXOperator)) {
				Flowable matches = narges;
				CutFlow self = this;
				int go = 6;
				object[] tags = new object[] {
					globals};
					result = matches.flatmap(new GenericInternalFunction(self, go, tags));
				} else {
				result = BuildByValArgs(env.adjoin(((Frame)narges.getHead())), globals);
				}
				}
				break;
			case 0:
				narges = MatchOptionalArgs(args, env, globals);
				if (!(narges == KStream.theEmptyStream)) {
				if ((exp == SymbolAtoms.CallXOperator)) {
				Flowable matches = narges;
				CutFlow self = this;
				int go = 3;
				object[] tags = new object[] {
					globals};
					result = matches.flatmap(new GenericInternalFunction(self, go, tags));
				} else {
				result = BuildOptionalByValArgs(env.adjoin(((Frame)narges.getHead())), globals);
				}
				}
				break;
		}
		// No match: streaming callers get an empty stream, a symbol operand is returned as is, and
		// any other operand is outside the language.
		if ((narges == KStream.theEmptyStream)) {
		if ((exp == SymbolAtoms.CallXOperator)) {
		result = KStream.theEmptyStream;
		} else {
		if ((exp is SymbolAtom)) {
		result = exp;
		} else {
		throw new OutOfTheLanguageException(exp);
		}
		}
		}
		return result;
	}

	/// <summary>
	/// Passes null for globals; the constructor ignores that argument.
	/// </summary>
	public override ClosureAtom getcopy(Environment env)
	{
		return new CutFlow(closureid, env, null);
	}

	/// <summary>
	/// Continuation dispatcher. Each label matches the go value set where the callback was created,
	/// and the state array is that site's tags in the same order.
	/// </summary>
	public override Flowable call(Int32 label, object[] state, Sexp arg)
	{
		Flowable result = null;
		switch (label) {
			// Labels 7, 6 and 3 receive a match frame from flatmap and build rule 3, 1 or 0's
			// result from it. The adjoined environment passes through the static
			// InternalFunction.addjoinresult field, which is shared by all instances.
			case 7:
				InternalFunction.addjoinresult = env.adjoin(((Frame)arg.getHead()));
				result = ReturnResult(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
			case 6:
				InternalFunction.addjoinresult = env.adjoin(((Frame)arg.getHead()));
				result = BuildByValArgs(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
			// Labels 5 and 2 resume a scan at the element after the one that just matched,
			// restarting from the frame saved before S1 was bound.
			case 5:
				result = ScanPlainList(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
			// Labels 4 and 1 run after an argument matched; they bind S2 to the list elements that
			// follow it.
			case 4:
				result = BindPlainTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 3:
				InternalFunction.addjoinresult = env.adjoin(((Frame)arg.getHead()));
				result = BuildOptionalByValArgs(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
			case 2:
				result = ScanOptionalList(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
			case 1:
				result = BindOptionalTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			// Label 0 runs after the (&optional) marker matched, and matches the remaining type
			// and name.
			case 0:
				result = MatchOptionalArgBody((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
		}
		return result;
	}

	/// <summary>
	/// Needs at least two arguments, binding Expr to the first and Result to the second; any
	/// further ones go into Rest. With (e r x y): Expr=e, Result=r, Rest=(x y).
	/// </summary>
	public Flowable MatchExprResult(Compound exp, Environment env, Globals globals)
	{
		Frame frame = PairFrame.nil;
		if ((exp == Compound.nil)) {
		return KStream.theEmptyStream;
		}
		frame = frame.addBinding(new Binding(SymbolAtoms.Expr, ((Flowable)exp.car)));
		exp = exp.cdr;
		if ((exp == Compound.nil)) {
		return KStream.theEmptyStream;
		}
		frame = frame.addBinding(new Binding(SymbolAtoms.Result, ((Flowable)exp.car)));
		exp = exp.cdr;
		// Both list arguments are the same cell, so the Rest segment runs from there to the end of
		// the list.
		return BindRest(exp, exp, frame, env, globals);
	}

	public Flowable BindRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		return cframe.addBinding(new Binding(SymbolAtoms.Rest, ((Flowable)new SegmentAtom(exp, Compound.nil))));
	}

	/// <summary>
	/// Rule 3's result is simply the bound second argument.
	/// </summary>
	public Flowable ReturnResult(Environment env, Globals globals)
	{
		return env.lookupVariable(SymbolAtoms.Result);
	}

	/// <summary>
	/// Matches exactly one argument: an empty list or a list of two or more items gives the empty
	/// stream.
	/// </summary>
	public Flowable MatchReturnValue(Compound exp, Environment env, Globals globals)
	{
		Frame frame = PairFrame.nil;
		if (((exp == Compound.nil) || (exp.cdr != Compound.nil))) {
		return KStream.theEmptyStream;
		}
		frame = frame.addBinding(new Binding(SymbolAtoms.ReturnValue, ((Flowable)exp.car)));
		return frame;
	}

	/// <summary>
	/// Builds the not-supported statement for the current complete name after it is looked up in
	/// MappingTable and passed through StubCheckInternalNames. This is then combined with a return
	/// form by PercentSeq.
	/// </summary>
	public Flowable BuildNotSupported(Environment env, Globals globals)
	{
		Flowable test = env.lookupVariable(SymbolAtoms.PercentSeq);
		Flowable result = env.lookupVariable(SymbolAtoms.GenerateNotSupportedStatement).apply(env.lookupVariable(SymbolAtoms.StubCheckInternalNames).apply(MUtils.the_sexecuting(SymbolAtoms.CurrentCompleteName, env.lookupVariable(SymbolAtoms.MappingTable)).crossCons(((Flowable)Compound.nil)), ((Flowable)null), globals).crossCons(((Flowable)Compound.nil)), ((Flowable)null), globals);
		Flowable hasValue;
		// If NullQ reports ReturnValue as null, only the statement is sequenced; otherwise the
		// PercentReturn form for ReturnValue follows it.
		if ((env.lookupVariable(SymbolAtoms.NullQ).apply(env.lookupVariable(SymbolAtoms.ReturnValue).crossCons(((Flowable)Compound.nil)), ((Flowable)null), globals).getHead() != Globals.FALSE)) {
		Flowable falseValue = Globals.FALSE;
		hasValue = falseValue;
		} else {
		hasValue = Globals.TRUE;
		}
		return test.apply(result.crossCons(((hasValue.getHead() == Globals.FALSE) ? Compound.nil : env.lookupVariable(SymbolAtoms.PercentReturn).apply(env.lookupVariable(SymbolAtoms.ReturnValue).crossCons(((Flowable)Compound.nil)), ((Flowable)null), globals)).crossAppend(((Flowable)Compound.nil))), ((Flowable)null), globals);
	}

	/// <summary>
	/// Rebuilds the segment as S1, then a new &amp;arg whose first part is the AmpByVal form
	/// followed by VbType and ArgName, then S2. The result goes to StubsRemoveRefAndOutParameters.
	/// </summary>
	public Flowable BuildByValArgs(Environment env, Globals globals)
	{
		return env.lookupVariable(SymbolAtoms.StubsRemoveRefAndOutParameters).apply(env.lookupVariable(SymbolAtoms.Segment).apply(env.lookupVariable(SymbolAtoms.S1).crossAppend(env.lookupVariable(SymbolAtoms.AmpArg).apply(env.lookupVariable(SymbolAtoms.AmpByVal).apply(((Compound)Compound.nil), ((Flowable)null), globals).crossCons(env.lookupVariable(SymbolAtoms.VbType).crossCons(env.lookupVariable(SymbolAtoms.ArgName).crossCons(((Flowable)Compound.nil)))), ((Flowable)null), globals).crossCons(env.lookupVariable(SymbolAtoms.S2).crossAppend(((Flowable)Compound.nil)))), ((Flowable)null), globals).crossCons(((Flowable)Compound.nil)), ((Flowable)null), globals);
	}

	/// <summary>
	/// Requires exactly one argument, and MatchPlainSegment then requires it to be a SegmentAtom.
	/// </summary>
	public Flowable MatchPlainArgs(Compound exp, Environment env, Globals globals)
	{
		Frame frame = PairFrame.nil;
		if (((exp == Compound.nil) || (exp.cdr != Compound.nil))) {
		return KStream.theEmptyStream;
		}
		return MatchPlainSegment(exp.car, frame, env, globals);
	}

	public Flowable MatchPlainSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp is SegmentAtom)) {
		return MatchPlainList(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
		}
		return KStream.theEmptyStream;
	}

	public Flowable MatchPlainList(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		return ScanPlainList(exp, exp, cframe, env, globals);
	}

	/// <summary>
	/// Finds each position in the list holding an argument the rule accepts. S1 is bound to the
	/// elements before that position and S2 to those after it. For (a (&amp;arg T x) b): S1=(a),
	/// VbType=T, ArgName=x, S2=(b).
	/// </summary>
	public Flowable ScanPlainList(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		Frame startFrame = cframe;
		Flowable found = null;
		// The prefix segment is widened in place with setEnd as the loop advances. No frame holds
		// it until a match is found, and each resumed scan creates a fresh one, so frames already
		// returned keep their own prefix.
		SegmentAtom head = new SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Binding(SymbolAtoms.S1, ((Flowable)head)));
		while ((exp != Compound.nil)) {
		if ((found = MatchPlainAt(exp, cframe, env, globals)) != KStream.theEmptyStream) {
		Flowable matches = found;
		CutFlow self = this;
		int go = 5;
		object[] tags = new object[] {
			exp,
			iseg,
			startFrame,
			env,
			globals};
			// The first match is returned at once; later positions are searched only when the
			// interleaved stream asks the promise for more.
			return matches.interleave(new GenericPromise(self, go, tags));
		}
		exp = exp.cdr;
		head.setEnd(exp);
		}
		// Reached only when the list is exhausted, so MatchPlainAt sees nil and returns the empty
		// stream.
		return MatchPlainAt(exp, cframe, env, globals);
	}

	/// <summary>
	/// Matches one element as an argument, then binds the elements after it as S2 through label 4.
	/// </summary>
	public Flowable MatchPlainAt(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp != Compound.nil)) {
		Flowable matches = MatchPlainArg(exp.car, cframe, env, globals);
		CutFlow self = this;
		int go = 4;
		object[] tags = new object[] {
			exp.cdr,
			env,
			globals};
			return matches.flatmap(new GenericInternalFunction(self, go, tags));
		}
		return KStream.theEmptyStream;
	}

	public Flowable BindPlainTail(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		return BindPlainTailSegment(exp, exp, cframe, env, globals);
	}

	public Flowable BindPlainTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		return cframe.addBinding(new Binding(SymbolAtoms.S2, ((Flowable)new SegmentAtom(exp, Compound.nil))));
	}

	/// <summary>
	/// The element must be a compound headed by AmpArg. Its operands are checked by
	/// MatchPlainArgBody.
	/// </summary>
	public Flowable MatchPlainArg(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpArg)) != null)) {
		return MatchPlainArgBody(((Compound)exp).cdr, cframe, env, globals);
		}
		return KStream.theEmptyStream;
	}

	/// <summary>
	/// Accepts exactly two operands: a type, which AMHelper.isType must approve against Type, and a
	/// name. These are bound as VbType and ArgName.
	/// </summary>
	public Flowable MatchPlainArgBody(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		Boolean test = !(exp.Length() == 2);
		if (!(test)) {
		test = !AMHelper.isType(SymbolAtoms.Type, exp.car, env, globals);
		if (!(test)) {
		cframe = cframe.addBinding(new Binding(SymbolAtoms.VbType, ((Flowable)exp.car)));
		} else {
		return KStream.theEmptyStream;
		}
		exp = exp.cdr;
		cframe = cframe.addBinding(new Binding(SymbolAtoms.ArgName, ((Flowable)exp.car)));
		exp = exp.cdr;
		return cframe;
		}
		return KStream.theEmptyStream;
	}

	/// <summary>
	/// Same shape check as MatchPlainArgs, but it leads to the optional-argument scan.
	/// </summary>
	public Flowable MatchOptionalArgs(Compound exp, Environment env, Globals globals)
	{
		Frame frame = PairFrame.nil;
		if (((exp == Compound.nil) || (exp.cdr != Compound.nil))) {
		return KStream.theEmptyStream;
		}
		return MatchOptionalSegment(exp.car, frame, env, globals);
	}

	public Flowable MatchOptionalSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp is SegmentAtom)) {
		return MatchOptionalList(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
		}
		return KStream.theEmptyStream;
	}

	public Flowable MatchOptionalList(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		return ScanOptionalList(exp, exp, cframe, env, globals);
	}

	/// <summary>
	/// Mirrors ScanPlainList, but each element must match an optional argument, and scanning
	/// resumes through label 2.
	/// </summary>
	public Flowable ScanOptionalList(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		Frame startFrame = cframe;
		Flowable found = null;
		SegmentAtom head = new SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Binding(SymbolAtoms.S1, ((Flowable)head)));
		while ((exp != Compound.nil)) {
		if ((found = MatchOptionalAt(exp, cframe, env, globals)) != KStream.theEmptyStream) {
		Flowable matches = found;
		CutFlow self = this;
		int go = 2;
		object[] tags = new object[] {
			exp,
			iseg,
			startFrame,
			env,
			globals};
			return matches.interleave(new GenericPromise(self, go, tags));
		}
		exp = exp.cdr;
		head.setEnd(exp);
		}
		return MatchOptionalAt(exp, cframe, env, globals);
	}

	public Flowable MatchOptionalAt(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp != Compound.nil)) {
		Flowable matches = MatchOptionalArg(exp.car, cframe, env, globals);
		CutFlow self = this;
		int go = 1;
		object[] tags = new object[] {
			exp.cdr,
			env,
			globals};
			return matches.flatmap(new GenericInternalFunction(self, go, tags));
		}
		return KStream.theEmptyStream;
	}

	public Flowable BindOptionalTail(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		return BindOptionalTailSegment(exp, exp, cframe, env, globals);
	}

	public Flowable BindOptionalTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		return cframe.addBinding(new Binding(SymbolAtoms.S2, ((Flowable)new SegmentAtom(exp, Compound.nil))));
	}

	/// <summary>
	/// The element must be headed by AmpArg; its operands then have to start with the optional
	/// marker.
	/// </summary>
	public Flowable MatchOptionalArg(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpArg)) != null)) {
		return MatchOptionalArgHead(((Compound)exp).cdr, cframe, env, globals);
		}
		return KStream.theEmptyStream;
	}

	/// <summary>
	/// Matches the first operand as the marker, and the operands after it as type and name through
	/// label 0. The accepted shape is (&amp;arg (&amp;optional) Type Name).
	/// </summary>
	public Flowable MatchOptionalArgHead(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp != Compound.nil)) {
		Flowable matches = MatchOptionalMarker(exp.car, cframe, env, globals);
		CutFlow self = this;
		int go = 0;
		object[] tags = new object[] {
			exp.cdr,
			env,
			globals};
			return matches.flatmap(new GenericInternalFunction(self, go, tags));
		}
		return KStream.theEmptyStream;
	}

	public Flowable MatchOptionalArgBody(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		Boolean test = !(exp.Length() == 2);
		if (!(test)) {
		test = !AMHelper.isType(SymbolAtoms.Type, exp.car, env, globals);
		if (!(test)) {
		cframe = cframe.addBinding(new Binding(SymbolAtoms.VbType, ((Flowable)exp.car)));
		} else {
		return KStream.theEmptyStream;
		}
		exp = exp.cdr;
		cframe = cframe.addBinding(new Binding(SymbolAtoms.ArgName, ((Flowable)exp.car)));
		exp = exp.cdr;
		return cframe;
		}
		return KStream.theEmptyStream;
	}

	/// <summary>
	/// The marker must be a compound headed by AmpOptional; MatchOptionalMarkerEnd requires it to
	/// have no operands.
	/// </summary>
	public Flowable MatchOptionalMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpOptional)) != null)) {
		return MatchOptionalMarkerEnd(((Compound)exp).cdr, cframe, env, globals);
		}
		return KStream.theEmptyStream;
	}

	public Flowable MatchOptionalMarkerEnd(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp == Compound.nil)) {
		return cframe;
		}
		return KStream.theEmptyStream;
	}

	/// <summary>
	/// Like BuildByValArgs, but the new argument starts with the AmpOptional form before the
	/// AmpByVal form, so its optional status is kept.
	/// </summary>
	public Flowable BuildOptionalByValArgs(Environment env, Globals globals)
	{
		return env.lookupVariable(SymbolAtoms.StubsRemoveRefAndOutParameters).apply(env.lookupVariable(SymbolAtoms.Segment).apply(env.lookupVariable(SymbolAtoms.S1).crossAppend(env.lookupVariable(SymbolAtoms.AmpArg).apply(env.lookupVariable(SymbolAtoms.AmpOptional).apply(((Compound)Compound.nil), ((Flowable)null), globals).crossCons(env.lookupVariable(SymbolAtoms.AmpByVal).apply(((Compound)Compound.nil), ((Flowable)null), globals).crossCons(env.lookupVariable(SymbolAtoms.VbType).crossCons(env.lookupVariable(SymbolAtoms.ArgName).crossCons(((Flowable)Compound.nil))))), ((Flowable)null), globals).crossCons(env.lookupVariable(SymbolAtoms.S2).crossAppend(((Flowable)Compound.nil)))), ((Flowable)null), globals).crossCons(((Flowable)Compound.nil)), ((Flowable)null), globals);
	}
	}
}
