/*
 * Type constructor for two-operand forms, with Unknown as its functor and RLogicExpression as its
 * type. match accepts exactly two RExpression operands and returns one frame that binds them to
 * SexprPotentiallyNull and SexprNotNull. execbody installs SpecialFormClosure ids 0 and 1 as
 * ExpressionType and ResTo, and those closures read the same two names.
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
	public class SpecialFormPrimitives : TypeConstructor
	{


			
		public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new  SpecialFormPrimitives(env, globals));
		}


			
		public override void  execbody(Environment env, Globals globals)
		{
			// The methods are defined only while env is not yet initialized.
			if (!env.IsInitialized())
			{
			    env.defineMethod(ParserSymbols.ExpressionType, new  SpecialFormClosure(0, env, globals));
			    env.defineMethod(ParserSymbols.ResTo, new  SpecialFormClosure(1, env, globals));
			}
			return;
		}

			
		public override Flowable match(Compound exp, Environment env, Globals globals)
		{
			Frame bodyframe = PairFrame.nil;
			// Any length other than two, or either operand failing the RExpression test, yields
			// the empty stream. Example: (a b) with both operands RExpressions gives one frame
			// with SexprPotentiallyNull bound to a and SexprNotNull bound to b.
			if (exp.Length() == 2) {
				 if(AMHelper.isType(ParserSymbols.RExpression, exp.car, env, globals)){
					bodyframe = bodyframe.addBinding(new  Binding(ParserSymbols.SexprPotentiallyNull, exp.car));
				} else {
				    return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				if(AMHelper.isType(ParserSymbols.RExpression, exp.car, env, globals)){
					bodyframe = bodyframe.addBinding(new  Binding(ParserSymbols.SexprNotNull, exp.car));
				} else {
				    return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				return bodyframe;
			}
				else
			{
				return KStream.theEmptyStream;
			}
		}


		/// <summary>
		/// Binds RLogicExpression to this instance at construction; Define then binds the functor
		/// to the same instance.
		/// </summary>
		public SpecialFormPrimitives(Environment env, Globals globals) :
				base(ParserSymbols.Unknown)
		{
			this.env = env;
			this.globals = globals;
			this.type = ParserSymbols.RLogicExpression;
			env.defineVariable(ParserSymbols.RLogicExpression, this);
		}
   
	}
}
