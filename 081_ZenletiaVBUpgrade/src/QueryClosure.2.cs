/*
 * Implements four query-language procedures as one closure, choosing the body in apply by
 * closureid. Each body first matches the argument list against a pattern by building a Frame of
 * bindings, getting KStream.theEmptyStream on a mismatch. It then adjoins that frame to the
 * captured environment and runs the body. Segment patterns backtrack lazily: each match is
 * interleaved with a GenericPromise that resumes the search one position later, and these
 * continuations are integer labels that Call sends back into the matching methods. When exp is
 * Symbols.z165195, results are streamed through flatmap; otherwise only the first frame is used.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

[System.Serializable()]
public class QueryClosure: ClosureAtom
{
	
	/// <summary>
	/// Selects which case of apply runs; getcopy passes it to the copy.
	/// </summary>
	public int closureid = 0;
	
	/// <summary>
	/// globals is accepted but not stored.
	/// </summary>
	public QueryClosure(int cid, Environment env, Globals globals): base(env)
	{
		closureid = cid;
	}
	
	public Flowable BindPairArguments(Compound exp, Environment env, Globals globals)
	{
		Frame frame = PairFrame.nil;
		// Matches exactly two arguments: (a b) binds z165257 to a and z165171 to b, while (a) or
		// (a b c) fails. The frame itself is returned as the Flowable result.
		if (exp.Length() != 2)
		{
			return KStream.theEmptyStream;
		}
		frame = frame.addBinding(new Binding(Symbols.z165257, (Flowable)exp.car));
		exp = exp.cdr;
		frame = frame.addBinding(new Binding(Symbols.z165171, (Flowable)exp.car));
		return frame;
	}
	
	public Flowable ApplyToPair(Environment env, Globals globals)
	{
		// Applies m65344 to the two-element list (z165257 z165171), built by crossCons onto nil.
		return env.lookupVariable(Symbols.m65344).apply(env.lookupVariable(Symbols.z165257).crossCons(env.lookupVariable(Symbols.z165171).crossCons((Flowable)Compound.nil)), null, globals);
	}
	
	public Flowable BindFirstAndSplice(Compound exp, Environment env, Globals globals)
	{
		Frame frame = PairFrame.nil;
		// An empty argument list fails; otherwise the first argument becomes the key z165227 and
		// the rest are searched.
		if (exp == Compound.nil)
		{
			return KStream.theEmptyStream;
		}
		frame = frame.addBinding(new Binding(Symbols.z165227, (Flowable)exp.car));
		exp = exp.cdr;
		return SpliceSegments(exp, exp, frame, env, globals);
	}
	
	/// <summary>
	/// Tries each split point of exp, with m65220 bound to the prefix from iseg up to the current
	/// position, starting empty. For rest (s1 s2 x), s1 is tried first with an empty prefix; if
	/// that fails, the prefix becomes (s1) and s2 is tried.
	/// </summary>
	public Flowable SpliceSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		Frame startFrame = cframe;
		Flowable result;
		SegmentAtom segment = new SegmentAtom(iseg, exp);
		// The binding holds the SegmentAtom object, so setEnd below widens the prefix without
		// rebinding.
		cframe = cframe.addBinding(new Binding(Symbols.m65220, (Flowable)segment));
		while (exp != Compound.nil)
		{
			result = FlatMapList(exp, cframe, env, globals);
			if (result != KStream.theEmptyStream)
			{
				// Returns the first success interleaved with a promise that resumes at exp.cdr
				// through label 4. The retry restarts from startFrame, so it builds its own
				// SegmentAtom and leaves the one in the returned frames unchanged.
				return result.interleave(new GenericPromise(this, 4, new Object[] {exp, iseg, startFrame, env, globals}));
			}
			exp = exp.cdr;
			segment.setEnd(exp);
		}
		// exp is nil here, so this yields the empty stream when no position matched.
		return FlatMapList(exp, cframe, env, globals);
	}
	
	public Flowable FlatMapList(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp == Compound.nil)
		{
			return KStream.theEmptyStream;
		}
		// Each frame from matching this element goes to label 3, which demands exactly one element
		// after it.
		return EvaluateSegment(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new Object[] {exp.cdr, env, globals}));
	}
	
	public Flowable BindSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		// Succeeds only when one element remains, binding it to z165171.
		if (exp != Compound.nil && exp.cdr == Compound.nil)
		{
			cframe = cframe.addBinding(new Binding(Symbols.z165171, (Flowable)exp.car));
			return cframe;
		}
		return KStream.theEmptyStream;
	}
	
	public Flowable EvaluateSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		// Elements that are not segments never match.
		if (exp is SegmentAtom)
		{
			return EvaluateAllSegments(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
		}
		return KStream.theEmptyStream;
	}
	
	public Flowable EvaluateAllSegments(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		return SpliceSegmentsTail(exp, exp, cframe, env, globals);
	}
	
	/// <summary>
	/// Repeats the split search inside a segment's contents, binding the prefix to m65242. It
	/// continues with label 1 and resumes with label 2.
	/// </summary>
	public Flowable SpliceSegmentsTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		Frame startFrame = cframe;
		Flowable result;
		SegmentAtom segment = new SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Binding(Symbols.m65242, (Flowable)segment));
		while (exp != Compound.nil)
		{
			result = FlatMapTail(exp, cframe, env, globals);
			if (result != KStream.theEmptyStream)
			{
				return result.interleave(new GenericPromise(this, 2, new Object[] {exp, iseg, startFrame, env, globals}));
			}
			exp = exp.cdr;
			segment.setEnd(exp);
		}
		return FlatMapTail(exp, cframe, env, globals);
	}
	
	public Flowable FlatMapTail(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (exp == Compound.nil)
		{
			return KStream.theEmptyStream;
		}
		return EvaluateFunctorArgs(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new Object[] {exp.cdr, env, globals}));
	}
	
	public Flowable BindSegment(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		return BindSegmentAtom(exp, exp, cframe, env, globals);
	}
	
	public Flowable BindSegmentAtom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		// Binds m65232 to the rest of the list, from exp to its end.
		return cframe.addBinding(new Binding(Symbols.m65232, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
	}
	
	public Flowable EvaluateFunctorArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		// A null result is treated as a mismatch; otherwise its cdr holds the form's arguments.
		exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.m65230);
		if (exp != null)
		{
			return MatchKeywordPair(((Compound)exp).cdr, cframe, env, globals);
		}
		return KStream.theEmptyStream;
	}
	
	public Flowable MatchKeywordPair(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		// The form needs two arguments, and the first must be equalp to the key from
		// BindFirstAndSplice. With key k, (m65230 k v) binds z165221 to v, while (m65230 j v)
		// fails.
		if (exp.Length() != 2)
		{
			return KStream.theEmptyStream;
		}
		if (!cframe.getBinding(Symbols.z165227).firstValue().equalp(exp.car))
		{
			return KStream.theEmptyStream;
		}
		exp = exp.cdr;
		cframe = cframe.addBinding(new Binding(Symbols.z165221, (Flowable)exp.car));
		return cframe;
	}
	
	public Flowable ApplyAppendedArgs(Environment env, Globals globals)
	{
		// Passes the prefix with (z165221 z165171) appended to m65306: prefix (p), value v and
		// last l give (p v l).
		return env.lookupVariable(Symbols.m65306).apply(env.lookupVariable(Symbols.m65220).crossAppend(env.lookupVariable(Symbols.z165221).crossCons(env.lookupVariable(Symbols.z165171).crossCons((Flowable)Compound.nil))), null, globals);
	}
	
	public Flowable BindEmptySegment(Compound exp, Environment env, Globals globals)
	{
		// Never fails, since m65218 is bound to a segment covering all arguments.
		Frame frame = PairFrame.nil;
		return BindSegmentFrame(exp, exp, frame, env, globals);
	}
	
	public Flowable BindSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		return cframe.addBinding(new Binding(Symbols.m65218, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
	}
	
	public Flowable ApplyNullary(Environment env, Globals globals)
	{
		return env.lookupVariable(Symbols.m65196).apply((Compound)Compound.nil, null, globals);
	}
	
	public Flowable BindSingleSymbol(Compound exp, Environment env, Globals globals)
	{
		Frame frame = PairFrame.nil;
		// Succeeds only for a single argument.
		if (exp != Compound.nil && exp.cdr == Compound.nil)
		{
			frame = frame.addBinding(new Binding(Symbols.z165303, (Flowable)exp.car));
			return frame;
		}
		return KStream.theEmptyStream;
	}
	
	public Flowable DefineVariable(Environment env, Globals globals)
	{
		// Assigns the value bound to z165303 to the variable z165205.
		return env.setVariable(Symbols.z165205, env.lookupVariable(Symbols.z165303));
	}
	
	/// <summary>
	/// Runs continuations by label. Each state array has the layout of the Object[] built where
	/// that label is created.
	/// </summary>
	public override Flowable Call(int label, object[] state, Sexp arg)
	{
		Flowable result = null;
		switch (label)
		{
			case 0:
				// The head of arg is the upstream frame; the adjoined environment is stored in
				// InternalFunction.addjoinresult before it is used.
				InternalFunction.addjoinresult = env.adjoin(((Frame)(object)arg.getHead()));
				result = ApplyNullary(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
			
			case 1:
				result = BindSegment((Compound)state[0], ((Frame)(object)arg), (Environment)state[1], (Globals)state[2]);
				break;
			
			case 2:
				// Labels 2 and 4 resume one position past the last successful match.
				result = SpliceSegmentsTail(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
			
			case 3:
				result = BindSingleArgument((Compound)state[0], ((Frame)(object)arg), (Environment)state[1], (Globals)state[2]);
				break;
			
			case 4:
				result = SpliceSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
			
			case 5:
				InternalFunction.addjoinresult = env.adjoin(((Frame)(object)arg.getHead()));
				result = ApplyAppendedArgs(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
		}
		return result;
	}
	
	public override Flowable apply(Compound args, Flowable exp, Globals globals)
	{
		Flowable result = null;
		Flowable evaluate = null;
		
		switch (closureid)
		{
			case 0:
				evaluate = BindSingleSymbol(args, env, globals);
				if(evaluate != KStream.theEmptyStream)
				{
					result = DefineVariable(env.adjoin(((Frame)(object)evaluate.getHead())), globals);
				}
				break;
			
			case 1:
				evaluate = BindEmptySegment(args, env, globals);
				if(evaluate != KStream.theEmptyStream)
				{
					// Outside stream mode only the head frame is used, so later matches are not
					// produced.
					if(exp != Symbols.z165195)
					{
						result = ApplyNullary(env.adjoin(((Frame)(object)evaluate.getHead())), globals);
					}
					else
					{
						// In stream mode every matched frame is sent to label 0.
						return evaluate.flatmap(new GenericInternalFunction(this, 0, new Object[] {globals}));
					}
				}
				break;
			
			case 2:
				evaluate = BindFirstAndSplice(args, env, globals);
				if(evaluate != KStream.theEmptyStream)
				{
					if(exp != Symbols.z165195)
					{
						result = ApplyAppendedArgs(env.adjoin(((Frame)(object)evaluate.getHead())), globals);
					}
					else
					{
						return evaluate.flatmap(new GenericInternalFunction(this, 5, new Object[] {globals}));
					}
				}
				break;
			
			case 3:
				evaluate = BindPairArguments(args, env, globals);
				if(evaluate != KStream.theEmptyStream)
				{
					result = ApplyToPair(env.adjoin(((Frame)(object)evaluate.getHead())), globals);
				}
				break;
		}
		
		// On a mismatch, stream mode gives an empty stream, a symbol exp is returned as is, and
		// anything else throws OutOfTheLanguageException.
		if(evaluate == KStream.theEmptyStream)
		{
			if(exp == Symbols.z165195)
			{
				result = KStream.theEmptyStream;
			}
			else
			{
				if(exp is SymbolAtom)
				{
				   result = exp;
				}
				else
				{
				   throw new OutOfTheLanguageException(exp);
				}
			}
		}
		return result;
	}
	
	public override ClosureAtom getcopy(Environment env)
	{
		// The copy keeps closureid and captures the new environment; null globals does no harm
		// because the constructor does not keep it.
		return new QueryClosure(this.closureid, env, null);
	}
}
