/*
 * Builds a type constructor whose match succeeds only on the empty compound, plus the closure
 * class behind its two methods. Define binds a new FrameTypeConstructor under the functor, and the
 * constructor first binds RObjectExpression in that env to itself. execbody, run only on an
 * uninitialised env, puts FirstBindingClosure id 0 under ExpressionType and id 1 under ResTo.
 * Called with no arguments, a closure applies the ObjectType or ColorWhiteArrow value to an empty
 * list; called with arguments, it returns the empty stream or its exp, or it throws.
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
	/// closureid 0 selects EvaluateSecond and 1 selects EvaluateFirst; ids are fixed when execbody
	/// creates the instances.
	/// </summary>
	[System.Serializable]
	public  class FirstBindingClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirst(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Applies the ColorWhiteArrow value with an empty argument list and a null exp, and
			// passes its result straight back.
			return env.lookupVariable(ParserSymbols.ColorWhiteArrow).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSecond(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(ParserSymbols.ObjectType).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		public int closureid = 0;
		/// <summary>
		/// globals is not kept, so getcopy can pass null for it.
		/// </summary>
		public FirstBindingClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base (env)
		{
			closureid = cid;
		}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Stays null and is returned as null when closureid is neither 0 nor 1, since asexp
			// then never becomes the empty stream.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable aresult = null; 
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable asexp = null; 
			bool dummy;
			switch (closureid) 
			{ 
			case 1: 
			{ 
			// A nil args list is the only case that evaluates a body; non-nil args set asexp to
			// the empty stream so the tail of apply handles them.
			dummy = !(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if  (!(dummy)) 
			{
			asexp = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			aresult = EvaluateFirst(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) asexp.getHead()), globals);
			} 
			else 
			{
			asexp = KStream.theEmptyStream;
			} 

			break; } 
			case 0: 
			{ 
			dummy = !(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if  (!(dummy)) 
			{
			asexp = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			aresult = EvaluateSecond(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) asexp.getHead()), globals);
			} 
			else 
			{
			asexp = KStream.theEmptyStream;
			} 

			break; } 
			} 
			// With arguments present the result depends on exp alone: CallXOperator maps to the
			// empty stream, a SymbolAtom comes back unchanged, and any other value, null included,
			// raises OutOfTheLanguageException.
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
			// Rebinds a clone to env while keeping the id, so it still dispatches to the same
			// body.
			return new FirstBindingClosure(closureid, env, null) ;
		} 
	}
	[System.Serializable]
	public  class FrameTypeConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Define(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The constructor runs before defineVariable, so RObjectExpression is bound before
			// functor.
			return env.defineVariable(functor, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new FrameTypeConstructor(env, globals));
		}
		public override void execbody( Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals ) 
		{ 
			// Methods are defined only once per env; when IsInitialized is true this does nothing.
			if  (!(env.IsInitialized())) 
			{ 
			env.defineMethod(ParserSymbols.ExpressionType, new FirstBindingClosure(0, env, globals)); 
			env.defineMethod(ParserSymbols.ResTo, new FirstBindingClosure(1, env, globals)); 
			} 

		}
		public override Flowable match( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals ) 
		{ 
			Zenletia.Kablok.Runtime.evaluator.environments.Frame tmp = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Only nil matches, giving the empty frame PairFrame.nil with no bindings; any
			// non-empty compound, such as (a), gives the empty stream.
			if  (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
			{
			return tmp;
			} 
			else 
			{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} 

		}
		public FrameTypeConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(ParserSymbols.ColorWhite)
		{
			env = e;
			globals = g;
			type = ParserSymbols.RObjectExpression;
			// Binds RObjectExpression in e to this instance, replacing any earlier constructor
			// bound there.
			e.defineVariable(ParserSymbols.RObjectExpression, this);
		}
	}
}
