/*
 * Matches parsed s-expressions against fixed list patterns and builds lazy streams of binding
 * frames for a stream closure. Each nested matcher's match entry point tests a keyword or list
 * shape through WfeHelper, binds named segments or elements into a Frame and returns the extended
 * frame as the result stream, or KStream.theEmptyStream on no match. Where several answers are
 * possible, the first found is interleaved with a GenericPromise or mapped with a
 * GenericInternalFunction, which carry a numeric label and a state array so the matcher's call
 * method can resume the search later.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq
{
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;



public partial class StreamClosure : ClosureAtom
{
	/// <summary>
	/// Makes a fresh StreamClosure with the same closureid bound to the given environment; the
	/// third constructor argument is passed as null.
	/// </summary>
	public override ClosureAtom getcopy(Environment env)
	{
		return new StreamClosure(this.closureid, env, null);
	}

/// <summary>
/// Accepts either a goto form or a gosub form and yields the frames produced by both alternatives.
/// </summary>
[Serializable()]
public class EnvironmentMatcher : SchMatcherFunc
{
	Environment env = null;
	public EnvironmentMatcher(Environment e)
	{
		env = e;
	}
	/// <summary>
	/// Goto results come first, and the gosub alternative is deferred in a promise, so it is only
	/// matched when the interleaved stream is consumed past the goto results.
	/// </summary>
	public Flowable MatchJump(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		Frame lframe = cframe;
		Flowable tempReturnValue206 = null;
		 tempReturnValue206 = this.MatchGoto(exp, cframe, env, globals); Flowable tempReturnValue200 = tempReturnValue206;
		// The order exp, frame, env, globals must match the casts in call for label 0; lframe is
		// the frame before any goto binding, so the gosub attempt starts clean.
		object[] state = {exp, lframe, env, globals};
		return tempReturnValue200.interleave(new GenericPromise(this, 0, state));
	}
	/// <summary>
	/// Continuation target for label 0; it simply re-enters the gosub match with the saved
	/// arguments.
	/// </summary>
	public Flowable ResumeGosub(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		return this.MatchGosub(exp, cframe, env, globals);
	}
	/// <summary>
	/// A non-null check result is treated as a compound whose head is the Gosub symbol, and its cdr
	/// is the argument list; anything else gives the empty stream.
	/// </summary>
	public Flowable MatchGosub(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		Sexp tempVar260 = null;
		if ((tempVar260 = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.Gosub))!=null)
		{
			return this.MatchGosubArgs(((Compound)tempVar260).cdr, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	public Flowable MatchGosubArgs(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		return this.BindGosubArgs(exp, exp, cframe, env, globals);
	}
	public Flowable BindGosubArgs(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		// Binds S2 to a segment running from the first argument to the end of the list, so an
		// empty argument list still matches with an empty segment; the extended frame is the
		// single result.
		return cframe = cframe.addBinding(new Binding(ParserSymbols.S2, new SegmentAtom(exp, Compound.nil)));
	}
	/// <summary>
	/// Same shape as MatchGosub, but keyed on the Goto symbol and ending in an S1 binding.
	/// </summary>
	public Flowable MatchGoto(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		Sexp tempVar257 = null;
		if ((tempVar257 = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.Goto))!=null)
		{
			return this.MatchGotoArgs(((Compound)tempVar257).cdr, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	public Flowable MatchGotoArgs(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		return this.BindGotoArgs(exp, exp, cframe, env, globals);
	}
	public Flowable BindGotoArgs(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		return cframe = cframe.addBinding(new Binding(ParserSymbols.S1, new SegmentAtom(exp, Compound.nil)));
	}
	/// <summary>
	/// Dispatches a deferred continuation by label; label 0 is the one MatchJump creates, and the
	/// state array is unpacked in the order it was built there.
	/// </summary>
	public override Flowable call(int label, object[] state, Sexp arg)
	{

		Flowable tempReturnValue207 = null;
		switch (label)
		{
			case 0: 
				{
					tempReturnValue207 = this.ResumeGosub((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
				} break;
		}
		return tempReturnValue207;
	}
	/// <summary>
	/// Entry point used by the matcher framework; delegates to MatchJump.
	/// </summary>
	public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
	{	
		return this.MatchJump(exp, cframe, env, globals);;
	}
}
/// <summary>
/// Matches a try form and captures all of its arguments as one segment.
/// </summary>
[Serializable()]
public class BindingMatcher : SchMatcherFunc
{
	Environment env = null;
	public BindingMatcher(Environment e)
	{
		env = e;
	}
	/// <summary>
	/// Only an expression headed by TryKeyword proceeds; its argument list is bound whole.
	/// </summary>
	public Flowable MatchTry(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		Sexp tempVar261 = null;
		if ((tempVar261 = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TryKeyword))!=null)
		{
			return this.MatchTryArgs(((Compound)tempVar261).cdr, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	public Flowable MatchTryArgs(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		return this.BindTryArgs(exp, exp, cframe, env, globals);
	}
	public Flowable BindTryArgs(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		// Rest covers the entire argument list from its first element to nil.
		return cframe = cframe.addBinding(new Binding(ParserSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
	}
	public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
	{	
		return this.MatchTry(exp, cframe, env, globals);;
	}
}
[Serializable()]
public partial class ConsMatcher : SchMatcherFunc
{
	Environment env = null;
	public ConsMatcher(Environment e)
	{
		env = e;
	}
	/// <summary>
	/// The check result is cast to Compound, so a non-null value must be a list; MatchStructure
	/// then takes its head and searches its tail.
	/// </summary>
	public Flowable MatchCompound(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		Sexp tempVar258 = null;
		if ((tempVar258 = WfeHelper.wfeCheckExpression(exp)) != null)
		{
			return this.MatchStructure((Compound) tempVar258, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// The head element is bound to Structure and the rest of the list goes to the St1 segment
	/// search; an empty list gives the empty stream.
	/// </summary>
	public Flowable MatchStructure(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp != Compound.nil)
		{
			cframe = cframe.addBinding(new Binding(ParserSymbols.Structure,(Flowable) exp.car));
			exp = exp.cdr;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		return this.MatchSt1Segment(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Grows the St1 prefix one element at a time until a seq form follows it. For (a b (seq x) c)
	/// after the head, St1 is tried as empty, then [a], then [a b], where (seq x) matches and the
	/// search stops.
	/// </summary>
	public Flowable MatchSt1Segment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		// The frame without the St1 binding is kept, so a resumed search can rebind St1 with a
		// different length.
		Frame lframe = cframe;
		Flowable s = null;
		// The segment starts empty (start and end are the same cell) and is already bound in
		// cframe, so each setEnd below lengthens the bound value in place instead of adding a new
		// binding.
		SegmentAtom segment = new SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Binding(ParserSymbols.St1, segment));
		while (exp != Compound.nil)
		{
			if ((s = this.MatchSeqAt(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				Flowable tempReturnValue208 = null;
				 tempReturnValue208 = s; Flowable tempReturnValue201 = tempReturnValue208;
					object[] state = {exp, iseg, lframe, env, globals};

				// The first successful position is returned, with the remaining positions deferred
				// behind a promise labelled 9 that holds the current position, the segment start
				// and the unbound frame.
				return tempReturnValue201.interleave(new GenericPromise(this, 9, state));
			}
			exp = exp.cdr;
			segment.setEnd(exp);
		}
		// Reached only when exp is nil, so this returns the empty stream: no seq form followed any
		// prefix.
		return this.MatchSeqAt(exp, cframe, env, globals);;
	}
	/// <summary>
	/// Matches the element at exp as a seq form and maps each resulting frame through label 8 with
	/// the tail still to be matched.
	/// </summary>
	public Flowable MatchSeqAt(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp != Compound.nil)
		{
			Flowable tempreturnvalue27770 = null;
			 tempreturnvalue27770 = this.MatchSeq(exp.car, cframe, env, globals); Flowable tempReturnValue209 = tempreturnvalue27770;
						object[] state = {exp.cdr, env, globals};

			return tempReturnValue209.flatmap(new GenericInternalFunction(this, 8, state));
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	public Flowable MatchSt2(Compound exp, Frame cframe, Environment env, Globals globals)
	{	
		return this.BindSt2(exp, exp, cframe, env, globals);;
	}
	public Flowable BindSt2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		return cframe = cframe.addBinding(new Binding(ParserSymbols.St2, new SegmentAtom(exp, Compound.nil)));
	}
	/// <summary>
	/// Recognises a list headed by SeqKeyword and searches its arguments with an S3 segment.
	/// </summary>
	public Flowable MatchSeq(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		Sexp tempVar256 = null;
		if ((tempVar256 = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.SeqKeyword))!=null)
		{
			return this.MatchSeqArgs(((Compound)tempVar256).cdr, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	public Flowable MatchSeqArgs(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		return this.MatchS3Segment(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Same prefix-growing search as MatchSt1Segment, binding S3 and testing each position with
	/// MatchS3At; deferred positions use label 7.
	/// </summary>
	public Flowable MatchS3Segment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		Frame lframe = cframe;
		Flowable s = null;
		SegmentAtom segment = new SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Binding(ParserSymbols.S3, segment));
		while (exp != Compound.nil)
		{
			if ((s = this.MatchS3At(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				Flowable tempReturnValue210 = null;
				 tempReturnValue210 = s; Flowable tempReturnValue202 = tempReturnValue210;
					object[] state = {exp, iseg, lframe, env, globals};

				return tempReturnValue202.interleave(new GenericPromise(this, 7, state));
			}
			exp = exp.cdr;
			segment.setEnd(exp);
		}
		return this.MatchS3At(exp, cframe, env, globals);;
	}
	/// <summary>
	/// Applies m269212 to the element at exp, then maps each frame through label 6 with the
	/// remaining tail.
	/// </summary>
	public Flowable MatchS3At(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp != Compound.nil)
		{
			Flowable tempreturnvalue27771 = null;
			 tempreturnvalue27771 = this.m269212(exp.car, cframe, env, globals); Flowable tempReturnValue211 = tempreturnvalue27771;
						object[] state = {exp.cdr, env, globals};

			return tempReturnValue211.flatmap(new GenericInternalFunction(this, 6, state));
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Starts an S4 prefix search whose candidate positions are tested by MatchA2At; deferred
	/// positions use label 5.
	/// </summary>
	public Flowable MatchS4(Compound exp, Frame cframe, Environment env, Globals globals)
	{	
		return this.MatchS4Segment(exp, exp, cframe, env, globals);;
	}
	public Flowable MatchS4Segment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		Frame lframe = cframe;
		Flowable s = null;
		SegmentAtom segment = new SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Binding(ParserSymbols.S4, segment));
		while (exp != Compound.nil)
		{
			if ((s = this.MatchA2At(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				Flowable tempReturnValue212 = null;
				 tempReturnValue212 = s; Flowable tempReturnValue203 = tempReturnValue212;
					object[] state = {exp, iseg, lframe, env, globals};

				return tempReturnValue203.interleave(new GenericPromise(this, 5, state));
			}
			exp = exp.cdr;
			segment.setEnd(exp);
		}
		return this.MatchA2At(exp, cframe, env, globals);;
	}
	/// <summary>
	/// Binds the element at exp as A2 and maps each frame through label 4 with the tail.
	/// </summary>
	public Flowable MatchA2At(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp != Compound.nil)
		{
			Flowable tempreturnvalue27772 = null;
			 tempreturnvalue27772 = this.BindA2(exp.car, cframe, env, globals); Flowable tempReturnValue213 = tempreturnvalue27772;
						object[] state = {exp.cdr, env, globals};

			return tempReturnValue213.flatmap(new GenericInternalFunction(this, 4, state));
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	public Flowable MatchS5(Compound exp, Frame cframe, Environment env, Globals globals)
	{	
		return this.BindS5(exp, exp, cframe, env, globals);;
	}
	/// <summary>
	/// Binds S5 to the whole remaining list, so it always succeeds, even on nil.
	/// </summary>
	public Flowable BindS5(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		return cframe = cframe.addBinding(new Binding(ParserSymbols.S5, new SegmentAtom(exp, Compound.nil)));
	}
	/// <summary>
	/// Binding A2 cannot fail, so the single extended frame is always passed on to label 3 together
	/// with the bound element.
	/// </summary>
	public Flowable BindA2(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		Flowable tempReturnValue214 = null;
		 tempReturnValue214 = cframe = cframe.addBinding(new Binding(ParserSymbols.A2,(Flowable) exp)); Flowable tempReturnValue142 = tempReturnValue214;
		Flowable tempReturnValue215 = tempReturnValue142;
			object[] state = {exp, env, globals};

		return tempReturnValue215.flatmap(new GenericInternalFunction(this, 3, state));
	}
	/// <summary>
	/// Thin entry for an equals clause; matching is done by MatchEquals.
	/// </summary>
	public Flowable MatchEqualsClause(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		return this.MatchEquals(exp, cframe, env, globals);
	}
	public Flowable MatchEquals(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		Sexp tempVar259 = null;
		if ((tempVar259 = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.EqualsKeyword))!=null)
		{
			return this.MatchEqualsAt(((Compound)tempVar259).cdr, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Applies z1269217 to the first argument and maps the resulting frames through label 2 with
	/// the remaining arguments; an empty argument list gives no match.
	/// </summary>
	public Flowable MatchEqualsAt(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp != Compound.nil)
		{
			Flowable tempreturnvalue27773 = null;
			 tempreturnvalue27773 = this.z1269217(exp.car, cframe, env, globals); Flowable tempReturnValue216 = tempreturnvalue27773;
						object[] state = {exp.cdr, env, globals};

			return tempReturnValue216.flatmap(new GenericInternalFunction(this, 2, state));
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
}
}

}
