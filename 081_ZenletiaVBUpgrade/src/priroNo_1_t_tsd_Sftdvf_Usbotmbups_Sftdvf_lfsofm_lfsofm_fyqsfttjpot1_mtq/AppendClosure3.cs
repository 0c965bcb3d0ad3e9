/*
 * Defines a list pattern type that binds the whole matched list as a segment under
 * ParserSymbols.Exprs, along with the closures its instances expose as methods. SegmentPattern3
 * registers itself in the environment when constructed. On first initialization, execbody installs
 * two AppendClosure3 instances: id 0 under ExpressionType and id 1 under ResTo. When called with
 * no arguments, closure 1 applies ListArrow to the Exprs segment, and closure 0 calls ObjectType
 * with an empty list.
 */
using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot1_mtq;
using System;
using System.Collections.Generic;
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
	public class AppendClosure3: ClosureAtom
	{
		/// <summary>
		/// Selects which body apply runs: 0 calls ObjectType and 1 builds the ListArrow result. Any
		/// other value leaves both locals null, so apply returns null.
		/// </summary>
		public int closureid = 0;
		public AppendClosure3(int cid, Environment env, Globals globals): base(env)
		{ closureid = cid;}

		public Flowable AppendResult(Environment env, Globals globals)
		{
			return env.lookupVariable(ParserSymbols.ListArrow).apply(env.lookupVariable(ParserSymbols.Exprs).crossAppend(Compound.nil), null, globals);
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
						__ = AppendResult(env.adjoin((Frame)(object)__1.getHead()), globals);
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
			// Reached only when arguments were passed. The CallXOperator marker gives an empty
			// stream, any other symbol is returned as is, and every other value throws
			// OutOfTheLanguageException.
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
			// The copy keeps closureid but takes the given env. The constructor does not store
			// globals, so null is passed.
			return new AppendClosure3(closureid, env, null);
		}
	}

	[Serializable]
	public class SegmentPattern3: TypeConstructor
	{
		public static Flowable DefineSegmentPattern(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new SegmentPattern3(env, globals));
		}

		public override void execbody(Environment env, Globals globals)
		{
			// The guard stops a repeated execbody on an already initialized environment from
			// defining the two methods again.
			if (!env.IsInitialized())
			{
				env.defineMethod(ParserSymbols.ExpressionType, new AppendClosure3(0, env, globals));
				env.defineMethod(ParserSymbols.ResTo, new AppendClosure3(1, env, globals));
			}
		}

		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame __ = PairFrame.nil;
			return AddSegmentBinding(exp, exp, __, env, globals);
		}

		public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// No check is made on exp, so any list, nil included, reaches addBinding with Exprs
			// bound to a SegmentAtom over the whole list. For example, (a b c) binds Exprs to the
			// segment a b c. The resulting frame is itself returned as the result.
			return cframe = cframe.addBinding(new Binding(ParserSymbols.Exprs, new SegmentAtom(exp, Compound.nil)));
		}

		public SegmentPattern3(Environment e, Globals g): base(ParserSymbols.List)
		{
			env = e;
			globals = g;
			type = ParserSymbols.RObjectExpression;
			// Besides being bound under the functor passed to DefineSegmentPattern, the instance
			// is also bound to RObjectExpression in the same env.
			e.defineVariable(ParserSymbols.RObjectExpression, this);
		}
	}
}
