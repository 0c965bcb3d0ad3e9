/*
 * Implements a negation form, and the constructor registers it in the given environment under its
 * own type symbol. smatch starts from an empty frame and hands the expression to ApplyNot, which
 * checks its functor and passes the argument list on. EvaluateOperand accepts exactly one operand
 * and binds it in the frame. NegateResult then evaluates the lookup in an environment extended by
 * that frame. A FALSE outcome yields the empty stream and any other outcome yields the frame;
 * non-singleton outcomes are filtered element by element through call with label 0.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot_mtq
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	using System;
	
	[Serializable]
	public class NotForm : Property
	{
		public Flowable ApplyNot(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null return from the check means the expression is not this form, so no match is
			// produced.
			if (null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, ExpressionSymbols.DateValueKeyword))) 
			{
				return EvaluateOperand(((Compound) exp).cdr, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		} //match
		
		
		public Flowable EvaluateOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The condition holds only for a one-element list: for example (x) passes, while ()
			// and (x y) fall through to the empty stream.
			if (! (exp == Compound.nil || exp.cdr != Compound.nil)) 
			{
				return NegateResult(BindOperand(exp.car, cframe, env, globals), env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		} //match
				
		public Flowable NegateResult(Flowable matchresult, Environment env, Globals globals)
		{

			bool t10 = matchresult != KStream.theEmptyStream;
			if (!t10)
			{
				return KStream.theEmptyStream;
			}
			Flowable result = null;
			result = EvaluateBinding(env.adjoin((Frame) matchresult), globals);
			t10 = result != KStream.theEmptyStream;
			if (!t10)
			{
				result = KStream.theEmptyStream;
			}
			else
			{
				t10 = !result.isSingletonStream();
				if (!t10)
				{
					// The singleton case is decided directly: FALSE gives no match, and anything
					// else keeps the bound frame.
					t10 = result == Globals.FALSE;
					if (!t10)
					{
						result = matchresult;
					}
					else
					{
						result = KStream.theEmptyStream;
					}
				}
				else {
					// The frame travels as state[0] so call can return it for each non-FALSE
					// element.
					result = result.flatmap(new GenericInternalFunction(this, 0, new object[]{matchresult}));
				}
			}
			return result;
		} //matchFunction
		
		public Flowable EvaluateBinding(Environment env, Globals globals)
		{
			// Inverts the looked-up head: FALSE gives TRUE, and any other value gives FALSE.
			return (env.lookupVariable(ExpressionSymbols.GenerateCsharp).getHead() != Globals.FALSE) ? Globals.FALSE : Globals.TRUE;
		} //matchFunction
		
		public Flowable BindOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(ExpressionSymbols.Value, (Flowable) exp));
			return cframe;
		}
		
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch(label)
			{
				case 0:
					
					if (! (arg == Globals.FALSE)) 
					{
						result = (Flowable) state[0];
					}
					else 
					{
						return KStream.theEmptyStream;
					}
					
					break;
				
			}
			return result;
		} //call
		
		public NotForm(Environment e, Globals g)
		{
			this.env = e;
			this.globals = g;
			this.type = ExpressionSymbols.RLiteralExpression;
			this.env.defineVariable(ExpressionSymbols.RLiteralExpression, this);
		} // constructor
		
		public override Flowable smatch(Sexp exp, Environment env, Globals globals)
		{
			Flowable result = null;
			Frame cframe = PairFrame.nil;
			result = ApplyNot(exp, cframe, env, globals);
			return result;
		} // smatch
		
	}
}
