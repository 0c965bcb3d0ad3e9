/*
 * Decides whether an expression belongs to the general expression category by testing it against
 * eight more specific expression types. The tests run in a fixed chain: logic, arithmetic, string,
 * object, SQL, LINQ, literal and identifier. Each test yields the unchanged frame on success and
 * the empty stream otherwise. Each later test sits in a promise that re-enters `call` with a lower
 * label, and label 0 ends the chain. An expression of several types therefore yields the frame
 * once per type.
 */
using System;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot1_mtq
{
	[Serializable()]
	public class TypePredicatePattern:Property
	{
		#region protected_methods

		/// <summary>
		/// Label n runs the (n+1)-th check and defers label n-1. For example, label 6 tests the
		/// arithmetic type and then promises label 5, the string test. Every state array holds exp,
		/// frame, env and globals, in that order.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable res = null;
			switch(label)
			{
				case 6:
					res = CheckTypeSeven((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 5, new object[]{state[0], state[1], state[2], state[3]}));
					break;
				case 5:
					res = CheckTypeSix((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 4, new object[]{state[0], state[1], state[2], state[3]}));
					break;
				case 4:
					res = CheckTypeFive((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 3, new object[]{state[0], state[1], state[2], state[3]}));
					break;
				case 3:
					res = CheckTypeFour((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 2, new object[]{state[0], state[1], state[2], state[3]}));
					break;
				case 2:
					res = CheckTypeThree((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 1, new object[]{state[0], state[1], state[2], state[3]}));
					break;
				case 1:
					res = CheckTypeTwo((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 0, new object[]{state[0], state[1], state[2], state[3]}));
					break;
				case 0:
					// The identifier test is last and schedules no further promise.
					res = CheckTypeOne((Sexp)state[0], (Frame)state[1] , (Environment)state[2] , (Globals)state[3]);
					break;
			}
			return res;
		}

		#endregion protected_methods

		#region public_constructors

		/// <summary>
		/// Registers this instance under RExpression so that lookups of that symbol reach this
		/// matcher.
		/// </summary>
		public TypePredicatePattern(Environment e, Globals g)
		{
			env = e;
			globals = g;
			type = ParserSymbols.RExpression;
			env.defineVariable(ParserSymbols.RExpression, this);

		}
		#endregion public_constructors

		#region public_methods


		/// <summary>
		/// Each CheckType method adds no bindings: success returns the incoming frame as a
		/// one-frame stream. For an expression that is only an RSqlExpression, only CheckTypeFour
		/// yields a frame, so the whole match yields that one frame.
		/// </summary>
		public Flowable CheckTypeOne(Sexp exp, Frame cframe, Environment env,Globals globals)
		{
			if(!AMHelper.isType(ParserSymbols.RIdentifier, exp, env, globals))
			{
				return theEmptyStream;				
			}
			return cframe;
		}

		public Flowable CheckTypeThree(Sexp exp, Frame cframe, Environment env,Globals globals)
		{
			if(!AMHelper.isType(ParserSymbols.RLinqExpression, exp, env, globals))
			{
				return theEmptyStream;				
			}
			return cframe;
		}

		public Flowable CheckTypeFive(Sexp exp, Frame cframe, Environment env,Globals globals)
		{
			if(!AMHelper.isType(ParserSymbols.RObjectExpression, exp, env, globals))
			{
				return theEmptyStream;				
			}
			return cframe;
		}

		public Flowable CheckTypeSeven(Sexp exp, Frame cframe, Environment env,Globals globals)
		{
			if(!AMHelper.isType(ParserSymbols.RArithmeticExpression, exp, env, globals))
			{
				return theEmptyStream;				
			}
			return cframe;
		}
		public Flowable CheckTypeEight(Sexp exp, Frame cframe, Environment env,Globals globals)
		{
			if(!AMHelper.isType(ParserSymbols.RLogicExpression, exp, env, globals))
			{
				return theEmptyStream;				
			}
			return cframe;
		}
		public Flowable CheckTypeTwo(Sexp exp, Frame cframe, Environment env,Globals globals)
		{
			if(!AMHelper.isType(ParserSymbols.RLiteral, exp, env, globals))
			{
				return theEmptyStream;				
			}
			return cframe;
		}
		public Flowable CheckTypeFour(Sexp exp, Frame cframe, Environment env,Globals globals)
		{
			if(!AMHelper.isType(ParserSymbols.RSqlExpression, exp, env, globals))
			{
				return theEmptyStream;				
			}
			return cframe;
		}
		public Flowable CheckTypeSix(Sexp exp, Frame cframe, Environment env,Globals globals)
		{
			if(!AMHelper.isType(ParserSymbols.RStringExpression, exp, env, globals))
			{
				return theEmptyStream;				
			}
			return cframe;
		}



		public override Flowable smatch(Sexp exp, Environment env, Globals globals)
		{
			Flowable retVal = null;
			// Matching starts from the empty frame.
			Frame initcframe = PairFrame.nil;
			retVal = MatchAnyType(exp, initcframe,  env,  globals);
			return  retVal;
		}
		public Flowable MatchAnyType(Sexp exp , Frame cframe, Environment env,Globals globals)
		{
			Frame adjoined = cframe;
			Flowable res = null;
			// The logic-expression test runs eagerly, and the other seven follow through the
			// promise chain starting at label 6.
			res = CheckTypeEight(exp, cframe, env, globals);
			return res.interleave(new GenericPromise(this,6, new object[]{exp, adjoined, env, globals}));
		}
		#endregion public_methods

	}
}
