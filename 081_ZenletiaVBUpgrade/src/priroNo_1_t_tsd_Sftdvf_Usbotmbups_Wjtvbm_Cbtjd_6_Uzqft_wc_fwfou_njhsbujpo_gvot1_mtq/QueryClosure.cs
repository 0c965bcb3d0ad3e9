/*
 * Implements four pattern-matching rewrite rules over parsed s-expressions, and apply picks one by
 * closureid. Each rule matches its argument list against a fixed term shape, which gives a stream
 * of frames binding pattern variables. It then builds a replacement term by calling functions
 * looked up in the closure's environment, adjoined with a matched frame. Matching uses
 * continuation style: a matcher returns the empty stream on failure, a Frame (itself a Flowable)
 * on success, or a stream flat-mapped through GenericInternalFunction or GenericPromise objects
 * that re-enter call with a numeric label and saved state. Segment and string patterns try every
 * split point and interleave the solutions. The rules handle VbArg/Def/Dot/Id clause lists, a pair
 * whose first item is an empty segment, and VbSubDecl terms whose name string is split at a marker
 * character.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq {
    [Serializable()]
    public  class QueryClosure : ClosureAtom {
        /// <summary>
        /// Rule 3 matcher, starting from an empty frame. The first argument must be a segment that
        /// starts with a VbArg term, which binds Name and Rest. Label 14 then requires exactly one
        /// more argument, which carries Decls and the Def search. A nil argument list yields the
        /// empty stream, so apply falls through to its no-match handling.
        /// </summary>
        public  Flowable EvaluateSequence( Compound exp,  Environment env,  Globals globals) {
            Frame funcionframe = PairFrame.nil;
            if ( exp!=Compound.nil) 
            {
             // The segment term is matched first so that Name is already bound when label 14
             // reaches MatchFunctorArgs, which compares the Def term's first argument against it.
             return EvaluateSegmentTerm( exp.car, funcionframe,  env,  globals).flatmap(new GenericInternalFunction(  this, 14, new object[] {exp.cdr,  env,  globals}));
             } else 
            {
             return KStream.theEmptyStream;
             }

        }
        /// <summary>
        /// The remaining arguments must hold exactly one element; none, or two or more, fail with
        /// the empty stream.
        /// </summary>
        public  Flowable EvaluateLastTerm( Compound exp,  Frame cframe,  Environment env,  Globals globals) {
            if (  exp!=Compound.nil&&  exp.cdr==Compound.nil ) 
            {
             return EvaluateWithBinding( exp.car, cframe,  env,  globals);
             } else 
            {
             return KStream.theEmptyStream;
             }

        }
        public  Flowable EvaluateWithBinding( Sexp exp,  Frame cframe,  Environment env,  Globals globals) {
            Flowable result = null;
            // Decls is bound to the whole element before its inside is examined, so the Def search
            // in label 13 runs with Decls present and BuildAppendQuery can pass it to
            // ExtractByRefAssignments.
            cframe = cframe.addBinding(new Binding(Symbols.Decls,  exp));
            // The extended frame serves as a one-frame stream, so the inner match chains through
            // flatmap the same way multi-solution results do.
            result = cframe;
            return result.flatmap(new GenericInternalFunction(  this, 13, new object[] {exp,  env,  globals}));
        }
        public  Flowable EvaluateSexp( Sexp exp,  Frame cframe,  Environment env,  Globals globals) {
            return EvaluateSegmentIfAny( exp,  cframe,  env,  globals);
        }
        /// <summary>
        /// Only a SegmentAtom matches here; any other expression, including a plain list, fails.
        /// </summary>
        public  Flowable EvaluateSegmentIfAny( Sexp exp,  Frame cframe,  Environment env,  Globals globals) {
            if (  exp is SegmentAtom) 
            {
             return EvaluateSegment( ((SegmentAtom)exp).segmentValue(), cframe,  env,  globals);
             } else 
            {
             return KStream.theEmptyStream;
             }

        }
        public  Flowable EvaluateSegment( Compound exp,  Frame cframe,  Environment env,  Globals globals) {
            return EvaluateSegmentRest(  exp,  exp,  cframe,  env,  globals);
        }
        /// <summary>
        /// Scans the segment list for a position where a Def term matches, binding S to the items
        /// skipped so far (from iseg up to exp). The first position that yields a solution returns
        /// it interleaved with a label 12 promise that resumes the scan one element later from
        /// oldframe, so every matching Def position is offered. Example: for segment (a b D c) with
        /// D a matching Def term, a and b fail, S widens to (a b), D matches, and label 11 binds T
        /// to (c).
        /// </summary>
        public  Flowable EvaluateSegmentRest( Compound exp,  Compound iseg,  Frame cframe,  Environment env,  Globals globals) {
            Frame oldframe = cframe;
            Flowable result = null;
            // items is the same object held by the S binding, so the setEnd call below widens S in
            // place instead of rebinding it. The resumed scan starts from oldframe with a fresh
            // SegmentAtom, so a returned solution keeps its own S.
            SegmentAtom items = new SegmentAtom( iseg,  exp);
            cframe = cframe.addBinding(new Binding(Symbols.S,  items));
            while (exp!=Compound.nil) {
             if ((result= EvaluateCompoundRest(  exp, cframe,  env,  globals))!=KStream.theEmptyStream) return result.interleave(new GenericPromise(  this, 12, new object[] {exp,  iseg,  oldframe,  env,  globals}));
             exp = exp.cdr;
             items.setEnd(exp);
            	
            }
            // After the last element exp is nil, and EvaluateCompoundRest on nil is the empty
            // stream, so a segment with no matching Def term fails.
            return EvaluateCompoundRest(  exp, cframe,  env,  globals);
        }
        /// <summary>
        /// Matches a Def term at the head of exp; for each frame it yields, label 11 binds the
        /// items after it to T.
        /// </summary>
        public  Flowable EvaluateCompoundRest( Compound exp,  Frame cframe,  Environment env,  Globals globals) {
            if (  exp!=Compound.nil) 
            {
             return MatchFirstFunctor( exp.car, cframe,  env,  globals).flatmap(new GenericInternalFunction(  this, 11, new object[] {exp.cdr,  env,  globals}));
             } else 
            {
             return KStream.theEmptyStream;
             }

        }
        public  Flowable EvaluateFormList( Compound exp,  Frame cframe,  Environment env,  Globals globals) {
            return BindSegment(  exp,  exp,  cframe,  env,  globals);
        }
        /// <summary>
        /// Binds T to all of exp as a closed segment and always succeeds, returning the extended
        /// frame.
        /// </summary>
        public  Flowable BindSegment( Compound exp,  Compound iseg,  Frame cframe,  Environment env,  Globals globals) {
            return  cframe = cframe.addBinding(new Binding(Symbols.T,  new SegmentAtom( exp,  Compound.nil)));
        }
        /// <summary>
        /// A non-null result from WfeHelper.wfeFunctorCheckExpression means the term is a Def call;
        /// its argument list goes to MatchFunctorArgs.
        /// </summary>
        public  Flowable MatchFirstFunctor( Sexp exp,  Frame cframe,  Environment env,  Globals globals) {
            if ((((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.Def)))!=null)) return MatchFunctorArgs( ((Compound)exp).cdr, cframe,  env,  globals);
            else 
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Expects exactly three Def arguments. The first must be equalp to the value bound to
        /// Name, the second is accepted without a check, and the third must be a Dot term. Example:
        /// Def(n, x, Dot(...)) matches when Name is n; Def(n, x) or Def(n, x, d, e) fails at the
        /// length checks.
        /// </summary>
        public  Flowable MatchFunctorArgs( Compound exp,  Frame cframe,  Environment env,  Globals globals) {
            if (  exp==Compound.nil||!cframe.getBinding(Symbols.Name).firstValue().equalp(exp.car)) 
            {
             return KStream.theEmptyStream;
             }
            if (  exp!=Compound.nil) 
            {
             exp = exp.cdr;
             } else 
            {
             return KStream.theEmptyStream;
             }

            if (  exp!=Compound.nil) 
            {
             exp = exp.cdr;
             } else 
            {
             return KStream.theEmptyStream;
             }

            // After two cdr steps exp starts at the third argument, and that argument must also be
            // the last.
            if (  exp!=Compound.nil&&  exp.cdr==Compound.nil ) 
            {
             return MatchSecondFunctor( exp.car, cframe,  env,  globals);
             } else 
            {
             return KStream.theEmptyStream;
             }

        }
        /// <summary>
        /// The Def term's last argument must be a Dot call; its arguments go to EvaluateSecondArgs.
        /// </summary>
        public  Flowable MatchSecondFunctor( Sexp exp,  Frame cframe,  Environment env,  Globals globals) {
            if ((((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.Dot)))!=null)) return EvaluateSecondArgs( ((Compound)exp).cdr, cframe,  env,  globals);
            else 
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// The Dot term's first argument must be an Id term, which binds EventArgsIdentifier; label
        /// 10 then demands exactly one more argument.
        /// </summary>
        public  Flowable EvaluateSecondArgs( Compound exp,  Frame cframe,  Environment env,  Globals globals) {
            if (  exp!=Compound.nil) 
            {
             return MatchFourthFunctor( exp.car, cframe,  env,  globals).flatmap(new GenericInternalFunction(  this, 10, new object[] {exp.cdr,  env,  globals}));
             } else 
            {
             return KStream.theEmptyStream;
             }

        }
        /// <summary>
        /// Matches the Dot term's second and final argument, which must be an Id term whose single
        /// argument becomes EventPropName.
        /// </summary>
        public  Flowable EvaluateSingleArg( Compound exp,  Frame cframe,  Environment env,  Globals globals) {
            if (  exp!=Compound.nil&&  exp.cdr==Compound.nil ) 
            {
             return MatchThirdFunctor( exp.car, cframe,  env,  globals);
             } else 
            {
             return KStream.theEmptyStream;
             }

        }
        public  Flowable MatchThirdFunctor( Sexp exp,  Frame cframe,  Environment env,  Globals globals) {
            if ((((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.Id)))!=null)) return BindFirstArgument( ((Compound)exp).cdr, cframe,  env,  globals);
            else 
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Id takes exactly one argument; zero or several arguments fail.
        /// </summary>
        public  Flowable BindFirstArgument( Compound exp,  Frame cframe,  Environment env,  Globals globals) {
            if (  exp==Compound.nil||  exp.cdr!=Compound.nil ) 
            {
             return KStream.theEmptyStream;
             }
            cframe = cframe.addBinding(new Binding(Symbols.EventPropName,  exp.car));
            return cframe;
        }
        public  Flowable MatchFourthFunctor( Sexp exp,  Frame cframe,  Environment env,  Globals globals) {
            if ((((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.Id)))!=null)) return BindSecondArgument( ((Compound)exp).cdr, cframe,  env,  globals);
            else 
            return KStream.theEmptyStream;
        }
        public  Flowable BindSecondArgument( Compound exp,  Frame cframe,  Environment env,  Globals globals) {
            if (  exp==Compound.nil||  exp.cdr!=Compound.nil ) 
            {
             return KStream.theEmptyStream;
             }
            cframe = cframe.addBinding(new Binding(Symbols.EventArgsIdentifier,  exp.car));
            return cframe;
        }
        /// <summary>
        /// Rule 3's first argument must be a SegmentAtom; its list is then matched head-first.
        /// </summary>
        public  Flowable EvaluateSegmentTerm( Sexp exp,  Frame cframe,  Environment env,  Globals globals) {
            if (  exp is SegmentAtom) 
            {
             return EvaluateSegmentList( ((SegmentAtom)exp).segmentValue(), cframe,  env,  globals);
             } else 
            {
             return KStream.theEmptyStream;
             }

        }
        /// <summary>
        /// The segment's first item must be a VbArg term, which binds Name. For each resulting
        /// frame, label 9 binds the remaining items to Rest. An empty segment fails.
        /// </summary>
        public  Flowable EvaluateSegmentList( Compound exp,  Frame cframe,  Environment env,  Globals globals) {
            if (  exp!=Compound.nil) 
            {
             return MatchTailFunctor( exp.car, cframe,  env,  globals).flatmap(new GenericInternalFunction(  this, 9, new object[] {exp.cdr,  env,  globals}));
             } else 
            {
             return KStream.theEmptyStream;
             }

        }
        public  Flowable BindEmptySegment( Compound exp,  Frame cframe,  Environment env,  Globals globals) {
            return BindSegmentBinding(  exp,  exp,  cframe,  env,  globals);
        }
        /// <summary>
        /// Always succeeds, so an empty tail gives Rest an empty segment rather than causing a
        /// failure.
        /// </summary>
        public  Flowable BindSegmentBinding( Compound exp,  Compound iseg,  Frame cframe,  Environment env,  Globals globals) {
            return  cframe = cframe.addBinding(new Binding(Symbols.Rest,  new SegmentAtom( exp,  Compound.nil)));
        }
        public  Flowable MatchTailFunctor( Sexp exp,  Frame cframe,  Environment env,  Globals globals) {
            if ((((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.VbArg)))!=null)) return CheckTripleAndBind( ((Compound)exp).cdr, cframe,  env,  globals);
            else 
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// VbArg must have exactly three arguments, and the first must be equalp to Globals.TRUE.
        /// The second is skipped and the third becomes Name. Example: VbArg(TRUE, t, n) binds Name
        /// to n, while VbArg(FALSE, t, n) or a two-argument VbArg fails.
        /// </summary>
        public  Flowable CheckTripleAndBind( Compound exp,  Frame cframe,  Environment env,  Globals globals) {
            if (  exp.Length()==3) 
            {
             if (!exp.car.equalp(Globals.TRUE)) return KStream.theEmptyStream;
            	
             exp = exp.cdr;
             exp = exp.cdr;
             cframe = cframe.addBinding(new Binding(Symbols.Name,  exp.car));
             exp = exp.cdr;
             return cframe;
             } else 
            {
             return KStream.theEmptyStream;
             }

        }
        /// <summary>
        /// Builds rule 3's replacement: a Segment whose first item is
        /// Assign(Dot(Id(EventArgsIdentifier), Id(EventPropName)), Id(Name)). The elements of
        /// ExtractByRefAssignments(Rest, Decls) follow it, spliced in by crossAppend. Each apply
        /// gets null as its expression argument. Every variable read here is bound by
        /// EvaluateSequence, so the method is called on an environment adjoined with one of its
        /// frames.
        /// </summary>
        public  Flowable BuildAppendQuery( Environment env,  Globals globals) {
            return env.lookupVariable(Symbols.Segment)
            .apply(env.lookupVariable(Symbols.Assign)
            .apply(env.lookupVariable(Symbols.Dot)
            .apply(env.lookupVariable(Symbols.Id)
            .apply(env.lookupVariable(Symbols.EventArgsIdentifier)
            .crossCons(Compound.nil),  null,  globals)
            .crossCons(env.lookupVariable(Symbols.Id)
            .apply(env.lookupVariable(Symbols.EventPropName)
            .crossCons(Compound.nil),  null,  globals)
            .crossCons(Compound.nil)),  null,  globals)
            .crossCons(env.lookupVariable(Symbols.Id)
            .apply(env.lookupVariable(Symbols.Name)
            .crossCons(Compound.nil),  null,  globals)
            .crossCons(Compound.nil)),  null,  globals)
            .crossCons(env.lookupVariable(Symbols.ExtractByRefAssignments)
            .apply(env.lookupVariable(Symbols.Rest)
            .crossCons(env.lookupVariable(Symbols.Decls)
            .crossCons(Compound.nil)),  null,  globals)
            .crossAppend(Compound.nil)),  null,  globals);
        }
        /// <summary>
        /// Rule 2 matcher, starting from an empty frame. The first argument must be a segment that
        /// starts with a three-argument VbArg term, and its remaining items become Rest through
        /// label 6. Label 7 then requires exactly one further argument, which is bound to Decls.
        /// </summary>
        public  Flowable EvaluateClauseBody( Compound exp,  Environment env,  Globals globals) {
            Frame funcionframe = PairFrame.nil;
            if ( exp!=Compound.nil) 
            {
             return EvaluateHeadSegment( exp.car, funcionframe,  env,  globals).flatmap(new GenericInternalFunction(  this, 7, new object[] {exp.cdr,  env,  globals}));
             } else 
            {
             return KStream.theEmptyStream;
             }

        }
        public  Flowable BindHeadAtom( Compound exp,  Frame cframe,  Environment env,  Globals globals) {
            if (  exp==Compound.nil||  exp.cdr!=Compound.nil ) 
            {
             return KStream.theEmptyStream;
             }
            cframe = cframe.addBinding(new Binding(Symbols.Decls,  exp.car));
            return cframe;
        }
        public  Flowable EvaluateHeadSegment( Sexp exp,  Frame cframe,  Environment env,  Globals globals) {
            if (  exp is SegmentAtom) 
            {
             return EvaluateHeadList( ((SegmentAtom)exp).segmentValue(), cframe,  env,  globals);
             } else 
            {
             return KStream.theEmptyStream;
             }

        }
        /// <summary>
        /// Unlike rule 3, the head VbArg term here binds nothing; only its shape is checked.
        /// </summary>
        public  Flowable EvaluateHeadList( Compound exp,  Frame cframe,  Environment env,  Globals globals) {
            if (  exp!=Compound.nil) 
            {
             return MatchHeadFunctor( exp.car, cframe,  env,  globals).flatmap(new GenericInternalFunction(  this, 6, new object[] {exp.cdr,  env,  globals}));
             } else 
            {
             return KStream.theEmptyStream;
             }

        }
        public  Flowable EvaluateHeadSegmentList( Compound exp,  Frame cframe,  Environment env,  Globals globals) {
            return BindHeadSegment(  exp,  exp,  cframe,  env,  globals);
        }
        public  Flowable BindHeadSegment( Compound exp,  Compound iseg,  Frame cframe,  Environment env,  Globals globals) {
            return  cframe = cframe.addBinding(new Binding(Symbols.Rest,  new SegmentAtom( exp,  Compound.nil)));
        }
        public  Flowable MatchHeadFunctor( Sexp exp,  Frame cframe,  Environment env,  Globals globals) {
            if ((((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.VbArg)))!=null)) return CheckLengthThree( ((Compound)exp).cdr, cframe,  env,  globals);
            else 
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Only the number of VbArg arguments is tested; none of them is compared or bound.
        /// </summary>
        public  Flowable CheckLengthThree( Compound exp,  Frame cframe,  Environment env,  Globals globals) {
            if (  exp.Length()==3) 
            {
             exp = exp.cdr;
             exp = exp.cdr;
             exp = exp.cdr;
             return cframe;
             } else 
            {
             return KStream.theEmptyStream;
             }

        }
        /// <summary>
        /// Rule 2's replacement is only ExtractByRefAssignments applied to Rest and Decls, with no
        /// surrounding Segment or Assign term.
        /// </summary>
        public  Flowable BuildListQuery( Environment env,  Globals globals) {
            return env.lookupVariable(Symbols.ExtractByRefAssignments)
            .apply(env.lookupVariable(Symbols.Rest)
            .crossCons(env.lookupVariable(Symbols.Decls)
            .crossCons(Compound.nil)),  null,  globals);
        }
        /// <summary>
        /// Rule 1 matcher: exactly two arguments, the first an empty SegmentAtom and the second
        /// anything. On success it returns the empty frame itself, so nothing is bound. Example:
        /// (empty-segment, x) matches; (segment-of-a, x) or a single argument fails.
        /// </summary>
        public  Flowable CheckPairSegment( Compound exp,  Environment env,  Globals globals) {
            Frame funcionframe = PairFrame.nil;
            if (  exp.Length()==2) 
            {
             if (!(exp.car is SegmentAtom && ((SegmentAtom)exp.car).isEmpty())) return KStream.theEmptyStream;
            	
             exp = exp.cdr;
             exp = exp.cdr;
             return funcionframe;
             } else 
            {
             return KStream.theEmptyStream;
             }

        }
        /// <summary>
        /// Rule 1 always rewrites to an empty Segment, whatever the second argument was.
        /// </summary>
        public  Flowable BuildEmptyQuery( Environment env,  Globals globals) {
            return env.lookupVariable(Symbols.Segment).apply(Compound.nil,  null,  globals);
        }
        /// <summary>
        /// Rule 0 matcher: exactly one argument, which must be a VbSubDecl term. Label 4 binds
        /// SubDecl to that whole term once its parts have matched.
        /// </summary>
        public  Flowable EvaluateStringTerm( Compound exp,  Environment env,  Globals globals) {
            Frame funcionframe = PairFrame.nil;
            if (  exp!=Compound.nil&&  exp.cdr==Compound.nil ) 
            {
             return EvaluateTermWithFrame( exp.car, funcionframe,  env,  globals);
             } else 
            {
             return KStream.theEmptyStream;
             }

        }
        public  Flowable EvaluateTermWithFrame( Sexp exp,  Frame cframe,  Environment env,  Globals globals) {
            Flowable result = null;
            result = MatchStringFunctor( exp,  cframe,  env,  globals);
            return result.flatmap(new GenericInternalFunction(  this, 4, new object[] {exp,  env,  globals}));
        }
        public  Flowable BindTerm( Sexp exp,  Frame cframe,  Environment env,  Globals globals) {
            cframe = cframe.addBinding(new Binding(Symbols.SubDecl,  exp));
            return cframe;
        }
        public  Flowable MatchStringFunctor( Sexp exp,  Frame cframe,  Environment env,  Globals globals) {
            if ((((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.VbSubDecl)))!=null)) return BindThreeArgs( ((Compound)exp).cdr, cframe,  env,  globals);
            else 
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// VbSubDecl arguments bind in order: Modifiers, Type, then a name string split by
        /// EvaluateFirstTerm. Label 3 then requires exactly three more items for Args, Imps and
        /// Code, six arguments in all. Each missing argument fails with the empty stream.
        /// </summary>
        public  Flowable BindThreeArgs( Compound exp,  Frame cframe,  Environment env,  Globals globals) {
            if (  exp!=Compound.nil) 
            {
             cframe = cframe.addBinding(new Binding(Symbols.Modifiers,  exp.car));
             exp = exp.cdr;
             } else 
            {
             return KStream.theEmptyStream;
             }

            if (  exp!=Compound.nil) 
            {
             cframe = cframe.addBinding(new Binding(Symbols.Type,  exp.car));
             exp = exp.cdr;
             } else 
            {
             return KStream.theEmptyStream;
             }

            if (  exp!=Compound.nil) 
            {
             return EvaluateFirstTerm( exp.car, cframe,  env,  globals).flatmap(new GenericInternalFunction(  this, 3, new object[] {exp.cdr,  env,  globals}));
             } else 
            {
             return KStream.theEmptyStream;
             }

        }
        /// <summary>
        /// The count must be exactly three; a fourth trailing item makes the whole VbSubDecl fail.
        /// </summary>
        public  Flowable BindThreeTerms( Compound exp,  Frame cframe,  Environment env,  Globals globals) {
            if (  exp.Length()==3) 
            {
             cframe = cframe.addBinding(new Binding(Symbols.Args,  exp.car));
             exp = exp.cdr;
             cframe = cframe.addBinding(new Binding(Symbols.Imps,  exp.car));
             exp = exp.cdr;
             cframe = cframe.addBinding(new Binding(Symbols.Code,  exp.car));
             exp = exp.cdr;
             return cframe;
             } else 
            {
             return KStream.theEmptyStream;
             }

        }
        /// <summary>
        /// Splits the name string first, then label 2 binds SubName to the unsplit StringAtom for
        /// each resulting frame.
        /// </summary>
        public  Flowable EvaluateFirstTerm( Sexp exp,  Frame cframe,  Environment env,  Globals globals) {
            Flowable result = null;
            result = EvaluateStringAtom( exp,  cframe,  env,  globals);
            return result.flatmap(new GenericInternalFunction(  this, 2, new object[] {exp,  env,  globals}));
        }
        public  Flowable BindSexpTerm( Sexp exp,  Frame cframe,  Environment env,  Globals globals) {
            cframe = cframe.addBinding(new Binding(Symbols.SubName,  exp));
            return cframe;
        }
        /// <summary>
        /// A name that is not a StringAtom, such as a symbol, fails, so rule 0 applies only to
        /// string names.
        /// </summary>
        public  Flowable EvaluateStringAtom( Sexp exp,  Frame cframe,  Environment env,  Globals globals) {
            if (  exp is StringAtom) 
            {
             return EvaluateCharList( ((StringAtom)exp).toCharList(), cframe,  env,  globals);
             } else 
            {
             return KStream.theEmptyStream;
             }

        }
        public  Flowable EvaluateCharList( Compound exp,  Frame cframe,  Environment env,  Globals globals) {
            return EvaluateCharSegment(  exp,  exp,  cframe,  env,  globals);
        }
        /// <summary>
        /// Tries every split of the name's characters, binding CompName to the characters before
        /// the split, and requires SkipLeadingMarker to succeed there. A success is interleaved
        /// with a label 1 promise that resumes at the next character from oldframe with a fresh
        /// SegmentAtom. EvaluateRemainder rejects any marker after the split, so only the last
        /// marker succeeds. For x M y M z, the split at the first M fails and the second gives
        /// CompName = x M y and EventName = z. A name with no marker has no solution.
        /// </summary>
        public  Flowable EvaluateCharSegment( Compound exp,  Compound iseg,  Frame cframe,  Environment env,  Globals globals) {
            Frame oldframe = cframe;
            Flowable result = null;
            SegmentAtom items = new SegmentAtom( iseg,  exp);
            cframe = cframe.addBinding(new Binding(Symbols.CompName,  items));
            while (exp!=Compound.nil) {
             if ((result= SkipLeadingMarker(  exp, cframe,  env,  globals))!=KStream.theEmptyStream) return result.interleave(new GenericPromise(  this, 1, new object[] {exp,  iseg,  oldframe,  env,  globals}));
             exp = exp.cdr;
             items.setEnd(exp);
            	
            }
            // This final call on nil fails, since SkipLeadingMarker needs a character.
            return SkipLeadingMarker(  exp, cframe,  env,  globals);
        }
        /// <summary>
        /// The split must sit on Literals.MarkerChar; the marker itself is skipped and belongs to
        /// neither CompName nor EventName.
        /// </summary>
        public  Flowable SkipLeadingMarker( Compound exp,  Frame cframe,  Environment env,  Globals globals) {
            if (  exp!=Compound.nil&&  exp.car.equalp(Literals.MarkerChar) ) 
            {
             exp = exp.cdr;
             } else 
            {
             return KStream.theEmptyStream;
             }

            return EvaluateRemainder(  exp,  exp,  cframe,  env,  globals);
        }
        /// <summary>
        /// Binds EventName to the characters after the marker and walks them. It fails as soon as
        /// one equals the marker, because CheckEndOfList on a non-nil exp is empty. Checks run
        /// against current, the frame without EventName, while the frame returned at the end is
        /// cframe, which has it. An empty remainder succeeds, so a name ending in the marker gets
        /// an empty EventName.
        /// </summary>
        public  Flowable EvaluateRemainder( Compound exp,  Compound iseg,  Frame cframe,  Environment env,  Globals globals) {
            Flowable result = null;
            Frame current = cframe;
            SegmentAtom items = new SegmentAtom( iseg,  exp);
            cframe = cframe.addBinding(new Binding(Symbols.EventName,  items));
            while (exp!=Compound.nil) {
             if ((result= CheckMarkerPresent(  exp.car, current,  env,  globals))==KStream.theEmptyStream) return CheckEndOfList(  exp, cframe,  env,  globals);
             exp = exp.cdr;
             // A single result continues the loop in place; several results hand the rest of the
             // scan to label 0, once per frame, from the next character.
             if (result.isSingletonStream()) current = (Frame)result.getHead();
             else return result.flatmap(new GenericInternalFunction(  this, 0, new object[] {exp,  iseg,  env,  globals}));
             items.setEnd(exp);
            	
            }
            return CheckEndOfList(  exp, cframe,  env,  globals);
        }
        /// <summary>
        /// Inverts MatchMarker: it fails on the marker character and passes the frame through for
        /// any other.
        /// </summary>
        public  Flowable CheckMarkerPresent( Sexp exp,  Frame cframe,  Environment env,  Globals globals) {
            if (  MatchMarker( exp,  cframe,  env,  globals)!=KStream.theEmptyStream) 
            {
             return KStream.theEmptyStream;
             }
            return cframe;
        }
        public  Flowable CheckEndOfList( Compound exp,  Frame cframe,  Environment env,  Globals globals) {
            if (  exp==Compound.nil) 
            {
             return cframe;
             } else 
            {
             return KStream.theEmptyStream;
             }

        }
        public  Flowable MatchMarker( Sexp exp,  Frame cframe,  Environment env,  Globals globals) {
            if (!exp.equalp(Literals.MarkerChar)) 
            {
             return KStream.theEmptyStream;
             }
            return cframe;
        }
        /// <summary>
        /// Rule 0's replacement. NewExp is DefaultRubyEventMigrationFun applied to four arguments:
        /// StringKeyword of EventName's characters twice, StringAppend of that keyword with
        /// Literals.EventNameSuffix, and DefaultActiveXCorrection. The function that call returns
        /// is then applied to SubDecl. FromDefaultActiveXMigrationFun is set to TRUE first, and
        /// forceAllSolutions makes each step run now, so the flag is in place while NewExp is
        /// computed.
        /// </summary>
        public  Flowable BuildRuleDefinition( Environment env,  Globals globals) {
            env.setVariable(Symbols.FromDefaultActiveXMigrationFun,  Globals.TRUE).forceAllSolutions();
            ((Sexp)env.defineVariable(Symbols.NewExp, env.lookupVariable(Symbols.DefaultRubyEventMigrationFun)
            .apply(env.lookupVariable(Symbols.StringKeyword)
            .apply(env.lookupVariable(Symbols.EventName)
            .crossAppend(Compound.nil),  null,  globals)
            .crossCons(env.lookupVariable(Symbols.StringKeyword)
            .apply(env.lookupVariable(Symbols.EventName)
            .crossAppend(Compound.nil),  null,  globals)
            .crossCons(env.lookupVariable(Symbols.StringAppend)
            .apply(env.lookupVariable(Symbols.StringKeyword)
            .apply(env.lookupVariable(Symbols.EventName)
            .crossAppend(Compound.nil),  null,  globals)
            .crossCons(Literals.EventNameSuffix
            .crossCons(Compound.nil)),  null,  globals)
            .crossCons(env.lookupVariable(Symbols.DefaultActiveXCorrection)
            .crossCons(Compound.nil)))),  null,  globals)
            .apply(env.lookupVariable(Symbols.SubDecl)
            .crossCons(Compound.nil),  null,  globals))).forceAllSolutions();
            // Reset only after NewExp has been forced, so RenameAxComponentIfNecessary is
            // evaluated with the flag FALSE.
            env.setVariable(Symbols.FromDefaultActiveXMigrationFun,  Globals.FALSE).forceAllSolutions();
            // Returns the renamed NewExp, with RenameOption passed as the second argument.
            return env.lookupVariable(Symbols.RenameAxComponentIfNecessary)
            .apply(env.lookupVariable(Symbols.NewExp)
            .crossCons(Literals.RenameOption
            .crossCons(Compound.nil)),  null,  globals);
        }
        /// <summary>
        /// Continuation dispatcher. The GenericInternalFunction and GenericPromise objects built
        /// above call back here with their label, their saved state array, and, for flatmap
        /// continuations, the current solution in arg. Each case unpacks state in the order it was
        /// packed, so a change to a state array where it is created must be matched by a change to
        /// its case here.
        /// </summary>
        public override Flowable call( int label,  object[] state,  Sexp arg) {
            Flowable result = null;
            switch (label) {
            // Labels 15, 8 and 5 carry only Globals and build a rule's replacement for each
            // matched frame when apply received CallXOperator. The adjoined environment goes
            // through the shared static InternalFunction.addjoinresult and is used at once.
            case 15:
                InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                result = BuildAppendQuery(InternalFunction.addjoinresult,  (Globals)state[0]);
                break;
            case 14:
                result = EvaluateLastTerm((Compound)state[0],  (Frame)arg,  (Environment)state[1],  (Globals)state[2]);
                break;
            case 13:
                result = EvaluateSexp((Sexp)state[0],  (Frame)arg,  (Environment)state[1],  (Globals)state[2]);
                break;
            // Promise cases 12 and 1 do not read arg; they restart the segment scan one element
            // past the saved position, from the saved frame and with the saved start iseg.
            case 12:
                result = EvaluateSegmentRest(((Compound)state[0]).cdr,  (Compound)state[1],  (Frame)state[2],  (Environment)state[3],  (Globals)state[4]);
                break;
            case 11:
                result = EvaluateFormList((Compound)state[0],  (Frame)arg,  (Environment)state[1],  (Globals)state[2]);
                break;
            case 10:
                result = EvaluateSingleArg((Compound)state[0],  (Frame)arg,  (Environment)state[1],  (Globals)state[2]);
                break;
            case 9:
                result = BindEmptySegment((Compound)state[0],  (Frame)arg,  (Environment)state[1],  (Globals)state[2]);
                break;
            case 8:
                InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                result = BuildListQuery(InternalFunction.addjoinresult,  (Globals)state[0]);
                break;
            case 7:
                result = BindHeadAtom((Compound)state[0],  (Frame)arg,  (Environment)state[1],  (Globals)state[2]);
                break;
            case 6:
                result = EvaluateHeadSegmentList((Compound)state[0],  (Frame)arg,  (Environment)state[1],  (Globals)state[2]);
                break;
            case 5:
                InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                result = BuildRuleDefinition(InternalFunction.addjoinresult,  (Globals)state[0]);
                break;
            case 4:
                result = BindTerm((Sexp)state[0],  (Frame)arg,  (Environment)state[1],  (Globals)state[2]);
                break;
            case 3:
                result = BindThreeTerms((Compound)state[0],  (Frame)arg,  (Environment)state[1],  (Globals)state[2]);
                break;
            case 2:
                result = BindSexpTerm((Sexp)state[0],  (Frame)arg,  (Environment)state[1],  (Globals)state[2]);
                break;
            case 1:
                result = EvaluateCharSegment(((Compound)state[0]).cdr,  (Compound)state[1],  (Frame)state[2],  (Environment)state[3],  (Globals)state[4]);
                break;
            case 0:
                result = EvaluateRemainder((Compound)state[0],  (Compound)state[1],  (Frame)arg,  (Environment)state[2],  (Globals)state[3]);
                break;
            }
            return result;
        }
        /// <summary>
        /// Selects which rule apply runs, 0 to 3; getcopy carries it to the copy.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The environment goes to ClosureAtom and is later read as env; the globals argument is
        /// not stored.
        /// </summary>
        public QueryClosure( int cid,  Environment env,  Globals globals) : base(env) {
            closureid = cid;
        }
        /// <summary>
        /// Runs the rule chosen by closureid on args. When exp is Symbols.CallXOperator, the
        /// replacement is built for every matched frame through a flatmap continuation. For any
        /// other exp only the first frame (getHead) is used. Rule 1 uses only the first frame in
        /// both cases.
        /// </summary>
        public override Flowable apply( Compound args,  Flowable exp,  Globals globals) {
            Flowable result = null;
            Flowable frames = null;
            switch (closureid) {
            case 3:
                frames = EvaluateSequence(args,  env,  globals);
                if (frames!=KStream.theEmptyStream) 
                {
                 if (exp!=Symbols.CallXOperator) result = BuildAppendQuery(env.adjoin((Frame)frames.getHead()),  globals);
                 else result = frames.flatmap(new GenericInternalFunction(  this, 15, new object[] {globals}));
                 }
                break;
            case 2:
                frames = EvaluateClauseBody(args,  env,  globals);
                if (frames!=KStream.theEmptyStream) 
                {
                 if (exp!=Symbols.CallXOperator) result = BuildListQuery(env.adjoin((Frame)frames.getHead()),  globals);
                 else result = frames.flatmap(new GenericInternalFunction(  this, 8, new object[] {globals}));
                 }
                break;
            case 1:
                frames = CheckPairSegment(args,  env,  globals);
                if (frames!=KStream.theEmptyStream) 
                {
                 result = BuildEmptyQuery(env.adjoin((Frame)frames.getHead()),  globals);
                 }
                break;
            case 0:
                frames = EvaluateStringTerm(args,  env,  globals);
                if (frames!=KStream.theEmptyStream) 
                {
                 if (exp!=Symbols.CallXOperator) result = BuildRuleDefinition(env.adjoin((Frame)frames.getHead()),  globals);
                 else result = frames.flatmap(new GenericInternalFunction(  this, 5, new object[] {globals}));
                 }
                break;
            }
            // No match: with CallXOperator the result is the empty stream, a symbol in exp is
            // returned unchanged, and any other exp raises OutOfTheLanguageException. A closureid
            // outside 0 to 3 leaves frames null, so neither branch runs and null is returned.
            if (frames==KStream.theEmptyStream) 
            {
             if (exp==Symbols.CallXOperator) result = KStream.theEmptyStream;
             else if (exp is SymbolAtom) result = exp;
             else throw new OutOfTheLanguageException(exp);
             }
            return result;
        }
        /// <summary>
        /// Rebinds the same rule to another environment; null is passed for globals because the
        /// constructor does not use it.
        /// </summary>
        public override ClosureAtom getcopy( Environment env) {
            return new QueryClosure(closureid,  env,  null);
        }
    }
}
