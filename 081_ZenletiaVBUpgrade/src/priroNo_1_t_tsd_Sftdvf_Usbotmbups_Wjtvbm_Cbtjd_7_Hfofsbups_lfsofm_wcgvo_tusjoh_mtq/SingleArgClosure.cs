/*
 * Matches a call with exactly one argument, binds it to ExpSymbol, and answers with the fixed
 * Constants.CstrNotTranslatedMessage. Any other argument count goes to the same fallback of empty
 * stream, the symbol itself or an exception.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_wcgvo_tusjoh_mtq
{
	[Serializable]
	public class SingleArgClosure : ClosureAtom
	{
		/// <summary>
		/// The argument (x) passes; () fails on nil and (x y) fails because cdr is not nil.
		/// </summary>
		public Flowable BuildFrame(Compound exp,Environment env,Globals globals)
		{
			Frame cframe;
			cframe = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(Symbols.ExpSymbol,(Flowable)(exp).car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Ignores env and globals, so the bound argument never changes the result.
		/// </summary>
		public Flowable GetDefaultStream(Environment env,Globals globals)
		{
			return Constants.CstrNotTranslatedMessage;
		}
		public int closureid=0;
		public SingleArgClosure(int cid,Environment env,Globals globals):base(env)
		{
			closureid=cid;
		}
		public override Flowable apply(Compound args,Flowable exp,Globals globals)
		{
			Flowable result=null;
			Flowable input=null;
			switch(closureid){
				case 0:
					input = BuildFrame(args, env, globals);
					if((input != KStream.theEmptyStream ))
					{
						result = GetDefaultStream(((env).adjoin((Frame)(input).getHead())), globals);
					}
					break;
			}
			// With a failed match, CallXOperatorSymbol gives the empty stream, a symbol exp is
			// returned as is, and anything else throws OutOfTheLanguageException.
			if((input == KStream.theEmptyStream ))
			{
				if((exp == Symbols.CallXOperatorSymbol ))
				{
					result = KStream.theEmptyStream;
				}
				else if((exp is SymbolAtom ))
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
		public override ClosureAtom getcopy(Environment env)
		{
			return new SingleArgClosure(this.closureid,env,null);
		}
	}
}
