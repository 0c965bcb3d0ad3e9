/*
 * Closure installed by SpecialFormPrimitives as its ExpressionType (id 0) and ResTo (id 1)
 * methods. ResTo applies UnknownArrow to the SexprPotentiallyNull and SexprNotNull values, the two
 * names SpecialFormPrimitives.match binds. ExpressionType applies GetType to SexprPotentiallyNull
 * alone.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot1_mtq
{
	[Serializable]
	public class SpecialFormClosure : ClosureAtom
	{
			
		public int closureid = 0;
		public SpecialFormClosure(int cid, Environment env, Globals globals) :
				base(env)
		{
			this.closureid = cid;
		}

			
		public Flowable ResToBody(Environment env, Globals globals)
		{
			// The names are looked up at call time in the adjoined environment, so the operands
			// are whatever those names hold then.
			return env.lookupVariable(ParserSymbols.UnknownArrow).apply(env.lookupVariable(ParserSymbols.SexprPotentiallyNull).crossCons(env.lookupVariable(ParserSymbols.SexprNotNull).crossCons(Compound.nil)), null, globals);
		}

			
		public Flowable ExpressionTypeBody(Environment env, Globals globals)
		{
			return env.lookupVariable(ParserSymbols.GetType).apply(env.lookupVariable(ParserSymbols.SexprPotentiallyNull).crossCons(Compound.nil), null, globals);
		}


			
		/// <summary>
		/// Only an empty argument list runs a body. Otherwise exp decides the result: CallXOperator
		/// gives the empty stream, another symbol comes back unchanged, and anything else raises
		/// OutOfTheLanguageException.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable bodyResult = null;
			switch(closureid)
			{
				case 1: 
					if (args == Compound.nil)
					{
					    // PairFrame.nil serves both as the success marker tested below and,
					    // through getHead cast to Frame, as the frame adjoined to env.
					    bodyResult = PairFrame.nil;
					    result = ResToBody(env.adjoin((Frame) bodyResult.getHead()), globals);
					}
					else
					{
						bodyResult = KStream.theEmptyStream;
					}
					break;
				case 0: 
					if (args == Compound.nil)
					{
					    bodyResult = PairFrame.nil;
					    result = ExpressionTypeBody(env.adjoin((Frame) bodyResult.getHead()), globals);
					}
					else
					{
						bodyResult = KStream.theEmptyStream;
					}
					break;
            }
			if (bodyResult == KStream.theEmptyStream)
			{
				if (exp == ParserSymbols.CallXOperator)
				{
					result = KStream.theEmptyStream;
				}
				else
				{
					if (exp is SymbolAtom)
					{
						result = exp;
					}
					else
					{
						throw new  OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}

			
		public override ClosureAtom getcopy(Environment env)
		{
			// The copy keeps closureid and takes the new environment.
			return new SpecialFormClosure(this.closureid, env, null);
		}
    }
}
