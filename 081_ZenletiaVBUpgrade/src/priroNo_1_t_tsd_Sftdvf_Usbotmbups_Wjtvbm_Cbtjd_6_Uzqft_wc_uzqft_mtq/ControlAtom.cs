/*
 * Provides four method bodies selected by closureid, in the same form as ConditionAtom. Ids 1 to 3
 * take no arguments: id 3 calls whatever Uint32Keyword is bound to, and id 2 returns
 * UInt32UpperTypeName. Id 1 chooses between UInt32TypeName and UInt32UpperTypeName by
 * GenerateCsharp. Id 0 takes one argument and stores it into OriginalType through a frame binding
 * NewType. A failed match falls back to the shared handling at the end of apply.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq
{
	[Serializable()]
	public class ControlAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public int closureid = 0;
		public ControlAtom(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Calls the value bound to Uint32Keyword with an empty argument list and no expression,
		/// and returns whatever that call returns.
		/// </summary>
		public Flowable InvokeVariable(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.Uint32Keyword).apply((Compound) Compound.nil, null, globals);
		}
		public Flowable ReturnFailure(Environment env, Globals globals)
		{
			return UpgradeAtoms.UInt32UpperTypeName;
		}
		/// <summary>
		/// GenerateCsharp set (head not FALSE) gives UInt32TypeName; otherwise the result is
		/// UInt32UpperTypeName, the same atom id 2 returns.
		/// </summary>
		public Flowable EvaluateCondition(Environment env, Globals globals)
		{
			Flowable b;
			if ( env.lookupVariable(SymbolCatalog.GenerateCsharp).getHead() != Globals.FALSE)
			{
				Flowable a = UpgradeAtoms.UInt32TypeName;
				b = a;
			}
			else
				b = UpgradeAtoms.UInt32UpperTypeName;
			return b;
		}
		/// <summary>
		/// Exactly one argument binds NewType, which AssignVariable then copies into OriginalType;
		/// zero or several arguments give the empty stream.
		/// </summary>
		public Flowable MatchArguments(Compound exp, Environment env, Globals globals)
		{
			Frame a = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				a = a.addBinding(new Binding(SymbolCatalog.NewType, (Flowable) exp.car));
				return a;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable AssignVariable(Environment env, Globals globals)
		{
			return env.setVariable(SymbolCatalog.OriginalType, env.lookupVariable(SymbolCatalog.NewType));
		}
		/// <summary>
		/// An id outside 0 to 3 leaves both a and b null, so null is returned. A failed match
		/// returns the empty stream for Callxoperator and exp itself for other symbols, and
		/// otherwise throws OutOfTheLanguageException.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable a = null;
			Flowable b = null;
			switch (closureid)
			{
				case 3:
					if (args == Compound.nil)
					{
						b = PairFrame.nil;
						a = InvokeVariable(env.adjoin((Frame) b.getHead()), globals);
					}
					else
					{
						b = KStream.theEmptyStream;
					}
					break;
				case 2:
					if (args == Compound.nil)
					{
						b = PairFrame.nil;
						a = ReturnFailure(env.adjoin((Frame) b.getHead()), globals);
					}
					else
					{
						b = KStream.theEmptyStream;
					}
					break;
				case 1:
					if (args == Compound.nil)
					{
						b = PairFrame.nil;
						a = EvaluateCondition(env.adjoin((Frame) b.getHead()), globals);
					}
					else
					{
						b = KStream.theEmptyStream;
					}
					break;
				case 0:
					b = MatchArguments(args, env, globals);
					if (b !=  KStream.theEmptyStream)
					{
						a = AssignVariable(env.adjoin((Frame) b.getHead()), globals);
					}
					break;
			}
			if (b ==  KStream.theEmptyStream)
			{
				if (exp == SymbolCatalog.Callxoperator)
				{
					a = KStream.theEmptyStream;
				}
				else
				{
					if (exp is SymbolAtom)
					{
						a = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return a;
		}
		public override ClosureAtom getcopy(Environment env)
		{
			return new ControlAtom(closureid, env, null);
		}
	}
}
