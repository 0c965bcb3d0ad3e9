/*
 * Builds a type constructor matching only the empty compound, plus a three-method closure class,
 * in the same layout as HeadTailClosure. Define binds a new EmptyFrameTypeConstructor under the
 * functor, after its constructor has bound RObjectExpression in env to itself. An uninitialised
 * env gets SelectorClosure ids 0, 1 and 2 under ExpressionType, SqlPrintl and ResTo. With no
 * arguments, id 0 applies the UnknownType value, id 1 yields OperatorTokens.NullAtom, and id 2
 * applies the NullStringArrow value. With arguments, every id returns the empty stream or exp, or
 * throws.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot1_mtq
{
	/// <summary>
	/// closureid 0 maps to EvaluateLeading, 1 to ReturnConstant and 2 to EvaluateFromTail.
	/// </summary>
	[System.Serializable]
	public  class SelectorClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFromTail(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Applies the NullStringArrow value with no arguments and a null exp; this is the one
			// body that differs from the HeadTailClosure set.
			return env.lookupVariable(ParserSymbols.NullStringArrow).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnConstant(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Returns OperatorTokens.NullAtom without touching env or globals.
			return OperatorTokens.NullAtom;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateLeading(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Applies the UnknownType value to the empty compound with a null exp.
			return env.lookupVariable(ParserSymbols.UnknownType).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		public int closureid = 0;
		/// <summary>
		/// globals is not stored; getcopy relies on that when it passes null.
		/// </summary>
		public SelectorClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base (env)
		{
			closureid = cid;
		}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Returned as null when the id falls outside the three cases, because asexp is then
			// null rather than the empty stream.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable aresult = null; 
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable asexp = null; 
			bool dummy;
			switch (closureid) 
			{ 
			case 2: 
			{ 
			dummy = !(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if  (!(dummy)) 
			{
			asexp = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			aresult = EvaluateFromTail(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) asexp.getHead()), globals);
			} 
			else 
			{
			asexp = KStream.theEmptyStream;
			} 

			break; } 
			case 1: 
			{ 
			dummy = !(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if  (!(dummy)) 
			{
			asexp = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			aresult = ReturnConstant(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) asexp.getHead()), globals);
			} 
			else 
			{
			asexp = KStream.theEmptyStream;
			} 

			break; } 
			case 0: 
			{ 
			// Case 0 runs EvaluateLeading only for a nil args list; otherwise asexp becomes the
			// empty stream and the result comes from exp.
			dummy = !(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if  (!(dummy)) 
			{
			asexp = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			aresult = EvaluateLeading(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) asexp.getHead()), globals);
			} 
			else 
			{
			asexp = KStream.theEmptyStream;
			} 

			break; } 
			} 
			// Fallback for non-nil args: CallXOperator gives the empty stream, a SymbolAtom exp is
			// returned unchanged, and any other exp, including null, throws
			// OutOfTheLanguageException.
			dummy = !(asexp == KStream.theEmptyStream);
			if  (!(dummy)) 
			{ 
			dummy = !(exp == ParserSymbols.CallXOperator);
			if  (!(dummy)) 
			{ 
			aresult = KStream.theEmptyStream;
			} 
			else 
			{ 
			dummy = !(exp is SymbolAtom);
			if  (!(dummy)) 
			{ 
			aresult = exp;
			} 
			else 
			{ 
			throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			} 

			} 

			} 

			return aresult;
		}
		public override ClosureAtom getcopy( Zenletia.Kablok.Runtime.evaluator.environments.Environment env ) 
		{ 
			// The clone shares the id and closes over the given env instead of the original.
			return new SelectorClosure(closureid, env, null) ;
		} 
	}
	[System.Serializable]
	public  class EmptyFrameTypeConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Define(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.defineVariable(functor, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new EmptyFrameTypeConstructor(env, globals));
		}
		public override void execbody( Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals ) 
		{ 
			// Skipped when the env is already initialised, so existing bindings for the three
			// methods are kept.
			if  (!(env.IsInitialized())) 
			{ 
			env.defineMethod(ParserSymbols.ExpressionType, new SelectorClosure(0, env, globals)); 
			env.defineMethod(ParserSymbols.SqlPrintl, new SelectorClosure(1, env, globals)); 
			env.defineMethod(ParserSymbols.ResTo, new SelectorClosure(2, env, globals)); 
			} 

		}
		public override Flowable match( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals ) 
		{ 
			Zenletia.Kablok.Runtime.evaluator.environments.Frame tmp = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Returns PairFrame.nil, a frame with no bindings, for nil; for any non-empty exp it
			// returns the empty stream.
			if  (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
			{
			return tmp;
			} 
			else 
			{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} 

		}
		public EmptyFrameTypeConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(ParserSymbols.NullString)
		{
			env = e;
			globals = g;
			type = ParserSymbols.RObjectExpression;
			// Replaces any earlier RObjectExpression binding in e, so the last constructor built
			// in an env is the one that name refers to.
			e.defineVariable(ParserSymbols.RObjectExpression, this);
		}
	}
}
