/*
 * Implements a family of closures, selected by closureid, that match a declaration form headed by
 * KernelSymbols.VbSubDeclSymbol and build a result from the bindings the match produces. Matching
 * runs as chains of Bind methods. Each one adds Bindings to a Frame and returns either that frame
 * or KStream.theEmptyStream when the match fails. Steps that can yield several frames continue
 * through flatmap or interleave, using a GenericInternalFunction or GenericPromise that carries a
 * label and a state array; call() maps each label back to the next method. Closure 0 makes closure
 * 1, which splits the declaration's name at its last separator and defines ResultSymbol; closure 2
 * rebuilds the declaration under a new name, and closure 3 captures a function for closure 4 to
 * apply.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_xfc_dmbttft_fwfout_mtq {
    /// <summary>
    /// closureid picks the behavior in apply, and env is the environment held by the base
    /// ClosureAtom; each matched frame is adjoined to env before a closure body runs.
    /// </summary>
    [Serializable()]
    public class AmbClosure : ClosureAtom {

           /// <summary>
           /// Accepts exactly one argument: nil, or a list with more than one element, fails with
           /// the empty stream. The argument is bound to CallCorrectionSymbol in a fresh frame,
           /// where ApplyWithNilArgs later looks it up.
           /// </summary>
           public Flowable BindSingleArgument( Compound exp, Environment env, Globals globals) {
            Frame rslt = PairFrame.nil;
            if( exp == Compound.nil || exp.cdr != Compound.nil ) { return
               KStream.theEmptyStream;} 
            rslt = rslt.addBinding( new Binding( KernelSymbols.CallCorrectionSymbol,
             ( Flowable) exp.car ));
            return rslt ; 
        }
        /// <summary>
        /// Closure 3's body returns closure 4 over the environment holding CallCorrectionSymbol, so
        /// the function given to closure 3 is kept for the later call.
        /// </summary>
        public Flowable CreateSingleArgClosure( Environment env, Globals globals) {
            return new AmbClosure( 4, env, globals); 
        }
           /// <summary>
           /// Uses the same one-argument check as BindSingleArgument, but binds the argument to
           /// ExpSymbol for closure 4.
           /// </summary>
           public Flowable BindFunctorArgument( Compound exp, Environment env, Globals globals) {
            Frame rslt = PairFrame.nil;
            if( exp == Compound.nil || exp.cdr != Compound.nil ) { return
               KStream.theEmptyStream;} 
            rslt = rslt.addBinding( new Binding( KernelSymbols.ExpSymbol,
             ( Flowable) exp.car ));
            return rslt ; 
        }
        /// <summary>
        /// Applies the function stored under CallCorrectionSymbol to a one-element list holding the
        /// value of ExpSymbol. For example, calling closure 3 with f and then closure 4 with x
        /// yields f applied to (x); the exp passed on is null.
        /// </summary>
        public Flowable ApplyWithNilArgs( Environment env, Globals globals) {
            return ( env.lookupVariable( KernelSymbols.CallCorrectionSymbol).apply(         
                    env.lookupVariable( KernelSymbols.ExpSymbol).crossCons(
                      ( Compound.nil))
                    ,
                          null, globals));
        }
        /// <summary>
        /// Closure 2's argument match needs exactly two arguments. The first is bound to
        /// NewMethodNameSymbol, and the second must be a declaration form, which BindCheckedFunctor
        /// checks.
        /// </summary>
        public Flowable BindTwoArguments( Compound exp, Environment env,
             Globals globals) {
            Frame rslt = PairFrame.nil;
            // exp--first
            bool condition = (exp == Compound.nil);
            if (!condition) {
                
                rslt = rslt.addBinding( new Binding( KernelSymbols.NewMethodNameSymbol ,
                       /* (car exp) */ ( Flowable) exp.car ));   
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }

            // Once the first argument is consumed, exactly one must remain; nil or more than one
            // fails.
            condition = (exp == Compound.nil || exp.cdr != Compound.nil);
            if (!condition) {

            return(   this.BindCheckedFunctor( exp.car, rslt,
                            env, globals ));
            }
            else  {
                return KStream.theEmptyStream;
            }
        }


        /// <summary>
        /// A null result from WfeHelper.wfeFunctorCheckExpression fails the match. Any other result
        /// is treated as a Compound whose cdr, the declaration's fields, goes to
        /// BindThreeArguments.
        /// </summary>
        public Flowable BindCheckedFunctor( Sexp exp, Frame cframe,
             Environment env, Globals globals) { 
           // exp--then-call-check
           if( ( exp = WfeHelper.wfeFunctorCheckExpression(  exp, KernelSymbols.VbSubDeclSymbol)) !=
                           null) { 
                              return BindThreeArguments( ( ( Compound) exp).cdr, cframe, env, globals );
                    
           }  
           return KStream.theEmptyStream ;
        }

        /// <summary>
        /// Binds the first field to ModifiersSymbol and the second to TypeSymbol. The third, the
        /// name, is matched by EvaluateOperandStream, and each frame it yields continues through
        /// label 11 into BindRestSegment with the fields after the name. Fewer than three fields
        /// fails with the empty stream.
        /// </summary>
        public Flowable BindThreeArguments( Compound exp, Frame cframe,
             Environment env, Globals globals) {
            // exp--first
            bool condition = (exp == Compound.nil);
            if (!condition) {
                cframe = cframe.addBinding( new Binding( KernelSymbols.ModifiersSymbol ,
                       /* (car exp) */ ( Flowable) exp.car ));   
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            // exp--second
       condition = (exp == Compound.nil);
            if (!condition) {
                cframe = cframe.addBinding( new Binding( KernelSymbols.TypeSymbol ,
                       /* (car exp) */ ( Flowable) exp.car ));   
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }

                
                condition = (exp == Compound.nil);
                if (!condition) {
                    return (EvaluateOperandStream( exp.car, cframe, env, globals)).flatmap( new GenericInternalFunction( this, 11, new object[]{ exp.cdr, env, globals}));
                }
                else {
                    return KStream.theEmptyStream;
                }
        }
        /// <summary>
        /// Binds the field after the name to ArgsSymbol and leaves the remaining fields to
        /// BindSegmentTail; if that field is missing, the match fails.
        /// </summary>
        public Flowable BindRestSegment( Compound exp, Frame cframe,
             Environment env, Globals globals) {
            // exp--first
            bool condition = (exp == Compound.nil);
            if (!condition) {
                cframe = cframe.addBinding( new Binding( KernelSymbols.ArgsSymbol ,
                       /* (car exp) */ ( Flowable) exp.car ));   
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            return BindSegmentTail( exp, exp , cframe, env, globals);
        }


        /// <summary>
        /// Splits the remaining fields into ImpsSymbol, a SegmentAtom running from iseg up to exp,
        /// and CodeSymbol, the final field. BindLastArgument succeeds only when exactly one field
        /// is left, so fields (a b c) give Imps = (a b) and Code = c, while (c) alone gives an
        /// empty Imps. An empty remainder fails.
        /// </summary>
        public Flowable BindSegmentTail( Compound exp, Compound iseg,
             Frame cframe, Environment env, Globals globals) {
            // old_cframe is the frame before the Imps binding, so a scan resumed through label 10
            // adds its own new segment instead of stacking onto this one.
            Frame old_cframe = cframe;
            Flowable result = null; 
            SegmentAtom segment = new SegmentAtom( iseg, exp);
            cframe = cframe.addBinding( new Binding( KernelSymbols.ImpsSymbol,segment));
            while( exp != Compound.nil) { 
               // On success the method returns at once, which fixes the end of the segment held in
               // the returned frame. The result is interleaved with a promise for label 10, which
               // restarts the scan one field further on from the same iseg.
               if(
                ( result = BindLastArgument( exp, cframe, env, globals)) != 
                           KStream.theEmptyStream) { return
                ( result).interleave( (Forzable) new GenericPromise( this, 10, new object []{ exp, iseg, old_cframe, env, globals }));
            
           }
                // Advancing exp and moving the segment end together keeps Imps covering exactly
                // the fields skipped so far.
                exp = exp.cdr;
                segment.setEnd(exp);
           }
           return BindLastArgument( exp, cframe, env,
                  globals);
        }
        /// <summary>
        /// Succeeds only for a one-element list, binding that element to CodeSymbol and returning
        /// the frame itself as the single solution.
        /// </summary>
        public Flowable BindLastArgument( Compound exp, Frame cframe,
             Environment env, Globals globals) {
            // exp--binding1
            bool condition = ( exp == Compound.nil || exp.cdr != Compound.nil );
            if (!condition) {
                cframe = cframe.addBinding( new Binding( KernelSymbols.CodeSymbol ,
                       /* (car exp) */ ( Flowable) exp.car ));   
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches the name field through ConvertStringAtom; each resulting frame continues through
        /// label 9, which binds the whole name.
        /// </summary>
        public Flowable EvaluateOperandStream( Sexp exp, Frame cframe,
             Environment env, Globals globals) { Flowable result = null;
            return  ( result = ConvertStringAtom( exp, cframe, env, globals)).flatmap( new GenericInternalFunction( this, 9, new object[]{ exp, env, globals}));
        }


        /// <summary>
        /// Binds the unsplit name expression to SubNameSymbol, next to the CompName and EventName
        /// pieces already in the frame.
        /// </summary>
        public Flowable BindSexpArgument( Sexp exp, Frame cframe,
             Environment env, Globals globals) {
           return  ( cframe = cframe.addBinding( 
                                new Binding( KernelSymbols.SubNameSymbol , exp)));
        }

        /// <summary>
        /// Only a StringAtom name can match. Its characters become a list for the split search, and
        /// any other expression fails.
        /// </summary>
        public Flowable ConvertStringAtom( Sexp exp, Frame cframe,
             Environment env, Globals globals) {

            if ( exp is StringAtom) { 
           return ExpandCharList(                 ( ( StringAtom) exp).toCharList(), 
              cframe, env, globals);    
            } 
            return KStream.theEmptyStream ; 
        }
        public Flowable ExpandCharList( Compound exp, Frame cframe,
             Environment env, Globals globals) {
            return  BindStringSegment( exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Searches the name's characters for a split point. CompNameSymbol is bound to the segment
        /// before the current position, and SkipFirstIfNotLiteral must accept the rest starting at
        /// a separator. The part after the separator may not contain another separator, so only the
        /// last one succeeds: writing the separator as _, "A_B_C" gives CompName "A_B" and
        /// EventName "C". A name with no separator fails.
        /// </summary>
        public Flowable BindStringSegment( Compound exp, Compound iseg,
             Frame cframe, Environment env, Globals globals) {
            Frame old_cframe = cframe;
            Flowable result = null; 
            SegmentAtom segment = new SegmentAtom( iseg, exp);
            cframe = cframe.addBinding( new Binding( KernelSymbols.CompNameSymbol,segment));
            while( exp != Compound.nil) { 
               // A success is interleaved with label 8, which retries from the next character
               // using old_cframe, the frame without this CompName binding.
               if(
                ( result = SkipFirstIfNotLiteral( exp, cframe, env, globals)) != 
                           KStream.theEmptyStream) { return
                ( result).interleave( (Forzable) new GenericPromise( this, 8, new object []{ exp, iseg, old_cframe, env, globals }));
            
           }
                // Moving the segment end with exp keeps CompName equal to the characters passed
                // over so far.
                exp = exp.cdr;
                segment.setEnd(exp);
           }
           return SkipFirstIfNotLiteral( exp, cframe, env,
                  globals);
        }
        public Flowable SkipFirstIfNotLiteral( Compound exp, Frame cframe,
             Environment env, Globals globals) {
            // The prefix must be followed by an underscore, which is dropped; a nil remainder
            // fails the match.
            if( exp != Compound.nil && exp.car.equalp( Literals.UnderscoreChar)) {
            exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            return BindSegmentForms( exp, exp , cframe, env, globals);
        }


        /// <summary>
        /// Binds EventNameSymbol to the characters after the separator and checks each one with
        /// CheckSexpMatch, which rejects the separator itself. iframe is the frame used for the
        /// checks, while cframe carries the EventName binding and is what ReturnIfEmpty returns
        /// once every character passes. An empty remainder, as for a name ending in the separator,
        /// passes with an empty EventName.
        /// </summary>
        public Flowable BindSegmentForms( Compound exp, Compound iseg,
             Frame cframe, Environment env, Globals globals) {
            Flowable result = null; 
           Frame iframe = cframe;
            SegmentAtom segment = new SegmentAtom( iseg, exp);
            cframe = cframe.addBinding( new Binding( KernelSymbols.EventNameSymbol,segment));
            while( exp != Compound.nil) { 
               if(
                ( result = CheckSexpMatch( exp.car, iframe, env, globals)) != 
                           KStream.theEmptyStream) { 
                exp = exp.cdr;
                  // A single-frame result is unwrapped and the loop continues. A result with
                  // several frames continues through label 7 from the already advanced exp.
                  if ( result.isSingletonStream()) {
                   iframe = ( Frame) result.getHead();
              }
              else return
                               ( result).flatmap( new GenericInternalFunction( this, 7, new object []{ exp, iseg, env, globals }));
            
           }
           else return ReturnIfEmpty( exp, cframe, env, globals);                segment.setEnd(exp);
           }
           // This line is reached only after every character has been checked, so exp is nil here
           // and cframe is returned.
           return ReturnIfEmpty( exp, cframe, env, globals);
        }
        /// <summary>
        /// Inverts MatchSexpLiteral: a character equal to Literals.UnderscoreChar fails, and any
        /// other character passes with the frame unchanged.
        /// </summary>
        public Flowable CheckSexpMatch( Sexp exp, Frame cframe,
                Environment env, Globals globals) {
        if (MatchSexpLiteral(exp, cframe, env, globals) != KStream.theEmptyStream) {
                return KStream.theEmptyStream;}
            return cframe;}


        /// <summary>
        /// Serves both as the rejection inside the loop, where exp is not nil and the empty stream
        /// results, and as the final success once all input is consumed.
        /// </summary>
        public Flowable ReturnIfEmpty( Compound exp, Frame cframe,
             Environment env, Globals globals) { 
           if( exp == Compound.nil) { return cframe;}   
            return KStream.theEmptyStream;}


        /// <summary>
        /// Succeeds only when exp equals Literals.UnderscoreChar by equalp.
        /// </summary>
        public Flowable MatchSexpLiteral( Sexp exp, Frame cframe,
             Environment env, Globals globals) {
           if ( ! exp.equalp( Literals.UnderscoreChar)) { 
                return KStream.theEmptyStream;}
            return cframe;    }

        /// <summary>
        /// Closure 2's body applies the VbSubDecl function to a list built from the bindings. First
        /// comes the Segment function applied to a list holding PublicModifier called with no
        /// arguments, replacing the original modifiers. Then come the original Type, and the
        /// string-append of CompName made into a string, Literals.UnderscoreString and
        /// NewMethodName. Then Args, the Imps elements spliced in by crossAppend, and Code last.
        /// For a name "Btn_Click" and a first argument n, the new name joins "Btn", that separator
        /// string and n.
        /// </summary>
        public Flowable  BuildApplicationExpression( Environment env, Globals globals) {
            return env.lookupVariable( KernelSymbols.VbSubDeclSymbol).apply(
                    env.lookupVariable( KernelSymbols.SegmentSymbol).apply(
                        env.lookupVariable( KernelSymbols.PublicModifierSymbol).apply( Compound.nil, null, globals)
                        .crossCons( Compound.nil),
                        null, globals)
                    .crossCons( env.lookupVariable( KernelSymbols.TypeSymbol).crossCons(
                        env.lookupVariable( KernelSymbols.StringAppendSymbol).apply(
                            env.lookupVariable( KernelSymbols.StringSymbol).apply(
                                env.lookupVariable( KernelSymbols.CompNameSymbol).crossAppend( Compound.nil),
                                null, globals)
                            .crossCons( ( ( Sexp) Literals.UnderscoreString).crossCons(
                                env.lookupVariable( KernelSymbols.NewMethodNameSymbol).crossCons( Compound.nil))),
                            null, globals)
                        .crossCons( env.lookupVariable( KernelSymbols.ArgsSymbol).crossCons(
                            env.lookupVariable( KernelSymbols.ImpsSymbol).crossAppend(
                                env.lookupVariable( KernelSymbols.CodeSymbol).crossCons( Compound.nil)))))),
                    null, globals);
        }

        /// <summary>
        /// Closure 0's body returns closure 1 over its environment with an empty frame adjoined.
        /// </summary>
        public Flowable CreateEnvClosure( Environment env, Globals globals) {
            return new AmbClosure( 1, env, globals); 
        }
           /// <summary>
           /// Closure 1 takes exactly one argument, the declaration, and matches it from an empty
           /// frame.
           /// </summary>
           public Flowable BindFirstOperand( Compound exp, Environment env, Globals globals) {
            Frame rslt = PairFrame.nil;
            if( exp == Compound.nil || exp.cdr != Compound.nil ) { return
               KStream.theEmptyStream;} 
            return EvaluateOperandsFlat( exp.car, rslt, env, globals);
        }
        /// <summary>
        /// Each frame from CheckFunctorOperands continues through label 5, which stores the whole
        /// declaration under OriginalExpSymbol.
        /// </summary>
        public Flowable EvaluateOperandsFlat( Sexp exp, Frame cframe, Environment env, Globals globals) {
            return ( (                
                     CheckFunctorOperands( exp, cframe, env, globals))
                   ).flatmap( new GenericInternalFunction( this, 5, new object[]{
                  exp, env, globals}));
        }
        /// <summary>
        /// Keeps the complete matched expression so DefineCombinationResult can pass it on
        /// unchanged.
        /// </summary>
        public Flowable BindSexpToFrame( Sexp exp, Frame cframe,
             Environment env, Globals globals) {
            cframe = cframe.addBinding( new Binding( KernelSymbols.OriginalExpSymbol, exp));
            return cframe;
        }
        /// <summary>
        /// Performs the same functor check as BindCheckedFunctor, here feeding the declaration's
        /// fields to BindThreeFromArgs.
        /// </summary>
        public Flowable CheckFunctorOperands( Sexp exp, Frame cframe,
             Environment env, Globals globals) {
           // exp--er-then-call
            if( ( exp = WfeHelper.wfeFunctorCheckExpression(
                          exp, KernelSymbols.VbSubDeclSymbol)) != null) {
              return BindThreeFromArgs(
                    /* (cdr exp) */ ( ( Compound) exp).cdr , cframe, env, globals
                    );
           }
           return KStream.theEmptyStream ; 
       }
        /// <summary>
        /// For closure 1, binds Modifiers and Type, then passes the name to EvaluateFirstOperand
        /// and the remaining fields through label 4. Fewer than three fields fails.
        /// </summary>
        public Flowable BindThreeFromArgs( Compound exp, Frame cframe,
             Environment env, Globals globals) {
            // exp--first
            bool condition = (exp == Compound.nil);
            if (!condition) {
                cframe = cframe.addBinding( new Binding( KernelSymbols.ModifiersSymbol ,
                       /* (car exp) */ ( Flowable) exp.car ));   
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            // exp--second
 
            condition = (exp == Compound.nil);
            if (!condition) {
                cframe = cframe.addBinding( new Binding( KernelSymbols.TypeSymbol ,
                       /* (car exp) */ ( Flowable) exp.car ));   
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }

                condition = (exp == Compound.nil);
                if (!condition) {
                    return (EvaluateFirstOperand( exp.car, cframe, env, globals)).flatmap( new GenericInternalFunction( this, 4, new object[]{ exp.cdr, env, globals}));
                }
                else {
                    return KStream.theEmptyStream;
                }
        }
        /// <summary>
        /// Binds Args, then lets BindSegmentRest split what remains into Imps and Code.
        /// </summary>
        public Flowable BindRestAfterFirst( Compound exp, Frame cframe,
             Environment env, Globals globals) {
            // exp--first
            bool condition = (exp == Compound.nil);
            if (!condition) {
                cframe = cframe.addBinding( new Binding( KernelSymbols.ArgsSymbol ,
                       /* (car exp) */ ( Flowable) exp.car ));   
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            return BindSegmentRest( exp, exp , cframe, env, globals);
        }


        /// <summary>
        /// Performs the same last-field split as BindSegmentTail, resuming through label 3 after a
        /// success.
        /// </summary>
        public Flowable BindSegmentRest( Compound exp, Compound iseg,
             Frame cframe, Environment env, Globals globals) {
            Frame old_cframe = cframe;
            Flowable result = null; 
            SegmentAtom segment = new SegmentAtom( iseg, exp);
            cframe = cframe.addBinding( new Binding( KernelSymbols.ImpsSymbol,segment));
            while( exp != Compound.nil) { 
               if(
                ( result = BindSingleFrame( exp, cframe, env, globals)) != 
                           KStream.theEmptyStream) { return
                ( result).interleave( (Forzable) new GenericPromise( this, 3, new object []{ exp, iseg, old_cframe, env, globals }));
            
           }
                exp = exp.cdr;
                segment.setEnd(exp);
           }
           return BindSingleFrame( exp, cframe, env,
                  globals);
        }
        /// <summary>
        /// A single remaining field becomes CodeSymbol; nil or more than one field fails.
        /// </summary>
        public Flowable BindSingleFrame( Compound exp, Frame cframe,
             Environment env, Globals globals) {
            // exp--binding1
            bool condition = ( exp == Compound.nil || exp.cdr != Compound.nil );
            if (!condition) {
                cframe = cframe.addBinding( new Binding( KernelSymbols.CodeSymbol ,
                       /* (car exp) */ ( Flowable) exp.car ));   
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches the name through ConvertStringOperand; label 2 then binds the whole name to
        /// SubNameSymbol.
        /// </summary>
        public Flowable EvaluateFirstOperand( Sexp exp, Frame cframe,
             Environment env, Globals globals) { Flowable result = null;
            return  ( result = ConvertStringOperand( exp, cframe, env, globals)).flatmap( new GenericInternalFunction( this, 2, new object[]{ exp, env, globals}));
        }


        public Flowable BindSexpToFrameTwo( Sexp exp, Frame cframe,
             Environment env, Globals globals) {
           return  ( cframe = cframe.addBinding( 
                                new Binding( KernelSymbols.SubNameSymbol , exp)));
        }

        /// <summary>
        /// Names that are not a StringAtom fail; a string name is split as a character list.
        /// </summary>
        public Flowable ConvertStringOperand( Sexp exp, Frame cframe,
             Environment env, Globals globals) {

            if ( exp is StringAtom) { 
           return BindCharListSegment(                 ( ( StringAtom) exp).toCharList(), 
              cframe, env, globals);    
            } 
            return KStream.theEmptyStream ; 
        }
        public Flowable BindCharListSegment( Compound exp, Frame cframe,
             Environment env, Globals globals) {
            return  BindSegmentWithHead( exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// CompNameSymbol covers the characters before the last separator, and label 1 resumes the
        /// scan one character further on using old_cframe.
        /// </summary>
        public Flowable BindSegmentWithHead( Compound exp, Compound iseg,
             Frame cframe, Environment env, Globals globals) {
            Frame old_cframe = cframe;
            Flowable result = null; 
            SegmentAtom segment = new SegmentAtom( iseg, exp);
            cframe = cframe.addBinding( new Binding( KernelSymbols.CompNameSymbol,segment));
            while( exp != Compound.nil) { 
               if(
                ( result = SkipFirstNonLiteral( exp, cframe, env, globals)) != 
                           KStream.theEmptyStream) { return
                ( result).interleave( (Forzable) new GenericPromise( this, 1, new object []{ exp, iseg, old_cframe, env, globals }));
            
           }
                exp = exp.cdr;
                segment.setEnd(exp);
           }
           return SkipFirstNonLiteral( exp, cframe, env,
                  globals);
        }
        /// <summary>
        /// Requires the current character to be Literals.UnderscoreChar and drops it. Nil or any
        /// other character fails, which makes the caller move the split point forward.
        /// </summary>
        public Flowable SkipFirstNonLiteral( Compound exp, Frame cframe,
             Environment env, Globals globals) {
            if( exp != Compound.nil && exp.car.equalp( Literals.UnderscoreChar)) {
            exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            return BindLiteralSegment( exp, exp , cframe, env, globals);
        }


        /// <summary>
        /// Binds EventNameSymbol to the characters after the separator and fails if any of them is
        /// a separator; label 0 continues when a check yields several frames.
        /// </summary>
        public Flowable BindLiteralSegment( Compound exp, Compound iseg,
             Frame cframe, Environment env, Globals globals) {
            Flowable result = null; 
           Frame iframe = cframe;
            SegmentAtom segment = new SegmentAtom( iseg, exp);
            cframe = cframe.addBinding( new Binding( KernelSymbols.EventNameSymbol,segment));
            while( exp != Compound.nil) { 
               if(
                ( result = MatchOperandLiteral( exp.car, iframe, env, globals)) != 
                           KStream.theEmptyStream) { 
                exp = exp.cdr;
                  if ( result.isSingletonStream()) {
                   iframe = ( Frame) result.getHead();
              }
              else return
                               ( result).flatmap( new GenericInternalFunction( this, 0, new object []{ exp, iseg, env, globals }));
            
           }
           else return ReturnFrameIfNil( exp, cframe, env, globals);                segment.setEnd(exp);
           }
           return ReturnFrameIfNil( exp, cframe, env, globals);
        }
        /// <summary>
        /// Succeeds with the frame for any character except Literals.UnderscoreChar.
        /// </summary>
        public Flowable MatchOperandLiteral( Sexp exp, Frame cframe,
                Environment env, Globals globals) {
        if (MatchLiteralSexp(exp, cframe, env, globals) != KStream.theEmptyStream) {
                return KStream.theEmptyStream;}
            return cframe;}


        /// <summary>
        /// Returns the frame only when all characters were consumed; otherwise it returns the empty
        /// stream.
        /// </summary>
        public Flowable ReturnFrameIfNil( Compound exp, Frame cframe,
             Environment env, Globals globals) { 
           if( exp == Compound.nil) { return cframe;}   
            return KStream.theEmptyStream;}


        /// <summary>
        /// Succeeds only on a character equal to Literals.UnderscoreChar.
        /// </summary>
        public Flowable MatchLiteralSexp( Sexp exp, Frame cframe,
             Environment env, Globals globals) {
           if ( ! exp.equalp( Literals.UnderscoreChar)) { 
                return KStream.theEmptyStream;}
            return cframe;    }

        /// <summary>
        /// Closure 1's body defines ResultSymbol in env as Seq applied to two items. The first is
        /// LogAndGetEwi applied to WcEventNotSupportedLog and the EventName characters made into a
        /// string; the second is OriginalExp. forceAllSolutions runs the definition to completion
        /// before Result is looked up and returned.
        /// </summary>
        public Flowable  DefineCombinationResult( Environment env, Globals globals) {
            ( ( Sexp) env.defineVariable( KernelSymbols.ResultSymbol,
                    env.lookupVariable( KernelSymbols.SeqSymbol).apply(
                        env.lookupVariable( KernelSymbols.LogAndGetEwiSymbol).apply(
                            env.lookupVariable( KernelSymbols.WcEventNotSupportedLog).crossCons(
                                env.lookupVariable( KernelSymbols.StringSymbol).apply(
                                    env.lookupVariable( KernelSymbols.EventNameSymbol).crossAppend( Compound.nil),
                                    null, globals)
                                .crossCons( Compound.nil)),
                            null, globals)
                        .crossCons( env.lookupVariable( KernelSymbols.OriginalExpSymbol).crossCons( Compound.nil)),
                        null, globals))).forceAllSolutions();
                    return env.lookupVariable( KernelSymbols.ResultSymbol);       
        }

    /// <summary>
    /// Resumes a matching chain. label picks the step, state holds the values saved when the
    /// GenericInternalFunction or GenericPromise was built, and arg is the frame the stream
    /// delivered. Labels 10, 8, 3 and 1 restart a segment scan at the cdr of the saved position
    /// with the saved frame. Labels 11, 9, 7, 5, 4, 2 and 0 take arg as the current frame, and
    /// labels 12 and 6 run a body once per solution.
    /// </summary>
    public override Flowable call(
       int label, object[] state, Sexp arg) {
        Flowable result =null; 
		switch(label) {
       case 12:
		// InternalFunction.addjoinresult is a static field shared by every instance; the adjoined
		// environment is written there and read on the next line.
		InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
		result = BuildApplicationExpression( InternalFunction.addjoinresult, (Globals)state[0]);
		break;
       case 11:
		result = BindRestSegment( ( Compound)state[0],
( Frame)arg, ( Environment)state[1], ( Globals)state[2]);
		break;
       case 10:
		result = BindSegmentTail( ( ( Compound)state[0]).
cdr, ( Compound)state[1],
( Frame)state[2], ( Environment)state[3], ( Globals)state[4]);
		break;
       case 9:
		result = BindSexpArgument( ( Sexp)state[0], ( Frame)arg,
( Environment)state[1], ( Globals)state[2]);
		break;
       case 8:
		result = BindStringSegment( ( ( Compound)state[0]).
cdr, ( Compound)state[1],
( Frame)state[2], ( Environment)state[3], ( Globals)state[4]);
		break;
       case 7:
		result = BindSegmentForms( ( Compound)state[0], ( Compound)state[1], ( Frame)arg,
( Environment)state[2], ( Globals)state[3]);
		break;
       case 6:
		InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
		result = DefineCombinationResult( InternalFunction.addjoinresult, (Globals)state[0]);
		break;
       case 5:
		result = BindSexpToFrame( ( Sexp)state[0],
( Frame)arg, ( Environment)state[1], ( Globals)state[2]);
		break;
       case 4:
		result = BindRestAfterFirst( ( Compound)state[0], ( Frame)arg,
( Environment)state[1], ( Globals)state[2]);
		break;
       case 3:
		result = BindSegmentRest( ( ( Compound)state[0]).
cdr, ( Compound)state[1],
( Frame)state[2], ( Environment)state[3], ( Globals)state[4]);
		break;
       case 2:
		result = BindSexpToFrameTwo( ( Sexp)state[0],
( Frame)arg, ( Environment)state[1], ( Globals)state[2]);
		break;
       case 1:
		result = BindSegmentWithHead( ( ( Compound)state[0]).
cdr, ( Compound)state[1],
( Frame)state[2], ( Environment)state[3], ( Globals)state[4]);
		break;
       case 0:
		result = BindLiteralSegment( ( Compound)state[0], ( Compound)state[1], ( Frame)arg,
( Environment)state[2], ( Globals)state[3]);
		break;
		}		return result ; 
    } 

    /// <summary>
    /// Selects the branch taken in apply; only the values 0 through 4 are handled, and getcopy
    /// carries the value over.
    /// </summary>
    public int closureid = 0 ;
    /// <summary>
    /// globals is accepted but not stored; only env reaches the base class.
    /// </summary>
    public AmbClosure( int cid, Environment env, Globals globals) : base(env) {
       closureid = cid; }
        
        /// <summary>
        /// Matches args for the current closureid and, on success, runs the body in env extended
        /// with the head frame of the match. env_slot holds the match, with the empty stream
        /// meaning no match. For closures 1 and 2, a caller exp equal to CallXOperatorSymbol gets
        /// every solution lazily through labels 6 and 12.
        /// </summary>
        public override Flowable apply ( Compound args, Flowable exp, Globals globals) {
            Flowable rslt = null; Flowable env_slot = null;


            switch ( closureid) {
            case( 4):
            if( ( env_slot = BindFunctorArgument( args, env, globals)) != KStream.theEmptyStream) { 
            rslt = ApplyWithNilArgs( env.adjoin(( Frame) ( env_slot).getHead()), globals);
            }
            break;

            case( 1):
            if( ( env_slot = BindFirstOperand( args, env, globals)) != KStream.theEmptyStream) { 
             // Any caller other than CallXOperatorSymbol gets the result for the first matched
             // frame only.
             if( exp != KernelSymbols.CallXOperatorSymbol) {
            rslt = DefineCombinationResult( env.adjoin(( Frame) ( env_slot).getHead()), globals);
             }
             else { return
             ( env_slot.flatmap( new GenericInternalFunction( this, 6, new object [] { globals})));}
            }
            break;

           case( 3):
           if( ( env_slot = BindSingleArgument( args, env, globals)) != KStream.theEmptyStream) { 
           rslt = CreateSingleArgClosure( env.adjoin(( Frame) ( env_slot).getHead()), globals);
           }
           break;
           case( 2):
           if( ( env_slot = BindTwoArguments( args, env, globals)) != KStream.theEmptyStream) { 
             if( exp != KernelSymbols.CallXOperatorSymbol) {
             rslt = BuildApplicationExpression( env.adjoin(( Frame) ( env_slot).getHead()), globals);
              }
              else { return
              ( env_slot.flatmap( new GenericInternalFunction( this, 12, new object [] { globals})));}
           }
           break;



           // Closure 0 takes no arguments; any argument makes the match fail.
           case( 0):
           if( args == Compound.nil) {
               
        env_slot = PairFrame.nil ;
             rslt = CreateEnvClosure( env.adjoin( ( Frame) ( env_slot).getHead()), globals); 
           }
           else env_slot = KStream.theEmptyStream;
           break;
        }
        // On a failed match, CallXOperatorSymbol callers get the empty stream, a SymbolAtom exp is
        // returned as the result, and any other exp raises OutOfTheLanguageException. A closureid
        // outside 0 to 4 leaves env_slot and rslt null, so apply returns null.
        if( env_slot == KStream.theEmptyStream) {
            if( exp == KernelSymbols.CallXOperatorSymbol) rslt = KStream.theEmptyStream;
            else if(exp is SymbolAtom) rslt = exp;
            else throw new Kablok.Runtime.exceptions.OutOfTheLanguageException( exp);
            
        } 
        return rslt;
    }

        /// <summary>
        /// Copies the closure with its closureid over a new environment; globals is passed as null,
        /// and the constructor does not use it.
        /// </summary>
        public override ClosureAtom getcopy ( Environment env) {
        return new AmbClosure( closureid, env, null) ;
    }

    }
}
