/*
 * Implements a closure with four selectable bodies, picked in apply by the integer id given at
 * construction. Each body first checks that the argument list holds exactly one element and binds
 * it to XSymbol in a fresh frame. It then calls whatever ConstructorKeyword is bound to, in the
 * construction environment extended with that frame, passing a one-element list that holds a
 * type-name atom. Those lists live in static slots of TypeNameAtoms, so they are built once and
 * shared by every instance. When the bind fails, the result depends on the call expression
 * instead.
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
	public class ChainedClosure : ClosureAtom
	{
		
		/// <summary>
		/// Returns a frame binding XSymbol to the sole argument only when exp has exactly one
		/// element. For example, (a) yields that frame, while () or (a b) yields the shared empty
		/// stream, which apply treats as a failed bind.
		/// </summary>
		public Flowable BindStepOne(Compound exp, Environment env, Globals globals)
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
		/// Looks ConstructorKeyword up in the extended environment, so a binding in the new frame
		/// or in any enclosing one is found.
		/// </summary>
		public Flowable ApplyStepOne(Environment env, Globals globals)
		{
			Flowable procedure = env.lookupVariable(SymbolRegistry.ConstructorKeyword);
			Compound arguments;
			// The argument list is built on the first call and stored in the static
			// ReservedCompound06 slot; every later call from any instance reuses that same object.
			if (TypeNameAtoms.ReservedCompound06 != null) arguments = TypeNameAtoms.ReservedCompound06;
			else
			{
				arguments = new Compound(TypeNameAtoms.ToolStripTextBoxName, Compound.nil);
				TypeNameAtoms.ReservedCompound06 = arguments;
			}
			return procedure.apply(arguments, null, globals);
		}
		
		/// <summary>
		/// Same one-argument check as BindStepOne; only the id that selects it in apply differs.
		/// </summary>
		public Flowable BindStepTwo(Compound exp, Environment env, Globals globals)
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
		/// Works like ApplyStepOne, but it caches ToolStripComboBoxName in ReservedCompound07.
		/// </summary>
		public Flowable ApplyStepTwo(Environment env, Globals globals)
		{
			Flowable procedure = env.lookupVariable(SymbolRegistry.ConstructorKeyword);
			Compound arguments;
			if (TypeNameAtoms.ReservedCompound07 != null) arguments = TypeNameAtoms.ReservedCompound07;
			else
			{
				arguments = new Compound(TypeNameAtoms.ToolStripComboBoxName, Compound.nil);
				TypeNameAtoms.ReservedCompound07 = arguments;
			}
			return procedure.apply(arguments, null, globals);
		}
		
		public Flowable BindStepThree(Compound exp, Environment env, Globals globals)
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
		/// Works like ApplyStepOne, but it caches ToolStripLabelName in ReservedCompound08.
		/// </summary>
		public Flowable ApplyStepThree(Environment env, Globals globals)
		{
			Flowable procedure = env.lookupVariable(SymbolRegistry.ConstructorKeyword);
			Compound arguments;
			if (TypeNameAtoms.ReservedCompound08 != null) arguments = TypeNameAtoms.ReservedCompound08;
			else
			{
				arguments = new Compound(TypeNameAtoms.ToolStripLabelName, Compound.nil);
				TypeNameAtoms.ReservedCompound08 = arguments;
			}
			return procedure.apply(arguments, null, globals);
		}
		
		public Flowable BindStepFour(Compound exp, Environment env, Globals globals)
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
		/// Works like ApplyStepOne, but it caches ToolStripButtonName in ReservedCompound09.
		/// </summary>
		public Flowable ApplyStepFour(Environment env, Globals globals)
		{
			Flowable procedure = env.lookupVariable(SymbolRegistry.ConstructorKeyword);
			Compound arguments;
			if (TypeNameAtoms.ReservedCompound09 != null) arguments = TypeNameAtoms.ReservedCompound09;
			else
			{
				arguments = new Compound(TypeNameAtoms.ToolStripButtonName, Compound.nil);
				TypeNameAtoms.ReservedCompound09 = arguments;
			}
			return procedure.apply(arguments, null, globals);
		}
		/// <summary>
		/// Chooses the body in apply, in reverse order: 3 runs step one, 2 step two, 1 step three
		/// and 0 step four.
		/// </summary>
		public int closureid = 0;
		public ChainedClosure(int cid, Environment env, Globals globals): base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Runs the bind for closureid and, if it produced a frame, runs the matching apply step
		/// with env adjoined by the head of that result.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable tmpResult = null;
			// An id outside 0 to 3 runs no branch, so tmpResult stays null, the fallback below is
			// skipped and null is returned.
			switch (closureid)
			{
			case 3: 
				tmpResult = BindStepOne(args, env, globals);
				// The check is by reference, because every failing bind returns the one shared
				// empty stream.
				if (!((object) tmpResult == (object) KStream.theEmptyStream))
				{
					result = ApplyStepOne(env.adjoin((Frame) (object) tmpResult.getHead()), globals);
				} 
				break;
			case 2: 
				tmpResult = BindStepTwo(args, env, globals);
				if (!((object) tmpResult == (object) KStream.theEmptyStream))
				{
					result = ApplyStepTwo(env.adjoin((Frame) (object) tmpResult.getHead()), globals);
				} 
				break;
			case 1: 
				tmpResult = BindStepThree(args, env, globals);
				if (!((object) tmpResult == (object) KStream.theEmptyStream))
				{
					result = ApplyStepThree(env.adjoin((Frame) (object) tmpResult.getHead()), globals);
				} 
				break;
			case 0: 
				tmpResult = BindStepFour(args, env, globals);
				if (!((object) tmpResult == (object) KStream.theEmptyStream))
				{
					result = ApplyStepFour(env.adjoin((Frame) (object) tmpResult.getHead()), globals);
				} 
				break;
			default:
				break;
			}
			// This branch is reached only after a failed bind. A call written with
			// CallXOperatorSymbol yields the empty stream, any other symbol expression is returned
			// unchanged, and anything else raises OutOfTheLanguageException.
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
		/// passed as null because the constructor does not read it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new ChainedClosure(closureid, env, null);
		}
	}
}
