/*
 * Rewrites a single conversion call by matching its operands against fixed type patterns and,
 * where they fit, building a replacement from functions looked up in the environment. closureid
 * picks one of four rule sets. Rule 3 falls back to a Currency cast, rule 1 to a Double cast and
 * rule 0 to a Single cast, while rule 2 hands an Object, Variant or Unresolved source to
 * ApplyTypeConversionFunctionSymbol. Every pattern step returns a Flowable of frames. Alternatives
 * are joined with interleave and a GenericPromise, and sequential steps are chained with flatmap
 * and a GenericInternalFunction; both re-enter this object through call with a numeric label.
 * apply runs the matcher for the current closureid, adjoins a matched frame to env and runs the
 * rewrite body, which tries a literal pattern, a negated-literal pattern and a general fallback in
 * that order.
 */
using System;

using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_gpsdf_uzqf_dtibsq_mtq{
/// <summary>
/// A ClosureAtom whose behaviour is fixed by closureid. The env handed to the base constructor is
/// the environment that apply, and the stream-mode labels in call, adjoin matched frames to.
/// </summary>
[Serializable]
public class TypeConversionClosure : ClosureAtom
{
   
   /// <summary>
   /// The globals argument is not stored, and getcopy passes null for it. Only cid and env shape
   /// the new instance.
   /// </summary>
   public TypeConversionClosure(int cid, Environment env, Globals globals):base(env)
   {
      this.closureid = cid;
   }
   
   /// <summary>
   /// Selects the rule set in apply: 0, 1, 2 or 3. Any other value matches no case, so exps stays
   /// null, the no-match block is skipped and apply returns null.
   /// </summary>
   public int closureid = 0;
   
   /// <summary>
   /// args are the call's operands and exp is the form being rewritten. When exp is
   /// CallXOperatorSymbol, every matching frame is rewritten and flatmap joins the results into one
   /// stream. Otherwise only the head frame of the matcher's result is adjoined and rewritten.
   /// </summary>
   public override Flowable apply(Compound args, Flowable exp, Globals globals)
   {
      Flowable result = null;
      Flowable exps = null;
      // Each case follows the same shape: run the rule's argument matcher, then either rewrite the
      // first frame directly or hand every frame to the call label that performs the same rewrite
      // (35, 25, 19 or 9).
      switch(this.closureid)
      {
         // Currency-target rule. The operands must be a Currency form, then a Single or Double
         // form, then one expression, and ResolveDefinition builds the result.
         case 3:
         {
            exps = ExpandOperandList( args, env, globals );
            // This is a reference comparison with the shared empty-stream object, so the rewrite
            // runs only when the matcher returned something other than that object.
            if ( exps != KStream.theEmptyStream)
            {
               if(exp != TranslationSymbols.CallXOperatorSymbol)
               {
                  // Adjoining the frame makes its bindings, ExprSymbol among them, visible to
                  // ResolveDefinition through env lookups.
                  result = ResolveDefinition( env.adjoin((Frame)exps.getHead()), globals );
               }
               else
               {
                  // Label 35 adjoins each frame in turn and calls ResolveDefinition, giving one
                  // rewrite per matching frame.
                  result = exps.flatmap(new GenericInternalFunction(this, 35, globals));
               }
            }
         }break;
         // Rule for a loosely typed source. The operands must be a primitive target type that is
         // not an Object, Variant or Any form, then an Object, Variant or Unresolved form, then
         // one expression.
         case 2:
         {
            exps = ExpandLetBindings( args, env, globals );
            if ( exps != KStream.theEmptyStream)
            {
               if(exp != TranslationSymbols.CallXOperatorSymbol)
               {
                  result = ExpandLetBody( env.adjoin((Frame)exps.getHead()), globals );
               }
               else
               {
                  result = exps.flatmap(new GenericInternalFunction(this, 25, globals));
               }
            }
         }break;
         // Double-target rule. The operands must be a Double form, then a Currency form, then one
         // expression.
         case 1:
         {
            exps = ExpandLetrecBindings( args, env, globals );
            if ( exps != KStream.theEmptyStream)
            {
               if(exp != TranslationSymbols.CallXOperatorSymbol)
               {
                  result = ExpandDefineForm( env.adjoin((Frame)exps.getHead()), globals );
               }
               else
               {
                  result = exps.flatmap(new GenericInternalFunction(this, 19, globals));
               }
            }
         }break;
         // Single-target rule. The operands must be a Single form, then a Double or Currency form,
         // then one expression.
         case 0:
         {
            exps = ExpandLambdaForm( args, env, globals );
            if ( exps != KStream.theEmptyStream)
            {
               if(exp != TranslationSymbols.CallXOperatorSymbol)
               {
                  result = ExpandTopLevel( env.adjoin((Frame)exps.getHead()), globals );
               }
               else
               {
                  result = exps.flatmap(new GenericInternalFunction(this, 9, globals));
               }
            }
         }break;
      }
      // The matcher produced nothing. In stream mode the answer is the empty stream. Otherwise a
      // bare SymbolAtom is returned unchanged and any other form raises OutOfTheLanguageException.
      if ( exps == KStream.theEmptyStream)
      {
         if(exp == TranslationSymbols.CallXOperatorSymbol)
         {
            result = KStream.theEmptyStream;
         }
         else
         {
            if(exp is SymbolAtom)
            {
               result = exp;
            }
            else
            {
               throw new OutOfTheLanguageException(exp);
            }
         }
      }
      return(result);
   }
   
   /// <summary>
   /// Rebinds the same rule set to another environment. Only closureid is carried over, and the
   /// null globals is harmless because the constructor ignores it.
   /// </summary>
   public override ClosureAtom getcopy(Environment env)
   {
      return new TypeConversionClosure(closureid, env, null);
   }
   
   /// <summary>
   /// Continuation entry point for GenericInternalFunction (used by flatmap) and GenericPromise
   /// (used by interleave). For a flatmap continuation, arg is the frame from the previous step and
   /// state holds the remaining operands, env and globals. For a promise, arg is unused and state
   /// holds the expression, frame, env and globals captured when the promise was made. The casts
   /// assume each creator's state layout, so a label and the constructor call that uses it must
   /// change together.
   /// </summary>
   public override Flowable call(int label, object[] state, Sexp arg)
   {
      Flowable result = null;
      switch(label)
      {
         // Labels 35, 25, 19 and 9 are the stream-mode rewrites started by apply, with globals in
         // state[0]. The adjoined environment is first written to the static
         // InternalFunction.addjoinresult and then read back, so that field holds the environment
         // of the most recent such call.
         case 35:
            InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
            result = ResolveDefinition(InternalFunction.addjoinresult, (Globals)state[0]);
            break;
         // Labels that take arg as a Frame continue an operand or list walk: state[0] is the rest
         // of the list still to match, and the frame in arg carries the bindings made so far.
         case 34:
            result = ExpandOperandListInFrame((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
            break;
         case 33:
            result = BindSingleOperand((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
            break;
         // Labels that ignore arg are the deferred second alternatives of an interleave. They
         // rerun a type check on the saved expression with the frame saved before the first
         // alternative.
         case 32:
            result = MatchOperandTail((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
            break;
         case 31:
            result = MatchSingleLambdaArg((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
            break;
         // Segment-loop continuations (30, 27, 14, 11, 4 and 1) receive the list position where
         // the previous match was found and resume one element further on. They keep the segment
         // start and the frame from before the ExpressionSymbol binding.
         case 30:
            result = MatchSegmentLoop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
            break;
         case 29:
            result = MatchQuoteForm((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
            break;
         case 28:
            result = MatchBeginTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
            break;
         case 27:
            result = MatchBeginSegmentLoop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
            break;
         case 26:
            result = MatchBeginQuote((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
            break;
         case 25:
            InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
            result = ExpandLetBody(InternalFunction.addjoinresult, (Globals)state[0]);
            break;
         case 24:
            result = BindLetName((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
            break;
         // Labels 23 and 21 are promises that try one check and defer a third check to labels 22
         // and 20, giving a three-way alternative out of nested two-way interleaves.
         case 23:
            result = LetForwardB((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 22, state[0], state[1], state[2], state[3]));
            break;
         case 22:
            result = LetForwardA((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
            break;
         case 21:
            result = DispatchCondStep((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 20, state[0], state[1], state[2], state[3]));
            break;
         case 20:
            result = DispatchCondBody((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
            break;
         case 19:
            InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
            result = ExpandDefineForm(InternalFunction.addjoinresult, (Globals)state[0]);
            break;
         case 18:
            result = ExpandLetrecStep((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
            break;
         case 17:
            result = BindLetrecName((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
            break;
         case 16:
            result = BindDefineName((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
            break;
         case 15:
            result = BindDefineValue((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
            break;
         case 14:
            result = MatchDefineSegmentLoop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
            break;
         case 13:
            result = MatchDefineQuoteSymbol((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
            break;
         case 12:
            result = MatchBeginDefineTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
            break;
         case 11:
            result = MatchBeginDefineSegmentLoop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
            break;
         case 10:
            result = MatchBeginDefineQuote((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
            break;
         case 9:
            InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
            result = ExpandTopLevel(InternalFunction.addjoinresult, (Globals)state[0]);
            break;
         case 8:
            result = ExpandLambdaBody((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
            break;
         case 7:
            result = BindLambdaName((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
            break;
         case 6:
            result = MatchLambdaQuoteForm((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
            break;
         case 5:
            result = MatchTopLevelHeadTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
            break;
         case 4:
            result = MatchTopLevelFirstSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
            break;
         case 3:
            result = MatchTopLevelFirstQuoteSymbol((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
            break;
         case 2:
            result = MatchTopLevelSingle((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
            break;
         case 1:
            result = MatchTopLevelSegmentLoop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
            break;
         case 0:
            result = MatchTopLevelQuoteSymbol((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
            break;
      }
      return result;
   }
   
   /// <summary>
   /// First step of rule 3. The first operand must be a Currency form with no operands of its own.
   /// The resulting frame goes, together with exp.cdr, env and globals, to label 34 for the second
   /// operand. An empty args list gives the empty stream.
   /// </summary>
   public Flowable ExpandOperandList( Compound exp, Environment env, Globals globals)
   {
      
      Frame patternframe = PairFrame.nil;

      if ( exp != Compound.nil )
      {
         Flowable result;
         result = MatchFunctorFirst( exp.car, patternframe, env, globals );
         return result.flatmap(new GenericInternalFunction(this, 34, exp.cdr, env, globals));
      }
      
      return KStream.theEmptyStream;
   }
   
   /// <summary>
   /// Second operand of rule 3, matched against the frame from the first. Frames that survive go to
   /// label 33, which requires exactly one operand to be left.
   /// </summary>
   public Flowable ExpandOperandListInFrame( Compound exp, Frame cframe, Environment env, Globals globals)
   {
      
      
      if ( exp != Compound.nil )
      {
         Flowable result;
         result = MatchOperandInFrame( exp.car, cframe, env, globals );
         return result.flatmap(new GenericInternalFunction(this, 33, exp.cdr, env, globals));
      }
      
      return KStream.theEmptyStream;
   }
   
   /// <summary>
   /// Accepts a one-element list only: nil, or two or more elements, give the empty stream. The
   /// sole element is bound to ExprSymbol, and the frame returned by addBinding is the single
   /// result.
   /// </summary>
   public Flowable BindSingleOperand( Compound exp, Frame cframe, Environment env, Globals globals)
   {
      
      
     if ( exp == Compound.nil || exp.cdr != Compound.nil )
      {
      }
      else
      {
         cframe = cframe.addBinding(new Binding(TranslationSymbols.ExprSymbol, exp.car));
         return cframe;
      }


      return KStream.theEmptyStream;

   }
   
   /// <summary>
   /// Tries the Single form first and builds the Double alternative lazily through label 32. Both
   /// alternatives start from the same incoming frame, which is saved in pairframe for the promise.
   /// </summary>
   public Flowable MatchOperandInFrame( Sexp exp, Frame cframe, Environment env, Globals globals)
   {
      
      Frame pairframe = cframe;
      Flowable leftresult = null;
      
      
      leftresult = MatchFunctorHead(exp, cframe, env, globals );
      return leftresult.interleave(new GenericPromise(this, 32, exp, pairframe, env, globals ));
   }
   
   public Flowable MatchOperandTail( Sexp exp, Frame cframe, Environment env, Globals globals)
   {
      return(MatchFunctorTail(exp, cframe, env, globals));
   }

   /// <summary>
   /// Double alternative for rule 3's second operand. wfeFunctorCheckExpression must return a form
   /// for DoubleTypeSymbol, and that form's cdr, its operand list, must be nil.
   /// </summary>
   public Flowable MatchFunctorTail( Sexp exp, Frame cframe, Environment env, Globals globals)
   {
      
      
      if((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.DoubleTypeSymbol)) != null)
      {
         return MatchNilFunctorTail(((Compound)exp).cdr, cframe, env, globals);

      }
      


      return KStream.theEmptyStream;
   }
   
   /// <summary>
   /// A form with no operands yields the incoming frame unchanged as its single match. Any operand
   /// rejects the form.
   /// </summary>
   public Flowable MatchNilFunctorTail( Compound exp, Frame cframe, Environment env, Globals globals)
   {
      if ( exp == Compound.nil )
      {
         return(cframe);
      }
      
      return KStream.theEmptyStream;
   }
   
   /// <summary>
   /// Single alternative for rule 3's second operand. The form must carry SingleTypeSymbol and no
   /// operands.
   /// </summary>
   public Flowable MatchFunctorHead( Sexp exp, Frame cframe, Environment env, Globals globals)
   {
      
      
      if((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.SingleTypeSymbol)) != null)
      {
         return MatchNilFunctorHead(((Compound)exp).cdr, cframe, env, globals);

      }
      


      return KStream.theEmptyStream;
   }
   
   /// <summary>
   /// Empty operand list accepted, with the frame returned unchanged. Otherwise the result is the
   /// empty stream.
   /// </summary>
   public Flowable MatchNilFunctorHead( Compound exp, Frame cframe, Environment env, Globals globals)
   {
      if ( exp == Compound.nil )
      {
         return(cframe);
      }
      
      return KStream.theEmptyStream;
   }
   
   /// <summary>
   /// Rule 3's first operand must be a CurrencyTypeSymbol form with no operands. The match binds
   /// nothing, so the frame passed in comes back as is.
   /// </summary>
   public Flowable MatchFunctorFirst( Sexp exp, Frame cframe, Environment env, Globals globals)
   {
      
      
      if((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.CurrencyTypeSymbol)) != null)
      {
         return MatchNilSingle(((Compound)exp).cdr, cframe, env, globals);

      }
      


      return KStream.theEmptyStream;
   }
   
   public Flowable MatchNilSingle( Compound exp, Frame cframe, Environment env, Globals globals)
   {
      if ( exp == Compound.nil )
      {
         return(cframe);
      }
      
      return KStream.theEmptyStream;
   }
   
   /// <summary>
   /// Rewrite entry for rule 3. env already holds ExprSymbol, bound by BindSingleOperand.
   /// </summary>
   public Flowable ResolveDefinition( Environment env, Globals globals)
   {
      return(ResolveDefinitionBody(env, globals));
   }

   /// <summary>
   /// Tries three patterns in order on the head of ExprSymbol and returns the rewrite for the first
   /// that matches. Only the head frame of that match is adjoined. Example: a list tagged
   /// SngValueTypeSymbol whose string has the characters c1 c2 becomes DecValue applied to String
   /// of c1 c2.
   /// </summary>
   public Flowable ResolveDefinitionBody( Environment env, Globals globals)
   {
      Sexp pattern = env.lookupVariable(TranslationSymbols.ExprSymbol).getHead();
      
      Flowable transform;
      
      Frame cframe = PairFrame.nil;
      
      // Literal case: a list whose first element is tagged SngValueTypeSymbol or
      // DblValueTypeSymbol and whose only other element is a string. The frame binds
      // ExpressionSymbol to the string's characters.
      if((transform = MatchBeginForm(pattern, cframe, env, globals)) != KStream.theEmptyStream)
      {
         env = env.adjoin((Frame)transform.getHead());
         
         // The calls nest from the inside out. StringSymbol is applied to the segment bound to
         // ExpressionSymbol, and its result, wrapped by crossCons(Compound.nil) as a one-element
         // argument list, is passed to DecValueSymbol.
         return env.lookupVariable(TranslationSymbols.DecValueSymbol).apply(env.lookupVariable(TranslationSymbols.StringSymbol).apply((env.lookupVariable(TranslationSymbols.ExpressionSymbol).crossAppend(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
      }
      else
      {

         // Negated literal: a NegTypeSymbol form whose single operand is such a literal list. The
         // same decimal rewrite is built and then wrapped in MinusOpSymbol.
         if((transform = MatchLambdaFunctor(pattern, cframe, env, globals)) != KStream.theEmptyStream)
         {
            env = env.adjoin((Frame)transform.getHead());
            return env.lookupVariable(TranslationSymbols.MinusOpSymbol).apply(env.lookupVariable(TranslationSymbols.DecValueSymbol).apply(env.lookupVariable(TranslationSymbols.StringSymbol).apply((env.lookupVariable(TranslationSymbols.ExpressionSymbol).crossAppend(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
         }
         else
         {
            // Fallback for any other expression. ToResSymbol is applied to ExprSymbol, and
            // CastSymbol then casts that result to the value of CurrencySymbol called with no
            // arguments. No pattern bindings are added, so ExprSymbol still comes from the frame
            // apply adjoined.
            transform = PairFrame.nil;
            env = env.adjoin((Frame)transform.getHead());
            return env.lookupVariable(TranslationSymbols.CastSymbol).apply(env.lookupVariable(TranslationSymbols.ToResSymbol).apply(env.lookupVariable(TranslationSymbols.ExprSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(TranslationSymbols.CurrencySymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
         }
      }

   }
   
   /// <summary>
   /// Negated-literal pattern for rule 3. The form must carry NegTypeSymbol, and its operand list
   /// goes to MatchLambdaBody.
   /// </summary>
   public Flowable MatchLambdaFunctor( Sexp exp, Frame cframe, Environment env, Globals globals)
   {
      
      
      if((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.NegTypeSymbol)) != null)
      {
         return MatchLambdaBody(((Compound)exp).cdr, cframe, env, globals);

      }
      


      return KStream.theEmptyStream;
   }
   
   /// <summary>
   /// The NegTypeSymbol form must have exactly one operand. Zero operands, or two or more, give the
   /// empty stream.
   /// </summary>
   public Flowable MatchLambdaBody( Compound exp, Frame cframe, Environment env, Globals globals)
   {
      
      
    if ( exp == Compound.nil || exp.cdr != Compound.nil )
      {
      }
      else
      {
         return MatchLambdaArgs(exp.car, cframe, env, globals);
      }
      

      return KStream.theEmptyStream;
   }
   
   /// <summary>
   /// The single operand must pass wfeCheckExpression, and the compound it returns is walked as a
   /// literal list.
   /// </summary>
   public Flowable MatchLambdaArgs( Sexp exp, Frame cframe, Environment env, Globals globals)
   {
      
      
      if((exp = WfeHelper.wfeCheckExpression(exp)) != null)
      {
         return ExpandLambdaArgs((Compound)exp, cframe, env, globals);

      }
      


      return KStream.theEmptyStream;
   }
   
   /// <summary>
   /// The list's first element must be typed Sng or Dbl (see MatchQuasiquote). Each matching frame
   /// continues at label 31 with the rest of the list.
   /// </summary>
   public Flowable ExpandLambdaArgs( Compound exp, Frame cframe, Environment env, Globals globals)
   {
      
      
      if ( exp != Compound.nil )
      {
         Flowable result;
         result = MatchQuasiquote( exp.car, cframe, env, globals );
         return result.flatmap(new GenericInternalFunction(this, 31, exp.cdr, env, globals));
      }
      
      return KStream.theEmptyStream;
   }
   
   /// <summary>
   /// After the type tag, the literal list must hold exactly one more element, and that element
   /// must be a string.
   /// </summary>
   public Flowable MatchSingleLambdaArg( Compound exp, Frame cframe, Environment env, Globals globals)
   {
      
      
    if ( exp == Compound.nil || exp.cdr != Compound.nil )
      {
      }
      else
      {
         return MatchStringArg(exp.car, cframe, env, globals);
      }
      

      return KStream.theEmptyStream;
   }
   
   /// <summary>
   /// Only a StringAtom goes on. Its characters, as a list, feed the segment matcher, and anything
   /// else gives the empty stream.
   /// </summary>
   public Flowable MatchStringArg( Sexp exp, Frame cframe, Environment env, Globals globals)
   {
      
      
      if(exp is StringAtom)
      {
         return MatchStringSegment(((StringAtom)exp).toCharList(), cframe, env, globals);

      }
      


      return KStream.theEmptyStream;
   }
   
   /// <summary>
   /// Starts the segment at the first character: exp serves both as the scan position and as the
   /// segment's fixed start.
   /// </summary>
   public Flowable MatchStringSegment( Compound exp, Frame cframe, Environment env, Globals globals)
   {
      
      
      return MatchSegmentLoop(exp, exp, cframe, env, globals);
   }
   
   /// <summary>
   /// Binds ExpressionSymbol to the characters before an optional trailing HashCharacter. The scan
   /// moves one element at a time. At each position the rest must be exactly one HashCharacter
   /// element, or nil once the scan reaches the end. Each hit is returned with a promise that tries
   /// longer segments.
   /// </summary>
   public Flowable MatchSegmentLoop( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
   {
      Frame pattframe = cframe;
      Flowable lflowable = null;
      
      // The segment runs from iseg up to, but not including, the scan position. It is bound once
      // and then widened in place by setEnd, so the bound frame always reflects the current end.
      SegmentAtom segment = new SegmentAtom(iseg, exp);
      
      
      cframe = cframe.addBinding(new Binding(TranslationSymbols.ExpressionSymbol, segment));
      // Example: for characters c1 c2 H, where H equals HashCharacter, the scan hits at (H), so
      // the first frame binds c1 c2. The label 30 promise restarts one element further on, at nil,
      // and yields a second frame that binds the whole list c1 c2 H.
      while ( exp != Compound.nil )
      {
         if((lflowable = MatchSegmentRest( exp, cframe, env, globals)) != KStream.theEmptyStream)
         {
            return lflowable.interleave(new GenericPromise(this, 30, exp, iseg, pattframe, env, globals ));
         }
         
         exp = exp.cdr;
         segment.setEnd(exp);
      }

      // Reached with exp equal to nil, so the segment spans the whole list. A string without a
      // trailing HashCharacter binds all of its characters, and an empty character list arrives
      // here at once with an empty segment.
      return MatchSegmentRest( exp, cframe, env, globals);
   }
   
   public Flowable MatchSegmentRest( Compound exp, Frame cframe, Environment env, Globals globals)
   {
      return(MatchSegmentPair(exp, cframe, env, globals));
   }

   /// <summary>
   /// Succeeds when the rest is nil, or when it is a single HashCharacter element. The interleaved
   /// second alternative requires exp itself to be nil, which it is not at that point, so the
   /// one-element case yields a single frame.
   /// </summary>
   public Flowable MatchSegmentPair( Compound exp, Frame cframe, Environment env, Globals globals)
   {
      if( Compound.nil == exp)
      {
         return MatchEndOfList( exp, cframe, env, globals);
      }
      
      Flowable transform;
      
      if((transform = MatchEllipsis(exp.car, cframe, env, globals)) != KStream.theEmptyStream)
      {
         return MatchEndOfList(exp.cdr, (Frame)transform, env, globals).interleave(MatchEndOfList(exp, cframe, env, globals));
      }
      
     return MatchEndOfList( exp, cframe, env, globals);
   }
   
   /// <summary>
   /// Compares with equalp against HashCharacter and returns the frame unchanged on a hit, so
   /// nothing is bound for the suffix.
   /// </summary>
   public Flowable MatchEllipsis( Sexp exp, Frame cframe, Environment env, Globals globals)
   {
      if(!exp.equalp(ConversionSymbols.HashCharacter))
      {
         return KStream.theEmptyStream;
      }

      return cframe;
   }
   
   /// <summary>
   /// The end of the character list is reached: the frame passes through. Any leftover element
   /// fails the match.
   /// </summary>
   public Flowable MatchEndOfList( Compound exp, Frame cframe, Environment env, Globals globals)
   {
      if ( exp == Compound.nil )
      {
         return(cframe);
      }
      
      return KStream.theEmptyStream;
   }
   
   /// <summary>
   /// Sng-typed head first, with the Dbl-typed head deferred to label 29. Both alternatives start
   /// from the saved frame.
   /// </summary>
   public Flowable MatchQuasiquote( Sexp exp, Frame cframe, Environment env, Globals globals)
   {
      Frame pairframe = cframe;
      Flowable leftresult = null;
      
      
      leftresult = MatchQuoteSymbol(exp, cframe, env, globals );
      return leftresult.interleave(new GenericPromise(this, 29, exp, pairframe, env, globals ));
   }
   
   /// <summary>
   /// Accepts DblValueTypeSymbol itself, or a typed expression whose expression equals it.
   /// typedExpressionp is tested before getExpression is called.
   /// </summary>
   public Flowable MatchQuoteForm( Sexp exp, Frame cframe, Environment env, Globals globals)
   {
      
      
      if(!((exp.equalp(TranslationSymbols.DblValueTypeSymbol)) || (exp.typedExpressionp() && exp.getExpression().equalp(TranslationSymbols.DblValueTypeSymbol))))
      {
         return KStream.theEmptyStream;
      }

      return cframe;
   }
   
   /// <summary>
   /// The same test as MatchQuoteForm, but for SngValueTypeSymbol. The frame is returned unchanged.
   /// </summary>
   public Flowable MatchQuoteSymbol( Sexp exp, Frame cframe, Environment env, Globals globals)
   {
      
      
      if(!((exp.equalp(TranslationSymbols.SngValueTypeSymbol)) || (exp.typedExpressionp() && exp.getExpression().equalp(TranslationSymbols.SngValueTypeSymbol))))
      {
         return KStream.theEmptyStream;
      }

      return cframe;
   }
   
   /// <summary>
   /// Plain literal pattern for rule 3. It follows the same steps as the negated path from
   /// MatchLambdaArgs onward, using labels 28, 27 and 26 in place of 31, 30 and 29.
   /// </summary>
   public Flowable MatchBeginForm( Sexp exp, Frame cframe, Environment env, Globals globals)
   {
      
      
      if((exp = WfeHelper.wfeCheckExpression(exp)) != null)
      {
         return ExpandBeginBody((Compound)exp, cframe, env, globals);

      }
      


      return KStream.theEmptyStream;
   }
   
   /// <summary>
   /// The first literal element must be typed Sng or Dbl. Frames then go to label 28 for the string
   /// element.
   /// </summary>
   public Flowable ExpandBeginBody( Compound exp, Frame cframe, Environment env, Globals globals)
   {
      
      
      if ( exp != Compound.nil )
      {
         Flowable result;
         result = MatchBeginQuasi( exp.car, cframe, env, globals );
         return result.flatmap(new GenericInternalFunction(this, 28, exp.cdr, env, globals));
      }
      
      return KStream.theEmptyStream;
   }
   
   /// <summary>
   /// Exactly one element must follow the type tag. It is checked by MatchBeginString.
   /// </summary>
   public Flowable MatchBeginTail( Compound exp, Frame cframe, Environment env, Globals globals)
   {
      
      
    if ( exp == Compound.nil || exp.cdr != Compound.nil )
      {
      }
      else
      {
         return MatchBeginString(exp.car, cframe, env, globals);
      }
      

      return KStream.theEmptyStream;
   }
   
   /// <summary>
   /// A StringAtom continues as a character list. Any other element ends the match with the empty
   /// stream.
   /// </summary>
   public Flowable MatchBeginString( Sexp exp, Frame cframe, Environment env, Globals globals)
   {
      
      
      if(exp is StringAtom)
      {
         return MatchBeginStringSegment(((StringAtom)exp).toCharList(), cframe, env, globals);

      }
      


      return KStream.theEmptyStream;
   }
   
   /// <summary>
   /// The scan position and the segment start begin at the same first character.
   /// </summary>
   public Flowable MatchBeginStringSegment( Compound exp, Frame cframe, Environment env, Globals globals)
   {
      
      
      return MatchBeginSegmentLoop(exp, exp, cframe, env, globals);
   }
   
   /// <summary>
   /// The same trailing-HashCharacter scan as MatchSegmentLoop, with label 27 resuming after each
   /// hit. Because ResolveDefinitionBody adjoins only the head frame, a trailing HashCharacter is
   /// left out of the bound text.
   /// </summary>
   public Flowable MatchBeginSegmentLoop( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
   {
      Frame pattframe = cframe;
      Flowable lflowable = null;
      
      SegmentAtom segment = new SegmentAtom(iseg, exp);
      
      
      cframe = cframe.addBinding(new Binding(TranslationSymbols.ExpressionSymbol, segment));
      while ( exp != Compound.nil )
      {
         if((lflowable = MatchBeginSegmentRest( exp, cframe, env, globals)) != KStream.theEmptyStream)
         {
            return lflowable.interleave(new GenericPromise(this, 27, exp, iseg, pattframe, env, globals ));
         }
         
         exp = exp.cdr;
         segment.setEnd(exp);
      }

      return MatchBeginSegmentRest( exp, cframe, env, globals);
   }
   
   public Flowable MatchBeginSegmentRest( Compound exp, Frame cframe, Environment env, Globals globals)
   {
      return(MatchBeginSegmentPair(exp, cframe, env, globals));
   }

   /// <summary>
   /// Accepts a nil rest or a lone HashCharacter. Any other remaining element leaves MatchBeginEnd
   /// with a non-nil list and so no frame.
   /// </summary>
   public Flowable MatchBeginSegmentPair( Compound exp, Frame cframe, Environment env, Globals globals)
   {
      if( Compound.nil == exp)
      {
         return MatchBeginEnd( exp, cframe, env, globals);
      }
      
      Flowable transform;
      
      if((transform = MatchBeginEllipsis(exp.car, cframe, env, globals)) != KStream.theEmptyStream)
      {
         return MatchBeginEnd(exp.cdr, (Frame)transform, env, globals).interleave(MatchBeginEnd(exp, cframe, env, globals));
      }
      
     return MatchBeginEnd( exp, cframe, env, globals);
   }
   
   /// <summary>
   /// An equalp test against HashCharacter. The frame is returned unchanged, because the suffix is
   /// matched but not bound.
   /// </summary>
   public Flowable MatchBeginEllipsis( Sexp exp, Frame cframe, Environment env, Globals globals)
   {
      if(!exp.equalp(ConversionSymbols.HashCharacter))
      {
         return KStream.theEmptyStream;
      }

      return cframe;
   }
   
   /// <summary>
   /// Success only at the end of the list.
   /// </summary>
   public Flowable MatchBeginEnd( Compound exp, Frame cframe, Environment env, Globals globals)
   {
      if ( exp == Compound.nil )
      {
         return(cframe);
      }
      
      return KStream.theEmptyStream;
   }
   
   /// <summary>
   /// SngValueTypeSymbol is tried first, and DblValueTypeSymbol through label 26, both from the
   /// same saved frame.
   /// </summary>
   public Flowable MatchBeginQuasi( Sexp exp, Frame cframe, Environment env, Globals globals)
   {
      Frame pairframe = cframe;
      Flowable leftresult = null;
      
      
      leftresult = MatchBeginQuoteSymbol(exp, cframe, env, globals );
      return leftresult.interleave(new GenericPromise(this, 26, exp, pairframe, env, globals ));
   }
   
   /// <summary>
   /// Accepts DblValueTypeSymbol directly, or wrapped in a typed expression.
   /// </summary>
   public Flowable MatchBeginQuote( Sexp exp, Frame cframe, Environment env, Globals globals)
   {
      
      
      if(!((exp.equalp(TranslationSymbols.DblValueTypeSymbol)) || (exp.typedExpressionp() && exp.getExpression().equalp(TranslationSymbols.DblValueTypeSymbol))))
      {
         return KStream.theEmptyStream;
      }

      return cframe;
   }
   
   /// <summary>
   /// Accepts SngValueTypeSymbol directly, or wrapped in a typed expression.
   /// </summary>
   public Flowable MatchBeginQuoteSymbol( Sexp exp, Frame cframe, Environment env, Globals globals)
   {
      
      
      if(!((exp.equalp(TranslationSymbols.SngValueTypeSymbol)) || (exp.typedExpressionp() && exp.getExpression().equalp(TranslationSymbols.SngValueTypeSymbol))))
      {
         return KStream.theEmptyStream;
      }

      return cframe;
   }
   
   /// <summary>
   /// Rule 2 matcher. The first operand must be accepted by AMHelper.isType as a
   /// VbPrimitiveTypeSymbol and is bound to TargetTypeSymbol. The second operand must be an Object,
   /// Variant or Unresolved form, and label 24 then binds the one remaining operand to ExprSymbol.
   /// </summary>
   public Flowable ExpandLetBindings( Compound exp, Environment env, Globals globals)
   {
      
      Frame pairframe = PairFrame.nil;
      
      if ( exp != Compound.nil )
      {
         if(AMHelper.isType(TranslationSymbols.VbPrimitiveTypeSymbol, exp.car, env, globals))
         {
            pairframe = pairframe.addBinding(new Binding(TranslationSymbols.TargetTypeSymbol, exp.car));
         }
         else
         {
            return KStream.theEmptyStream;
         }
         
         // The target type is rejected when MatchCondBody, which tests for the Object, Variant and
         // Any forms, returns anything other than the empty stream. The pairframe carrying
         // TargetTypeSymbol is then dropped.
         if(MatchCondBody(exp.car, pairframe, env, globals) != KStream.theEmptyStream)
         {
            return KStream.theEmptyStream;
         }

         exp = exp.cdr;
      }
      else
      {
         return KStream.theEmptyStream;
      }
      
      // With no operand after the target type there is no source type to check, and the call
      // fails.
      if ( exp != Compound.nil )
      {
         Flowable result;
         result = MatchLetValue( exp.car, pairframe, env, globals );
         return result.flatmap(new GenericInternalFunction(this, 24, exp.cdr, env, globals));
      }
      
      return KStream.theEmptyStream;
   }
   
   /// <summary>
   /// Exactly one operand must remain after the source type, and it is bound to ExprSymbol.
   /// Otherwise the result is the empty stream.
   /// </summary>
   public Flowable BindLetName( Compound exp, Frame cframe, Environment env, Globals globals)
   {
      
      
     if ( exp == Compound.nil || exp.cdr != Compound.nil )
      {
      }
      else
      {
         cframe = cframe.addBinding(new Binding(TranslationSymbols.ExprSymbol, exp.car));
         return cframe;
      }


      return KStream.theEmptyStream;

   }
   
   /// <summary>
   /// Source type check: the Object form first, then label 23, which tries the Variant form and
   /// defers the Unresolved form to label 22.
   /// </summary>
   public Flowable MatchLetValue( Sexp exp, Frame cframe, Environment env, Globals globals)
   {
      
      Frame pairframe = cframe;
      Flowable leftresult = null;
      
      
      leftresult = MatchCaseForm(exp, cframe, env, globals );
      return leftresult.interleave(new GenericPromise(this, 23, exp, pairframe, env, globals ));
   }
   
   /// <summary>
   /// Third alternative of the source check, reached through label 22.
   /// </summary>
   public Flowable LetForwardA( Sexp exp, Frame cframe, Environment env, Globals globals)
   {
      return(MatchIfForm(exp, cframe, env, globals));
   }
   
   /// <summary>
   /// Second alternative of the source check, reached through label 23.
   /// </summary>
   public Flowable LetForwardB( Sexp exp, Frame cframe, Environment env, Globals globals)
   {
      return(MatchCondForm(exp, cframe, env, globals));
   }
   
   /// <summary>
   /// The form must carry UnresolvedTypeSymbol and have no operands.
   /// </summary>
   public Flowable MatchIfForm( Sexp exp, Frame cframe, Environment env, Globals globals)
   {
      
      
      if((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.UnresolvedTypeSymbol)) != null)
      {
         return MatchIfTail(((Compound)exp).cdr, cframe, env, globals);

      }
      


      return KStream.theEmptyStream;
   }
   
   public Flowable MatchIfTail( Compound exp, Frame cframe, Environment env, Globals globals)
   {
      if ( exp == Compound.nil )
      {
         return(cframe);
      }
      
      return KStream.theEmptyStream;
   }
   
   /// <summary>
   /// The form must carry VariantTypeSymbol and have no operands.
   /// </summary>
   public Flowable MatchCondForm( Sexp exp, Frame cframe, Environment env, Globals globals)
   {
      
      
      if((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.VariantTypeSymbol)) != null)
      {
         return MatchCondTail(((Compound)exp).cdr, cframe, env, globals);

      }
      


      return KStream.theEmptyStream;
   }
   
   public Flowable MatchCondTail( Compound exp, Frame cframe, Environment env, Globals globals)
   {
      if ( exp == Compound.nil )
      {
         return(cframe);
      }
      
      return KStream.theEmptyStream;
   }
   
   /// <summary>
   /// The form must carry ObjectTypeSymbol and have no operands.
   /// </summary>
   public Flowable MatchCaseForm( Sexp exp, Frame cframe, Environment env, Globals globals)
   {
      
      
      if((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.ObjectTypeSymbol)) != null)
      {
         return MatchCaseTail(((Compound)exp).cdr, cframe, env, globals);

      }
      


      return KStream.theEmptyStream;
   }
   
   public Flowable MatchCaseTail( Compound exp, Frame cframe, Environment env, Globals globals)
   {
      if ( exp == Compound.nil )
      {
         return(cframe);
      }
      
      return KStream.theEmptyStream;
   }
   
   /// <summary>
   /// Exclusion test on the target type: the Object form first, then labels 21 and 20 for the
   /// Variant and Any forms. ExpandLetBindings uses the result as a yes-or-no test and keeps no
   /// frame from it.
   /// </summary>
   public Flowable MatchCondBody( Sexp exp, Frame cframe, Environment env, Globals globals)
   {
      
      Frame pairframe = cframe;
      Flowable leftresult = null;
      
      
      leftresult = MatchCondStart(exp, cframe, env, globals );
      return leftresult.interleave(new GenericPromise(this, 21, exp, pairframe, env, globals ));
   }
   
   /// <summary>
   /// Third exclusion alternative, reached through label 20. It checks for the Any form.
   /// </summary>
   public Flowable DispatchCondBody( Sexp exp, Frame cframe, Environment env, Globals globals)
   {
      return(MatchCondStep(exp, cframe, env, globals));
   }
   
   /// <summary>
   /// Second exclusion alternative, reached through label 21. It checks for the Variant form.
   /// </summary>
   public Flowable DispatchCondStep( Sexp exp, Frame cframe, Environment env, Globals globals)
   {
      return(MatchCondLoop(exp, cframe, env, globals));
   }
   
   /// <summary>
   /// The form must carry AnyTypeSymbol and have no operands.
   /// </summary>
   public Flowable MatchCondStep( Sexp exp, Frame cframe, Environment env, Globals globals)
   {
      
      
      if((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.AnyTypeSymbol)) != null)
      {
         return MatchCondStepTail(((Compound)exp).cdr, cframe, env, globals);

      }
      


      return KStream.theEmptyStream;
   }
   
   public Flowable MatchCondStepTail( Compound exp, Frame cframe, Environment env, Globals globals)
   {
      if ( exp == Compound.nil )
      {
         return(cframe);
      }
      
      return KStream.theEmptyStream;
   }
   
   /// <summary>
   /// The form must carry VariantTypeSymbol and have no operands.
   /// </summary>
   public Flowable MatchCondLoop( Sexp exp, Frame cframe, Environment env, Globals globals)
   {
      
      
      if((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.VariantTypeSymbol)) != null)
      {
         return MatchCondLoopTail(((Compound)exp).cdr, cframe, env, globals);

      }
      


      return KStream.theEmptyStream;
   }
   
   public Flowable MatchCondLoopTail( Compound exp, Frame cframe, Environment env, Globals globals)
   {
      if ( exp == Compound.nil )
      {
         return(cframe);
      }
      
      return KStream.theEmptyStream;
   }
   
   /// <summary>
   /// The form must carry ObjectTypeSymbol and have no operands.
   /// </summary>
   public Flowable MatchCondStart( Sexp exp, Frame cframe, Environment env, Globals globals)
   {
      
      
      if((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.ObjectTypeSymbol)) != null)
      {
         return MatchCondStartTail(((Compound)exp).cdr, cframe, env, globals);

      }
      


      return KStream.theEmptyStream;
   }
   
   public Flowable MatchCondStartTail( Compound exp, Frame cframe, Environment env, Globals globals)
   {
      if ( exp == Compound.nil )
      {
         return(cframe);
      }
      
      return KStream.theEmptyStream;
   }
   
   /// <summary>
   /// Builds the two-element argument list of the target type and the expression, and applies
   /// ApplyTypeConversionFunctionSymbol to it. env must already hold TargetTypeSymbol and
   /// ExprSymbol from the frame matched by ExpandLetBindings.
   /// </summary>
   public Flowable ExpandLetBody( Environment env, Globals globals)
   {
      
      Flowable farg0 = env.lookupVariable(TranslationSymbols.TargetTypeSymbol).crossCons(env.lookupVariable(TranslationSymbols.ExprSymbol).crossCons(Compound.nil));
      
      return env.lookupVariable(TranslationSymbols.ApplyTypeConversionFunctionSymbol).apply(farg0, null, globals);
   }
   
   /// <summary>
   /// Rule 1 matcher: a Double form, then a Currency form (label 18), then exactly one operand
   /// bound to ExprSymbol (label 17). An empty args list gives the empty stream.
   /// </summary>
   public Flowable ExpandLetrecBindings( Compound exp, Environment env, Globals globals)
   {
      
      
      Frame pairframe = PairFrame.nil;
      
      if ( exp != Compound.nil )
      {
         Flowable result;
         result = MatchLetrecHead(exp.car, pairframe, env, globals );
         return result.flatmap(new GenericInternalFunction(this, 18, exp.cdr, env, globals));
      }
      
      return KStream.theEmptyStream;
   }
   
   /// <summary>
   /// Second operand of rule 1, matched against the frame from the Double check.
   /// </summary>
   public Flowable ExpandLetrecStep( Compound exp, Frame cframe, Environment env, Globals globals)
   {
      
      
      if ( exp != Compound.nil )
      {
         Flowable result;
         result = MatchLetrecValue( exp.car, cframe, env, globals );
         return result.flatmap(new GenericInternalFunction(this, 17, exp.cdr, env, globals));
      }
      
      return KStream.theEmptyStream;
   }
   
   /// <summary>
   /// Binds the single remaining operand to ExprSymbol. Zero, or two or more, remaining operands
   /// fail.
   /// </summary>
   public Flowable BindLetrecName( Compound exp, Frame cframe, Environment env, Globals globals)
   {
      
      
     if ( exp == Compound.nil || exp.cdr != Compound.nil )
      {
      }
      else
      {
         cframe = cframe.addBinding(new Binding(TranslationSymbols.ExprSymbol, exp.car));
         return cframe;
      }


      return KStream.theEmptyStream;

   }
   
   /// <summary>
   /// Rule 1's source operand must be a CurrencyTypeSymbol form with no operands.
   /// </summary>
   public Flowable MatchLetrecValue( Sexp exp, Frame cframe, Environment env, Globals globals)
   {
      
      
      if((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.CurrencyTypeSymbol)) != null)
      {
         return MatchLetrecTail(((Compound)exp).cdr, cframe, env, globals);

      }
      


      return KStream.theEmptyStream;
   }
   
   public Flowable MatchLetrecTail( Compound exp, Frame cframe, Environment env, Globals globals)
   {
      if ( exp == Compound.nil )
      {
         return(cframe);
      }
      
      return KStream.theEmptyStream;
   }
   
   /// <summary>
   /// Rule 1's first operand must be a DoubleTypeSymbol form with no operands.
   /// </summary>
   public Flowable MatchLetrecHead( Sexp exp, Frame cframe, Environment env, Globals globals)
   {
      
      
      if((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.DoubleTypeSymbol)) != null)
      {
         return MatchLetrecEnd(((Compound)exp).cdr, cframe, env, globals);

      }
      


      return KStream.theEmptyStream;
   }
   
   public Flowable MatchLetrecEnd( Compound exp, Frame cframe, Environment env, Globals globals)
   {
      if ( exp == Compound.nil )
      {
         return(cframe);
      }
      
      return KStream.theEmptyStream;
   }
   
   /// <summary>
   /// Rewrite entry for rule 1. ExprSymbol is already bound in env.
   /// </summary>
   public Flowable ExpandDefineForm( Environment env, Globals globals)
   {
      return(ResolveDefineBody(env, globals));
   }

   /// <summary>
   /// Tries four patterns in order on the head of ExprSymbol: literal, negated literal, Coerce
   /// form, and general fallback. Only the head frame of the first match that is not the empty
   /// stream is adjoined.
   /// </summary>
   public Flowable ResolveDefineBody( Environment env, Globals globals)
   {
      Sexp pattern = env.lookupVariable(TranslationSymbols.ExprSymbol).getHead();
      
      Flowable transform;
      
      Frame cframe = PairFrame.nil;
      
      // Literal list marked Single or Currency, with the characters bound to ExpressionSymbol. It
      // becomes a decimal value built from that text and cast to Double.
      if((transform = MatchDefineBegin(pattern, cframe, env, globals)) != KStream.theEmptyStream)
      {
         env = env.adjoin((Frame)transform.getHead());
         
         return env.lookupVariable(TranslationSymbols.CastSymbol).apply(env.lookupVariable(TranslationSymbols.DecValueSymbol).apply(env.lookupVariable(TranslationSymbols.StringSymbol).apply((env.lookupVariable(TranslationSymbols.ExpressionSymbol).crossAppend(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(TranslationSymbols.DoubleSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
      }
      else
      {

         // Negated literal: NegTypeSymbol around a single Sng- or Cur-typed literal list. The
         // literal is cast to Double as above, and MinusOpSymbol is applied to the cast result.
         if((transform = MatchDefineValue(pattern, cframe, env, globals)) != KStream.theEmptyStream)
         {
            env = env.adjoin((Frame)transform.getHead());
            return env.lookupVariable(TranslationSymbols.MinusOpSymbol).apply(env.lookupVariable(TranslationSymbols.CastSymbol).apply(env.lookupVariable(TranslationSymbols.DecValueSymbol).apply(env.lookupVariable(TranslationSymbols.StringSymbol).apply((env.lookupVariable(TranslationSymbols.ExpressionSymbol).crossAppend(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(TranslationSymbols.DoubleSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
         }
         else
         {

            // Coerce form: CoerceTypeSymbol with a Currency form and one more operand, bound to
            // InnerExprSymbol. ForceTypeSymbol receives three arguments: DoubleTypeSymbol called
            // with no arguments, the result of the GetTypeSymbol function that
            // MUtils.the_sexecuting obtains from the SymbolTableSymbol value, applied to the inner
            // expression, and the inner expression itself.
            if((transform = MatchDefineVar(pattern, cframe, env, globals)) != KStream.theEmptyStream)
            {
               env = env.adjoin((Frame)transform.getHead());
               return env.lookupVariable(TranslationSymbols.ForceTypeSymbol).apply(env.lookupVariable(TranslationSymbols.DoubleTypeSymbol).apply(Compound.nil, null, globals).crossCons(MUtils.the_sexecuting(TranslationSymbols.GetTypeSymbol, env.lookupVariable(TranslationSymbols.SymbolTableSymbol)).apply(env.lookupVariable(TranslationSymbols.InnerExprSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(TranslationSymbols.InnerExprSymbol).crossCons(Compound.nil))), null, globals);
            }
            else
            {
               // Fallback: ToResSymbol is applied to the expression, and CastSymbol casts the
               // result to DoubleSymbol called with no arguments. No pattern bindings are added.
               transform = PairFrame.nil;
               env = env.adjoin((Frame)transform.getHead());
               return env.lookupVariable(TranslationSymbols.CastSymbol).apply(env.lookupVariable(TranslationSymbols.ToResSymbol).apply(env.lookupVariable(TranslationSymbols.ExprSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(TranslationSymbols.DoubleSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
            }
         }
      }

   }
   
   /// <summary>
   /// The form must carry CoerceTypeSymbol, and its operands are checked by MatchDefineTail.
   /// </summary>
   public Flowable MatchDefineVar( Sexp exp, Frame cframe, Environment env, Globals globals)
   {
      
      
      if((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.CoerceTypeSymbol)) != null)
      {
         return MatchDefineTail(((Compound)exp).cdr, cframe, env, globals);

      }
      


      return KStream.theEmptyStream;
   }
   
   /// <summary>
   /// The Coerce form's first operand must be a Currency form. Matching frames go to label 16 with
   /// the remaining operands.
   /// </summary>
   public Flowable MatchDefineTail( Compound exp, Frame cframe, Environment env, Globals globals)
   {
      
      
      if ( exp != Compound.nil )
      {
         Flowable result;
         result = MatchDefineName( exp.car, cframe, env, globals );
         return result.flatmap(new GenericInternalFunction(this, 16, exp.cdr, env, globals));
      }
      
      return KStream.theEmptyStream;
   }
   
   /// <summary>
   /// Binds to InnerExprSymbol, not ExprSymbol, so ExprSymbol keeps the whole Coerce form while the
   /// rewrite uses the inner operand. The match fails unless exactly one operand remains.
   /// </summary>
   public Flowable BindDefineName( Compound exp, Frame cframe, Environment env, Globals globals)
   {
      
      
     if ( exp == Compound.nil || exp.cdr != Compound.nil )
      {
      }
      else
      {
         cframe = cframe.addBinding(new Binding(TranslationSymbols.InnerExprSymbol, exp.car));
         return cframe;
      }


      return KStream.theEmptyStream;

   }
   
   /// <summary>
   /// The form must carry CurrencyTypeSymbol and have no operands.
   /// </summary>
   public Flowable MatchDefineName( Sexp exp, Frame cframe, Environment env, Globals globals)
   {
      
      
      if((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.CurrencyTypeSymbol)) != null)
      {
         return MatchDefineNameEnd(((Compound)exp).cdr, cframe, env, globals);

      }
      


      return KStream.theEmptyStream;
   }
   
   public Flowable MatchDefineNameEnd( Compound exp, Frame cframe, Environment env, Globals globals)
   {
      if ( exp == Compound.nil )
      {
         return(cframe);
      }
      
      return KStream.theEmptyStream;
   }
   
   /// <summary>
   /// Negated-literal pattern for rule 1. The form must carry NegTypeSymbol with exactly one
   /// operand.
   /// </summary>
   public Flowable MatchDefineValue( Sexp exp, Frame cframe, Environment env, Globals globals)
   {
      
      
      if((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.NegTypeSymbol)) != null)
      {
         return MatchDefineValueTail(((Compound)exp).cdr, cframe, env, globals);

      }
      


      return KStream.theEmptyStream;
   }
   
   /// <summary>
   /// Exactly one operand is required, and it must be a literal list.
   /// </summary>
   public Flowable MatchDefineValueTail( Compound exp, Frame cframe, Environment env, Globals globals)
   {
      
      
    if ( exp == Compound.nil || exp.cdr != Compound.nil )
      {
      }
      else
      {
         return MatchDefineValueHead(exp.car, cframe, env, globals);
      }
      

      return KStream.theEmptyStream;
   }
   
   /// <summary>
   /// The operand must pass wfeCheckExpression, and the compound it returns is walked element by
   /// element.
   /// </summary>
   public Flowable MatchDefineValueHead( Sexp exp, Frame cframe, Environment env, Globals globals)
   {
      
      
      if((exp = WfeHelper.wfeCheckExpression(exp)) != null)
      {
         return ExpandDefineValue((Compound)exp, cframe, env, globals);

      }
      


      return KStream.theEmptyStream;
   }
   
   /// <summary>
   /// The literal's first element must be typed Sng, or Cur through label 13. Frames then go to
   /// label 15 for the string element.
   /// </summary>
   public Flowable ExpandDefineValue( Compound exp, Frame cframe, Environment env, Globals globals)
   {
      
      
      if ( exp != Compound.nil )
      {
         Flowable result;
         result = MatchDefineQuasi( exp.car, cframe, env, globals );
         return result.flatmap(new GenericInternalFunction(this, 15, exp.cdr, env, globals));
      }
      
      return KStream.theEmptyStream;
   }
   
   /// <summary>
   /// Exactly one element must follow the type tag, and it must be a string.
   /// </summary>
   public Flowable BindDefineValue( Compound exp, Frame cframe, Environment env, Globals globals)
   {
      
      
    if ( exp == Compound.nil || exp.cdr != Compound.nil )
      {
      }
      else
      {
         return MatchDefineString(exp.car, cframe, env, globals);
      }
      

      return KStream.theEmptyStream;
   }
   
   /// <summary>
   /// A StringAtom continues as a character list, and any other element ends the match.
   /// </summary>
   public Flowable MatchDefineString( Sexp exp, Frame cframe, Environment env, Globals globals)
   {
      
      
      if(exp is StringAtom)
      {
         return MatchDefineSegment(((StringAtom)exp).toCharList(), cframe, env, globals);

      }
      


      return KStream.theEmptyStream;
   }
   
   /// <summary>
   /// The scan position and the segment start begin at the same first character.
   /// </summary>
   public Flowable MatchDefineSegment( Compound exp, Frame cframe, Environment env, Globals globals)
   {
      
      
      return MatchDefineSegmentLoop(exp, exp, cframe, env, globals);
   }
   
   /// <summary>
   /// The same trailing-HashCharacter scan as MatchSegmentLoop, with label 14 resuming one element
   /// past each hit. The first frame leaves a trailing HashCharacter out of ExpressionSymbol.
   /// </summary>
   public Flowable MatchDefineSegmentLoop( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
   {
      Frame pattframe = cframe;
      Flowable lflowable = null;
      
      SegmentAtom segment = new SegmentAtom(iseg, exp);
      
      
      cframe = cframe.addBinding(new Binding(TranslationSymbols.ExpressionSymbol, segment));
      while ( exp != Compound.nil )
      {
         if((lflowable = MatchDefineSegmentRest( exp, cframe, env, globals)) != KStream.theEmptyStream)
         {
            return lflowable.interleave(new GenericPromise(this, 14, exp, iseg, pattframe, env, globals ));
         }
         
         exp = exp.cdr;
         segment.setEnd(exp);
      }

      return MatchDefineSegmentRest( exp, cframe, env, globals);
   }
   
   public Flowable MatchDefineSegmentRest( Compound exp, Frame cframe, Environment env, Globals globals)
   {
      return(MatchDefineSegmentPair(exp, cframe, env, globals));
   }

   /// <summary>
   /// Accepts a nil rest or a lone HashCharacter, and gives the empty stream for anything else.
   /// </summary>
   public Flowable MatchDefineSegmentPair( Compound exp, Frame cframe, Environment env, Globals globals)
   {
      if( Compound.nil == exp)
      {
         return MatchDefineEnd( exp, cframe, env, globals);
      }
      
      Flowable transform;
      
      if((transform = MatchDefineEllipsis(exp.car, cframe, env, globals)) != KStream.theEmptyStream)
      {
         return MatchDefineEnd(exp.cdr, (Frame)transform, env, globals).interleave(MatchDefineEnd(exp, cframe, env, globals));
      }
      
     return MatchDefineEnd( exp, cframe, env, globals);
   }
   
   /// <summary>
   /// An equalp test against HashCharacter. The frame is returned unchanged.
   /// </summary>
   public Flowable MatchDefineEllipsis( Sexp exp, Frame cframe, Environment env, Globals globals)
   {
      if(!exp.equalp(ConversionSymbols.HashCharacter))
      {
         return KStream.theEmptyStream;
      }

      return cframe;
   }
   
   public Flowable MatchDefineEnd( Compound exp, Frame cframe, Environment env, Globals globals)
   {
      if ( exp == Compound.nil )
      {
         return(cframe);
      }
      
      return KStream.theEmptyStream;
   }
   
   /// <summary>
   /// SngValueTypeSymbol is tried first, and CurValueTypeSymbol is deferred to label 13.
   /// </summary>
   public Flowable MatchDefineQuasi( Sexp exp, Frame cframe, Environment env, Globals globals)
   {
      Frame pairframe = cframe;
      Flowable leftresult = null;
      
      
      leftresult = MatchDefineQuote(exp, cframe, env, globals );
      return leftresult.interleave(new GenericPromise(this, 13, exp, pairframe, env, globals ));
   }
   
   /// <summary>
   /// Accepts CurValueTypeSymbol directly, or wrapped in a typed expression.
   /// </summary>
   public Flowable MatchDefineQuoteSymbol( Sexp exp, Frame cframe, Environment env, Globals globals)
   {
      
      
      if(!((exp.equalp(TranslationSymbols.CurValueTypeSymbol)) || (exp.typedExpressionp() && exp.getExpression().equalp(TranslationSymbols.CurValueTypeSymbol))))
      {
         return KStream.theEmptyStream;
      }

      return cframe;
   }
   
   /// <summary>
   /// Accepts SngValueTypeSymbol directly, or wrapped in a typed expression.
   /// </summary>
   public Flowable MatchDefineQuote( Sexp exp, Frame cframe, Environment env, Globals globals)
   {
      
      
      if(!((exp.equalp(TranslationSymbols.SngValueTypeSymbol)) || (exp.typedExpressionp() && exp.getExpression().equalp(TranslationSymbols.SngValueTypeSymbol))))
      {
         return KStream.theEmptyStream;
      }

      return cframe;
   }
   
   /// <summary>
   /// Plain literal pattern for rule 1. It follows the same steps as the negated path, using labels
   /// 12, 11 and 10.
   /// </summary>
   public Flowable MatchDefineBegin( Sexp exp, Frame cframe, Environment env, Globals globals)
   {
      
      
      if((exp = WfeHelper.wfeCheckExpression(exp)) != null)
      {
         return ExpandDefineBegin((Compound)exp, cframe, env, globals);

      }
      


      return KStream.theEmptyStream;
   }
   
   /// <summary>
   /// The first literal element must be typed Sng, or Cur through label 10, before label 12 checks
   /// the string.
   /// </summary>
   public Flowable ExpandDefineBegin( Compound exp, Frame cframe, Environment env, Globals globals)
   {
      
      
      if ( exp != Compound.nil )
      {
         Flowable result;
         result = MatchBeginDefineQuasi( exp.car, cframe, env, globals );
         return result.flatmap(new GenericInternalFunction(this, 12, exp.cdr, env, globals));
      }
      
      return KStream.theEmptyStream;
   }
   
   /// <summary>
   /// Exactly one element must follow the type tag.
   /// </summary>
   public Flowable MatchBeginDefineTail( Compound exp, Frame cframe, Environment env, Globals globals)
   {
      
      
    if ( exp == Compound.nil || exp.cdr != Compound.nil )
      {
      }
      else
      {
         return MatchBeginDefineHead(exp.car, cframe, env, globals);
      }
      

      return KStream.theEmptyStream;
   }
   
   /// <summary>
   /// A StringAtom continues as a character list, and anything else fails.
   /// </summary>
   public Flowable MatchBeginDefineHead( Sexp exp, Frame cframe, Environment env, Globals globals)
   {
      
      
      if(exp is StringAtom)
      {
         return MatchBeginDefineSegment(((StringAtom)exp).toCharList(), cframe, env, globals);

      }
      


      return KStream.theEmptyStream;
   }
   
   public Flowable MatchBeginDefineSegment( Compound exp, Frame cframe, Environment env, Globals globals)
   {
      
      
      return MatchBeginDefineSegmentLoop(exp, exp, cframe, env, globals);
   }
   
   /// <summary>
   /// The same trailing-HashCharacter scan as MatchSegmentLoop, with label 11 as the resuming
   /// promise.
   /// </summary>
   public Flowable MatchBeginDefineSegmentLoop( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
   {
      Frame pattframe = cframe;
      Flowable lflowable = null;
      
      SegmentAtom segment = new SegmentAtom(iseg, exp);
      
      
      cframe = cframe.addBinding(new Binding(TranslationSymbols.ExpressionSymbol, segment));
      while ( exp != Compound.nil )
      {
         if((lflowable = MatchBeginDefineSegmentRest( exp, cframe, env, globals)) != KStream.theEmptyStream)
         {
            return lflowable.interleave(new GenericPromise(this, 11, exp, iseg, pattframe, env, globals ));
         }
         
         exp = exp.cdr;
         segment.setEnd(exp);
      }

      return MatchBeginDefineSegmentRest( exp, cframe, env, globals);
   }
   
   public Flowable MatchBeginDefineSegmentRest( Compound exp, Frame cframe, Environment env, Globals globals)
   {
      return(MatchBeginDefineSegmentPair(exp, cframe, env, globals));
   }

   /// <summary>
   /// Accepts a nil rest or a lone HashCharacter.
   /// </summary>
   public Flowable MatchBeginDefineSegmentPair( Compound exp, Frame cframe, Environment env, Globals globals)
   {
      if( Compound.nil == exp)
      {
         return MatchBeginDefineEnd( exp, cframe, env, globals);
      }
      
      Flowable transform;
      
      if((transform = MatchBeginDefineEllipsis(exp.car, cframe, env, globals)) != KStream.theEmptyStream)
      {
         return MatchBeginDefineEnd(exp.cdr, (Frame)transform, env, globals).interleave(MatchBeginDefineEnd(exp, cframe, env, globals));
      }
      
     return MatchBeginDefineEnd( exp, cframe, env, globals);
   }
   
   /// <summary>
   /// An equalp test against HashCharacter. Nothing is bound for the suffix.
   /// </summary>
   public Flowable MatchBeginDefineEllipsis( Sexp exp, Frame cframe, Environment env, Globals globals)
   {
      if(!exp.equalp(ConversionSymbols.HashCharacter))
      {
         return KStream.theEmptyStream;
      }

      return cframe;
   }
   
   public Flowable MatchBeginDefineEnd( Compound exp, Frame cframe, Environment env, Globals globals)
   {
      if ( exp == Compound.nil )
      {
         return(cframe);
      }
      
      return KStream.theEmptyStream;
   }
   
   /// <summary>
   /// SngValueTypeSymbol is tried first, and CurValueTypeSymbol is deferred to label 10.
   /// </summary>
   public Flowable MatchBeginDefineQuasi( Sexp exp, Frame cframe, Environment env, Globals globals)
   {
      Frame pairframe = cframe;
      Flowable leftresult = null;
      
      
      leftresult = MatchBeginDefineQuoteSymbol(exp, cframe, env, globals );
      return leftresult.interleave(new GenericPromise(this, 10, exp, pairframe, env, globals ));
   }
   
   /// <summary>
   /// Accepts CurValueTypeSymbol directly, or wrapped in a typed expression.
   /// </summary>
   public Flowable MatchBeginDefineQuote( Sexp exp, Frame cframe, Environment env, Globals globals)
   {
      
      
      if(!((exp.equalp(TranslationSymbols.CurValueTypeSymbol)) || (exp.typedExpressionp() && exp.getExpression().equalp(TranslationSymbols.CurValueTypeSymbol))))
      {
         return KStream.theEmptyStream;
      }

      return cframe;
   }
   
   /// <summary>
   /// Accepts SngValueTypeSymbol directly, or wrapped in a typed expression.
   /// </summary>
   public Flowable MatchBeginDefineQuoteSymbol( Sexp exp, Frame cframe, Environment env, Globals globals)
   {
      
      
      if(!((exp.equalp(TranslationSymbols.SngValueTypeSymbol)) || (exp.typedExpressionp() && exp.getExpression().equalp(TranslationSymbols.SngValueTypeSymbol))))
      {
         return KStream.theEmptyStream;
      }

      return cframe;
   }
   
   /// <summary>
   /// Rule 0 matcher: a Single form, then a Double or Currency form (label 8), then exactly one
   /// operand bound to ExprSymbol (label 7). An empty args list gives the empty stream.
   /// </summary>
   public Flowable ExpandLambdaForm( Compound exp, Environment env, Globals globals)
   {
      
      Frame patternframe = PairFrame.nil;

      if ( exp != Compound.nil )
      {
         Flowable result;
         result = MatchLambdaArgsHead( exp.car, patternframe, env, globals );
         return result.flatmap(new GenericInternalFunction(this, 8, exp.cdr, env, globals));
      }
      
      return KStream.theEmptyStream;
   }
   
   /// <summary>
   /// Source operand of rule 0, matched against the frame from the Single check. Survivors go to
   /// label 7.
   /// </summary>
   public Flowable ExpandLambdaBody( Compound exp, Frame cframe, Environment env, Globals globals)
   {
      
      
      if ( exp != Compound.nil )
      {
         Flowable result;
         result = MatchLambdaQuasi( exp.car, cframe, env, globals );
         return result.flatmap(new GenericInternalFunction(this, 7, exp.cdr, env, globals));
      }
      
      return KStream.theEmptyStream;
   }
   
   /// <summary>
   /// Binds the single remaining operand to ExprSymbol. Any other count of remaining operands
   /// fails.
   /// </summary>
   public Flowable BindLambdaName( Compound exp, Frame cframe, Environment env, Globals globals)
   {
      
      
     if ( exp == Compound.nil || exp.cdr != Compound.nil )
      {
      }
      else
      {
         cframe = cframe.addBinding(new Binding(TranslationSymbols.ExprSymbol, exp.car));
         return cframe;
      }


      return KStream.theEmptyStream;

   }
   
   /// <summary>
   /// The Double form is tried first, and the Currency form is deferred to label 6.
   /// </summary>
   public Flowable MatchLambdaQuasi( Sexp exp, Frame cframe, Environment env, Globals globals)
   {
      
      Frame pairframe = cframe;
      Flowable leftresult = null;
      
      
      leftresult = MatchLambdaHead(exp, cframe, env, globals );
      return leftresult.interleave(new GenericPromise(this, 6, exp, pairframe, env, globals ));
   }
   
   public Flowable MatchLambdaQuoteForm( Sexp exp, Frame cframe, Environment env, Globals globals)
   {
      return(MatchLambdaQuoteTail(exp, cframe, env, globals));
   }
   
   /// <summary>
   /// The form must carry CurrencyTypeSymbol and have no operands.
   /// </summary>
   public Flowable MatchLambdaQuoteTail( Sexp exp, Frame cframe, Environment env, Globals globals)
   {
      
      
      if((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.CurrencyTypeSymbol)) != null)
      {
         return MatchLambdaTail(((Compound)exp).cdr, cframe, env, globals);

      }
      


      return KStream.theEmptyStream;
   }
   
   public Flowable MatchLambdaTail( Compound exp, Frame cframe, Environment env, Globals globals)
   {
      if ( exp == Compound.nil )
      {
         return(cframe);
      }
      
      return KStream.theEmptyStream;
   }
   
   /// <summary>
   /// The form must carry DoubleTypeSymbol and have no operands.
   /// </summary>
   public Flowable MatchLambdaHead( Sexp exp, Frame cframe, Environment env, Globals globals)
   {
      
      
      if((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.DoubleTypeSymbol)) != null)
      {
         return MatchLambdaHeadEnd(((Compound)exp).cdr, cframe, env, globals);

      }
      


      return KStream.theEmptyStream;
   }
   
   public Flowable MatchLambdaHeadEnd( Compound exp, Frame cframe, Environment env, Globals globals)
   {
      if ( exp == Compound.nil )
      {
         return(cframe);
      }
      
      return KStream.theEmptyStream;
   }
   
   /// <summary>
   /// Rule 0's first operand must be a SingleTypeSymbol form with no operands.
   /// </summary>
   public Flowable MatchLambdaArgsHead( Sexp exp, Frame cframe, Environment env, Globals globals)
   {
      
      
      if((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.SingleTypeSymbol)) != null)
      {
         return MatchLambdaArgsEnd(((Compound)exp).cdr, cframe, env, globals);

      }
      


      return KStream.theEmptyStream;
   }
   
   public Flowable MatchLambdaArgsEnd( Compound exp, Frame cframe, Environment env, Globals globals)
   {
      if ( exp == Compound.nil )
      {
         return(cframe);
      }
      
      return KStream.theEmptyStream;
   }
   
   /// <summary>
   /// Rewrite entry for rule 0. ExprSymbol is already bound in env.
   /// </summary>
   public Flowable ExpandTopLevel( Environment env, Globals globals)
   {
      return(ExpandTopLevelBody(env, globals));
   }

   /// <summary>
   /// Three patterns in order on the head of ExprSymbol. A literal becomes SngValueSymbol applied
   /// to its text, with no separate cast. A negated literal gets MinusOpSymbol around that.
   /// Anything else is cast to SingleSymbol called with no arguments.
   /// </summary>
   public Flowable ExpandTopLevelBody( Environment env, Globals globals)
   {
      Sexp pattern = env.lookupVariable(TranslationSymbols.ExprSymbol).getHead();
      
      Flowable transform;
      
      Frame cframe = PairFrame.nil;
      
      // Literal case: a Dbl- or Cur-typed list holding one string. Its characters, before any
      // trailing HashCharacter, go through StringSymbol and then SngValueSymbol.
      if((transform = MatchTopLevelHead(pattern, cframe, env, globals)) != KStream.theEmptyStream)
      {
         env = env.adjoin((Frame)transform.getHead());
         
         return env.lookupVariable(TranslationSymbols.SngValueSymbol).apply(env.lookupVariable(TranslationSymbols.StringSymbol).apply((env.lookupVariable(TranslationSymbols.ExpressionSymbol).crossAppend(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
      }
      else
      {

         // Negated literal: NegTypeSymbol around exactly one such list.
         if((transform = MatchTopLevelFunctor(pattern, cframe, env, globals)) != KStream.theEmptyStream)
         {
            env = env.adjoin((Frame)transform.getHead());
            return env.lookupVariable(TranslationSymbols.MinusOpSymbol).apply(env.lookupVariable(TranslationSymbols.SngValueSymbol).apply(env.lookupVariable(TranslationSymbols.StringSymbol).apply((env.lookupVariable(TranslationSymbols.ExpressionSymbol).crossAppend(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
         }
         else
         {
            // Fallback: ToResSymbol is applied to ExprSymbol and CastSymbol casts the result to
            // Single. No pattern bindings are added.
            transform = PairFrame.nil;
            env = env.adjoin((Frame)transform.getHead());
            return env.lookupVariable(TranslationSymbols.CastSymbol).apply(env.lookupVariable(TranslationSymbols.ToResSymbol).apply(env.lookupVariable(TranslationSymbols.ExprSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(TranslationSymbols.SingleSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
         }
      }

   }
   
   /// <summary>
   /// Negated-literal pattern for rule 0. The form must carry NegTypeSymbol, and its single operand
   /// is checked next.
   /// </summary>
   public Flowable MatchTopLevelFunctor( Sexp exp, Frame cframe, Environment env, Globals globals)
   {
      
      
      if((exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.NegTypeSymbol)) != null)
      {
         return MatchTopLevelOperandTail(((Compound)exp).cdr, cframe, env, globals);

      }
      


      return KStream.theEmptyStream;
   }
   
   /// <summary>
   /// Exactly one operand is required. Zero, or two or more, give the empty stream.
   /// </summary>
   public Flowable MatchTopLevelOperandTail( Compound exp, Frame cframe, Environment env, Globals globals)
   {
      
      
    if ( exp == Compound.nil || exp.cdr != Compound.nil )
      {
      }
      else
      {
         return MatchTopLevelOperand(exp.car, cframe, env, globals);
      }
      

      return KStream.theEmptyStream;
   }
   
   /// <summary>
   /// The operand must pass wfeCheckExpression to be walked as a literal list.
   /// </summary>
   public Flowable MatchTopLevelOperand( Sexp exp, Frame cframe, Environment env, Globals globals)
   {
      
      
      if((exp = WfeHelper.wfeCheckExpression(exp)) != null)
      {
         return MatchTopLevelOperandList((Compound)exp, cframe, env, globals);

      }
      


      return KStream.theEmptyStream;
   }
   
   /// <summary>
   /// The first literal element must be typed Dbl, or Cur through label 3. Frames then go to label
   /// 5 for the string.
   /// </summary>
   public Flowable MatchTopLevelOperandList( Compound exp, Frame cframe, Environment env, Globals globals)
   {
      
      
      if ( exp != Compound.nil )
      {
         Flowable result;
         result = MatchTopLevelFirstQuasi( exp.car, cframe, env, globals );
         return result.flatmap(new GenericInternalFunction(this, 5, exp.cdr, env, globals));
      }
      
      return KStream.theEmptyStream;
   }
   
   /// <summary>
   /// Exactly one element must follow the type tag.
   /// </summary>
   public Flowable MatchTopLevelHeadTail( Compound exp, Frame cframe, Environment env, Globals globals)
   {
      
      
    if ( exp == Compound.nil || exp.cdr != Compound.nil )
      {
      }
      else
      {
         return MatchTopLevelFirst(exp.car, cframe, env, globals);
      }
      

      return KStream.theEmptyStream;
   }
   
   /// <summary>
   /// A StringAtom continues as a character list, and any other element fails.
   /// </summary>
   public Flowable MatchTopLevelFirst( Sexp exp, Frame cframe, Environment env, Globals globals)
   {
      
      
      if(exp is StringAtom)
      {
         return MatchTopLevelFirstString(((StringAtom)exp).toCharList(), cframe, env, globals);

      }
      


      return KStream.theEmptyStream;
   }
   
   public Flowable MatchTopLevelFirstString( Compound exp, Frame cframe, Environment env, Globals globals)
   {
      
      
      return MatchTopLevelFirstSegment(exp, exp, cframe, env, globals);
   }
   
   /// <summary>
   /// The same trailing-HashCharacter scan as MatchSegmentLoop, with label 4 resuming one element
   /// past each hit.
   /// </summary>
   public Flowable MatchTopLevelFirstSegment( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
   {
      Frame pattframe = cframe;
      Flowable lflowable = null;
      
      SegmentAtom segment = new SegmentAtom(iseg, exp);
      
      
      cframe = cframe.addBinding(new Binding(TranslationSymbols.ExpressionSymbol, segment));
      while ( exp != Compound.nil )
      {
         if((lflowable = MatchTopLevelFirstSegmentRest( exp, cframe, env, globals)) != KStream.theEmptyStream)
         {
            return lflowable.interleave(new GenericPromise(this, 4, exp, iseg, pattframe, env, globals ));
         }
         
         exp = exp.cdr;
         segment.setEnd(exp);
      }

      return MatchTopLevelFirstSegmentRest( exp, cframe, env, globals);
   }
   
   public Flowable MatchTopLevelFirstSegmentRest( Compound exp, Frame cframe, Environment env, Globals globals)
   {
      return(MatchTopLevelFirstSegmentPair(exp, cframe, env, globals));
   }

   /// <summary>
   /// Accepts a nil rest or a lone HashCharacter, and nothing else.
   /// </summary>
   public Flowable MatchTopLevelFirstSegmentPair( Compound exp, Frame cframe, Environment env, Globals globals)
   {
      if( Compound.nil == exp)
      {
         return MatchTopLevelFirstEnd( exp, cframe, env, globals);
      }
      
      Flowable transform;
      
      if((transform = MatchTopLevelFirstEllipsis(exp.car, cframe, env, globals)) != KStream.theEmptyStream)
      {
         return MatchTopLevelFirstEnd(exp.cdr, (Frame)transform, env, globals).interleave(MatchTopLevelFirstEnd(exp, cframe, env, globals));
      }
      
     return MatchTopLevelFirstEnd( exp, cframe, env, globals);
   }
   
   /// <summary>
   /// An equalp test against HashCharacter. The frame is returned unchanged.
   /// </summary>
   public Flowable MatchTopLevelFirstEllipsis( Sexp exp, Frame cframe, Environment env, Globals globals)
   {
      if(!exp.equalp(ConversionSymbols.HashCharacter))
      {
         return KStream.theEmptyStream;
      }

      return cframe;
   }
   
   public Flowable MatchTopLevelFirstEnd( Compound exp, Frame cframe, Environment env, Globals globals)
   {
      if ( exp == Compound.nil )
      {
         return(cframe);
      }
      
      return KStream.theEmptyStream;
   }
   
   /// <summary>
   /// DblValueTypeSymbol is tried first, and CurValueTypeSymbol is deferred to label 3.
   /// </summary>
   public Flowable MatchTopLevelFirstQuasi( Sexp exp, Frame cframe, Environment env, Globals globals)
   {
      Frame pairframe = cframe;
      Flowable leftresult = null;
      
      
      leftresult = MatchTopLevelFirstQuote(exp, cframe, env, globals );
      return leftresult.interleave(new GenericPromise(this, 3, exp, pairframe, env, globals ));
   }
   
   /// <summary>
   /// Accepts CurValueTypeSymbol directly, or wrapped in a typed expression.
   /// </summary>
   public Flowable MatchTopLevelFirstQuoteSymbol( Sexp exp, Frame cframe, Environment env, Globals globals)
   {
      
      
      if(!((exp.equalp(TranslationSymbols.CurValueTypeSymbol)) || (exp.typedExpressionp() && exp.getExpression().equalp(TranslationSymbols.CurValueTypeSymbol))))
      {
         return KStream.theEmptyStream;
      }

      return cframe;
   }
   
   /// <summary>
   /// Accepts DblValueTypeSymbol directly, or wrapped in a typed expression.
   /// </summary>
   public Flowable MatchTopLevelFirstQuote( Sexp exp, Frame cframe, Environment env, Globals globals)
   {
      
      
      if(!((exp.equalp(TranslationSymbols.DblValueTypeSymbol)) || (exp.typedExpressionp() && exp.getExpression().equalp(TranslationSymbols.DblValueTypeSymbol))))
      {
         return KStream.theEmptyStream;
      }

      return cframe;
   }
   
   /// <summary>
   /// Plain literal pattern for rule 0. It follows the same steps as the negated path, using labels
   /// 2, 1 and 0.
   /// </summary>
   public Flowable MatchTopLevelHead( Sexp exp, Frame cframe, Environment env, Globals globals)
   {
      
      
      if((exp = WfeHelper.wfeCheckExpression(exp)) != null)
      {
         return MatchTopLevelTail((Compound)exp, cframe, env, globals);

      }
      


      return KStream.theEmptyStream;
   }
   
   /// <summary>
   /// The first literal element must be typed Dbl, or Cur through label 0, before label 2 checks
   /// the string.
   /// </summary>
   public Flowable MatchTopLevelTail( Compound exp, Frame cframe, Environment env, Globals globals)
   {
      
      
      if ( exp != Compound.nil )
      {
         Flowable result;
         result = MatchTopLevelQuasi( exp.car, cframe, env, globals );
         return result.flatmap(new GenericInternalFunction(this, 2, exp.cdr, env, globals));
      }
      
      return KStream.theEmptyStream;
   }
   
   /// <summary>
   /// Exactly one element must follow the type tag.
   /// </summary>
   public Flowable MatchTopLevelSingle( Compound exp, Frame cframe, Environment env, Globals globals)
   {
      
      
    if ( exp == Compound.nil || exp.cdr != Compound.nil )
      {
      }
      else
      {
         return MatchTopLevelString(exp.car, cframe, env, globals);
      }
      

      return KStream.theEmptyStream;
   }
   
   /// <summary>
   /// A StringAtom continues as a character list, and any other element fails.
   /// </summary>
   public Flowable MatchTopLevelString( Sexp exp, Frame cframe, Environment env, Globals globals)
   {
      
      
      if(exp is StringAtom)
      {
         return MatchTopLevelSegment(((StringAtom)exp).toCharList(), cframe, env, globals);

      }
      


      return KStream.theEmptyStream;
   }
   
   public Flowable MatchTopLevelSegment( Compound exp, Frame cframe, Environment env, Globals globals)
   {
      
      
      return MatchTopLevelSegmentLoop(exp, exp, cframe, env, globals);
   }
   
   /// <summary>
   /// The same trailing-HashCharacter scan as MatchSegmentLoop, with label 1 as the resuming
   /// promise. Only the first frame reaches ExpandTopLevelBody, so a trailing HashCharacter is left
   /// out of the text passed to StringSymbol.
   /// </summary>
   public Flowable MatchTopLevelSegmentLoop( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
   {
      Frame pattframe = cframe;
      Flowable lflowable = null;
      
      SegmentAtom segment = new SegmentAtom(iseg, exp);
      
      
      cframe = cframe.addBinding(new Binding(TranslationSymbols.ExpressionSymbol, segment));
      while ( exp != Compound.nil )
      {
         if((lflowable = MatchTopLevelSegmentRest( exp, cframe, env, globals)) != KStream.theEmptyStream)
         {
            return lflowable.interleave(new GenericPromise(this, 1, exp, iseg, pattframe, env, globals ));
         }
         
         exp = exp.cdr;
         segment.setEnd(exp);
      }

      return MatchTopLevelSegmentRest( exp, cframe, env, globals);
   }
   
   public Flowable MatchTopLevelSegmentRest( Compound exp, Frame cframe, Environment env, Globals globals)
   {
      return(MatchTopLevelSegmentPair(exp, cframe, env, globals));
   }

   /// <summary>
   /// Accepts a nil rest or a lone HashCharacter.
   /// </summary>
   public Flowable MatchTopLevelSegmentPair( Compound exp, Frame cframe, Environment env, Globals globals)
   {
      if( Compound.nil == exp)
      {
         return MatchTopLevelEnd( exp, cframe, env, globals);
      }
      
      Flowable transform;
      
      if((transform = MatchTopLevelEllipsis(exp.car, cframe, env, globals)) != KStream.theEmptyStream)
      {
         return MatchTopLevelEnd(exp.cdr, (Frame)transform, env, globals).interleave(MatchTopLevelEnd(exp, cframe, env, globals));
      }
      
     return MatchTopLevelEnd( exp, cframe, env, globals);
   }
   
   /// <summary>
   /// An equalp test against HashCharacter. Nothing is bound for the suffix.
   /// </summary>
   public Flowable MatchTopLevelEllipsis( Sexp exp, Frame cframe, Environment env, Globals globals)
   {
      if(!exp.equalp(ConversionSymbols.HashCharacter))
      {
         return KStream.theEmptyStream;
      }

      return cframe;
   }
   
   public Flowable MatchTopLevelEnd( Compound exp, Frame cframe, Environment env, Globals globals)
   {
      if ( exp == Compound.nil )
      {
         return(cframe);
      }
      
      return KStream.theEmptyStream;
   }
   
   /// <summary>
   /// DblValueTypeSymbol is tried first, and CurValueTypeSymbol is deferred to label 0.
   /// </summary>
   public Flowable MatchTopLevelQuasi( Sexp exp, Frame cframe, Environment env, Globals globals)
   {
      Frame pairframe = cframe;
      Flowable leftresult = null;
      
      
      leftresult = MatchTopLevelQuote(exp, cframe, env, globals );
      return leftresult.interleave(new GenericPromise(this, 0, exp, pairframe, env, globals ));
   }
   
   /// <summary>
   /// Accepts CurValueTypeSymbol directly, or wrapped in a typed expression.
   /// </summary>
   public Flowable MatchTopLevelQuoteSymbol( Sexp exp, Frame cframe, Environment env, Globals globals)
   {
      
      
      if(!((exp.equalp(TranslationSymbols.CurValueTypeSymbol)) || (exp.typedExpressionp() && exp.getExpression().equalp(TranslationSymbols.CurValueTypeSymbol))))
      {
         return KStream.theEmptyStream;
      }

      return cframe;
   }
   
   /// <summary>
   /// Accepts DblValueTypeSymbol directly, or wrapped in a typed expression. typedExpressionp is
   /// checked before getExpression is called.
   /// </summary>
   public Flowable MatchTopLevelQuote( Sexp exp, Frame cframe, Environment env, Globals globals)
   {
      
      
      if(!((exp.equalp(TranslationSymbols.DblValueTypeSymbol)) || (exp.typedExpressionp() && exp.getExpression().equalp(TranslationSymbols.DblValueTypeSymbol))))
      {
         return KStream.theEmptyStream;
      }

      return cframe;
   }
}
}
