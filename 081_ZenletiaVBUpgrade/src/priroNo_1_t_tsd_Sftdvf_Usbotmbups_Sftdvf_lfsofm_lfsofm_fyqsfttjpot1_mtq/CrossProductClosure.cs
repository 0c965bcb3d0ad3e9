/*
 * Builds a type constructor that matches only one-element compounds, along with the closure class
 * behind its two methods. Define creates SingleBindingTypeConstructor and binds it under the given
 * functor. Its constructor also binds RObjectExpression in the same env to itself. execbody
 * installs CrossProductClosure instances under ExpressionType (id 0) and ResTo (id 1), but only
 * when env is not yet initialised. When apply gets an empty argument list, it runs the body its id
 * selects; for any other arguments it falls back on its exp parameter.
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
	/// One class serves both methods: closureid picks the body apply runs, 0 for EvaluateDefault
	/// and 1 for EvaluateCross.
	/// </summary>
	[System.Serializable]
	public  class CrossProductClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Looks up the Attribute value, calls crossCons on it with the empty compound, and applies
		/// the CustomAttributeArrow value to that result with a null exp, returning what that apply
		/// returns.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCross(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(ParserSymbols.CustomAttributeArrow).apply(env.lookupVariable(ParserSymbols.Attribute).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		/// <summary>
		/// Applies the ObjectType value to the empty compound; unlike EvaluateCross, nothing from
		/// Attribute is passed along.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDefault(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(ParserSymbols.ObjectType).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		public int closureid = 0;
		/// <summary>
		/// The globals argument is neither stored nor used; only env (through the base) and the id
		/// are kept.
		/// </summary>
		public CrossProductClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base (env)
		{
			closureid = cid;
		}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// If closureid matches no case, asexp stays null rather than the empty stream, so the
			// fallback below is skipped and null is returned.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable aresult = null; 
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable asexp = null; 
			bool dummy;
			switch (closureid) 
			{ 
			case 1: 
			{ 
			// Only a nil args list runs the body, in env adjoined with the head of PairFrame.nil
			// cast to Frame; any other args mark asexp as the empty stream for the fallback.
			dummy = !(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if  (!(dummy)) 
			{
			asexp = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			aresult = EvaluateCross(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) asexp.getHead()), globals);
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
			aresult = EvaluateDefault(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) asexp.getHead()), globals);
			} 
			else 
			{
			asexp = KStream.theEmptyStream;
			} 

			break; } 
			} 
			// Fallback for non-nil args: an exp equal to CallXOperator gives the empty stream, and
			// a SymbolAtom exp is returned as is. Anything else throws OutOfTheLanguageException;
			// that includes a null exp, since null is never a SymbolAtom.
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
		/// <summary>
		/// The copy keeps the id but closes over the new env; passing null globals changes nothing
		/// because the constructor drops that argument.
		/// </summary>
		public override ClosureAtom getcopy( Zenletia.Kablok.Runtime.evaluator.environments.Environment env ) 
		{ 
			return new CrossProductClosure(closureid, env, null) ;
		} 
	}
	[System.Serializable]
	public  class SingleBindingTypeConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		/// <summary>
		/// Returns what defineVariable returns. By the time functor is bound, the constructor has
		/// already bound RObjectExpression in env, so one call defines two names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Define(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.defineVariable(functor, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new SingleBindingTypeConstructor(env, globals));
		}
		public override void execbody( Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals ) 
		{ 
			// The IsInitialized guard stops later execbody calls from rebinding methods in an env
			// that is already initialised.
			if  (!(env.IsInitialized())) 
			{ 
			env.defineMethod(ParserSymbols.ExpressionType, new CrossProductClosure(0, env, globals)); 
			env.defineMethod(ParserSymbols.ResTo, new CrossProductClosure(1, env, globals)); 
			} 

		}
		public override Flowable match( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals ) 
		{ 
			Zenletia.Kablok.Runtime.evaluator.environments.Frame tmp = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; bool dummy;
			// Accepts exactly one element: for (a) it returns a frame binding Attribute to a,
			// while () or (a b) yield the empty stream, meaning no match.
			dummy= ( (exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !(exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
			if  (!(dummy)) 
			{
			tmp = tmp.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Attribute, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
			return tmp;
			} 
			else 
			{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			} 

		}
		public SingleBindingTypeConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(ParserSymbols.CustomAttribute)
		{
			env = e;
			globals = g;
			type = ParserSymbols.RObjectExpression;
			// Each new instance rebinds RObjectExpression in e, so after several constructions in
			// one env that name refers to the last one built.
			e.defineVariable(ParserSymbols.RObjectExpression, this);
		}
	}
}
