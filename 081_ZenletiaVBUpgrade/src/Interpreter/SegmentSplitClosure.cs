/*
 * Defines pattern constructors for several expression forms (VbAddressOf, Mod, Power,
 * BackslashMinus), each paired with a closure class, plus one extra closure class
 * (PairJoinClosure). A constructor's match splits a matched compound into a frame of named
 * bindings, or returns KStream.theEmptyStream when the shape does not fit. When execbody runs on
 * an environment that is not yet initialized, it installs two closures of the paired class: id 0
 * under ExpressionType and id 1 under ResTo. Closure id 1 reads the bound names back from its
 * environment and applies an operator value looked up there. Closure id 0 applies a type value to
 * no arguments.
 */
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using System;
namespace Zenletia.VBUpgrade.Interpreter
{
	/// <summary>
	/// Closure paired with SegmentPatternConstructor. The closureid chosen at construction fixes
	/// its behaviour: id 0 applies the value bound to Unknown, and id 1 applies the value bound to
	/// VbAddressOfArrow to the Params segment.
	/// </summary>
	[System.Serializable]
public class SegmentSplitClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Body for id 1. It looks up the Params value that the segment match binds, crossAppends
		/// it onto Compound.nil to form the argument list, and applies the VbAddressOfArrow value
		/// to that list with a null expression.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunAppendOnSegment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(LispSymbols.VbAddressOfArrow).apply(env.lookupVariable(LispSymbols.Params).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
		}
		/// <summary>
		/// Body for id 0. It takes no bound names and simply applies whatever Unknown resolves to
		/// in env, with an empty argument list and a null expression.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunOnNilSegment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(LispSymbols.Unknown).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals);
		}
		/// <summary>
		/// Selects the body that apply runs. Only 0 and 1 have cases, and execbody creates exactly
		/// those two.
		/// </summary>
		public int closureid=0;
		/// <summary>
		/// The globals argument is accepted but not stored, so getcopy can pass null without
		/// changing anything.
		/// </summary>
		public SegmentSplitClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid=cid;
		}
		/// <summary>
		/// Dispatches on closureid. These closures take no parameters, so a call succeeds only when
		/// args is the shared Compound.nil instance. Any other args leaves frame set to
		/// theEmptyStream, and the failure branch below then decides the result from exp.
		/// </summary>
		public  override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// frame serves both as the new parameter frame and as a success or failure flag, which
			// the check after the switch reads.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = null;
			switch(closureid)
			{
				case  1 :
					// Reference equality is used, so only the exact Compound.nil object counts as
					// no arguments. A separately built empty compound would not match.
					if(System.Object.ReferenceEquals(args,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					{
						frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						// The head of PairFrame.nil is adjoined onto the captured env, giving the
						// body a fresh frame on top of the closure's environment before it runs.
						result = RunAppendOnSegment(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame.getHead()),globals);
					}
					else
					{
						// Marks the call as an arity mismatch. result stays null until the failure
						// branch sets it.
						frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case  0 :
					if(System.Object.ReferenceEquals(args,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					{
						frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = RunOnNilSegment(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame.getHead()),globals);
					}
					else
					{
						frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
			}
			// Failure path. Callxoperator as exp yields the empty stream, any other symbol is
			// returned unchanged as the result, and anything else throws.
			if(System.Object.ReferenceEquals(frame,Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				if(System.Object.ReferenceEquals(exp,LispSymbols.Callxoperator))
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					{
						result = exp;
					}
					else
					{
						// Reached when args were supplied and exp is neither Callxoperator nor a
						// SymbolAtom, for example when exp is null.
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Rebinds the same body (same closureid) to a different environment. globals is null
		/// because the constructor ignores it.
		/// </summary>
		public  override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new SegmentSplitClosure(closureid,env,null);
		}
	}
	/// <summary>
	/// Pattern constructor whose functor is VbAddressOf. Unlike the other constructors in this
	/// file, its match accepts a compound of any length and captures the whole compound as one
	/// segment.
	/// </summary>
	[System.Serializable]
public class SegmentPatternConstructor:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		/// <summary>
		/// Creates the constructor and binds it to functor in env. The constructor itself also
		/// binds RescueVbExpression in env, so one call defines two names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineSegmentPattern(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.defineVariable(functor,new SegmentPatternConstructor(env,globals));
		}
		/// <summary>
		/// Installs the ExpressionType (id 0) and ResTo (id 1) methods only while env reports it is
		/// not initialized, which keeps repeated execbody calls from defining them again.
		/// </summary>
		public  override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!env.IsInitialized())
			{
				env.defineMethod(LispSymbols.ExpressionType,new SegmentSplitClosure(0,env,globals));
				env.defineMethod(LispSymbols.ResTo,new SegmentSplitClosure(1,env,globals));
			}
		}
		/// <summary>
		/// Starts from the empty PairFrame.nil and delegates to BindSegment. It never returns
		/// theEmptyStream, so this pattern never rejects an input.
		/// </summary>
		public  override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return BindSegment(exp,exp,cframe,env,globals);
		}
		/// <summary>
		/// Returns a one-binding frame that maps Params to a SegmentAtom holding exp with a nil
		/// tail. The iseg and env arguments are not read. Params is the name that
		/// RunAppendOnSegment later looks up.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Params,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Registers under the VbAddressOf functor, records e and g as this constructor's env and
		/// globals, and marks its type as RescueVbExpression.
		/// </summary>
		public SegmentPatternConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e,Zenletia.Kablok.Runtime.evaluator.Globals g):base(LispSymbols.VbAddressOf)
		{
			env = e;
			globals = g;
			type = LispSymbols.RescueVbExpression;
			// Binds RescueVbExpression in e to this instance. Each constructor in this file does
			// the same with the same symbol.
			e.defineVariable(LispSymbols.RescueVbExpression,this);
		}
	}
	/// <summary>
	/// Closure paired with PairPatternConstructor. Id 1 applies the ModArrow value to the two
	/// operands bound as SymbolA and SymbolB, and id 0 applies the Integer value to no arguments.
	/// </summary>
	[System.Serializable]
