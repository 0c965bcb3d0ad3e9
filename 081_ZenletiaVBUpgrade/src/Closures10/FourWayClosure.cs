/*
 * Implements a closure with four selectable bodies, picked in apply by the integer id given at
 * construction. Each body binds the single argument to XSymbol in a fresh frame, failing unless
 * exactly one argument is given. It then, in the construction environment extended with that
 * frame, applies whatever ConstructorKeyword is bound to. The argument is a one-element list
 * holding a type-name atom, kept in a static TypeNameAtoms slot after first use. A failed bind
 * makes the result depend on how the call was written.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Closures10
{
	[Serializable()]
	public class FourWayClosure : ClosureAtom
	{
		
		/// <summary>
		/// Returns a frame only when exp has exactly one element. For example, (a) binds XSymbol to
		/// a, while () or (a b) returns the shared empty stream, which apply treats as failure.
		/// </summary>
		public Flowable BindArgumentOne(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				frame = frame.addBinding(new Binding(SymbolRegistry.XSymbol, (Flowable) exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// ConstructorKeyword is resolved in the extended environment, so the new frame is searched
		/// before the enclosing ones.
		/// </summary>
		public Flowable ApplyArgumentOne(Environment env, Globals globals)
		{
			Flowable procedure = env.lookupVariable(SymbolRegistry.ConstructorKeyword);
			Compound arguments;
			// The list is created once and stored in ReservedCompound10; later calls from every
			// instance reuse that same object.
			if (TypeNameAtoms.ReservedCompound10 != null) arguments = TypeNameAtoms.ReservedCompound10;
			else
			{
				arguments = new Compound(TypeNameAtoms.ToolStripSeparatorName, Compound.nil);
				TypeNameAtoms.ReservedCompound10 = arguments;
			}
			return procedure.apply(arguments, null, globals);
		}
		
		/// <summary>
		/// Same one-argument check as BindArgumentOne; only the selecting id differs.
		/// </summary>
		public Flowable BindArgumentTwo(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				frame = frame.addBinding(new Binding(SymbolRegistry.XSymbol, (Flowable) exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Works like ApplyArgumentOne, but it caches ToolStripSplitButtonName in
		/// ReservedCompound03.
		/// </summary>
		public Flowable ApplyArgumentTwo(Environment env, Globals globals)
		{
			Flowable procedure = env.lookupVariable(SymbolRegistry.ConstructorKeyword);
			Compound arguments;
			if (TypeNameAtoms.ReservedCompound03 != null) arguments = TypeNameAtoms.ReservedCompound03;
			else
			{
				arguments = new Compound(TypeNameAtoms.ToolStripSplitButtonName, Compound.nil);
				TypeNameAtoms.ReservedCompound03 = arguments;
			}
			return procedure.apply(arguments, null, globals);
		}
		
		public Flowable BindArgumentThree(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				frame = frame.addBinding(new Binding(SymbolRegistry.XSymbol, (Flowable) exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Works like ApplyArgumentOne, but it caches DictionaryEntryName in ReservedCompound04.
		/// </summary>
		public Flowable ApplyArgumentThree(Environment env, Globals globals)
		{
			Flowable procedure = env.lookupVariable(SymbolRegistry.ConstructorKeyword);
			Compound arguments;
			if (TypeNameAtoms.ReservedCompound04 != null) arguments = TypeNameAtoms.ReservedCompound04;
			else
			{
				arguments = new Compound(TypeNameAtoms.DictionaryEntryName, Compound.nil);
				TypeNameAtoms.ReservedCompound04 = arguments;
			}
			return procedure.apply(arguments, null, globals);
		}
		
		public Flowable BindArgumentFour(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				frame = frame.addBinding(new Binding(SymbolRegistry.XSymbol, (Flowable) exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Works like ApplyArgumentOne, but it caches ToolStripProgressBarName in
		/// ReservedCompound05.
		/// </summary>
		public Flowable ApplyArgumentFour(Environment env, Globals globals)
		{
			Flowable procedure = env.lookupVariable(SymbolRegistry.ConstructorKeyword);
			Compound arguments;
			if (TypeNameAtoms.ReservedCompound05 != null) arguments = TypeNameAtoms.ReservedCompound05;
			else
			{
				arguments = new Compound(TypeNameAtoms.ToolStripProgressBarName, Compound.nil);
				TypeNameAtoms.ReservedCompound05 = arguments;
			}
			return procedure.apply(arguments, null, globals);
		}
		/// <summary>
		/// Ids map to bodies in reverse: 3 runs argument one, 2 argument two, 1 argument three and
		/// 0 argument four.
		/// </summary>
		public int closureid = 0;
		public FourWayClosure(int cid, Environment env, Globals globals): base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Runs the bind chosen by closureid and, when it yields a frame, the matching apply step
		/// with env adjoined by the head of that result.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable tmpResult = null;
			// An id outside 0 to 3 matches no case, so tmpResult stays null, the fallback is
			// skipped and null is returned.
			switch (closureid)
			{
			case 3: 
				tmpResult = BindArgumentOne(args, env, globals);
				// The test is by reference, since each failing bind returns the single shared
				// empty stream.
				if (!((object) tmpResult == (object) KStream.theEmptyStream))
				{
					result = ApplyArgumentOne(env.adjoin((Frame) (object) tmpResult.getHead()), globals);
				} 
				break;
			case 2: 
				tmpResult = BindArgumentTwo(args, env, globals);
				if (!((object) tmpResult == (object) KStream.theEmptyStream))
				{
					result = ApplyArgumentTwo(env.adjoin((Frame) (object) tmpResult.getHead()), globals);
				} 
				break;
			case 1: 
				tmpResult = BindArgumentThree(args, env, globals);
				if (!((object) tmpResult == (object) KStream.theEmptyStream))
				{
					result = ApplyArgumentThree(env.adjoin((Frame) (object) tmpResult.getHead()), globals);
				} 
				break;
			case 0: 
				tmpResult = BindArgumentFour(args, env, globals);
				if (!((object) tmpResult == (object) KStream.theEmptyStream))
				{
					result = ApplyArgumentFour(env.adjoin((Frame) (object) tmpResult.getHead()), globals);
				} 
				break;
			default:
				break;
			}
			// This branch is reached only when the bind failed. A CallXOperatorSymbol call yields
			// the empty stream, other symbols are returned unchanged, and any other expression
			// raises OutOfTheLanguageException.
			if (object.ReferenceEquals(tmpResult, KStream.theEmptyStream))
			{
				if (object.ReferenceEquals(exp, SymbolRegistry.CallXOperatorSymbol))
				{
					result = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					result = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				} 
			}
			return result;
		}
		/// <summary>
		/// The copy keeps closureid, so it runs the same body over the new environment. Globals is
		/// null because the constructor ignores it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new FourWayClosure(closureid, env, null);
		}
	}
}
