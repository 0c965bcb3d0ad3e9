/*
 * Implements one compiled closure with four clauses, chosen by closureid when apply runs. Each
 * clause first matches the argument list, which must hold exactly one element, giving a frame or
 * the empty stream; apply then adjoins the head frame to the captured environment and runs the
 * matching body. Clause 1 goes further: it checks the element as a well-formed expression and
 * binds its functor, its remaining segment and the original element. Its body then maps a clause-2
 * copy of this class over the rest and applies the evaluated functor to the result. Stream
 * continuations come back through call, whose label picks the step to resume.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;

namespace Zenletia.VBUpgrade.Closures10
{
	/// <summary>
	/// Compiled mapping closure that evaluates a matched argument, or splits
	/// an expression into its functor and remaining segment and rebuilds it.
	/// </summary>
	[Serializable]
	public class DigitTerm01 : ClosureAtom
	{
	    /// <summary>
	    /// Selects the clause apply runs: 0, 1, 2 or 3. Any other value matches no case, so cursor
	    /// stays null, the fallback is skipped and apply returns null.
	    /// </summary>
	    public int closureid = 0;

		/// <summary>
		/// The globals argument is not stored; only the clause id and the captured environment are
		/// kept, which is why getcopy can pass null for it.
		/// </summary>
		public DigitTerm01(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals): base (env)
		{			
			closureid = cid;
		}


		/// <summary>
		/// Succeeds only when exp is non-nil and its cdr is nil, that is exactly one argument. For
		/// (a) it returns a one-binding frame with X bound to a, and that frame serves as the
		/// solution stream; () or (a b) give the empty stream.
		/// </summary>
		public Flowable MatchCase3 ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{

			Frame currentFrame = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
	            currentFrame = currentFrame.addBinding ( new Binding ( SymbolRegistry.XSymbol , exp.car ) );
                   return currentFrame;
            }
            else
            {
                return KStream.theEmptyStream;
            }

 		}

		/// <summary>
		/// Ignores the X binding and applies the environment's constructor to a list holding only
		/// the system object type name. That list is built on first use and cached in a shared
		/// static field, so later calls reuse the same Compound.
		/// </summary>
		public Flowable BodyCase3 ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable ( SymbolRegistry.ConstructorKeyword )
			    .apply ( ((TypeNameAtoms.ReservedCompound110 != null) ? TypeNameAtoms.ReservedCompound110 : TypeNameAtoms.ReservedCompound110 = new Compound ( TypeNameAtoms.SystemObjectName , Compound.nil )) , null , globals );
		}


		/// <summary>
		/// Uses the same one-argument test as the other clauses, but instead of binding X it hands
		/// the single element to the well-formed-expression match, starting from an empty frame.
		/// </summary>
		public Flowable MatchCase1 ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{

			Frame currentFrame = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
	            return MatchCase1Argument ( exp.car , currentFrame , env, globals );
            }
            else
            {
                return KStream.theEmptyStream;
            }

 		}

		/// <summary>
		/// Returns the frames from the functor-and-rest match, each extended through flatmap by
		/// label 0 of call, which adds the original-structure binding. The order of the state
		/// array, exp then env then globals, must match the casts in call.
		/// </summary>
		public Flowable MatchCase1Argument ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{

			Flowable result = null;
			result = (Flowable) this.MatchWellFormedExpression ( exp ,cframe,env,globals  );
			Flowable flows = result;
			DigitTerm01 callbackw = this;
			int partw = 0;
			object[] state = new object[]{exp,env,globals};
			return flows.flatmap ( new GenericInternalFunction( callbackw, partw, state ) );
		}


		/// <summary>
		/// Because exp comes from the state array, this binds the element as it was passed to
		/// MatchCase1Argument, not any value the well-formedness check put in its place.
		/// </summary>
		public Flowable BindOriginalStructure ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{

				cframe = cframe.addBinding ( new Binding ( SymbolRegistry.OriginalStructureSymbol , exp ) );
			return cframe;
 		}


		public Flowable MatchWellFormedExpression ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{

			// The helper's result replaces exp only locally. Null rejects the element and yields
			// the empty stream; any other result is cast to Compound, so the helper must return a
			// compound on success.
			if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp))!=null)
            {
	            return MatchFunctorAndRest ( ((Compound) exp) , cframe , env, globals );
            } else {
                return KStream.theEmptyStream;
            }

 		}


		/// <summary>
		/// For (f a b) this binds the functor symbol to f and advances exp to (a b). The empty
		/// compound has no functor and fails with the empty stream.
		/// </summary>
		public Flowable MatchFunctorAndRest ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{

            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(
                            new Binding(SymbolRegistry.FunctorSymbol, exp.car)
                            );
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
		    return BindRestSegment ( exp , exp , cframe , env, globals );
 		}


		public Flowable BindRestSegment ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{

			// The rest symbol is bound to a segment atom built from the remaining list, (a b) in
			// the example, and the extended frame is the single solution.
			return cframe =  cframe.addBinding ( new Binding ( SymbolRegistry.RestSymbol , new SegmentAtom ( exp , Compound.nil ) ) )   ;
 		}


		/// <summary>
		/// Resumes a flatmap continuation by label. Label 0 comes from MatchCase1Argument with
		/// state {exp, env, globals}, and arg is the frame to extend. Label 1 comes from clause 1
		/// of apply with state {globals}; it adjoins the head of arg to the captured environment
		/// before running the body. Any other label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch ( label )
			{

				case 1:
					// The adjoined environment is written to a shared static field of
					// InternalFunction and then passed on, so that field holds the environment
					// from the latest label 1 call.
					InternalFunction.addjoinresult = env.adjoin ( ( Zenletia.Kablok.Runtime.evaluator.environments.Frame ) ( arg.getHead () ) );
					result = this.BodyCase1 ( InternalFunction.addjoinresult , (Globals) state[0] )  ;
				break;
				case 0:
					result = this.BindOriginalStructure ( (Sexp)state[0], (Frame) arg , (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2] )  ;
				break;
			}
			return result;
		}

		/// <summary>
		/// The second step reads the new-rest binding that the first one defines, so their order
		/// matters. First the map-segment function is applied to a new clause-2 closure and the
		/// rest binding. Then the eval function is applied to the functor and the optimized
		/// environment, and its result is applied to the new rest appended onto nil. Both steps
		/// force all solutions before the value is stored.
		/// </summary>
		public Flowable BodyCase1 ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.defineVariable ( SymbolRegistry.NewRestSymbol , ( ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) env.lookupVariable ( SymbolRegistry.MapSegmentSymbol ) )
			    .apply ( new DigitTerm01( 2, env,  globals )
			                .crossCons(env.lookupVariable( SymbolRegistry.RestSymbol ).crossCons ( Compound.nil ))  , null , globals ) ).forceAllSolutions () ;
			env.defineVariable ( SymbolRegistry.ResultSymbol , ( ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) env.lookupVariable ( SymbolRegistry.EvalSymbol ) )
			   .apply ( ( env.lookupVariable ( SymbolRegistry.FunctorSymbol ).crossCons (  env.optimize ().crossCons ( Compound.nil ) ) ) , null , globals ).apply ( ( env.lookupVariable ( SymbolRegistry.NewRestSymbol ).crossAppend ( Compound.nil ) ) , null , globals ) ).forceAllSolutions () ;			
			return env.lookupVariable ( SymbolRegistry.ResultSymbol );
		}


		/// <summary>
		/// The same one-element test as MatchCase3; it is the match the clause-2 closure created in
		/// BodyCase1 runs whenever it is applied.
		/// </summary>
		public Flowable MatchCase2 ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{

			Frame currentFrame = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
	            currentFrame = currentFrame.addBinding ( new Binding ( SymbolRegistry.XSymbol , exp.car ) );
                   return currentFrame;
            }
            else
            {
                return KStream.theEmptyStream;
            }

 		}

		/// <summary>
		/// Wraps the single bound element in a one-element list, passes it to the function bound to
		/// the depth-first evaluation symbol and returns that stream unchanged.
		/// </summary>
		public Flowable BodyCase2 ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable ( SymbolRegistry.EvalDepthFirstSymbol )
			    .apply ( env.lookupVariable( SymbolRegistry.XSymbol ).crossCons ( Compound.nil )
			 , null , globals );
		}


		public Flowable MatchCase0 ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{

			Frame currentFrame = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
	            currentFrame = currentFrame.addBinding ( new Binding ( SymbolRegistry.XSymbol , exp.car ) );
                   return currentFrame;
            }
            else
            {
                return KStream.theEmptyStream;
            }

 		}

		/// <summary>
		/// Applies the eval function to (X, optimized environment), forces every solution into the
		/// result binding and reads it back, so the caller gets the stored value.
		/// </summary>
		public Flowable BodyCase0 ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.defineVariable ( SymbolRegistry.ResultSymbol , ( ( Zenletia.Kablok.Runtime.evaluator.streams.Flowable ) env.lookupVariable ( SymbolRegistry.EvalSymbol ) )
			   .apply ( ( env.lookupVariable ( SymbolRegistry.XSymbol ).crossCons (  env.optimize ().crossCons ( Compound.nil ) ) ) , null , globals ) ).forceAllSolutions () ;			
			return env.lookupVariable ( SymbolRegistry.ResultSymbol );
		}

		/// <summary>
		/// Each body runs on the captured environment extended with only the head frame of the
		/// match stream.
		/// </summary>
		public override Flowable apply (Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null, cursor = null;
			switch(closureid)
			{	
				case 2:
			    cursor = MatchCase2 ( args , this.env , globals );
				if (cursor!=KStream.theEmptyStream)
					result = BodyCase2 ( env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cursor.getHead() ) , globals );
				break;
				case 3:
			    cursor = MatchCase3 ( args , this.env , globals );
				if (cursor!=KStream.theEmptyStream)
					result = BodyCase3 ( env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cursor.getHead() ) , globals );
				break;
				case 1:
			    cursor = MatchCase1 ( args , this.env , globals );
				if (cursor!=KStream.theEmptyStream)
				{
					// Outside the call-x operator only the first frame is used. Under it, every
					// frame from the match goes through call label 1 by flatmap, so each solution
					// gets its own body result.
					if (exp != SymbolRegistry.CallXOperatorSymbol)
				  	result = BodyCase1 ( env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cursor.getHead() ) , globals );
					else	
					{
						Flowable flows = cursor;
						DigitTerm01 callbackr = this;
						int partr = 1;
						object[] state = new object[]{globals};
						result = flows.flatmap ( new GenericInternalFunction( callbackr, partr, state ) );
					}
				}
				break;
				case 0:
			    cursor = MatchCase0 ( args , this.env , globals );
				if (cursor!=KStream.theEmptyStream)
					result = BodyCase0 ( env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame)cursor.getHead() ) , globals );
				break;
			}
           			
			// The fallback when the chosen clause did not match. Under the call-x operator the
			// empty stream is returned, and a symbol passed as exp comes back unchanged. Any other
			// exp, null included, raises OutOfTheLanguageException.
			if (cursor == KStream.theEmptyStream)
			{
				if (exp == SymbolRegistry.CallXOperatorSymbol)
				  	result = KStream.theEmptyStream;
				else	
				if (exp is SymbolAtom)
					result = exp;
				else
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException ( exp );
			}

			return result;
		}


		/// <summary>
		/// Keeps the same clause but binds it to the given environment.
		/// </summary>
		public override ClosureAtom getcopy ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env )
		{
			return new DigitTerm01 ( closureid, env, null );
		}
	}
}
