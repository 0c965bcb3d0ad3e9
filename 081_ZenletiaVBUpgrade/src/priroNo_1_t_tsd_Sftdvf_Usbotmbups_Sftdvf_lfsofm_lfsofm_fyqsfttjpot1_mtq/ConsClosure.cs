/*
 * Provides closures that, when called with no arguments, either call ObjectType with an empty list
 * (id 0) or crossCons the Exp value onto the Curly segment and apply NewArrow to the result (id
 * 1). Calls with arguments fall back to the exp argument: they return an empty stream for
 * CallXOperator, the symbol itself for other symbols, or throw OutOfTheLanguageException.
 */
using System;
using System.Dynamic;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot1_mtq
{
	[Serializable]
	public class ConsClosure: ClosureAtom
	{
		public int closureid = 0;
		public ConsClosure(int cid, Environment env, Globals globals): base(env)
		{ closureid = cid;}

		public Flowable BuildConsSegment(Environment env, Globals globals)
		{
			// Exp and Curly are read through env, so both must be visible when apply runs.
			return env.lookupVariable(ParserSymbols.NewArrow).apply(env.lookupVariable(ParserSymbols.Exp).crossCons(env.lookupVariable(ParserSymbols.Curly).crossAppend(Compound.nil)), null, globals);
		}

		public Flowable CallWithNoArgs(Environment env, Globals globals)
		{
			return env.lookupVariable(ParserSymbols.ObjectType).apply(Compound.nil, null, globals);
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable __ = null;
			Flowable __1 = null;
			switch(closureid)
			{
				case 1:
					if (args == Compound.nil)
					{
						__1 = PairFrame.nil;
						__ = BuildConsSegment(env.adjoin((Frame)(object)__1.getHead()), globals);
					}
					else
						__1 = KStream.theEmptyStream;
					break;
				case 0:
					if (args == Compound.nil)
					{
						__1 = PairFrame.nil;
						__ = CallWithNoArgs(env.adjoin((Frame)(object)__1.getHead()), globals);
					}
					else
						__1 = KStream.theEmptyStream;
					break;
			}
			if (__1 == KStream.theEmptyStream)
			{
				if (exp == ParserSymbols.CallXOperator)
					__ = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					__ = exp;
				else
					throw new OutOfTheLanguageException(exp);
			}
			return __;
		}

		public override ClosureAtom getcopy(Environment env)
		{
			// Copies keep closureid and take the given env. The constructor does not store
			// globals, hence the null.
			return new ConsClosure(closureid, env, null);
		}
	}
}
