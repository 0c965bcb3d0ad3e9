/*
 * Supplies the method body that StringPrimitives installs under ResTo. Applied to an empty
 * argument list under id 0, it evaluates by calling the value bound to ExtendsArrow on the value
 * bound to Resto, cross-appended with nil. Any other argument list counts as no match, and the
 * result then depends on exp: the empty stream for CallXOperator, exp itself for any other symbol,
 * and an exception otherwise.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_pckfdu_pckfdu_efdmbsbujpot1_mtq
{
	[Serializable()]
	public class ExtendsClosure : ClosureAtom
	{
		
		/// <summary>
		/// Chooses the branch in apply; only 0 has a case, and any other id leaves apply returning
		/// null.
		/// </summary>
		public int closureid;
		
		public Flowable  Evaluate(Environment  env, Globals  globals)
		{
			return env.lookupVariable(ParserSymbols.ExtendsArrow).apply(env.lookupVariable(ParserSymbols.Resto).crossAppend(Compound.nil), null, globals);
		}
		
		public ExtendsClosure(int cid, Environment  env, Globals  globals):base(env)
		{
			closureid = cid;
		}
		
		public override Flowable  apply(Compound  args, Flowable  exp, Globals  globals)
		{
			Flowable resultStream = null;
			Flowable tempStream = null;
			
			
			switch (closureid)
			{
				
				case 0: 
					if (args == Compound.nil)
					{
						tempStream = PairFrame.nil;
						// The environment is extended with the head of PairFrame.nil before
						// Evaluate looks up ExtendsArrow and Resto in it.
						resultStream = Evaluate(env.adjoin(tempStream.getHead() as Frame), globals);
					}
					else
					{
						tempStream = KStream.theEmptyStream;
					}
					break;
				
			}
			if (tempStream == KStream.theEmptyStream)
			{
				if (exp == ParserSymbols.CallXOperator)
				{
					resultStream = KStream.theEmptyStream;
				}
				else
				{
					if (exp as SymbolAtom != null)
					{
						resultStream = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return resultStream;
		}
		
		public override ClosureAtom getcopy(Environment  env)
		{
			// The globals argument is passed as null, which does no harm because the constructor
			// never stores it.
			return new ExtendsClosure(this.closureid, env, null);
		}
	}
}