public class PairConsClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Builds the argument list in the order SymbolA then SymbolB, ending in Compound.nil, by
		/// two crossCons calls. For a match of (x y) the ModArrow value receives x and y in that
		/// order.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyPairCons(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(LispSymbols.ModArrow).apply(env.lookupVariable(LispSymbols.SymbolA).crossCons(env.lookupVariable(LispSymbols.SymbolB).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
		}
		/// <summary>
		/// Body for id 0. It applies the value bound to Integer with empty arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunOnNilPair(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(LispSymbols.Integer).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals);
		}
		public int closureid=0;
		public PairConsClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid=cid;
		}
		/// <summary>
		/// Same dispatch and failure rules as SegmentSplitClosure.apply. Only Compound.nil
		/// arguments run a body, and otherwise exp decides between the empty stream, a pass-through
		/// symbol, or an exception.
		/// </summary>
		public  override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = null;
			switch(closureid)
			{
				case  1 :
					if(System.Object.ReferenceEquals(args,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					{
						frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = ApplyPairCons(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame.getHead()),globals);
					}
					else
					{
						frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case  0 :
					if(System.Object.ReferenceEquals(args,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					{
						frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = RunOnNilPair(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame.getHead()),globals);
					}
					else
					{
						frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
			}
			if(System.Object.ReferenceEquals(frame,Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				if(System.Object.ReferenceEquals(exp,LispSymbols.Callxoperator))
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					{
						result = exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Copies the closure with the same closureid into another environment.
		/// </summary>
		public  override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new PairConsClosure(closureid,env,null);
		}
	}
	/// <summary>
	/// Pattern constructor for the Mod functor. It accepts exactly two operands and binds them as
	/// SymbolA and SymbolB for PairConsClosure.
	/// </summary>
	[System.Serializable]
public class PairPatternConstructor:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		/// <summary>
		/// Binds functor in env to a new constructor. Construction also binds RescueVbExpression.
		/// </summary>
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefinePairPattern(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.defineVariable(functor,new PairPatternConstructor(env,globals));
		}
		/// <summary>
		/// Installs ExpressionType (id 0) and ResTo (id 1) as PairConsClosure instances, but only
		/// when env is not yet initialized.
		/// </summary>
		public  override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if( !env.IsInitialized() )
			{
				env.defineMethod(LispSymbols.ExpressionType,new PairConsClosure(0,env,globals));
				env.defineMethod(LispSymbols.ResTo,new PairConsClosure(1,env,globals));
			}
		}
		/// <summary>
		/// Splits a two-element compound into a frame. For (x y) it binds SymbolA to x and SymbolB
		/// to y. For (x) or (x y z) the length test fails and no frame is built.
		/// </summary>
		public  override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The exact length check is what lets the two car reads below proceed without running
			// off the end of the list.
			if(exp.Length()==2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.SymbolA,exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.SymbolB,exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				// theEmptyStream signals no match to the caller, the same value the closures use
				// internally for an arity mismatch.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Registers under Mod, stores e and g, sets the type to RescueVbExpression and binds that
		/// symbol in e to this instance.
		/// </summary>
		public PairPatternConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e,Zenletia.Kablok.Runtime.evaluator.Globals g):base(LispSymbols.Mod)
		{
			env = e;
			globals = g;
			type = LispSymbols.RescueVbExpression;
			e.defineVariable(LispSymbols.RescueVbExpression,this);
		}
	}
	/// <summary>
	/// Closure paired with ConsPatternConstructor. Id 1 applies the PowerArrow value to the
	/// operands bound as Number and Exp, and id 0 applies the Double value to no arguments.
	/// </summary>
	[System.Serializable]
public class ConsAppendClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// The list is built as Number then Exp, ending in Compound.nil. For a match of (b e) the
		/// PowerArrow value receives b first and e second.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyConsAppend(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(LispSymbols.PowerArrow).apply(env.lookupVariable(LispSymbols.Number).crossCons(env.lookupVariable(LispSymbols.Exp).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
		}
		/// <summary>
		/// Body for id 0. It applies the value bound to Double with empty arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunOnNilCons(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(LispSymbols.Double).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals);
		}
		public int closureid=0;
		public ConsAppendClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid=cid;
		}
		/// <summary>
		/// Same dispatch as the other closures. An exact Compound.nil argument runs the body chosen
		/// by closureid, and any other argument goes through the Callxoperator, symbol or exception
		/// checks.
		/// </summary>
		public  override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = null;
			switch(closureid)
			{
				case  1 :
					if(System.Object.ReferenceEquals(args,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					{
						frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = ApplyConsAppend(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame.getHead()),globals);
					}
					else
					{
						frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case  0 :
					if(System.Object.ReferenceEquals(args,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					{
						frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = RunOnNilCons(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame.getHead()),globals);
					}
					else
					{
						frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
			}
			if(System.Object.ReferenceEquals(frame,Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				if(System.Object.ReferenceEquals(exp,LispSymbols.Callxoperator))
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					{
						result = exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Copies the closure, keeping its closureid, into the given environment.
		/// </summary>
		public  override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new ConsAppendClosure(closureid,env,null);
		}
	}
	/// <summary>
	/// Pattern constructor for the Power functor. It binds a two-operand compound as Number and
	/// Exp, which ConsAppendClosure reads back by those names.
	/// </summary>
	[System.Serializable]
public class ConsPatternConstructor:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		/// <summary>
		/// Binds functor in env to a new constructor. Construction additionally binds
		/// RescueVbExpression.
		/// </summary>
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineConsPattern(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.defineVariable(functor,new ConsPatternConstructor(env,globals));
		}
		/// <summary>
		/// Guarded by IsInitialized, so the ExpressionType and ResTo closures are defined only the
		/// first time for a given env.
		/// </summary>
		public  override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!env.IsInitialized())
			{
				env.defineMethod(LispSymbols.ExpressionType,new ConsAppendClosure(0,env,globals));
				env.defineMethod(LispSymbols.ResTo,new ConsAppendClosure(1,env,globals));
			}
		}
		/// <summary>
		/// For (b e) the frame maps Number to b and Exp to e. Any length other than 2 yields
		/// theEmptyStream.
		/// </summary>
		public  override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(exp.Length()==2)
			{
				// The first element goes to Number and the second to Exp. Swapping these would
				// swap the operands that PowerArrow receives.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Number,exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.Exp,exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Registers under Power, stores e and g, sets the type to RescueVbExpression and binds
		/// that symbol in e to this instance.
		/// </summary>
		public ConsPatternConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e,Zenletia.Kablok.Runtime.evaluator.Globals g):base(LispSymbols.Power)
		{
			env = e;
			globals = g;
			type = LispSymbols.RescueVbExpression;
			e.defineVariable(LispSymbols.RescueVbExpression,this);
		}
	}
	/// <summary>
	/// Closure paired with CrossConsPatternConstructor. Id 1 applies the BackslashMinusArrow value
	/// to SymbolA and SymbolB, and id 0 applies the Integer value to no arguments.
	/// </summary>
	[System.Serializable]
public class CrossConsClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Looks up SymbolA and SymbolB in env, so both must be bound there, as the pair match
		/// does, before this body runs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCrossCons(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(LispSymbols.BackslashMinusArrow).apply(env.lookupVariable(LispSymbols.SymbolA).crossCons(env.lookupVariable(LispSymbols.SymbolB).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
		}
		/// <summary>
		/// Body for id 0. It applies the Integer value with empty arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunOnNilCrossCons(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(LispSymbols.Integer).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals);
		}
		public int closureid=0;
		public CrossConsClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid=cid;
		}
		/// <summary>
		/// Only Compound.nil arguments run a body. Otherwise exp decides between the empty stream,
		/// returning the symbol itself, or OutOfTheLanguageException.
		/// </summary>
		public  override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = null;
			switch(closureid)
			{
				case  1 :
					if(System.Object.ReferenceEquals(args,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					{
						frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = ApplyCrossCons(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame.getHead()),globals);
					}
					else
					{
						frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case  0 :
					if(System.Object.ReferenceEquals(args,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					{
						frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = RunOnNilCrossCons(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame.getHead()),globals);
					}
					else
					{
						frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
			}
			if(System.Object.ReferenceEquals(frame,Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				if(System.Object.ReferenceEquals(exp,LispSymbols.Callxoperator))
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					{
						result = exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Copies the closure, keeping its closureid, into the given environment.
		/// </summary>
		public  override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new CrossConsClosure(closureid,env,null);
		}
	}
	/// <summary>
	/// Pattern constructor for the BackslashMinus functor, with the same two-operand SymbolA and
	/// SymbolB split as the Mod constructor.
	/// </summary>
	[System.Serializable]
public class CrossConsPatternConstructor:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		/// <summary>
		/// Binds functor in env to a new constructor, which also binds RescueVbExpression in env.
		/// </summary>
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineCrossConsPattern(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.defineVariable(functor,new CrossConsPatternConstructor(env,globals));
		}
		/// <summary>
		/// Installs CrossConsClosure ids 0 and 1 as ExpressionType and ResTo while env is not yet
		/// initialized.
		/// </summary>
		public  override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!env.IsInitialized())
			{
				env.defineMethod(LispSymbols.ExpressionType,new CrossConsClosure(0,env,globals));
				env.defineMethod(LispSymbols.ResTo,new CrossConsClosure(1,env,globals));
			}
		}
		/// <summary>
		/// Succeeds only for exactly two elements, binding the first to SymbolA and the second to
		/// SymbolB. Other lengths return theEmptyStream.
		/// </summary>
		public  override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(exp.Length()==2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.SymbolA,exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.SymbolB,exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Registers under BackslashMinus, stores e and g, sets the type to RescueVbExpression and
		/// binds that symbol in e to this instance.
		/// </summary>
		public CrossConsPatternConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e,Zenletia.Kablok.Runtime.evaluator.Globals g):base(LispSymbols.BackslashMinus)
		{
			env = e;
			globals = g;
			type = LispSymbols.RescueVbExpression;
			e.defineVariable(LispSymbols.RescueVbExpression,this);
		}
	}
	/// <summary>
	/// Closure in the same form as the others. Id 1 applies the XorArrow value to SymbolA and
	/// SymbolB, and id 0 applies the Boolean value to no arguments.
	/// </summary>
	[System.Serializable]
public class PairJoinClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// The argument list is SymbolA then SymbolB, ending in Compound.nil, so both names must
		/// already be bound in env.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyPairJoin(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(LispSymbols.XorArrow).apply(env.lookupVariable(LispSymbols.SymbolA).crossCons(env.lookupVariable(LispSymbols.SymbolB).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
		}
		/// <summary>
		/// Body for id 0. It applies the value bound to Boolean with empty arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunOnNilPairJoin(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(LispSymbols.Boolean).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals);
		}
		public int closureid=0;
		public PairJoinClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
		{
			closureid=cid;
		}
		/// <summary>
		/// Dispatches on closureid under the same rules as the other closures, including
		/// OutOfTheLanguageException when args are supplied and exp is neither Callxoperator nor a
		/// SymbolAtom.
		/// </summary>
		public  override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = null;
			switch(closureid)
			{
				case  1 :
					if(System.Object.ReferenceEquals(args,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					{
						frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = ApplyPairJoin(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame.getHead()),globals);
					}
					else
					{
						frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case  0 :
					if(System.Object.ReferenceEquals(args,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					{
						frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = RunOnNilPairJoin(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame.getHead()),globals);
					}
					else
					{
						frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
			}
			if(System.Object.ReferenceEquals(frame,Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				if(System.Object.ReferenceEquals(exp,LispSymbols.Callxoperator))
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					{
						result = exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Copies the closure, keeping its closureid, into the given environment, with null
		/// globals.
		/// </summary>
		public  override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new PairJoinClosure(closureid,env,null);
		}
	}
}
