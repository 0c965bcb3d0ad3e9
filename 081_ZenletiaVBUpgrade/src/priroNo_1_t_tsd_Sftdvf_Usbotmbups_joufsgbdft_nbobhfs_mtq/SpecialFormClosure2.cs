/*
 * Matches the argument list against one of four fixed shapes, chosen by closureid, and on success
 * evaluates that shape's body in the closure's environment extended with the bound frame. Each
 * matcher returns either a Frame of bindings or KStream.theEmptyStream, and apply tests that
 * result to choose between the body and the fallback. Matching that can give several solutions,
 * such as the segment search of id 1, continues lazily through GenericInternalFunction and
 * GenericPromise objects. Those objects call back into call with a numeric label and saved state.
 * When exp is CallXOperator, every solution is streamed; otherwise only the first frame is used.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq
{
	
[Serializable()]
public class SpecialFormClosure2 : ClosureAtom
{
	/// <summary>
	/// Selects which of the four rules apply runs (0 to 3); getcopy keeps it.
	/// </summary>
	public int closureid = 0;
	
	public SpecialFormClosure2(int cid, Environment env, Globals globals) : base(env)
	{
		closureid = cid;
	}
	
	public  override Flowable  apply(Compound args, Flowable exp, Globals globals)
	{
		Flowable result = null;
		Flowable nv000f = null;
		switch (closureid)
		{
			
			// Id 3 takes three arguments whose first is a user type, and its body answers a
			// boolean query about that class, an interface and a member.
			case 3:
				nv000f = BindThreeArguments(args, env, globals);
				if (!(nv000f == KStream.theEmptyStream))
				{
					result = EvaluateSolutions(env.adjoin((Frame) nv000f.getHead()), globals);
				}
				break;
			
			case 2:
				nv000f = MatchSequence(args, env, globals);
				if (!(nv000f == KStream.theEmptyStream))
				{
					// Outside a CallXOperator call only the first matched frame is evaluated; with
					// CallXOperator, label 4 of call maps every frame to its result.
					if (((object) exp != (object) MigrationSymbols.CallXOperator))
					{
						result = ReturnFalse(env.adjoin((Frame) nv000f.getHead()), globals);
					}
					else
					{
						result = nv000f.flatmap(new GenericInternalFunction(this, 4, globals));
					}
				}
				break;
			
			// Id 1 takes a class name plus one segment; each place where the segment holds an
			// EPair for that class is a solution, and the body returns that solution's Interfaces
			// binding.
			case 1:
				nv000f = BindSingleAndRest(args, env, globals);
				if (!(nv000f == KStream.theEmptyStream))
				{
					if (((object) exp != (object) MigrationSymbols.CallXOperator))
					{
						result = LookupBinding(env.adjoin((Frame) nv000f.getHead()), globals);
					}
					else
					{
						result = nv000f.flatmap(new GenericInternalFunction(this, 2, globals));
					}
				}
				break;
			
			case 0:
				nv000f = BindPairArguments(args, env, globals);
				if (!(nv000f == KStream.theEmptyStream))
				{
					result = ApplyNilProcedure(env.adjoin((Frame) nv000f.getHead()), globals);
				}
				break;
			}
		// On a failed match, CallXOperator gets an empty stream (no solutions), a symbol
		// expression evaluates to itself, and any other expression raises
		// OutOfTheLanguageException.
		if (nv000f == KStream.theEmptyStream)
		{
			if (((object) exp == (object) MigrationSymbols.CallXOperator))
			{
				result = KStream.theEmptyStream;
			}
			else
			{
				if (((object) exp is SymbolAtom))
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
	
	/// <summary>
	/// Resumes deferred work when a stream forces a GenericInternalFunction or GenericPromise built
	/// here. The state layout for each label must match the constructor call that created it; for
	/// example, label 3 expects [remaining list, whole list, env, globals] and a Frame as arg.
	/// </summary>
	public override Flowable call(int label, object[] state, Sexp arg)
	{
		Flowable result = null;
		switch (label)
		{
			case 4:
				InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
				result = ReturnFalse(InternalFunction.addjoinresult, (Globals) state[0]);
				break;
			
			case 3:
				result = MatchElementsLoop((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
				break;
			
			case 2:
				InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
				result = LookupBinding(InternalFunction.addjoinresult, (Globals) state[0]);
				break;
			
			case 1:
				// Restarts the segment search one element past the last match, from the frame
				// saved before S0Marker was bound, so each later match gets its own S0 segment.
				result = MatchSegmentLoop(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
				break;
			
			case 0:
				// Receives a frame from MatchFunctorItem and binds S1Marker to the elements after
				// the matched one.
				result = BindSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
				break;
		}
		return result;
	}
	
	public override ClosureAtom getcopy(Environment env)
	{
		// The constructor does not use globals, so null is passed.
		return new SpecialFormClosure2(closureid, env, null);
	}
	
	public Flowable BindThreeArguments(Compound exp, Environment env, Globals globals)
	{
		Frame frame = PairFrame.nil;
		// The length check comes before the car/cdr walk, so the three cdr steps below stay within
		// the list.
		if ((exp.Length() == 3))
		{
			// The first argument must be a user type in env; any other value gives no match.
			if (AMHelper.isType(MigrationSymbols.VbUserType, exp.car, env, globals))
			{
				frame = frame.addBinding(new Binding(MigrationSymbols.ClassType, (Flowable) exp.car));
			}
			else
			{
				return KStream.theEmptyStream;
			}
			exp = exp.cdr;
			frame = frame.addBinding(new Binding(MigrationSymbols.InterfaceKeyword, (Flowable) exp.car));
			exp = exp.cdr;
			frame = frame.addBinding(new Binding(MigrationSymbols.ClassMember, (Flowable) exp.car));
			exp = exp.cdr;
			return frame;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	
	public Flowable EvaluateSolutions(Environment env, Globals globals)
	{
		// TypeName is defined in the adjoined environment from GetCompleteName applied to
		// ClassType in the symbol table, and the result of defineVariable is then forced with
		// forceAllSolutions before the query below reads TypeName.
		env.defineVariable(MigrationSymbols.TypeName, MUtils.the_sexecuting(MigrationSymbols.GetCompleteName, env.lookupVariable(MigrationSymbols.SymbolTableGlobal)).apply(env.lookupVariable(MigrationSymbols.ClassType).crossCons((Flowable) Compound.nil), null, globals)).forceAllSolutions();
		// This short-circuits: if the interfaces manager's answer for TypeName and
		// InterfaceKeyword has FALSE at its head, FALSE is returned without consulting the symbol
		// table; otherwise the result is IsDefinedInThisClass on ClassType and the member passed
		// through IdRefMarker.
		return MUtils.the_sexecuting(MigrationSymbols.IsInterfaceImplementedByClass, env.lookupVariable(MigrationSymbols.InterfacesManagerGlobal)).apply(env.lookupVariable(MigrationSymbols.TypeName).crossCons(env.lookupVariable(MigrationSymbols.InterfaceKeyword).crossCons((Flowable) Compound.nil)), null, globals).getHead() == Globals.FALSE ? Globals.FALSE : MUtils.the_sexecuting(MigrationSymbols.IsDefinedInThisClass, env.lookupVariable(MigrationSymbols.SymbolTableGlobal)).apply(env.lookupVariable(MigrationSymbols.ClassType).crossCons(env.lookupVariable(MigrationSymbols.IdRefMarker).apply(env.lookupVariable(MigrationSymbols.ClassMember).crossCons((Flowable) Compound.nil), null, globals).crossCons((Flowable) Compound.nil)), null, globals);
	}
	
	public Flowable MatchSequence(Compound exp, Environment env, Globals globals)
	{
		Frame frame = PairFrame.nil;
		return MatchElementsLoop(exp, exp, frame, env, globals);
	}
	
	/// <summary>
	/// Walks the list left to right, threading a frame; when a step yields several frames, the rest
	/// of the walk is handed to label 3 for each one via flatmap.
	/// </summary>
	public Flowable MatchElementsLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		Flowable result = null;
		Frame ncframe = cframe;
		while (!((object) exp == (object) Compound.nil))
		{
			if (!((result = ReturnFrame(exp.car, ncframe, env, globals)) == KStream.theEmptyStream))
			{
				exp = exp.cdr;
				if (result.isSingletonStream())
				{
					ncframe = (Frame) result.getHead();
				}
				else
				{
					return result.flatmap(new GenericInternalFunction(this, 3, exp, iseg, env, globals));
				}
			}
			else
			{
				return FinishMatch(exp, cframe, env, globals);
			}
		}
		return FinishMatch(exp, cframe, env, globals);
	}
	
	/// <summary>
	/// Accepts any element and passes the frame through unchanged, so no element adds a binding.
	/// </summary>
	public Flowable ReturnFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		
		return cframe;
	}
	
	/// <summary>
	/// Succeeds only when the whole list was consumed.
	/// </summary>
	public Flowable FinishMatch(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (((object) exp == (object) Compound.nil))
		{
			return cframe;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	
	public Flowable ReturnFalse(Environment env, Globals globals)
	{
		return Globals.FALSE;
	}
	
	public Flowable BindSingleAndRest(Compound exp, Environment env, Globals globals)
	{
		Frame frame = PairFrame.nil;
		if (!((object) exp == (object) Compound.nil))
		{
			frame = frame.addBinding(new Binding(MigrationSymbols.ClassName, (Flowable) exp.car));
			exp = exp.cdr;
		}
		else
		{
			return KStream.theEmptyStream;
		}
		// After the class name exactly one element must remain: (C seg) matches, but (C) and (C
		// seg x) do not.
		if (!((object) exp == (object) Compound.nil) && ((object) exp.cdr == (object) Compound.nil))
		{
			return MatchSegment(exp.car, frame, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	
	public Flowable MatchSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp is SegmentAtom))
		{
			return MatchSegmentItems(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	
	public Flowable MatchSegmentItems(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		return MatchSegmentLoop(exp, exp, cframe, env, globals);
	}
	
	public Flowable MatchSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		Frame ncframe = cframe;
		Flowable result = null;
		// sa is bound once and then moved with setEnd, so the S0Marker binding spans from the
		// segment start to the position being tried.
		SegmentAtom sa = new SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Binding(MigrationSymbols.S0Marker, (Flowable) sa));
		while (!((object) exp == (object) Compound.nil))
		{
			if (!((result = MatchRest(exp, cframe, env, globals)) == KStream.theEmptyStream))
			{
				return result.interleave(new GenericPromise(this, 1, exp, iseg, ncframe, env, globals));
			}
			exp = exp.cdr;
			sa.setEnd(exp);
		}
		// Here exp is nil, for which MatchRest yields the empty stream, so running off the end of
		// the segment adds no match.
		return MatchRest(exp, cframe, env, globals);
	}
	
	public Flowable MatchRest(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if (!((object) exp == (object) Compound.nil))
		{
			// The item must match first; each of its frames then gets S1Marker bound to the tail
			// through label 0.
			return MatchFunctorItem(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, exp.cdr, env, globals));
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	
	public Flowable BindSegment(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		return BindSegmentLoop(exp, exp, cframe, env, globals);
	}
	
	public Flowable BindSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		// S1Marker covers exp through to the end of the list.
		return cframe = cframe.addBinding(new Binding(MigrationSymbols.S1Marker, (Flowable) new SegmentAtom(exp, Compound.nil)));
	}
	
	public Flowable MatchFunctorItem(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		// wfeFunctorCheckExpression returns null unless exp is an EPair form; otherwise the
		// arguments after the functor are matched.
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.EPair)) != null)
		{
			return MatchFunctorArgs(((Compound) exp).cdr, cframe, env, globals);
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	
	public Flowable MatchFunctorArgs(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		if ((exp.Length() == 2))
		{
			// The EPair's first argument must equal, by equalp, the ClassName bound in
			// BindSingleAndRest; its second becomes Interfaces.
			if (!(cframe.getBinding(MigrationSymbols.ClassName).firstValue().equalp(exp.car)))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(MigrationSymbols.Interfaces, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	
	public Flowable LookupBinding(Environment env, Globals globals)
	{
		return env.lookupVariable(MigrationSymbols.Interfaces);
	}
	
	public Flowable BindPairArguments(Compound exp, Environment env, Globals globals)
	{
		Frame frame = PairFrame.nil;
		// Requires exactly two arguments, bound in order to ClassName and Info.
		if ((exp.Length() == 2))
		{
			frame = frame.addBinding(new Binding(MigrationSymbols.ClassName, (Flowable) exp.car));
			exp = exp.cdr;
			frame = frame.addBinding(new Binding(MigrationSymbols.Info, (Flowable) exp.car));
			exp = exp.cdr;
			return frame;
		}
		else
		{
			return KStream.theEmptyStream;
		}
	}
	
	public Flowable ApplyNilProcedure(Environment env, Globals globals)
	{
		// The matched frame binds only ClassName and Info, so Segment is resolved through the
		// closure's environment, and its value is applied to an empty argument list.
		return env.lookupVariable(MigrationSymbols.Segment).apply(Compound.nil, null, globals);
	}
}

}
