/*
 * Implements the ExpressionType and ResTo methods for SegmentRestConstructor in one closure class,
 * and closureid picks which body runs. With no arguments, ResTo passes the Parametros value to the
 * function bound to StringBbxNextSegmentResult. ExpressionType calls StringKeyword with no
 * arguments. Supplied arguments lead to a fallback decided by exp.
 */
#pragma warning disable 108
#pragma warning disable 114
using System;
using Zenletia.VBUpgrade;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout2_mtq
{
	[Serializable]
	public class SegmentRestProcedure
		:  ClosureAtom
	{
		public   Flowable EvaluateResTo( Environment env, Globals globals)
		{
			// Reads the Parametros binding set by SegmentRestConstructor.MatchSegment. It is
			// crossAppended with Compound.nil and passed as the arguments, with exp as null.
			return (Flowable) env.lookupVariable(KablokSymbols.StringBbxNextSegmentResult).apply((Flowable) env.lookupVariable(KablokSymbols.Parametros).crossAppend(Compound.nil), null, globals);
		}
		public   Flowable EvaluateExpressionType( Environment env, Globals globals)
		{
			return (Flowable) env.lookupVariable(KablokSymbols.StringKeyword).apply(Compound.nil, null, globals);
		}
		/// <summary>
		/// 0 means ExpressionType and 1 means ResTo. Other values leave both locals null, so apply
		/// returns null.
		/// </summary>
		public int closureid = 0;
		public SegmentRestProcedure( int cid, Environment env, Globals globals) : base(env)
		{
			this.closureid = cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable returnValue = null;
			Flowable goOn = null;
			switch (this.closureid)
			{
			case 1: 
				// The body runs only for args equal to Compound.nil. It runs in this closure's env
				// adjoined with the head of an empty PairFrame.
				if (args == Compound.nil)
				{
					goOn = PairFrame.nil;
					returnValue = this.EvaluateResTo(this.env.adjoin((Frame)goOn.getHead()), globals);
				}
				else
				{goOn = KStream.theEmptyStream;}
				break;
			case 0: 
				if (args == Compound.nil)
				{
					goOn = PairFrame.nil;
					returnValue = this.EvaluateExpressionType(this.env.adjoin((Frame)goOn.getHead()), globals);
				}
				else
				{goOn = KStream.theEmptyStream;}
				break;
			}
			
			// Arguments were given: CallXOperator yields the empty stream, another SymbolAtom
			// comes back unchanged, and anything else throws OutOfTheLanguageException.
			if (goOn == KStream.theEmptyStream)
			{
				if (exp == KablokSymbols.CallXOperator)
				{returnValue = KStream.theEmptyStream;}
				else
				{
					if (exp is SymbolAtom)
					{returnValue = exp;}
					else
					{throw new OutOfTheLanguageException(exp);}
				}
			}
			return returnValue;
		}
		
		public override ClosureAtom getcopy(Environment env)
		{
			// The copy keeps closureid and rebinds to env. Passing null for globals is harmless,
			// since the constructor ignores it.
			return new SegmentRestProcedure(closureid, env, null);
		}
	}
}
