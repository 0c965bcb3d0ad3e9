/*
 * Implements a closure with two bodies chosen by the id given at construction: 1 runs the first
 * branch and 0 the second. Each body checks that exactly one argument was passed, binds it to
 * XSymbol in a new frame and runs its branch in the captured environment extended with that frame.
 * The first branch always calls ConstructorKeyword on a cached one-element list. The second does
 * so only when a flag procedure reports FALSE, and otherwise yields the empty list.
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
	public class ConditionalClosure2 : ClosureAtom
	{
		
		/// <summary>
		/// Succeeds only for a one-element list. (a) gives a frame binding XSymbol to a, while ()
		/// or (a b) gives the shared empty stream.
		/// </summary>
		public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				frame = frame.addBinding(new Binding(SymbolRegistry.XSymbol, (Flowable) exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable ApplyFirstBranch(Environment env, Globals globals)
		{
			Flowable procedure = env.lookupVariable(SymbolRegistry.ConstructorKeyword);
			Compound arguments;
			// The list is built on first use and kept in a static TypeNameAtoms slot, so all
			// instances share it.
			if (TypeNameAtoms.ReservedCompound01 != null) arguments = TypeNameAtoms.ReservedCompound01;
			else
			{
				arguments = new Compound(TypeNameAtoms.CloseReasonTypeName, Compound.nil);
				TypeNameAtoms.ReservedCompound01 = arguments;
			}
			return procedure.apply(arguments, null, globals);
		}
		
		public Flowable BindSecondArgument(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				frame = frame.addBinding(new Binding(SymbolRegistry.XSymbol, (Flowable) exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}
		
		public Flowable ApplySecondBranch(Environment env, Globals globals)
		{
			Flowable result;
			// Calls the procedure bound to CurrentMigrationToNetPlatformFlag with no arguments and
			// tests the head of its result. Any head other than Globals.FALSE yields Compound.nil
			// without calling the constructor.
			if (env.lookupVariable(SymbolRegistry.CurrentMigrationToNetPlatformFlag).apply(Compound.nil, null, globals).getHead() != Globals.FALSE) result = Compound.nil;
			else
			{
				Flowable procedure = env.lookupVariable(SymbolRegistry.ConstructorKeyword);
				Compound arguments;
				// Uses the same lazy caching as the first branch, here in ReservedCompound02.
				if (TypeNameAtoms.ReservedCompound02 != null) arguments = TypeNameAtoms.ReservedCompound02;
				else
				{
					arguments = new Compound(TypeNameAtoms.MsDataSrcDataSourceName, Compound.nil);
					TypeNameAtoms.ReservedCompound02 = arguments;
				}
				result = procedure.apply(arguments, null, globals);
			}
			return result;
		}
		public int closureid = 0;
		public ConditionalClosure2(int cid, Environment env, Globals globals): base(env)
		{
			closureid = cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable tmpResult = null;
			// Any other id leaves tmpResult null, so the fallback is skipped and null is returned.
			switch (closureid)
			{
			case 1: 
				tmpResult = BindFirstArgument(args, env, globals);
				if (!((object) tmpResult == (object) KStream.theEmptyStream))
				{
					result = ApplyFirstBranch(env.adjoin((Frame) (object) tmpResult.getHead()), globals);
				} 
				break;
			case 0: 
				tmpResult = BindSecondArgument(args, env, globals);
				if (!((object) tmpResult == (object) KStream.theEmptyStream))
				{
					result = ApplySecondBranch(env.adjoin((Frame) (object) tmpResult.getHead()), globals);
				} 
				break;
			default:
				break;
			}
			// A failed bind falls back on the call expression. CallXOperatorSymbol gives the empty
			// stream, another symbol is returned unchanged, and anything else throws
			// OutOfTheLanguageException.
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
		/// The copy keeps the id, so it runs the same branch over the new environment.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new ConditionalClosure2(closureid, env, null);
		}
	}
}
