/*
 * Two pairs of classes implement n-ary operator nodes for the Kablok runtime: the List pair uses
 * the divide operator and the Pair pair uses multiply, and otherwise they are the same. A match
 * constructor checks that a compound has at least one element and that every element is an
 * RExpression. It then returns a frame in which Parametros is bound to a SegmentAtom over those
 * elements. Its execbody registers three builder closures as the ExpressionType, SqlPrintl and
 * ResTo methods, and each closure's closureid selects its body. When a method is applied with no
 * arguments, the body reads Parametros from the environment and passes the element list to a
 * runtime function.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using ArrayList = System.Collections.ArrayList;
using System.Collections;
using DictionaryEntry = System.Collections.DictionaryEntry;
using StringWriter = System.IO.StringWriter;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot1_mtq
{

	/// <summary>
	/// Method closure for the divide node; one instance exists per method, and closureid (0, 1 or
	/// 2) picks which body apply runs.
	/// </summary>
	[System.Serializable()]
	public class ListBuilderClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Applies the function bound to DivideArrow to the elements of the Parametros segment,
		/// flattened into a list by crossAppend onto nil.
		/// </summary>
		public Flowable ResToBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (env.lookupVariable(ParserSymbols.DivideArrow)).apply(env.lookupVariable(ParserSymbols.Parametros).crossAppend( (Flowable)  Compound.nil),(Flowable) null,globals);
		}
		
		/// <summary>
		/// Builds a list of OpenParen, then UseSeparator applied to DivideOperator followed by the
		/// Parametros elements, then CloseParen, and passes it to Concat; for operands a and b, the
		/// list handed to UseSeparator is (DivideOperator a b).
		/// </summary>
		public Flowable SqlPrintlBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (env.lookupVariable(ParserSymbols.Concat)).apply((OperatorTokens.OpenParen).crossCons((env.lookupVariable(ParserSymbols.UseSeparator)).apply(((OperatorTokens.DivideOperator).crossCons(env.lookupVariable(ParserSymbols.Parametros).crossAppend( (Flowable) Compound.nil))),(Flowable) null, globals).crossCons(((OperatorTokens.CloseParen).crossCons( (Flowable) Compound.nil)))),(Flowable) null, globals);
		}
		
		/// <summary>
		/// Hands the Parametros elements to GetMaximumType, so the node's type comes from its
		/// operands.
		/// </summary>
		public Flowable ExpressionTypeBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (env.lookupVariable(ParserSymbols.GetMaximumType)).apply(env.lookupVariable(ParserSymbols.Parametros).crossAppend( (Flowable)  Compound.nil),(Flowable) null, globals);
		}



     /// <summary>
     /// Set only by the constructor: 0 is ExpressionType, 1 is SqlPrintl and 2 is ResTo, as
     /// assigned in ListMatchConstructor.execbody.
     /// </summary>
     public int closureid = 0;

      public ListBuilderClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals): base(env)
      {
        closureid = cid;
      }


      /// <summary>
      /// Runs a body only for a call with no arguments. Any argument sends it to the fallback
      /// below, where exp decides the result. An id other than 0 to 2 leaves both locals null and
      /// returns null.
      /// </summary>
      public override Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {
         Flowable result = null;
        

           Flowable boundFrame = null;
            switch (closureid)
            {
              
                

                  case 0:
                   
                    // The methods take no parameters, so only an empty argument list can bind.
                    if ( args  == Compound.nil)
                    {
                      // The empty frame adds no bindings; adjoining it gives the body a scope in
                      // which Parametros still resolves from the match frame.
                      boundFrame = PairFrame.nil;
                      result = ExpressionTypeBody(env.adjoin(boundFrame.getHead() as Frame), globals);
                    }
                    else
                    {
                        // Marks the call as failed so that the fallback after the switch handles
                        // it.
                        boundFrame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                      
                        
                    }
                    break;                 
                     

                  case 1:
                   
                    if ( args  == Compound.nil)
                    {
                      boundFrame = PairFrame.nil;
                      result = SqlPrintlBody(env.adjoin(boundFrame.getHead() as Frame), globals);
                    }
                    else
                    {
                        boundFrame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                      
                        
                    }
                    break;                 
                     

                  case 2:
                   
                    if ( args  == Compound.nil)
                    {
                      boundFrame = PairFrame.nil;
                      result = ResToBody(env.adjoin(boundFrame.getHead() as Frame), globals);
                    }
                    else
                    {
                        boundFrame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                      
                        
                    }
                    break;                 
                     

            }

            // On a failed binding, CallXOperator yields the empty stream and any other symbol is
            // returned unchanged. Any other exp value cannot be handled.
            if(boundFrame == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
             {
                  if(exp==ParserSymbols.CallXOperator)
                 {
                    result = KStream.theEmptyStream;
                 }
                 else if (exp is SymbolAtom)
				 	{
						 result = exp;
					}
				 else
					 {
					 	// Reached when arguments were passed and exp is neither CallXOperator nor
					 	// a symbol.
					 	throw new OutOfTheLanguageException(exp);
					}
                                   
              }
         
      

         return result;
     
      }



      /// <summary>
      /// Rebinds the same method body to another environment; the constructor does not keep
      /// globals, so passing null changes nothing.
      /// </summary>
      public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
      {

        return new ListBuilderClosure2(closureid, env, null);
         
      }

	}

	/// <summary>
	/// Matcher for divide nodes. On construction it registers itself as the RArithmeticExpression
	/// entry of the given environment.
	/// </summary>
	[System.Serializable()]
	public class ListMatchConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		/// <summary>
		/// Binds functor in env to a new constructor; that constructor also binds
		/// RArithmeticExpression in the same environment.
		/// </summary>
		public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new ListMatchConstructor(env, globals));
		}
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 // The guard stops a second run from replacing the three methods in an environment
			 // that is already initialized.
			 if (!env.IsInitialized())
         {
			 env.defineMethod(ParserSymbols.ExpressionType, new ListBuilderClosure2(0,env, globals));
			 env.defineMethod(ParserSymbols.SqlPrintl, new ListBuilderClosure2(1,env, globals));
			 env.defineMethod(ParserSymbols.ResTo, new ListBuilderClosure2(2,env, globals));
		}
		}
		/// <summary>
		/// Matching starts from an empty frame. An empty compound never matches, so the node needs
		/// at least one operand.
		/// </summary>
		public override Flowable match(Compound exp ,Environment env, Globals globals)
		{
			
		Frame cframe = PairFrame.nil;
		if ( exp != Compound.nil )
		{
		
			// The continuation receives the rest of the list and the whole list, so the Parametros
			// segment begins at the first element.
			return MatchFirst(exp.car ,cframe ,env, globals).flatmap(
				new GenericInternalFunction(this,1,exp.cdr,exp,env,globals));
		}
			else
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Checks each remaining element in turn and returns the frame holding Parametros only if
		/// the list is used up. For (a b c), the call gets exp=(b c) and iseg=(a b c), checks b and
		/// c, and then returns cframe. A single operand gives exp=nil, skips the loop and succeeds.
		/// </summary>
		public Flowable MatchSegment(Compound exp,Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
		Flowable hcframe = null;
		Frame bufcframe = cframe;
		SegmentAtom newseg = new SegmentAtom(iseg,exp);
		// The binding is added before the loop. The segment is later narrowed by setEnd, so the
		// returned frame sees its final end.
		cframe = cframe.addBinding(new Binding(ParserSymbols.Parametros,newseg));
		while (exp != Compound.nil)
		{
		
		// MatchElement returns either the empty stream or the frame it was given, so bufcframe
		// never gains bindings.
		if (KStream.theEmptyStream
			 != (hcframe = MatchElement(exp.car, bufcframe,env, globals)))

		{
		
			
			exp = exp.cdr;
			// A single result lets the loop keep going in place without branching.
			if (hcframe.isSingletonStream()  )
			{
		
				bufcframe = (hcframe.getHead()
					 as Frame);
				}
			else
			{
		
				// With several results, each one resumes MatchSegment from the element already
				// advanced past, through label 0 of call.
				return hcframe.flatmap(
					new GenericInternalFunction(this,0,exp,iseg,env,globals));

				
			}
		}
			else
		{
		
			// exp is not nil inside the loop, so MatchEnd returns the empty stream here: one
			// non-RExpression element rejects the whole node.
			return MatchEnd(exp, cframe,env, globals);

			
		}
			
		// Moves the segment end past the element just accepted.
		newseg.setEnd(exp);
		}
		// Returns cframe, the frame with the binding, and not bufcframe.
		return MatchEnd(exp,cframe,env,globals);
		}
 
		


		/// <summary>
		/// The element test is a type check against RExpression and adds no bindings.
		/// </summary>
		public Flowable MatchElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType (ParserSymbols.RExpression ,exp , env ,globals))
				{
				return KStream.theEmptyStream ;
			}
			
				return cframe;
		}
 
		



		/// <summary>
		/// Applies the same RExpression test to the first operand, the one match checks before the
		/// rest.
		/// </summary>
		public Flowable MatchFirst(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType (ParserSymbols.RExpression ,exp , env ,globals))
				{
				return KStream.theEmptyStream ;
			}
			
				return cframe;
		}
 
		



		/// <summary>
		/// Succeeds only when no input remains, so a match must use up every element.
		/// </summary>
		public Flowable MatchEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ( exp == Compound.nil )
			{

				return cframe ;
			}
			
			return KStream.theEmptyStream ;
		}
 
		

		/// <summary>
		/// Continuation entry for flatmap. Both labels resume MatchSegment and read state as the
		/// list still to check, the segment start, the environment and globals, in that order. Any
		/// other label returns null.
		/// </summary>
		public override Flowable call(int label,object[] state, Sexp arg)
		{
			Flowable result =null;
		switch (label)
		{
		
			case 1:{
			
			return
				MatchSegment((state[0] as Compound),
				(state[1] as Compound),arg 
				as Frame, 
				(state[2] as Environment), (state[3] as Globals));
			}
			case 0:{
			
			return
				MatchSegment((state[0] as Compound),
				(state[1] as Compound),arg 
				as Frame, 
				(state[2] as Environment), (state[3] as Globals));
			}
		}
		return result;
		}
			

		/// <summary>
		/// The base receives the Divide symbol as this constructor's functor.
		/// </summary>
		public  ListMatchConstructor(Environment e , Globals g):base(ParserSymbols.Divide )
		{
							// Sets the type and registers the instance under
							// RArithmeticExpression. A later constructor registering in the same
							// environment would rebind that name.
							env = e;globals=g;type=ParserSymbols.RArithmeticExpression;e.defineVariable(ParserSymbols.RArithmeticExpression,this);
		}
	}
	/// <summary>
	/// Method closure for the multiply node. Its three bodies differ from ListBuilderClosure2 only
	/// in using MultiplyArrow and MultiplyOperator.
	/// </summary>
	[System.Serializable()]
	public class PairBuilderClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public Flowable ResToBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// ResTo result comes from applying MultiplyArrow to the Parametros elements.
			return (env.lookupVariable(ParserSymbols.MultiplyArrow)).apply(env.lookupVariable(ParserSymbols.Parametros).crossAppend( (Flowable)  Compound.nil),(Flowable) null,globals);
		}
		
		public Flowable SqlPrintlBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Same shape as the divide version, with MultiplyOperator as the head of the list
			// given to UseSeparator.
			return (env.lookupVariable(ParserSymbols.Concat)).apply((OperatorTokens.OpenParen).crossCons((env.lookupVariable(ParserSymbols.UseSeparator)).apply(((OperatorTokens.MultiplyOperator).crossCons(env.lookupVariable(ParserSymbols.Parametros).crossAppend( (Flowable) Compound.nil))),(Flowable) null, globals).crossCons(((OperatorTokens.CloseParen).crossCons( (Flowable) Compound.nil)))),(Flowable) null, globals);
		}
		
		public Flowable ExpressionTypeBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (env.lookupVariable(ParserSymbols.GetMaximumType)).apply(env.lookupVariable(ParserSymbols.Parametros).crossAppend( (Flowable)  Compound.nil),(Flowable) null, globals);
		}



     public int closureid = 0;

      public PairBuilderClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals): base(env)
      {
        closureid = cid;
      }


      /// <summary>
      /// Same rule: only a call with no arguments runs a body, and an id outside 0 to 2 returns
      /// null.
      /// </summary>
      public override Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {
         Flowable result = null;
        

           Flowable boundFrame = null;
            switch (closureid)
            {
              
                

                  case 0:
                   
                    if ( args  == Compound.nil)
                    {
                      boundFrame = PairFrame.nil;
                      result = ExpressionTypeBody(env.adjoin(boundFrame.getHead() as Frame), globals);
                    }
                    else
                    {
                        boundFrame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                      
                        
                    }
                    break;                 
                     

                  case 1:
                   
                    if ( args  == Compound.nil)
                    {
                      boundFrame = PairFrame.nil;
                      result = SqlPrintlBody(env.adjoin(boundFrame.getHead() as Frame), globals);
                    }
                    else
                    {
                        boundFrame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                      
                        
                    }
                    break;                 
                     

                  case 2:
                   
                    if ( args  == Compound.nil)
                    {
                      boundFrame = PairFrame.nil;
                      result = ResToBody(env.adjoin(boundFrame.getHead() as Frame), globals);
                    }
                    else
                    {
                        boundFrame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                      
                        
                    }
                    break;                 
                     

            }

            if(boundFrame == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
             {
                  if(exp==ParserSymbols.CallXOperator)
                 {
                    result = KStream.theEmptyStream;
                 }
                 else if (exp is SymbolAtom)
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



      /// <summary>
      /// The copy keeps closureid, so it is the same method rebound to env.
      /// </summary>
      public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
      {

        return new PairBuilderClosure2(closureid, env, null);
         
      }

	}

	/// <summary>
	/// Matcher for multiply nodes. Its matching rules are the same as ListMatchConstructor's: one
	/// or more RExpression operands collected into Parametros.
	/// </summary>
	[System.Serializable()]
	public class PairMatchConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		public static Flowable Define(SymbolAtom functor, Environment env, Globals globals)
		{
			return env.defineVariable(functor, new PairMatchConstructor(env, globals));
		}
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			 if (!env.IsInitialized())
         {
			 env.defineMethod(ParserSymbols.ExpressionType, new PairBuilderClosure2(0,env, globals));
			 env.defineMethod(ParserSymbols.SqlPrintl, new PairBuilderClosure2(1,env, globals));
			 env.defineMethod(ParserSymbols.ResTo, new PairBuilderClosure2(2,env, globals));
		}
		}
		/// <summary>
		/// An empty compound gives the empty stream; otherwise the first element is tested and the
		/// rest continue through call with label 1.
		/// </summary>
		public override Flowable match(Compound exp ,Environment env, Globals globals)
		{
			
		Frame cframe = PairFrame.nil;
		if ( exp != Compound.nil )
		{
		
			return MatchFirst(exp.car ,cframe ,env, globals).flatmap(
				new GenericInternalFunction(this,1,exp.cdr,exp,env,globals));
		}
			else
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// A failure on any element gives the empty stream; a complete pass returns the frame with
		/// Parametros bound to the whole operand list.
		/// </summary>
		public Flowable MatchSegment(Compound exp,Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
		Flowable hcframe = null;
		Frame bufcframe = cframe;
		SegmentAtom newseg = new SegmentAtom(iseg,exp);
		cframe = cframe.addBinding(new Binding(ParserSymbols.Parametros,newseg));
		while (exp != Compound.nil)
		{
		
		if (KStream.theEmptyStream
			 != (hcframe = MatchElement(exp.car, bufcframe,env, globals)))

		{
		
			
			exp = exp.cdr;
			if (hcframe.isSingletonStream()  )
			{
		
				bufcframe = (hcframe.getHead()
					 as Frame);
				}
			else
			{
		
				return hcframe.flatmap(
					new GenericInternalFunction(this,0,exp,iseg,env,globals));

				
			}
		}
			else
		{
		
			return MatchEnd(exp, cframe,env, globals);

			
		}
			
		newseg.setEnd(exp);
		}
		return MatchEnd(exp,cframe,env,globals);
		}
 
		


		public Flowable MatchElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType (ParserSymbols.RExpression ,exp , env ,globals))
				{
				return KStream.theEmptyStream ;
			}
			
				return cframe;
		}
 
		



		public Flowable MatchFirst(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!AMHelper.isType (ParserSymbols.RExpression ,exp , env ,globals))
				{
				return KStream.theEmptyStream ;
			}
			
				return cframe;
		}
 
		



		public Flowable MatchEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ( exp == Compound.nil )
			{

				return cframe ;
			}
			
			return KStream.theEmptyStream ;
		}
 
		

		/// <summary>
		/// Both labels unpack state the same way and resume MatchSegment with arg as the current
		/// frame.
		/// </summary>
		public override Flowable call(int label,object[] state, Sexp arg)
		{
			Flowable result =null;
		switch (label)
		{
		
			case 1:{
			
			return
				MatchSegment((state[0] as Compound),
				(state[1] as Compound),arg 
				as Frame, 
				(state[2] as Environment), (state[3] as Globals));
			}
			case 0:{
			
			return
				MatchSegment((state[0] as Compound),
				(state[1] as Compound),arg 
				as Frame, 
				(state[2] as Environment), (state[3] as Globals));
			}
		}
		return result;
		}
			

		/// <summary>
		/// Built over the Multiply symbol. Like the divide constructor, it registers itself as
		/// RArithmeticExpression in e.
		/// </summary>
		public  PairMatchConstructor(Environment e , Globals g):base(ParserSymbols.Multiply )
		{
							env = e;globals=g;type=ParserSymbols.RArithmeticExpression;e.defineVariable(ParserSymbols.RArithmeticExpression,this);
		}
	}

}
