/*
 * Implements four native procedures in one closure class, chosen by the id given to the
 * constructor. apply checks the length of the argument list, binds the elements to fixed symbols
 * in a new frame, adjoins that frame to the closure's environment and runs the body for that id.
 * Id 3 applies Classifier to its argument and tests the result against five keywords through a
 * chain of promises that call back into call by label. Ids 2 and 1 rearrange their arguments for
 * Builder, and id 0 resolves a subject and branches on two tests.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq
{
	[Serializable]
	public class ClauseClosure : ClosureAtom
	{
		/// <summary>
		/// Succeeds only for a list of exactly one element, binding Argument to it; e.g. (x) binds
		/// x, while () and (x y) give the empty stream, which apply treats as an arity mismatch.
		/// </summary>
		public Flowable BindSingleArgFrame(Compound exp, Environment env, Globals globals)
		{
			Frame argenv = PairFrame.nil;
			if (exp == Compound.nil || exp.cdr != Compound.nil){} else {
				argenv = argenv.addBinding(new Binding(SymbolCatalog.Argument, exp.car ));
				return argenv;
			}
			return KStream.theEmptyStream;
		}

		public Flowable Evaluate(Environment env, Globals globals)
		{
			return HasSolution(env, globals);
		}

		/// <summary>
		/// Passes the list (Argument) to Classifier and keeps only the head of its result, then
		/// searches from an empty frame. Any result other than the empty stream yields TRUE; the
		/// stream is not forced further.
		/// </summary>
		public Flowable HasSolution(Environment env, Globals globals)
		{
			Sexp xval = env.lookupVariable(SymbolCatalog.Classifier).apply(env.lookupVariable(SymbolCatalog.Argument).crossCons(Compound.nil), null, globals).getHead();
			Flowable xfres = null;
			Frame cframe = PairFrame.nil;
			if ((xfres = SolveLazily(xval, cframe, env, globals)) != KStream.theEmptyStream){
				return Globals.TRUE;
			} else {
				xfres = PairFrame.nil;
			}
			return Globals.FALSE;
		}

		/// <summary>
		/// Tries the fifth keyword now and defers the rest: forcing the promise runs call with
		/// label 3 and the state exp, bindings, env, globals, in the order the casts in call
		/// expect.
		/// </summary>
		public Flowable SolveLazily(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame bindings = cframe;
			Flowable result = null;
			result = MatchFifthKeyword(exp, cframe, env, globals);
			return result.interleave((Forzable) new GenericPromise(this, 3, exp, bindings, env, globals));
		}

		/// <summary>
		/// Each matcher yields the unchanged frame as its one solution when exp is equalp to its
		/// keyword, and the empty stream otherwise; the five differ only in the keyword.
		/// </summary>
		public Flowable MatchFirstKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.equalp(Keywords.FirstKeyword)){} else return KStream.theEmptyStream;
			return cframe;
		}

		public Flowable MatchSecondKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.equalp(Keywords.SecondKeyword)){} else return KStream.theEmptyStream;
			return cframe;
		}

		public Flowable MatchThirdKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.equalp(Keywords.ThirdKeyword)){} else return KStream.theEmptyStream;
			return cframe;
		}

		public Flowable MatchFourthKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.equalp(Keywords.FourthKeyword)){} else return KStream.theEmptyStream;
			return cframe;
		}

		public Flowable MatchFifthKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.equalp(Keywords.FifthKeyword)){} else return KStream.theEmptyStream;
			return cframe;
		}

		/// <summary>
		/// Requires exactly two elements, binding them in order to FirstOperand and SecondOperand;
		/// any other length gives the empty stream.
		/// </summary>
		public Flowable BindTwoArgFrame(Compound exp, Environment env, Globals globals)
		{
			Frame argenv = PairFrame.nil;
			if (exp.Length() == 2)
			{
				argenv = argenv.addBinding(new Binding(SymbolCatalog.FirstOperand, exp.car ));
				exp =  exp.cdr;
				
				argenv = argenv.addBinding(new Binding(SymbolCatalog.SecondOperand, exp.car ));
				exp =  exp.cdr;
				
				return argenv;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Calls Builder with (FirstOperand Connector SecondOperand), so arguments (a b) become a,
		/// Connector, b; the result is returned unforced.
		/// </summary>
		public Flowable BuildTwoArgCall(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.Builder).apply(env.lookupVariable(SymbolCatalog.FirstOperand).crossCons(env.lookupVariable(SymbolCatalog.Connector).crossCons(env.lookupVariable(SymbolCatalog.SecondOperand).crossCons(Compound.nil))), null, globals);
		}

		/// <summary>
		/// Same one-element check as BindSingleArgFrame, but binds Operand, which BuildTrueCall
		/// reads.
		/// </summary>
		public Flowable BindOneArgFrame(Compound exp, Environment env, Globals globals)
		{
			Frame argenv = PairFrame.nil;
			if (exp == Compound.nil || exp.cdr != Compound.nil){} else {
				argenv = argenv.addBinding(new Binding(SymbolCatalog.Operand, exp.car ));
				return argenv;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Calls Builder with the list (Operand DefaultOption TRUE).
		/// </summary>
		public Flowable BuildTrueCall(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.Builder).apply(env.lookupVariable(SymbolCatalog.Operand).crossCons(env.lookupVariable(SymbolCatalog.DefaultOption).crossCons(((Sexp) Globals.TRUE).crossCons(Compound.nil))), null, globals);
		}

		/// <summary>
		/// Requires exactly three elements; (s k p) binds Subject to s, Key to k and Payload to p.
		/// </summary>
		public Flowable BindThreeArgFrame(Compound exp, Environment env, Globals globals)
		{
			Frame argenv = PairFrame.nil;
			if (exp.Length() == 3)
			{
				argenv = argenv.addBinding(new Binding(SymbolCatalog.Subject, exp.car ));
				exp =  exp.cdr;
				
				argenv = argenv.addBinding(new Binding(SymbolCatalog.Key, exp.car ));
				exp =  exp.cdr;
				
				argenv = argenv.addBinding(new Binding(SymbolCatalog.Payload, exp.car ));
				exp =  exp.cdr;
				
				return argenv;
			}
			else
				return KStream.theEmptyStream;
		}

		/// <summary>
		/// Defines Resolved in the adjoined frame as Resolver applied to (Subject), forcing all its
		/// solutions before either test reads it.
		/// </summary>
		public Flowable EvaluateCondition(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(SymbolCatalog.Resolved, env.lookupVariable(SymbolCatalog.Resolver).apply(env.lookupVariable(SymbolCatalog.Subject).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			// Test heads are compared with Globals.FALSE by reference, so any other head counts as
			// true. If PrimaryTest(Resolved Key) passes, returns PrimaryAction(Key Subject);
			// SecondaryTest runs only when it fails. If SecondaryTest passes, returns
			// SecondaryAction applied to (w Key Payload), where w is Wrapper of Combiner(Subject,
			// Quoter(QuotedSymbol)). If both fail, returns Subject, or FALSE when the head of TRUE
			// is FALSE.
			return (object) env.lookupVariable(SymbolCatalog.PrimaryTest).apply(env.lookupVariable(SymbolCatalog.Resolved).crossCons(env.lookupVariable(SymbolCatalog.Key).crossCons(Compound.nil)), null, globals).getHead() == (object) Globals.FALSE ? (object) env.lookupVariable(SymbolCatalog.SecondaryTest).apply(env.lookupVariable(SymbolCatalog.Resolved).crossCons(env.lookupVariable(SymbolCatalog.Key).crossCons(Compound.nil)), null, globals).getHead() == (object) Globals.FALSE ? (object) ((Sexp) Globals.TRUE).getHead() == (object) Globals.FALSE ? Globals.FALSE : env.lookupVariable(SymbolCatalog.Subject) : env.lookupVariable(SymbolCatalog.SecondaryAction).apply(env.lookupVariable(SymbolCatalog.Wrapper).apply(env.lookupVariable(SymbolCatalog.Combiner).apply(env.lookupVariable(SymbolCatalog.Subject).crossCons(env.lookupVariable(SymbolCatalog.Quoter).apply(env.lookupVariable(SymbolCatalog.QuotedSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.Key).crossCons(env.lookupVariable(SymbolCatalog.Payload).crossCons(Compound.nil))), null, globals) : env.lookupVariable(SymbolCatalog.PrimaryAction).apply(env.lookupVariable(SymbolCatalog.Key).crossCons(env.lookupVariable(SymbolCatalog.Subject).crossCons(Compound.nil)), null, globals);
		}

		/// <summary>
		/// Selects which procedure apply runs, 0 to 3, and getcopy keeps it.
		/// </summary>
		public int closureid = 0;
		public ClauseClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Resumes a deferred keyword match. Labels 3 to 1 each try one keyword and defer the next
		/// lower label, so forcing the whole chain tries the fourth down to the first keyword.
		/// Label 0 ends the chain with no promise, and any other label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state ,Sexp arg)
		{
			Flowable result = null;
			switch(label)
			{
				case 3:
					return MatchFourthKeyword((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave((Forzable) new GenericPromise(this, 2, (Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]));
				case 2:
					return MatchThirdKeyword((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave((Forzable) new GenericPromise(this, 1, (Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]));
				case 1:
					return MatchSecondKeyword((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave((Forzable) new GenericPromise(this, 0, (Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]));
				case 0:
					result =  MatchFirstKeyword((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
					break;
			}
			return result;
		}

		/// <summary>
		/// An id outside 0 to 3 leaves fres and kres null, so null is returned.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable kres = null;
			Flowable fres = null;
			switch(closureid)
			{
				case 3: 
					if ((fres = BindSingleArgFrame(args, env, globals)) != KStream.theEmptyStream)
					{
						kres = Evaluate(env.adjoin((Frame) fres.getHead()), globals);
					}
					
					break;
				case 2: 
					if ((fres = BindTwoArgFrame(args, env, globals)) != KStream.theEmptyStream)
					{
						kres = BuildTwoArgCall(env.adjoin((Frame) fres.getHead()), globals);
					}
					
					break;
				case 1: 
					if ((fres = BindOneArgFrame(args, env, globals)) != KStream.theEmptyStream)
					{
						kres = BuildTrueCall(env.adjoin((Frame) fres.getHead()), globals);
					}
					
					break;
				case 0: 
					if ((fres = BindThreeArgFrame(args, env, globals)) != KStream.theEmptyStream)
					{
						kres = EvaluateCondition(env.adjoin((Frame) fres.getHead()), globals);
					}
					
					break;
			}
			// On an arity mismatch the result depends on exp: the end marker gives the empty
			// stream, another symbol is returned as it is, and anything else throws
			// OutOfTheLanguageException.
			if (fres == KStream.theEmptyStream)
			{
				if (exp == SymbolCatalog.EndMarker)
				{
					kres = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					kres = exp;
				}
				else throw new OutOfTheLanguageException(exp);
			}
			return kres;
		}

		/// <summary>
		/// Binds the same procedure to a new environment; globals can be null because the
		/// constructor does not use it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new ClauseClosure(closureid, env, null);
		}
	}
}
