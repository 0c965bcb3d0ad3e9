/*
 * Turns a call's argument list into a result stream by pattern matching, with closureid choosing
 * one of four rules. Each rule runs a matcher that returns a binding frame or the empty stream. It
 * then extends the captured environment with the head of that result and evaluates the rule body
 * there. Rules 0 to 2 match a lone subtract, multiply or divide symbol and look up the matching
 * operator variable, while rule 3 binds the whole list and yields nil.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_gpsdf_uzqf_dtibsq_mtq
{
	[Serializable]
	public class StreamClosure2 : ClosureAtom
	{
		public Flowable Start(Compound exp, Environment env, Globals globals)
		{
			Frame theBindings = PairFrame.nil;
			return AddSegmentBinding(exp, exp, theBindings, env, globals);
		}
		/// <summary>
		/// Binds the catch-all symbol to a segment spanning the entire argument list, ending at
		/// nil, so rule 3 captures all of the arguments at once.
		/// </summary>
		public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(TranslationSymbols.AnythingSymbol, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable Empty(Environment env, Globals globals)
		{
			return Compound.nil;
		}
		public Flowable MatchFirstKeyword(Compound exp, Environment env, Globals globals)
		{
			Frame theBindings = PairFrame.nil;
			// Succeeds only for a one-element list whose car equals the divide symbol: (divide)
			// matches, while nil or (divide 2) give the empty stream. On success it returns an
			// empty frame, because the pattern has no variables.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(ConversionSymbols.DivideSymbol)))
				return theBindings;
			else
				return KStream.theEmptyStream;
		}
		public Flowable LookupFirstBinding(Environment env, Globals globals)
		{
			return env.lookupVariable(TranslationSymbols.DivideOpSymbol);
		}
		public Flowable MatchSecondKeyword(Compound exp, Environment env, Globals globals)
		{
			Frame theBindings = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(ConversionSymbols.MultiplySymbol)))
				return theBindings;
			else
				return KStream.theEmptyStream;
		}
		public Flowable LookupSecondBinding(Environment env, Globals globals)
		{
			return env.lookupVariable(TranslationSymbols.MultiplyOpSymbol);
		}
		public Flowable MatchThirdKeyword(Compound exp, Environment env, Globals globals)
		{
			Frame theBindings = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(ConversionSymbols.SubtractSymbol)))
				return theBindings;
			else
				return KStream.theEmptyStream;
		}
		public Flowable LookupThirdBinding(Environment env, Globals globals)
		{
			return env.lookupVariable(TranslationSymbols.MinusOpSymbol);
		}
		/// <summary>
		/// Selects the rule that apply runs and is carried over by getcopy; an id outside 0 to 3
		/// makes apply return null.
		/// </summary>
		public int closureid = 0;
		public StreamClosure2(int cid, Environment env, Globals globals): base(env)
		{
			closureid = cid;
		}
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable resultStream = null;
			switch (label)
			{
			case 0: 
				// Stores the adjoined environment in a static field on InternalFunction before
				// evaluating the rule 3 body in it.
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				resultStream = Empty(InternalFunction.addjoinresult, (Globals)state[0]); 
				break;
			}
			return resultStream;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable resultStream = null;
			Flowable f1 = null;
			switch (closureid)
			{
			case 3: 
				f1 = Start(args, env, globals);
				if (f1 != KStream.theEmptyStream)
				{
					// Outside a CallX context only the head of the match result is used; with
					// CallX, every element of the stream goes through call with label 0 and the
					// results are flattened.
					if (exp != TranslationSymbols.CallXOperatorSymbol)
					{
						resultStream = Empty((Environment)env.adjoin((Frame)f1.getHead()), globals);
					}
					else
					{
						resultStream = f1.flatmap(new GenericInternalFunction(this, 0, new object[] {globals}));
					}
				}
				break;
			case 2: 
				f1 = MatchFirstKeyword(args, env, globals);
				if (f1 != KStream.theEmptyStream)
				{
					resultStream = LookupFirstBinding((Environment)env.adjoin((Frame)f1.getHead()), globals);
				}
				break;
			case 1: 
				f1 = MatchSecondKeyword(args, env, globals);
				if (f1 != KStream.theEmptyStream)
				{
					resultStream = LookupSecondBinding((Environment)env.adjoin((Frame)f1.getHead()), globals);
				}
				break;
			case 0: 
				f1 = MatchThirdKeyword(args, env, globals);
				if (f1 != KStream.theEmptyStream)
				{
					resultStream = LookupThirdBinding((Environment)env.adjoin((Frame)f1.getHead()), globals);
				}
				break;
			}
			// On a failed match, a CallX context gets the empty stream, a symbol is returned
			// unchanged, and anything else is rejected as outside the language.
			if (f1 == KStream.theEmptyStream)
			{
				if (exp == TranslationSymbols.CallXOperatorSymbol)
				{
					resultStream = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					resultStream = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return resultStream;
		}
		public override ClosureAtom getcopy(Environment env)
		{
			// The copy keeps the rule id but captures the new environment; globals is passed as
			// null, which the constructor does not use.
			return new StreamClosure2(closureid, env, null);
		}
	}
}
