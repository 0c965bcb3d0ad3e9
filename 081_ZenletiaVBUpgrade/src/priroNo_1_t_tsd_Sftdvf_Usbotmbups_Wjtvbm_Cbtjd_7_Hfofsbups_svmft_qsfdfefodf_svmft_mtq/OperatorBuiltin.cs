/*
 * Rewrites four kinds of operator applications by matching their argument lists and rebuilding
 * them, with closureid picking the kind. Id 3 turns (a, multiply(b, c)) into divide applied to (a,
 * paren(multiply(b, c))), and ids 2 and 1 remove the paren around the single argument of return
 * and around the first argument of if. Id 0 removes the paren around one param argument when an
 * Asp or GenerateCSharp condition holds. Each Match method returns a Frame of bindings or
 * KStream.theEmptyStream, which is compared by reference as the failure value, and the Rewrite
 * methods read those bindings back by symbol from env adjoined with the frame. Work that can yield
 * several frames is deferred through GenericInternalFunction and GenericPromise objects, whose
 * integer labels and saved state arrays are dispatched back into call.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_qsfdfefodf_svmft_mtq
{

	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.utils;

	/// <summary>
	/// A closure whose behaviour is chosen by closureid; matching and rewriting use the env held by
	/// the ClosureAtom base.
	/// </summary>
	[Serializable]
	public class OperatorBuiltin : ClosureAtom
	{
/// <summary>
/// Accepts exactly two arguments: the first is bound to ASymbol whatever it is, and the second must
/// be a multiply application. For (x, multiply(y, z)) the frame holds A=x, B=y, C=z, while one or
/// three arguments give the empty stream.
/// </summary>
public     Flowable MatchDivideArgs( Compound  exp,  Environment  env,  Globals  globals)
         {
            
            try { // <parsableunit 0>
            
               // Matching starts from the empty frame; addBinding returns the extended frame, so
               // each result is assigned back to cframe.
               Frame cframe = PairFrame.nil;
               
               if ((!(Object.ReferenceEquals(exp, Compound.nil))))
               {
                   // <parsableunit 1>
					cframe= cframe.addBinding (new Binding (Symbols.ASymbol ,((Flowable)((Compound)exp).car))); 
					exp= ((Compound)exp).cdr; 
               }
               else
               {
                  return KStream.theEmptyStream;
               }
               
               // With the first argument removed, the rest must be non-nil with a nil cdr, so
               // exactly one argument remains.
               if ((!((Object.ReferenceEquals(exp, Compound.nil)||(!Object.ReferenceEquals(((Compound)exp).cdr, Compound.nil))))))
               {
                   // <parsableunit 2>
					return MatchMultiplyOperand((Sexp) ((Compound)exp).car ,cframe ,env ,globals); 
               }
               else
               {
                  return KStream.theEmptyStream;
               }
            
            } // </parsableunit 0>
            finally { // <parsableunit 3>
               
            
            } // </parsableunit 3>

         }
/// <summary>
/// wfeFunctorCheckExpression gives null unless exp applies MultiplyOperator; on success its cdr,
/// the operand list, is passed on with the frame built so far.
/// </summary>
public     Flowable MatchMultiplyOperand( Sexp  exp,  Frame  cframe,  Environment  env,  Globals  globals)
         {
            
            try {
            
            
				if((exp= WfeHelper.wfeFunctorCheckExpression(exp, Symbols.MultiplyOperator))!=null)
				{
					return MatchMultiplyFactors((Compound)((Compound)exp).cdr ,cframe ,env ,globals); 
				}
				
				return KStream.theEmptyStream;
            
            }
            finally {
               
            
            }

         }
/// <summary>
/// Requires exactly two factors, binding the first to BSymbol and the second to CSymbol, and
/// returns the finished frame; a multiply with one or three operands fails the whole divide match.
/// </summary>
public     Flowable MatchMultiplyFactors( Compound  exp,  Frame  cframe,  Environment  env,  Globals  globals)
         {
            
            try { // <parsableunit 4>
            
               
               if ((((System.Int32)exp.Length())==(2)))
               {
                   // <parsableunit 5>
					
					cframe= cframe.addBinding (new Binding (Symbols.BSymbol ,((Flowable)((Compound)exp).car))); 
				
					exp= ((Compound)exp).cdr; 
					
					cframe= cframe.addBinding (new Binding (Symbols.CSymbol ,((Flowable)((Compound)exp).car))); 
				
					exp= ((Compound)exp).cdr; 
					
					return cframe; 
                      
               }
               else
               {
                  return KStream.theEmptyStream;
               }
            
            } // </parsableunit 4>
            finally { // <parsableunit 6>
               
            
            } // </parsableunit 6>

         }
/// <summary>
/// Rebuilds DivideOperator(A, ParenOperator(MultiplyOperator(B, C))), with each crossCons onto
/// Compound.nil forming an argument list. For A=x, B=y, C=z the multiply gets (y z), the paren gets
/// that single application, and divide gets x followed by the paren. The operators come from env
/// along with the bound symbols.
/// </summary>
public     Flowable RewriteDivide( Environment  env,  Globals  globals)
         {
            
            try { // <parsableunit 7>
            
					return ((Flowable)env.lookupVariable (Symbols.DivideOperator)).apply(((Flowable)env.lookupVariable (Symbols.ASymbol)). crossCons (((Flowable)env.lookupVariable (Symbols.ParenOperator)).apply(((Flowable)env.lookupVariable (Symbols.MultiplyOperator)). apply (((Flowable)env.lookupVariable (Symbols.BSymbol)). crossCons (((Flowable)env.lookupVariable (Symbols.CSymbol)). crossCons (Compound.nil)), null,globals) . crossCons (Compound.nil), null,globals) . crossCons (Compound.nil)), null,globals);
            
            } // </parsableunit 7>
            finally { // <parsableunit 8>
            
            } // </parsableunit 8>

         }
/// <summary>
/// Return must have exactly one argument, and that argument must be a paren application.
/// </summary>
public     Flowable MatchReturnArgs( Compound  exp,  Environment  env,  Globals  globals)
         {
            
            try { // <parsableunit 9>
            
               Frame cframe = PairFrame.nil;
               
               if ((!((Object.ReferenceEquals(exp, Compound.nil)||(!Object.ReferenceEquals(((Compound)exp).cdr, Compound.nil))))))
               {
                   // <parsableunit 10>
					return MatchReturnParen((Sexp) ((Compound)exp).car ,cframe ,env ,globals); 
               }
               else
               {
                  return KStream.theEmptyStream;
               }
            
            } // </parsableunit 9>
            finally { // <parsableunit 11>
            
            } // </parsableunit 11>

         }
/// <summary>
/// Only a ParenOperator application passes; its argument list goes on to the content check.
/// </summary>
public     Flowable MatchReturnParen( Sexp  exp,  Frame  cframe,  Environment  env,  Globals  globals)
         {
            
            try { // <parsableunit 12>
            
            
				if((exp= WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ParenOperator))!=null)
				{
                   // <parsableunit 13>
					return MatchReturnParenContent((Compound)((Compound)exp).cdr ,cframe ,env ,globals); 
				}
				
				return KStream.theEmptyStream;
            
            } // </parsableunit 12>
            finally { // <parsableunit 14>
               
            
            } // </parsableunit 14>

         }
/// <summary>
/// The paren must hold exactly one expression, which is bound to Expression; an empty paren or one
/// with several elements gives the empty stream.
/// </summary>
public     Flowable MatchReturnParenContent( Compound  exp,  Frame  cframe,  Environment  env,  Globals  globals)
         {
            
            try { // <parsableunit 15>
            
            
               if ((!((Object.ReferenceEquals(exp, Compound.nil)||(!Object.ReferenceEquals(((Compound)exp).cdr, Compound.nil))))))
               {
                   // <parsableunit 16>
					cframe= cframe.addBinding (new Binding (Symbols.Expression ,((Flowable)((Compound)exp).car))); 
					return cframe; 
				}
				
				return KStream.theEmptyStream;
            
            } // </parsableunit 15>
            finally { // <parsableunit 17>
            
            } // </parsableunit 17>

         }
/// <summary>
/// Applies ReturnOperator to the one bound Expression, so return(paren(e)) becomes return(e).
/// </summary>
public     Flowable RewriteReturn( Environment  env,  Globals  globals)
         {
            
            try { // <parsableunit 18>
               
					return ((Flowable)env.lookupVariable (Symbols.ReturnOperator)).apply(((Flowable)env.lookupVariable (Symbols.Expression)). crossCons (Compound.nil), null,globals);
            
            } // </parsableunit 18>
            finally { // <parsableunit 19>
            
            } // </parsableunit 19>

         }
/// <summary>
/// The first argument must be a paren holding a single expression, and an empty argument list fails
/// at once. flatmap feeds every frame to label 6, whose state carries the remaining arguments so
/// MatchIfRest can bind them.
/// </summary>
public     Flowable MatchIfArgs( Compound  exp,  Environment  env,  Globals  globals)
         {
            
            try { // <parsableunit 20>
               
               Frame cframe = PairFrame.nil;
               
               if ((!(Object.ReferenceEquals(exp, Compound.nil))))
               {
                   // <parsableunit 21>
					return MatchIfParen((Sexp) ((Compound)exp).car ,cframe ,env ,globals). flatmap (new GenericInternalFunction(this,6, new object[]{((Compound)exp).cdr,env,globals})); 
               }
               else
               {
                  return KStream.theEmptyStream;
               }
            
            } // </parsableunit 20>
            finally { // <parsableunit 22>
            
            } // </parsableunit 22>

         }
/// <summary>
/// Any remainder is accepted, including none at all.
/// </summary>
public     Flowable MatchIfRest( Compound  exp,  Frame  cframe,  Environment  env,  Globals  globals)
         {
            
            try { // <parsableunit 23>
               
               return BindIfRest(exp,exp,cframe,env,globals);
            
            } // </parsableunit 23>
            finally { // <parsableunit 24>
            
            } // </parsableunit 24>

         }
public     Flowable BindIfRest( Compound  exp,  Compound  iseg,  Frame  cframe,  Environment  env,  Globals  globals)
         {
            
            try { // <parsableunit 25>
               
					// Rest is a segment from the first remaining argument up to Compound.nil, so
					// for if((c), t, e) it spans t and e, and for if((c)) it is empty.
					cframe= cframe.addBinding (new Binding (Symbols.Rest ,new SegmentAtom(exp ,(Compound)Compound.nil))); 
					return cframe; 
            
            } // </parsableunit 25>
            finally { // <parsableunit 26>
            
            } // </parsableunit 26>

         }
/// <summary>
/// Same paren check as for return, but here the frame continues into the rest match instead of
/// being final.
/// </summary>
public     Flowable MatchIfParen( Sexp  exp,  Frame  cframe,  Environment  env,  Globals  globals)
         {
            
            try { // <parsableunit 27>
            
            
				if((exp= WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ParenOperator))!=null)
				{
                   // <parsableunit 28>
					return MatchIfParenContent((Compound)((Compound)exp).cdr ,cframe ,env ,globals); 
				}
				
				return KStream.theEmptyStream;
            
            } // </parsableunit 27>
            finally { // <parsableunit 29>
               
            
            } // </parsableunit 29>

         }
public     Flowable MatchIfParenContent( Compound  exp,  Frame  cframe,  Environment  env,  Globals  globals)
         {
            
            try { // <parsableunit 30>
            
            
               if ((!((Object.ReferenceEquals(exp, Compound.nil)||(!Object.ReferenceEquals(((Compound)exp).cdr, Compound.nil))))))
               {
                   // <parsableunit 31>
					cframe= cframe.addBinding (new Binding (Symbols.Expression ,((Flowable)((Compound)exp).car))); 
					return cframe; 
				}
				
				return KStream.theEmptyStream;
            
            } // </parsableunit 30>
            finally { // <parsableunit 32>
            
            } // </parsableunit 32>

         }
/// <summary>
/// crossAppend splices the elements of the Rest segment after Expression instead of nesting the
/// segment, so if(paren(c), t, e) becomes if(c, t, e).
/// </summary>
public     Flowable RewriteIf( Environment  env,  Globals  globals)
         {
            
            try { // <parsableunit 33>
               
               return ((Flowable)env.lookupVariable (Symbols.IfOperator)). apply (((Flowable)env.lookupVariable (Symbols.Expression)). crossCons (((Flowable)env.lookupVariable (Symbols.Rest)). crossAppend (Compound.nil)), null,globals);
            
            } // </parsableunit 33>
            finally { // <parsableunit 34>
            
            } // </parsableunit 34>

         }
/// <summary>
/// Starts the segment search from an empty frame, with the segment start and the current position
/// both at the first argument.
/// </summary>
public     Flowable MatchParamArgs( Compound  exp,  Environment  env,  Globals  globals)
         {
            
            try { // <parsableunit 35>
               
               Frame cframe = PairFrame.nil;
					return MatchParamSegment(exp,exp,cframe ,env ,globals);
            
            } // </parsableunit 35>
            finally { // <parsableunit 36>
               
            
            } // </parsableunit 36>

         }
/// <summary>
/// Tries each argument position in turn as the paren element, with S1 bound to the arguments before
/// it. When a position matches, its frames are interleaved with a label 4 promise that resumes one
/// position later. The resume starts from frame, which lacks this call's S1 binding, so later
/// positions are only explored on demand.
/// </summary>
public     Flowable MatchParamSegment( Compound  exp,  Compound  iseg,  Frame  cframe,  Environment  env,  Globals  globals)
         {
            
            try { // <parsableunit 37>
            
               Frame frame = cframe;
               Flowable tail = null;
					
					// S1 starts empty, from iseg to exp, and setEnd widens it as exp advances; for
					// (a, (b), c) it covers just a when the element test reaches (b).
					SegmentAtom newsegment = new SegmentAtom(iseg,exp);
					
					cframe = cframe.addBinding (new Binding (Symbols.S1 ,newsegment)); 
               
               while((!Object.ReferenceEquals(exp, Compound.nil)))
               {
                  // Any result other than the empty stream, checked by reference, counts as a
                  // match at this position.
                  if((!((tail= MatchParamElement(exp,cframe ,env ,globals))==(KStream.theEmptyStream))))
                  {
                      // <parsableunit 38>
                     return tail.interleave (new GenericPromise(this,4, new object[]{exp,iseg,frame,env,globals})); 
                  }
                  
				  exp= ((Compound)exp).cdr; 
				  
				  newsegment.setEnd(exp);
               }
               
               // exp is nil here, so this gives the empty stream: no position matched.
               return MatchParamElement(exp,cframe ,env ,globals);
            
            } // </parsableunit 37>
            finally { // <parsableunit 39>
               
            
            } // </parsableunit 39>

         }
/// <summary>
/// The argument at exp must be a paren that passes the condition, and each resulting frame goes
/// with the arguments after it to label 3, which binds them as S2.
/// </summary>
public     Flowable MatchParamElement( Compound  exp,  Frame  cframe,  Environment  env,  Globals  globals)
         {
            
            try { // <parsableunit 40>
            
               if ((!(Object.ReferenceEquals(exp, Compound.nil))))
               {
                   // <parsableunit 41>
                  return MatchParamParen((Sexp) ((Compound)exp).car ,cframe ,env ,globals). flatmap (new GenericInternalFunction(this,3, new object[]{((Compound)exp).cdr,env,globals})); 
               }
               else
               {
                  return KStream.theEmptyStream;
               }
            
            } // </parsableunit 40>
            finally { // <parsableunit 42>
               
            
            } // </parsableunit 42>

         }
public     Flowable MatchParamTail( Compound  exp,  Frame  cframe,  Environment  env,  Globals  globals)
         {
            
            try { // <parsableunit 43>
               
               return BindParamTail(exp,exp,cframe,env,globals);
            
            } // </parsableunit 43>
            finally { // <parsableunit 44>
               
            
            } // </parsableunit 44>

         }
public     Flowable BindParamTail( Compound  exp,  Compound  iseg,  Frame  cframe,  Environment  env,  Globals  globals)
         {
            
            try { // <parsableunit 45>
               
					// S2 runs from the argument after the paren to the end of the list and may be
					// empty.
					cframe= cframe.addBinding (new Binding (Symbols.S2 ,new SegmentAtom(exp ,(Compound)Compound.nil))); 
					return cframe; 
            
            } // </parsableunit 45>
            finally { // <parsableunit 46>
               
            
            } // </parsableunit 46>

         }
public     Flowable MatchParamParen( Sexp  exp,  Frame  cframe,  Environment  env,  Globals  globals)
         {
            
            try { // <parsableunit 47>
            
            
				if((exp= WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ParenOperator))!=null)
				{
                   // <parsableunit 48>
					return MatchParamParenContent((Compound)((Compound)exp).cdr ,cframe ,env ,globals); 
				}
				
				return KStream.theEmptyStream;
            
            } // </parsableunit 47>
            finally { // <parsableunit 49>
               
            
            } // </parsableunit 49>

         }
/// <summary>
/// The paren must hold exactly one expression; it is bound to Expression, and the frame survives
/// only if the condition accepts it.
/// </summary>
public     Flowable MatchParamParenContent( Compound  exp,  Frame  cframe,  Environment  env,  Globals  globals)
         {
            
            try { // <parsableunit 50>
            
            
               if ((!((Object.ReferenceEquals(exp, Compound.nil)||(!Object.ReferenceEquals(((Compound)exp).cdr, Compound.nil))))))
               {
                   // <parsableunit 51>
                  return CheckParamCondition(BindParamExpression((Sexp) ((Compound)exp).car,cframe ,env ,globals),env,globals); 
               }
               else
               {
                  return KStream.theEmptyStream;
               }
            
            } // </parsableunit 50>
            finally { // <parsableunit 52>
               
            
            } // </parsableunit 52>

         }
/// <summary>
/// Evaluates the condition in env extended with the candidate frame and maps the outcome back onto
/// that frame: any non-FALSE value keeps it, and FALSE drops it.
/// </summary>
public     Flowable CheckParamCondition( Flowable  matchresult,  Environment  env,  Globals  globals)
         {
            
            try { // <parsableunit 53>
            
               Flowable finalev;
               
               // An empty match is passed straight through, without evaluating the condition.
               if((Object.ReferenceEquals(matchresult, KStream.theEmptyStream)))
               {
                  return KStream.theEmptyStream;
               }
               
               finalev= null;
					 // The frame's bindings, such as S1 and Expression, become visible to the
					 // condition through the adjoined environment.
					 finalev= EvaluateParamCondition(env.adjoin((Frame) matchresult),globals);
               
               
               if((Object.ReferenceEquals(finalev, KStream.theEmptyStream)))
               {
                  finalev= KStream.theEmptyStream;
               }
               else
               {
                  
                  // A singleton result is compared directly with Globals.FALSE. A longer stream is
                  // filtered value by value through label 2, which yields matchresult once for
                  // each non-FALSE value.
                  if((finalev.isSingletonStream()))
                  {
                     
                     if((!Object.ReferenceEquals(finalev, Globals.FALSE)))
                     {
                        finalev= matchresult;
                     }
                     else
                     {
                        finalev= KStream.theEmptyStream;
                     }
                     
                  }
                  else
                  {
                      // <parsableunit 54>
                     finalev= finalev. flatmap (new GenericInternalFunction(this,2, new object[]{matchresult}));
                  }
                  
               }
               
               return finalev;
            
            } // </parsableunit 53>
            finally { // <parsableunit 55>
               
            
            } // </parsableunit 55>

         }
/// <summary>
/// Applies the Asp variable with no arguments and sends each of its values to label 1.
/// </summary>
public     Flowable EvaluateParamCondition( Environment  env,  Globals  globals)
         {
            
            try { // <parsableunit 56>
            
               return env.lookupVariable (Symbols.Asp). apply (Compound.nil, null,globals). flatmap (new GenericInternalFunction(this,1, new object[]{env,globals}));
            
            } // </parsableunit 56>
            finally { // <parsableunit 57>
               
            
            } // </parsableunit 57>

         }
public     Flowable BindParamExpression( Sexp  exp,  Frame  cframe,  Environment  env,  Globals  globals)
         {
            
            try { // <parsableunit 58>
            
               
					cframe= cframe.addBinding (new Binding (Symbols.Expression ,((Flowable)exp))); 
					return cframe; 
            
            } // </parsableunit 58>
            finally { // <parsableunit 59>
               
            
            } // </parsableunit 59>

         }
/// <summary>
/// A non-FALSE Asp value is the result. On FALSE, the value of the GenerateCSharp variable, taken
/// as it is and not applied, decides through label 0, so the condition acts as Asp or
/// GenerateCSharp. A value that is not symbolic throws UnknownErrorException.
/// </summary>
public     Flowable CheckAspCondition( Sexp  arg,  Environment  env,  Globals  globals)
         {
            
            try { // <parsableunit 60>
            
               if((!arg.symbolicP()))
               {
                  throw new UnknownErrorException("Condition not reducible to constant");
               }
               
               
               if((Object.ReferenceEquals(arg, Globals.FALSE)))
               {
                  return env.lookupVariable (Symbols.GenerateCSharp). flatmap (new GenericInternalFunction(this,0, new object[]{env,globals}));
               }
               else
               {
                  return arg;
               }
            
            } // </parsableunit 60>
            finally { // <parsableunit 61>
               
            
            } // </parsableunit 61>

         }
/// <summary>
/// Applies the same symbolic check and then returns the value, FALSE or not, so FALSE here rejects
/// the frame.
/// </summary>
public     Flowable CheckGenerateCSharpCondition( Sexp  arg,  Environment  env,  Globals  globals)
         {
            
            try { // <parsableunit 62>
            
               if((!arg.symbolicP()))
               {
                  throw new UnknownErrorException("Condition not reducible to constant");
               }
               
               
               if((Object.ReferenceEquals(arg, Globals.FALSE)))
               {
                  return Globals.FALSE;
               }
               else
               {
                  return arg;
               }
            
            } // </parsableunit 62>
            finally { // <parsableunit 63>
               
            
            } // </parsableunit 63>

         }
/// <summary>
/// Rebuilds the param argument list as S1 spliced in, then the unwrapped Expression, then S2
/// spliced in; param(a, (b), c) becomes param(a, b, c).
/// </summary>
public     Flowable RewriteParam( Environment  env,  Globals  globals)
         {
            
            try { // <parsableunit 64>
            
					return ((Flowable)env.lookupVariable (Symbols.ParamOperator)).apply(((Flowable)env.lookupVariable (Symbols.S1)). crossAppend (((Flowable)env.lookupVariable (Symbols.Expression)). crossCons (((Flowable)env.lookupVariable (Symbols.S2)). crossAppend (Compound.nil))), null,globals);
            
            } // </parsableunit 64>
            finally { // <parsableunit 65>
            
            } // </parsableunit 65>

         }

/// <summary>
/// Continuation entry point: label selects the step, state holds the values saved when the function
/// or promise was made, and arg is the value being passed through.
/// </summary>
public override Flowable call  (int label , object[] state, Sexp  arg)
{
	Flowable returnVal = null;
	switch(label)
	{
		  case 9:  

				 
				 // For labels 9, 8, 7 and 5, the head of arg is taken as the frame. The adjoined
				 // environment is stored in the static InternalFunction.addjoinresult and read
				 // back at once for the rewrite.
				 InternalFunction.addjoinresult = env.adjoin((Frame) arg .getHead ()); 
				returnVal = RewriteDivide( InternalFunction.addjoinresult,(Globals)state[0]);
				break;
		  case 8:  

				 
				 InternalFunction.addjoinresult = env.adjoin((Frame) arg .getHead ()); 
				returnVal = RewriteReturn( InternalFunction.addjoinresult,(Globals)state[0]);
				break;
		  case 7:  

				 
				 InternalFunction.addjoinresult = env.adjoin((Frame) arg .getHead ()); 
				returnVal = RewriteIf( InternalFunction.addjoinresult,(Globals)state[0]);
				break;
		  case 6:  

				// state[0] is the argument list after the if condition, saved by MatchIfArgs, and
				// arg is one frame from the paren match.
				returnVal = MatchIfRest((Compound)state[0],(Frame) arg ,(Environment)state[1],(Globals)state[2]);
				break;
		  case 5:  

				 
				 InternalFunction.addjoinresult = env.adjoin((Frame) arg .getHead ()); 
				returnVal = RewriteParam( InternalFunction.addjoinresult,(Globals)state[0]);
				break;
		  case 4:  

				// Resumes the segment search one argument past the position that matched, keeping
				// the original segment start and the frame from before S1 was bound.
				returnVal = MatchParamSegment(((Compound)state[0]).cdr ,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
				break;
		  case 3:  

				// state[0] holds the arguments after the paren element, and arg is a frame that
				// passed the condition.
				returnVal = MatchParamTail((Compound)state[0],(Frame) arg ,(Environment)state[1],(Globals)state[2]);
				break;
		  case 2:  

				// Keeps the saved frame for a non-FALSE condition value and drops it for FALSE.
				if((!Object.ReferenceEquals(arg, Globals.FALSE)))
				{
					  returnVal = (Flowable)state[0];
				}
				else
				{
					  return KStream.theEmptyStream;
				}
				
				break;
		  case 1:  

				returnVal = CheckAspCondition((Sexp) arg ,(Environment)state[0],(Globals)state[1]);
				break;
		  case 0:  

				returnVal = CheckGenerateCSharpCondition((Sexp) arg ,(Environment)state[0],(Globals)state[1]);
				break;
	}
	return returnVal;
}
		/// <summary>
		/// Selects the operator handled by apply: 0 param, 1 if, 2 return, 3 divide; getcopy
		/// carries it over to the copy.
		/// </summary>
		public int closureid=0;

/// <summary>
/// globals is not stored; only the id and the environment handed to the base are kept.
/// </summary>
public OperatorBuiltin(int cid, Environment  env,  Globals  globals): base(env)
{
	this.closureid = cid;
}
/// <summary>
/// args is the operand list, and exp is compared with CallXOperator to pick the mode. Otherwise
/// only the head frame of the match is rewritten and returned directly, while in CallXOperator mode
/// flatmap rewrites every frame lazily through label 9, 8, 7 or 5.
/// </summary>
public override Flowable apply  (Compound  args, Flowable exp,  Globals  globals)
{
	Flowable closureresult = null;
	
	Flowable newexp = null;
	
	switch(closureid)
	{
		  case 3:
				newexp= MatchDivideArgs(args, env, globals);
				
				if((!Object.ReferenceEquals(newexp, KStream.theEmptyStream)))
				{
					 					
					if((!Object.ReferenceEquals(exp, Symbols.CallXOperator)))
					{
						closureresult= RewriteDivide(env.adjoin((Frame) newexp.getHead()),globals);
						
					}
					else
					{
					   closureresult= newexp. flatmap (new GenericInternalFunction(this,9, new object[]{(Globals)globals}));
					}
					
				}
				break;
		  case 2:
				newexp= MatchReturnArgs(args, env, globals);
				
				if((!Object.ReferenceEquals(newexp, KStream.theEmptyStream)))
				{
					 					
					if((!Object.ReferenceEquals(exp, Symbols.CallXOperator)))
					{
						closureresult= RewriteReturn(env.adjoin((Frame) newexp.getHead()),globals);
						
					}
					else
					{
					   closureresult= newexp. flatmap (new GenericInternalFunction(this,8, new object[]{(Globals)globals}));
					}
					
				}
				break;
		  case 1:
				newexp= MatchIfArgs(args, env, globals);
				
				if((!Object.ReferenceEquals(newexp, KStream.theEmptyStream)))
				{
					 					
					if((!Object.ReferenceEquals(exp, Symbols.CallXOperator)))
					{
						closureresult= RewriteIf(env.adjoin((Frame) newexp.getHead()),globals);
						
					}
					else
					{
					   closureresult= newexp. flatmap (new GenericInternalFunction(this,7, new object[]{(Globals)globals}));
					}
					
				}
				break;
		  case 0:
				newexp= MatchParamArgs(args, env, globals);
				
				if((!Object.ReferenceEquals(newexp, KStream.theEmptyStream)))
				{
					 					
					if((!Object.ReferenceEquals(exp, Symbols.CallXOperator)))
					{
						closureresult= RewriteParam(env.adjoin((Frame) newexp.getHead()),globals);
						
					}
					else
					{
					   closureresult= newexp. flatmap (new GenericInternalFunction(this,5, new object[]{(Globals)globals}));
					}
					
				}
				break;
	}
	
	// After a failed match, CallXOperator mode gives the empty stream, a SymbolAtom exp comes back
	// unchanged, and any other exp raises OutOfTheLanguageException.
	if((Object.ReferenceEquals(newexp, KStream.theEmptyStream)))
	{
		if((Object.ReferenceEquals(exp, Symbols.CallXOperator)))
		{
			closureresult= KStream.theEmptyStream;
		}
		else
		{
			
			if((exp is SymbolAtom))
			{
				closureresult= exp;
			}
			else
			{
				throw new OutOfTheLanguageException(exp);
			}
			
		}
		
	}
	
	return closureresult;
}
/// <summary>
/// Makes a closure with the same id bound to the given environment, so its later lookups resolve
/// there.
/// </summary>
public override ClosureAtom getcopy  (Environment  env)
{
	
	return new OperatorBuiltin (this.closureid,env,null) ;
}
	}
}
