/*
 * Matches argument lists against a fixed nested pattern and rebuilds them, inside a closure whose
 * closureid selects one of four behaviours in apply. Identifiers 1 and 3 look for a constructor
 * whose seq form calls the InitializeComponentName id and has no ReLoadFormAlias call with a false
 * param after that call. When such a constructor is found, they rebuild the whole class body (1)
 * or just the constructor (3) with that ReLoadFormAlias call placed right after the initializer
 * call. Identifier 2 binds and returns its single argument, and identifier 0 assembles a
 * ReLoadFormAlias method from flags and generators found in the environment. Matching is split
 * into small methods that each check one piece and return either a frame of bindings or the empty
 * stream. Where a piece can yield several frames, the match goes on through flatmap or interleave
 * with a numbered GenericInternalFunction or GenericPromise, and call maps each number back to the
 * method that resumes it.
 */
using System;

using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.PatternMatching4 {
/// <summary>
/// Closure atom whose behaviour is picked by closureid. The same instance is also the continuation
/// target for every GenericInternalFunction and GenericPromise it creates, and call routes each
/// label back into the matcher.
/// </summary>
[Serializable] public class PatternClosure2 : ClosureAtom {
    /// <summary>
    /// Creates the closure.
    /// </summary>
    /// <param name="cid">The closure identification number.</param>
    /// <param name="env">The environment on which the closure is defined.</param>
    /// <param name="globals">Global data.</param>
    public PatternClosure2(int cid, Environment env, Globals globals) : base(env) {
        // Only the identifier is stored; the globals argument is not kept.
        closureid = cid;
    }
    
    /// <summary>
    /// Evaluate the closure with the given arguments and expression.
    /// </summary>
    /// <param name="args">Arguments passed to the closure.</param>
    /// <param name="exp">Expression evaluated.</param>
    /// <param name="globals">Global data.</param>
    /// <returns>The Flowable solution of the evaluation.</returns>
    public override Flowable apply(Compound args, Flowable exp, Globals globals) {
        // envr receives the match result (a frame, a stream of frames or the empty stream) and res
        // the value returned. An envr equal to KStream.theEmptyStream means no match and sends
        // control to the fallback after the switch.
        Flowable res = null, envr = null;
        switch(closureid) {
            case 0: {
                // Identifier 0 takes no arguments: an empty argument list starts from the empty
                // frame and builds the definition, and any other list counts as no match.
                if(args==Compound.nil) {
                    envr= PairFrame.nil;
                    // The head of envr, the empty frame, is adjoined to the closure's environment
                    // so BuildDefinition can look up its variables there.
                    res= BuildDefinition(env.adjoin((Frame)envr.getHead()),globals);
                }else {
                    envr= KStream.theEmptyStream;
                }
                break;
                }
            case 1: {
                // Identifier 1 matches the whole argument list as a class body; MatchSegment
                // describes the order of the pattern.
                envr= MatchSegment(args,env,globals);
                if(envr!=KStream.theEmptyStream) {
                    // Unless exp is Callxoperator, only the first solution frame is expanded. With
                    // Callxoperator every frame goes through flatmap with label 14, which call
                    // turns into BuildExpansion on that frame, so all rewrites come back as a
                    // stream.
                    if(exp!=SymbolCatalog.Callxoperator) {
                        res= BuildExpansion(env.adjoin((Frame)envr.getHead()),globals);
                    }else {
                        res= envr.flatmap(new GenericInternalFunction(this,
                        14,globals));
                    }
                }
                    break;
                }
            case 2: {
                // Identifier 2 accepts exactly one argument, binds it to Code and returns it
                // unchanged; for example args (x) yields x.
                envr= BindSingleArgument(args,env,globals);
                if(envr!=KStream.theEmptyStream) {
                    res= ReturnBoundArgument(env.adjoin((Frame)envr.getHead()),globals);
                }
                    break;
                }
            case 3: {
                // Identifier 3 expects a single constructor form and matches it through
                // ArgumentPatternMatcher. The first-frame versus all-frames choice below mirrors
                // identifier 1, with label 15 resuming in BuildBody.
                envr= MatchArguments(args,env,globals);
                if(envr!=KStream.theEmptyStream) {
                    if(exp!=SymbolCatalog.Callxoperator) {
                        res= BuildBody(env.adjoin((Frame)envr.getHead()),globals);
                    }else {
                        res= envr.flatmap(new GenericInternalFunction(this,
                        15,globals));
                    }
                }
                    break;
                }
        }
        // Fallback when nothing matched: under Callxoperator the result is the empty stream of
        // solutions, a SymbolAtom expression is returned as it is, and any other expression raises
        // OutOfTheLanguageException.
        if(envr==KStream.theEmptyStream) {
            if(exp==SymbolCatalog.Callxoperator) {
                res= KStream.theEmptyStream;
            }else if(exp is SymbolAtom) {
                res= exp;
            }else {
                throw new OutOfTheLanguageException(exp);
            }
        }
        return res;
    }
    
    /// <summary>
    /// Copies a given closure.
    /// </summary>
    /// <param name="env">The new environment of the closure.</param>
    /// <returns>The copy of the closure.</returns>
    public override ClosureAtom getcopy(Environment env) {
        // The copy keeps closureid and takes the new environment; the constructor does not read
        // globals, so null is passed for it.
        return new PatternClosure2(closureid, env, null);
    }
    /// <summary>
    /// Selects the behaviour in apply: 0 builds a definition, 1 rewrites a class body, 2 returns
    /// its argument and 3 rewrites a constructor.
    /// </summary>
    public int  closureid = 0;

    #region Closure operators

        /// <summary>
        /// Requires a one-element list and returns the empty stream otherwise. The element is
        /// matched by MatchSchArgs with an ArgumentPatternMatcher over the given environment, and
        /// each resulting frame passes through a SchMatcherInternalFunction keyed on Sch. BuildBody
        /// later reads Sch from the adjoined environment.
        /// </summary>
        public Flowable MatchArguments(Compound exp, Environment env, Globals globals) {
            Frame dframe = PairFrame.nil;
        
            // The negated test reads: the list is non-empty and has no second element.
            if(!(exp == Compound.nil || exp.cdr != Compound.nil)) {
            } else {
                return KStream.theEmptyStream;
            }
        
            return new MatchSchArgs().apply(new SchMatcherFuncList(new ArgumentPatternMatcher(env), null), exp.car, dframe, env, globals).flatmap(
                                                new SchMatcherInternalFunction(SymbolCatalog.Sch, 
                                                    new SchMatcherFuncList(new ArgumentPatternMatcher(env), null), exp.car, env)
                                        );
        }

        /// <summary>
        /// Rebuilds the constructor matched for identifier 3. Inside the seq form it places the
        /// Stats segment, then call(id(InitializeComponentName), param()), then
        /// call(id(ReLoadFormAlias), param(false())), then RestCode, with C1 before the seq form
        /// and C2 after it. The result is passed, together with the value bound to Sch, to the
        /// function bound to CaretSymbol.
        /// </summary>
        public Flowable BuildBody(Environment env, Globals globals) {
            // The ?? assignment creates the shared one-element argument list on first use and
            // caches it in SexpressionConstants, so later calls reuse the same Compound.
            Flowable initializeCall = env.lookupVariable(SymbolCatalog.CallDirective).apply(env.lookupVariable(SymbolCatalog.IdDirective).apply(SexpressionConstants.CompoundHolder14 ?? (SexpressionConstants.CompoundHolder14 = new Compound(SexpressionConstants.InitializeComponentName, Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ParamDirective).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
            // This is the statement being inserted. It has exactly the shape that the RestCode
            // check rejects when found after the initializer call.
            Flowable reloadCall = env.lookupVariable(SymbolCatalog.CallDirective).apply(env.lookupVariable(SymbolCatalog.IdDirective).apply(SexpressionConstants.CompoundHolder13 ?? (SexpressionConstants.CompoundHolder13 = new Compound(SexpressionConstants.ReLoadFormAlias, Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ParamDirective).apply(env.lookupVariable(SymbolCatalog.FalseDirective).apply(Compound.nil, null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
            // Segment variables are joined with crossAppend and single items with crossCons, so
            // FormName stays one item while C1, Stats, RestCode and C2 keep their matched elements
            // in order.
            return env.lookupVariable(SymbolCatalog.CaretSymbol).apply(env.lookupVariable(SymbolCatalog.Sch).crossCons(env.lookupVariable(SymbolCatalog.ClassConstructorDirective).apply(env.lookupVariable(SymbolCatalog.FormName).crossCons(env.lookupVariable(SymbolCatalog.C1).crossAppend(env.lookupVariable(SymbolCatalog.SeqDirective).apply(env.lookupVariable(SymbolCatalog.Stats).crossAppend(initializeCall.crossCons(reloadCall.crossCons(env.lookupVariable(SymbolCatalog.RestCode).crossAppend(Compound.nil)))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.C2).crossAppend(Compound.nil)))), null, globals).crossCons(Compound.nil)), null, globals);
        }

        /// <summary>
        /// Binds Code to the sole argument in a fresh frame; a list with zero or several elements
        /// gives the empty stream.
        /// </summary>
        public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals) {
        
            Frame dframe = PairFrame.nil;
            if(!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                dframe = dframe.addBinding(
                                    new Binding(SymbolCatalog.Code, exp.car));
            } else {
                return KStream.theEmptyStream;
            }
        
            return dframe;
        }

        /// <summary>
        /// Reads back, from the adjoined environment, the value that BindSingleArgument bound.
        /// </summary>
        public Flowable ReturnBoundArgument(Environment env, Globals globals) {
            return env.lookupVariable(SymbolCatalog.Code);
        }

        /// <summary>
        /// Entry point for identifier 1. In order, the pattern is Atts (leading attribute-list
        /// forms), FormName, a partial form with no arguments, segment S1, a constructor on
        /// FormName, segment S2, a method named ReLoadFormAlias whose remaining arguments become
        /// Reload, and S3 for the rest.
        /// </summary>
        public Flowable MatchSegment(Compound exp, Environment env, Globals globals) {
            Frame dframe = PairFrame.nil;
        
            return MatchSegmentLoop(exp,exp,dframe,env,globals);
        }

        /// <summary>
        /// Greedy segment for Atts. ani spans from iseg to the current position and grows through
        /// setEnd as each element passes MatchElement. The first element that fails ends the
        /// segment and matching moves to MatchTail, with no retry using a shorter Atts. Example:
        /// (attr(a) attr(b) F partial() ...) binds Atts to the first two items and FormName to F.
        /// </summary>
        public Flowable MatchSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Flowable res = null;
            Frame frame = cframe;
            SegmentAtom ani = new SegmentAtom(iseg, exp);
            // The binding holds the segment object itself, so later setEnd calls widen what Atts
            // covers in cframe without adding more bindings.
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Atts, ani));
            while(exp != Compound.nil) {
                // Elements are matched against frame, the frame before the Atts binding. When an
                // element yields one frame the loop carries on in place; otherwise the rest of the
                // walk resumes for each frame through label 13, which re-enters this loop with the
                // same iseg.
                if((res = MatchElement(exp.car, frame, env, globals)) != KStream.theEmptyStream) {
                    exp = exp.cdr;
                    if(res.isSingletonStream())
                        frame = (Frame)res.getHead();
                    else return res.flatmap(new GenericInternalFunction(this, 13, exp, iseg, env, globals));
                }
                else return MatchTail(exp, cframe, env, globals);
                ani.setEnd(exp);
            }
            // Reached only after every element was an attribute list. MatchTail then sees an empty
            // list and fails, since a form name and a partial form must follow.
            return MatchTail(exp, cframe, env, globals);
        }

        /// <summary>
        /// Each Atts element must be an AttributeListDirective form; MatchEleventhHead places no
        /// condition on its contents.
        /// </summary>
        public Flowable MatchElement(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchEleventhHead(exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds FormName to the element after Atts, then requires the next element to be a partial
        /// form with no arguments. The elements after that go on to the S1 search through label 12.
        /// A list that ends before either item gives the empty stream.
        /// </summary>
        public Flowable MatchTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp != Compound.nil) {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.FormName, exp.car));
                exp = exp.cdr;
            }
            else return KStream.theEmptyStream;
        
            if(exp != Compound.nil) {
                return MatchTenthHead(exp.car, cframe, env, globals).
                                        flatmap(new GenericInternalFunction(this, 12, exp.cdr, env, globals));
            }   
            else return KStream.theEmptyStream;
        }

        public Flowable MatchRestSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
            return MatchRestSegmentLoop(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Lazy segment for S1. It starts empty and tries to match a constructor at the current
        /// position. On success the solutions are interleaved with a GenericPromise (label 11) that
        /// later retries from the next element with S1 one item longer. On failure the position
        /// advances and ani is widened in place. Example: for (x ctor(F ...) ...), the try at x
        /// fails, S1 becomes (x) and the constructor is tried next.
        /// </summary>
        public Flowable MatchRestSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Flowable res = null;
            Frame frame = cframe;
            SegmentAtom ani = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.S1, ani));
            while(exp != Compound.nil) {
                if((res = MatchAfterSegment(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                    // The promise stores frame, taken before the S1 binding, so the retry adds a
                    // new S1 binding instead of layering on this one.
                    return res.interleave(new GenericPromise(this, 11, exp, iseg, frame, env, globals));
                } else {
                    exp = exp.cdr;
                    ani.setEnd(exp);
                }
            }
            // After the last element the search ends with MatchAfterSegment on an empty list,
            // which returns the empty stream.
            return MatchAfterSegment(exp, cframe, env, globals);
        }

        /// <summary>
        /// The element must be a ClassConstructorDirective form that fits the constructor pattern;
        /// the elements after it go on to the S2 search through label 10.
        /// </summary>
        public Flowable MatchAfterSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp != Compound.nil) {
                return MatchFunctorPrefix(exp.car, cframe, env, globals).
                                        flatmap(new GenericInternalFunction(this, 10, exp.cdr, env, globals));
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchSecondSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
            return MatchSecondSegmentLoop(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Lazy segment for S2, built like MatchRestSegmentLoop. It tries the shortest segment
        /// first, and label 9 retries one element further, until an element is a method named
        /// ReLoadFormAlias.
        /// </summary>
        public Flowable MatchSecondSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Flowable res = null;
            Frame frame = cframe;
            SegmentAtom ani = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.S2, ani));
            while(exp != Compound.nil) {
                if((res = MatchSecondTail(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                    return res.interleave(new GenericPromise(this, 9, exp, iseg, frame, env, globals));
                } else {
                    exp = exp.cdr;
                    ani.setEnd(exp);
                }
            }
            return MatchSecondTail(exp, cframe, env, globals);
        }

        /// <summary>
        /// A matching method element leads, through label 8, to S3 being bound to everything after
        /// it.
        /// </summary>
        public Flowable MatchSecondTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp != Compound.nil) {
                return MatchFunctorHead(exp.car, cframe, env, globals).
                                        flatmap(new GenericInternalFunction(this, 8, exp.cdr, env, globals));
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchSecondStart(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindNilSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds S3 to all remaining elements, from exp to the end of the list; it returns a frame
        /// in every case, including an empty list.
        /// </summary>
        public Flowable BindNilSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.S3, new SegmentAtom(exp,
                        Compound.nil)));
        }

        /// <summary>
        /// Accepts a MethodDirective form; a null result from wfeFunctorCheckExpression is treated
        /// as no match.
        /// </summary>
        public Flowable MatchFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.MethodDirective)) != null) {
                return MatchFunctorTail(((Compound)exp).cdr, cframe, env, globals);
            }
            else return KStream.theEmptyStream;
        }

        public Flowable MatchFunctorTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            // The method's first argument must equal ReLoadFormAlias, so a method without
            // arguments fails.
            if(exp != Compound.nil && exp.car.equalp(SexpressionConstants.ReLoadFormAlias)) {
                exp = exp.cdr;
            }
            else return KStream.theEmptyStream;
        
            // Whatever follows the method name, possibly nothing, is bound to Reload.
            return BindEmptyTail(exp, exp, cframe, env, globals);
        }

        public Flowable BindEmptyTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.Reload, new SegmentAtom(exp,
                        Compound.nil)));
        }

        /// <summary>
        /// Constructor check for identifier 1: the form must use ClassConstructorDirective and its
        /// first argument must equal the value already bound to FormName.
        /// </summary>
        public Flowable MatchFunctorPrefix(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ClassConstructorDirective)) != null) {
                return MatchFunctorRest(((Compound)exp).cdr,cframe, env, globals);
            }
            else return KStream.theEmptyStream;
        }

        public Flowable MatchFunctorRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            // MatchTail bound FormName earlier in the same chain of frames, so getBinding finds it
            // here; a constructor for a different name is rejected.
            if(exp != Compound.nil && cframe.getBinding(SymbolCatalog.FormName).firstValue().equalp(exp.car)) {
                exp = exp.cdr;
            }
            else return KStream.theEmptyStream;
        
            return MatchFunctorLoop(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Lazy segment for C1, the constructor arguments before the seq form; label 7 retries with
        /// one more argument.
        /// </summary>
        public Flowable MatchFunctorLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Flowable res = null;
            Frame frame = cframe;
            SegmentAtom ani = new SegmentAtom(iseg, exp);
            // C1 starts empty and is widened in place through setEnd as the loop advances.
            cframe = cframe.addBinding(new Binding(SymbolCatalog.C1, ani));
            while(exp != Compound.nil) {
                if((res = MatchFunctorItems(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                    return res.interleave(new GenericPromise(this, 7, exp, iseg, frame, env, globals));
                } else {
                    exp = exp.cdr;
                    ani.setEnd(exp);
                }
            }
            return MatchFunctorItems(exp, cframe, env, globals);
        }

        /// <summary>
        /// The element must be a SeqDirective form whose contents fit the statements pattern; label
        /// 6 turns the constructor arguments after it into C2.
        /// </summary>
        public Flowable MatchFunctorItems(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp != Compound.nil) {
                return MatchThirdHead(exp.car, cframe, env, globals).
                                        flatmap(new GenericInternalFunction(this, 6, exp.cdr, env, globals));
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchThirdSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindThirdSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds C2 to all constructor arguments after the seq form; this step returns a frame in
        /// every case.
        /// </summary>
        public Flowable BindThirdSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.C2, new SegmentAtom(exp,
                        Compound.nil)));
        }

        /// <summary>
        /// Only the seq form's arguments are passed on, so Stats, the initializer call and RestCode
        /// are all matched inside it.
        /// </summary>
        public Flowable MatchThirdHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SeqDirective)) != null) {
                return MatchThirdRest(((Compound)exp).cdr, cframe, env, globals);
            }
            else return KStream.theEmptyStream;
        }

        public Flowable MatchThirdRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            return MatchThirdLoop(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Lazy segment for Stats, the statements before the call picked as the initializer call.
        /// Label 5 tries a later matching call if the earlier choice fails further on.
        /// </summary>
        public Flowable MatchThirdLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Flowable res = null;
            Frame frame = cframe;
            SegmentAtom ani = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Stats, ani));
            while(exp != Compound.nil) {
                if((res = MatchThirdItems(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                    return res.interleave(new GenericPromise(this, 5, exp, iseg, frame,env, globals));
                } else {
                    exp = exp.cdr;
                    ani.setEnd(exp);
                }
            }
            return MatchThirdItems(exp, cframe, env, globals);
        }

        /// <summary>
        /// The element must be call(id(InitializeComponentName), param()); the statements after it
        /// go to the RestCode scan through label 4.
        /// </summary>
        public Flowable MatchThirdItems(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp != Compound.nil) {
                return MatchSeventhHead(exp.car, cframe, env, globals).
                                        flatmap(new GenericInternalFunction(this, 4, exp.cdr, env, globals));
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchFourthSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
            return MatchFourthLoop(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Greedy scan for RestCode over the statements after the initializer call. Each statement
        /// is accepted unless it is a ReLoadFormAlias call with a false param. Reaching such a call
        /// stops the scan before the end of the list, so ReturnFourthResult fails and so does the
        /// whole match. Example: (a b) gives RestCode = (a b), while (a R b), with R that call,
        /// gives no match.
        /// </summary>
        public Flowable MatchFourthLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Flowable res = null;
            Frame frame = cframe;
            SegmentAtom ani = new SegmentAtom(iseg, exp);
            // RestCode spans from iseg to the scan position, and setEnd widens it after each
            // accepted statement.
            cframe = cframe.addBinding(new Binding(SymbolCatalog.RestCode, ani));
            while(exp != Compound.nil) {
                // Each statement is tested against frame, the frame before the RestCode binding;
                // label 3 resumes the scan for each frame when a statement yields several.
                if((res = MatchFourthElement(exp.car, frame, env, globals)) != KStream.theEmptyStream) {
                    exp = exp.cdr;
                    if(res.isSingletonStream())
                        frame = (Frame)res.getHead();
                    else return res.flatmap(new GenericInternalFunction(this, 3, exp, iseg, env, globals));
                }
                else return ReturnFourthResult(exp, cframe, env, globals);
                ani.setEnd(exp);
            }
            return ReturnFourthResult(exp, cframe, env, globals);
        }

        /// <summary>
        /// Inverts the call check: a statement that matches MatchFourthHead yields the empty
        /// stream, and any other statement yields the frame unchanged.
        /// </summary>
        public Flowable MatchFourthElement(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if(MatchFourthHead(exp, cframe, env, globals) != KStream.theEmptyStream) 
                    return KStream.theEmptyStream;
            return cframe;
        }

        /// <summary>
        /// Succeeds only when the scan went through every statement.
        /// </summary>
        public Flowable ReturnFourthResult(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp == Compound.nil) {
                return cframe;
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// The statement must be a CallDirective form whose first argument is an id form holding
        /// just ReLoadFormAlias; label 2 checks the remaining call arguments.
        /// </summary>
        public Flowable MatchFourthHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallDirective)) != null) {
                return MatchFourthRest(((Compound)exp).cdr, cframe, env, globals);
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Checks the first call argument as an id form and passes the other arguments on through
        /// label 2.
        /// </summary>
        public Flowable MatchFourthRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp != Compound.nil) {
                return MatchSixthHead(exp.car, cframe, env, globals).
                                            flatmap(new GenericInternalFunction(this, 2, exp.cdr, env, globals));
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Exactly one call argument must remain: a param form holding exactly one FalseDirective
        /// form with no arguments. A ReLoadFormAlias call with any other arguments does not count.
        /// </summary>
        public Flowable MatchFifthSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                return MatchFifthHead(exp.car, cframe, env, globals);
            }
            else return KStream.theEmptyStream;
        }

        public Flowable MatchFifthHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamDirective)) != null) {
                return MatchFifthRest(((Compound)exp).cdr, cframe, env, globals);
            }
            else return KStream.theEmptyStream;
        }

        public Flowable MatchFifthRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                return MatchFifthItem(exp.car, cframe, env, globals);
            }
            else return KStream.theEmptyStream;
        }

        public Flowable MatchFifthItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.FalseDirective)) != null) {
                return ReturnFifthResult(((Compound)exp).cdr, cframe, env, globals);
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// The false form must have no arguments.
        /// </summary>
        public Flowable ReturnFifthResult(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp == Compound.nil) {
                return cframe;
            }
            else return KStream.theEmptyStream;
        }

        public Flowable MatchSixthHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdDirective)) != null) {
                return MatchSixthRest(((Compound)exp).cdr, cframe, env, globals);
            }
            else return KStream.theEmptyStream;
        }

        public Flowable MatchSixthRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            // The id form must hold exactly one item, and it must equal ReLoadFormAlias.
            if(exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(SexpressionConstants.ReLoadFormAlias)) {
                return cframe;
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Initializer call check: the first argument must be an id of InitializeComponentName,
        /// then, through label 1, a single param form with no arguments.
        /// </summary>
        public Flowable MatchSeventhHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallDirective)) != null) {
                return MatchSeventhRest(((Compound)exp).cdr, cframe, env, globals);
            }
            else return KStream.theEmptyStream;
        }

        public Flowable MatchSeventhRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp != Compound.nil) {
                return MatchNinthHead(exp.car, cframe, env, globals).
                                        flatmap(new GenericInternalFunction(this, 1, exp.cdr, env, globals));
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Exactly one argument must remain after the id, and it must be a ParamDirective form.
        /// </summary>
        public Flowable MatchEighthSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                return MatchEighthHead(exp.car, cframe, env, globals);
            }
            else return KStream.theEmptyStream;
        }

        public Flowable MatchEighthHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamDirective)) != null) {
                return MatchEighthRest(((Compound)exp).cdr, cframe, env, globals);
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// The param form must be empty.
        /// </summary>
        public Flowable MatchEighthRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp == Compound.nil) {
                return cframe;
            }
            else return KStream.theEmptyStream;
        }

        public Flowable MatchNinthHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdDirective)) != null) {
                return MatchNinthRest(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchNinthRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            // The id must hold exactly one item, and it must equal InitializeComponentName.
            if(!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(SexpressionConstants.InitializeComponentName))) {
                return cframe;
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Accepts only a PartialDirective form; MatchTenthRest then requires it to have no
        /// arguments.
        /// </summary>
        public Flowable MatchTenthHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PartialDirective)) != null) {
                return MatchTenthRest(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchTenthRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp == Compound.nil) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Accepts an AttributeListDirective form; MatchTwelfthLoop walks its arguments.
        /// </summary>
        public Flowable MatchEleventhHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AttributeListDirective)) != null) {
                return MatchEleventhRest(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchEleventhRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            return MatchTwelfthLoop(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Walks the arguments of one attribute-list form. Label 0 continues the walk for each
        /// frame if an item ever yields several frames.
        /// </summary>
        public Flowable MatchTwelfthLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Flowable res = null;
            Frame frame = cframe;
            while(exp != Compound.nil) {
                if((res = MatchTwelfthElement(exp.car, frame, env, globals)) != KStream.theEmptyStream) {
                    exp = exp.cdr;
                    if(res.isSingletonStream())
                        frame = (Frame)res.getHead();
                    else return res.flatmap(new GenericInternalFunction(this, 0, exp, iseg, env, globals));
                }
                else return ReturnTwelfthResult(exp, cframe, env, globals);
            }
            return ReturnTwelfthResult(exp, cframe, env, globals);
        }

        /// <summary>
        /// Places no condition on the item and returns the frame it was given.
        /// </summary>
        public Flowable MatchTwelfthElement(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return cframe;
        }

        /// <summary>
        /// Succeeds only when the walk reached the end of the argument list.
        /// </summary>
        public Flowable ReturnTwelfthResult(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp == Compound.nil) {
                return cframe;
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Rebuilds the class body for identifier 1 from one solution frame. In order it places
        /// Atts, FormName, a new partial form, S1, the constructor, S2, the ReLoadFormAlias method
        /// with Reload, and S3, all passed to the ClassDirective function. Inside the constructor,
        /// the ReLoadFormAlias call with a false param now sits between the initializer call and
        /// RestCode. Every other piece is rebuilt from its binding.
        /// </summary>
        public Flowable BuildExpansion(Environment env, Globals globals) {
            // A fresh partial form with no arguments takes the place of the matched one, which the
            // pattern already required to be empty.
            Flowable partialHeader = env.lookupVariable(SymbolCatalog.PartialDirective).apply(Compound.nil, null, globals);
            Flowable initializeCall = env.lookupVariable(SymbolCatalog.CallDirective).apply(env.lookupVariable(SymbolCatalog.IdDirective).apply(SexpressionConstants.CompoundHolder14 ?? (SexpressionConstants.CompoundHolder14 = new Compound(SexpressionConstants.InitializeComponentName, Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ParamDirective).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
            // call(id(ReLoadFormAlias), param(false())) is the only statement not taken from the
            // match.
            Flowable reloadCall = env.lookupVariable(SymbolCatalog.CallDirective).apply(env.lookupVariable(SymbolCatalog.IdDirective).apply(SexpressionConstants.CompoundHolder13 ?? (SexpressionConstants.CompoundHolder13 = new Compound(SexpressionConstants.ReLoadFormAlias, Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ParamDirective).apply(env.lookupVariable(SymbolCatalog.FalseDirective).apply(Compound.nil, null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
            // The constructor is assembled first so it can be placed between S1 and S2 in the
            // class body.
            Flowable constructor = env.lookupVariable(SymbolCatalog.ClassConstructorDirective).apply(env.lookupVariable(SymbolCatalog.FormName).crossCons(env.lookupVariable(SymbolCatalog.C1).crossAppend(env.lookupVariable(SymbolCatalog.SeqDirective).apply(env.lookupVariable(SymbolCatalog.Stats).crossAppend(initializeCall.crossCons(reloadCall.crossCons(env.lookupVariable(SymbolCatalog.RestCode).crossAppend(Compound.nil)))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.C2).crossAppend(Compound.nil)))), null, globals);
            return env.lookupVariable(SymbolCatalog.ClassDirective).apply(env.lookupVariable(SymbolCatalog.Atts).crossAppend(env.lookupVariable(SymbolCatalog.FormName).crossCons(partialHeader.crossCons(env.lookupVariable(SymbolCatalog.S1).crossAppend(constructor.crossCons(env.lookupVariable(SymbolCatalog.S2).crossAppend(env.lookupVariable(SymbolCatalog.MethodDirective).apply(SexpressionConstants.ReLoadFormAlias.crossCons(env.lookupVariable(SymbolCatalog.Reload).crossAppend(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.S3).crossAppend(Compound.nil)))))))), null, globals);
        }

        /// <summary>
        /// Builds the ReLoadFormAlias method for identifier 0. Each optional part is a Segment,
        /// empty when its condition does not hold, so all parts can be appended in a fixed order.
        /// The order is data initialization, help initialization, the post-initialize items,
        /// control-array and list-view calls, MDI child setup, the data-binding call, new-method
        /// statements, value initialization, showing MDI children, and event handlers.
        /// </summary>
        public Flowable BuildDefinition(Environment env, Globals globals) {
            Flowable dataInitialization;
            // A flag counts as set whenever the head of its result is anything other than
            // Globals.FALSE.
            if(env.lookupVariable(SymbolCatalog.Currentformusesvbdatacontrol).apply(Compound.nil, null, globals).getHead() != Globals.FALSE) {
                // call(id(InitializeDataName), param()) is wrapped in a one-item Segment.
                dataInitialization = env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.CallDirective).apply(env.lookupVariable(SymbolCatalog.IdDirective).apply(SexpressionConstants.CompoundHolder20 ?? (SexpressionConstants.CompoundHolder20 = new Compound(SexpressionConstants.InitializeDataName, Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ParamDirective).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
            } else {
                // When the flag is not set, an empty Segment keeps the append chain below the same
                // shape.
                dataInitialization = env.lookupVariable(SymbolCatalog.Segment).apply(Compound.nil, null, globals);
            }

            Flowable helpInitialization;
            // Same scheme for help initialization, which calls InitializeHelpName.
            if(env.lookupVariable(SymbolCatalog.Currentprojectuseshelp).apply(Compound.nil, null, globals).getHead() != Globals.FALSE) {
                helpInitialization = env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.CallDirective).apply(env.lookupVariable(SymbolCatalog.IdDirective).apply(SexpressionConstants.CompoundHolder19 ?? (SexpressionConstants.CompoundHolder19 = new Compound(SexpressionConstants.InitializeHelpName, Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ParamDirective).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
            } else {
                helpInitialization = env.lookupVariable(SymbolCatalog.Segment).apply(Compound.nil, null, globals);
            }

            // PostInitializecomponentInvoke and NewMethodStatements are appended as bound values,
            // while the generator variables are called with no arguments.
            Flowable postInitialize = env.lookupVariable(SymbolCatalog.PostInitializecomponentInvoke);
            Flowable controlArrays = env.lookupVariable(SymbolCatalog.GenerateInitializeCtrarraysCalls).apply(Compound.nil, null, globals);
            Flowable listViewCalls = env.lookupVariable(SymbolCatalog.GetMscomctllibListviewCalls).apply(Compound.nil, null, globals);
            // AdditionalPostInitializecomponentInvoke is passed through the ResArrowName function
            // before being appended.
            Flowable additionalPostInitialize = env.lookupVariable(SymbolCatalog.ResArrowName).apply(env.lookupVariable(SymbolCatalog.AdditionalPostInitializecomponentInvoke).crossCons(Compound.nil), null, globals);

            Flowable isMdiChild;
            // MDI child setup applies only when CurrentFormIsMdichild equals TRUE and
            // NameForMdiForm differs from EmptyStringValue; either other case leaves isMdiChild
            // false.
            if(env.lookupVariable(SymbolCatalog.EqualQuery).apply(env.lookupVariable(SymbolCatalog.CurrentFormIsMdichild).crossCons(Globals.TRUE.crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE) {
                if(env.lookupVariable(SymbolCatalog.EqualQuery).apply(env.lookupVariable(SymbolCatalog.NameForMdiForm).crossCons(SexpressionConstants.EmptyStringValue.crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE) {
                    isMdiChild = Globals.FALSE;
                } else {
                    isMdiChild = Globals.TRUE;
                }
            } else {
                isMdiChild = Globals.FALSE;
            }

            Flowable mdiChildSetup;
            if(isMdiChild.getHead() != Globals.FALSE) {
                // The five comment lines take their text from GetStringRes with the
                // IdsMdichildLine1 to IdsMdichildLine5 ids.
                Flowable commentLine1 = env.lookupVariable(SymbolCatalog.CommentLineDirective).apply(env.lookupVariable(SymbolCatalog.GetStringRes).apply(env.lookupVariable(SymbolCatalog.IdsMdichildLine1).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
                Flowable commentLine2 = env.lookupVariable(SymbolCatalog.CommentLineDirective).apply(env.lookupVariable(SymbolCatalog.GetStringRes).apply(env.lookupVariable(SymbolCatalog.IdsMdichildLine2).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
                Flowable commentLine3 = env.lookupVariable(SymbolCatalog.CommentLineDirective).apply(env.lookupVariable(SymbolCatalog.GetStringRes).apply(env.lookupVariable(SymbolCatalog.IdsMdichildLine3).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
                Flowable commentLine4 = env.lookupVariable(SymbolCatalog.CommentLineDirective).apply(env.lookupVariable(SymbolCatalog.GetStringRes).apply(env.lookupVariable(SymbolCatalog.IdsMdichildLine4).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
                Flowable commentLine5 = env.lookupVariable(SymbolCatalog.CommentLineDirective).apply(env.lookupVariable(SymbolCatalog.GetStringRes).apply(env.lookupVariable(SymbolCatalog.IdsMdichildLine5).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
                // The assignment's target is the dot of the MeKey and MdiParentKey ids. Its value
                // is the ProjectName id dotted with the form name that ResArrowName, ResArrow and
                // AmpersandId build from NameForMdiForm.
                Flowable mdiParentAssignment = env.lookupVariable(SymbolCatalog.AssignDirective).apply(env.lookupVariable(SymbolCatalog.DotDirective).apply(env.lookupVariable(SymbolCatalog.IdDirective).apply(SexpressionConstants.CompoundHolder74 ?? (SexpressionConstants.CompoundHolder74 = new Compound(SexpressionConstants.MeKey, Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdDirective).apply(SexpressionConstants.CompoundHolder18 ?? (SexpressionConstants.CompoundHolder18 = new Compound(SexpressionConstants.MdiParentKey, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.DotDirective).apply(env.lookupVariable(SymbolCatalog.IdDirective).apply(env.lookupVariable(SymbolCatalog.ProjectName).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ResArrowName).apply(env.lookupVariable(SymbolCatalog.ResArrow).apply(env.lookupVariable(SymbolCatalog.AmpersandId).apply(env.lookupVariable(SymbolCatalog.NameForMdiForm).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
                // Calls ShowName on the same project-qualified form expression, with an empty
                // param list.
                Flowable showCall = env.lookupVariable(SymbolCatalog.CallDirective).apply(env.lookupVariable(SymbolCatalog.DotDirective).apply(env.lookupVariable(SymbolCatalog.DotDirective).apply(env.lookupVariable(SymbolCatalog.IdDirective).apply(env.lookupVariable(SymbolCatalog.ProjectName).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ResArrowName).apply(env.lookupVariable(SymbolCatalog.ResArrow).apply(env.lookupVariable(SymbolCatalog.AmpersandId).apply(env.lookupVariable(SymbolCatalog.NameForMdiForm).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdDirective).apply(SexpressionConstants.CompoundHolder21 ?? (SexpressionConstants.CompoundHolder21 = new Compound(SexpressionConstants.ShowName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ParamDirective).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
                // Wraps the comment lines, the assignment and the show call, in that order, into
                // one Segment.
                mdiChildSetup = env.lookupVariable(SymbolCatalog.Segment).apply(commentLine1.crossCons(commentLine2.crossCons(commentLine3.crossCons(commentLine4.crossCons(commentLine5.crossCons(mdiParentAssignment.crossCons(showCall.crossCons(Compound.nil))))))), null, globals);
            } else {
                mdiChildSetup = env.lookupVariable(SymbolCatalog.Segment).apply(Compound.nil, null, globals);
            }

            Flowable hasDataBindings;
            // A data-binding call is added only when DataBindingsTables differs from an empty
            // Segment.
            if(env.lookupVariable(SymbolCatalog.EqualQuery).apply(env.lookupVariable(SymbolCatalog.DataBindingsTables).crossCons(env.lookupVariable(SymbolCatalog.Segment).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE) {
                hasDataBindings = Globals.FALSE;
            } else {
                hasDataBindings = Globals.TRUE;
            }

            Flowable dataBindingCall;
            if(hasDataBindings.getHead() != Globals.FALSE) {
                // call(id(AddAdoDataBindingName), param()) is wrapped in a one-item Segment.
                dataBindingCall = env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.CallDirective).apply(env.lookupVariable(SymbolCatalog.IdDirective).apply(SexpressionConstants.CompoundHolder17 ?? (SexpressionConstants.CompoundHolder17 = new Compound(SexpressionConstants.AddAdoDataBindingName, Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ParamDirective).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
            } else {
                dataBindingCall = env.lookupVariable(SymbolCatalog.Segment).apply(Compound.nil, null, globals);
            }

            Flowable newMethodStatements = env.lookupVariable(SymbolCatalog.NewMethodStatements);
            Flowable initializeValues = env.lookupVariable(SymbolCatalog.GenerateInitializeValuesCall).apply(Compound.nil, null, globals);
            // AddShowForMdiChildren receives a cached one-element list holding Globals.FALSE.
            Flowable mdiChildrenShow = env.lookupVariable(SymbolCatalog.AddShowForMdiChildren).apply(SexpressionConstants.CompoundHolder16 ?? (SexpressionConstants.CompoundHolder16 = new Compound((Sexp)Globals.FALSE, Compound.nil)), null, globals);

            Flowable notCsharp;
            // notCsharp is the inverse of GenerateCsharp: AddEventHandlers output is appended only
            // when GenerateCsharp is false, and an empty Segment takes its place otherwise.
            if(env.lookupVariable(SymbolCatalog.GenerateCsharp).getHead() != Globals.FALSE) {
                notCsharp = Globals.FALSE;
            } else {
                notCsharp = Globals.TRUE;
            }

            ((Sexp)env.defineVariable(SymbolCatalog.Code, env.lookupVariable(SymbolCatalog.Segment).apply(dataInitialization.crossAppend(helpInitialization.crossAppend(postInitialize.crossAppend(controlArrays.crossAppend(listViewCalls.crossAppend(additionalPostInitialize.crossAppend(mdiChildSetup.crossAppend(dataBindingCall.crossAppend(newMethodStatements.crossAppend(initializeValues.crossAppend(mdiChildrenShow.crossAppend((notCsharp.getHead() == Globals.FALSE ? env.lookupVariable(SymbolCatalog.Segment).apply(Compound.nil, null, globals) : env.lookupVariable(SymbolCatalog.AddEventHandlers).apply(Compound.nil, null, globals)).crossAppend(Compound.nil)))))))))))), null, globals))).forceAllSolutions();

            // Code has just been defined from the appended parts, with forceAllSolutions called on
            // the result of the definition before Code is read below.
            Flowable result;
            // An empty Code gives an empty Segment, so no method is produced. Otherwise a
            // ReLoadFormAlias method is built with a void return, one by-value boolean parameter
            // var(AddEventsName) and Code as its seq body, and it is passed to
            // ConvertToExpressionBodiedMember.
            if(env.lookupVariable(SymbolCatalog.EmptySegmentQuery).apply(env.lookupVariable(SymbolCatalog.Code).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE) {
                result = env.lookupVariable(SymbolCatalog.Segment).apply(Compound.nil, null, globals);
            } else {
                result = env.lookupVariable(SymbolCatalog.ConvertToExpressionBodiedMember).apply(env.lookupVariable(SymbolCatalog.MethodDirective).apply(SexpressionConstants.ReLoadFormAlias.crossCons(env.lookupVariable(SymbolCatalog.VoidDirective).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.ArgsDirective).apply(env.lookupVariable(SymbolCatalog.VariableDirective).apply(env.lookupVariable(SymbolCatalog.ByvalDirective).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.VarDirective).apply(SexpressionConstants.CompoundHolder15 ?? (SexpressionConstants.CompoundHolder15 = new Compound(SexpressionConstants.AddEventsName, Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.BooleanDirective).apply(Compound.nil, null, globals).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.SeqDirective).apply(env.lookupVariable(SymbolCatalog.Code).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil)))), null, globals).crossCons(Compound.nil), null, globals);
            }
            return result;
        }
    #endregion END CLOSURE OPERATORS

    /// <summary>
    /// Resumes a suspended match or build step. Each label is the number given to a
    /// GenericInternalFunction or GenericPromise above, and state holds that object's extra
    /// constructor arguments in order. For the GenericInternalFunction labels, arg is the next
    /// solution frame. For the GenericPromise labels 11, 9, 7 and 5, arg is not used and the stored
    /// position, iseg and frame from before the segment binding restart a lazy segment loop one
    /// element later.
    /// </summary>
    public override Flowable call(int label, object[] state, Sexp arg) {
        Flowable res = null;
        switch(label) {
            case 15:
                // The adjoined environment passes through the static
                // InternalFunction.addjoinresult field, which holds whatever any caller wrote
                // last, before BuildBody or BuildExpansion reads its bindings.
                InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                res = BuildBody(InternalFunction.addjoinresult, (Globals)state[0]);
                break;
            case 14:
                InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                res = BuildExpansion(InternalFunction.addjoinresult, (Globals)state[0]);
                break;
            // Labels 13, 3 and 0 continue a greedy walk: state holds the remaining list, iseg,
            // environment and globals, and arg is the frame for one branch.
            case 13:
                res = MatchSegmentLoop((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
                break;
            // Labels 12, 10, 8, 6, 4, 2 and 1 move to the next pattern step on the list stored in
            // state[0], using the frame that the previous step produced.
            case 12:
                res = MatchRestSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            // Labels 11, 9, 7 and 5 step state[0] forward by one element so the segment is retried
            // one element longer.
            case 11:
                res = MatchRestSegmentLoop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                break;
            case 10:
                res = MatchSecondSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 9:
                res = MatchSecondSegmentLoop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                break;
            case 8:
                res = MatchSecondStart((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 7:
                res = MatchFunctorLoop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                break;
            case 6:
                res = MatchThirdSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 5:
                res = MatchThirdLoop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                break;
            case 4:
                res = MatchFourthSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 3:
                res = MatchFourthLoop((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
                break;
            case 2:
                res = MatchFifthSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 1:
                res = MatchEighthSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 0:
                res = MatchTwelfthLoop((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
                break;
        }
        return res;
    }


    /// <summary>
    /// Matcher used by MatchArguments for identifier 3. It checks one constructor form with the
    /// same rules as the constructor part of PatternClosure2: FormName, then lazy C1, then a seq
    /// form holding lazy Stats, the InitializeComponentName call and a RestCode with no
    /// ReLoadFormAlias call carrying a false param, then C2.
    /// </summary>
    [Serializable] public class ArgumentPatternMatcher : SchMatcherFunc {
        private Environment env = null;
        public ArgumentPatternMatcher(Environment env) {
            this.env = env;
        }

        /// <summary>
        /// Returns the stream of frames for one expression; an empty stream means the constructor
        /// pattern does not match.
        /// </summary>
        public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchPattern(exp, cframe, env, globals);
        }
        public Flowable MatchPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ClassConstructorDirective)) != null) {
                return MatchPatternList(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Unlike MatchFunctorRest, the first constructor argument is bound to FormName without
        /// being compared to anything; a constructor with no arguments fails.
        /// </summary>
        public Flowable MatchPatternList(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(!(exp == Compound.nil)) {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.FormName, exp.car));
                exp = exp.cdr;
            } else {
                return KStream.theEmptyStream;
            }
            return MatchPatternSequence(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Lazy C1 segment: it tries the shortest segment first, and label 6 retries from the next
        /// argument with the frame saved before the C1 binding.
        /// </summary>
        public Flowable MatchPatternSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Flowable res = null;
            Frame frame = cframe;
            SegmentAtom ani = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.C1, ani));
            while(exp != Compound.nil) {
                if((res = MatchPatternItems(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                    return res.interleave(new GenericPromise(this, 6, exp, iseg, frame, env, globals));
                } else {
                    exp = exp.cdr;
                    ani.setEnd(exp);
                }
            }
            return MatchPatternItems(exp, cframe, env, globals);
        }

        /// <summary>
        /// The next argument must be a seq form; label 5 binds C2 to the arguments after it.
        /// </summary>
        public Flowable MatchPatternItems(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(!(exp == Compound.nil)) {
                return MatchPatternHead(exp.car, cframe, env, globals).
                                        flatmap(new GenericInternalFunction(this, 5, exp.cdr, env, globals));
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchPatternStart(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindPatternRest(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds C2 to the rest of the constructor arguments and returns a frame in every case.
        /// </summary>
        public Flowable BindPatternRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.C2, new SegmentAtom(exp,
                        Compound.nil)));
        }

        public Flowable MatchPatternHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SeqDirective)) != null) {
                return MatchPatternTail(((Compound)exp).cdr, cframe, env, globals);
            }
            else return KStream.theEmptyStream;
        }

        public Flowable MatchPatternTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            return MatchPatternSecond(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Lazy Stats segment inside the seq form; label 4 retries from the next statement.
        /// </summary>
        public Flowable MatchPatternSecond(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Flowable res = null;
            Frame frame = cframe;
            SegmentAtom ani = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Stats, ani));
            while(exp != Compound.nil) {
                if((res = MatchPatternSecondItems(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                    return res.interleave(new GenericPromise(this, 4, exp, iseg, frame, env, globals));
                } else {
                    exp = exp.cdr;
                    ani.setEnd(exp);
                }
            }
            return MatchPatternSecondItems(exp, cframe, env, globals);
        }

        /// <summary>
        /// The statement must be the InitializeComponentName call; label 3 checks the statements
        /// after it as RestCode.
        /// </summary>
        public Flowable MatchPatternSecondItems(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(!(exp == Compound.nil)) {
                return MatchPatternLeft(exp.car, cframe, env, globals).
                                        flatmap(new GenericInternalFunction(this, 3, exp.cdr, env, globals));
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchPatternThird(Compound exp, Frame cframe, Environment env, Globals globals) {
            return MatchPatternThirdLoop(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Greedy RestCode scan. A ReLoadFormAlias call with a false param stops it early,
        /// ReturnPatternResult then fails, and the constructor does not match. Label 2 resumes the
        /// scan when a statement yields several frames.
        /// </summary>
        public Flowable MatchPatternThirdLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Flowable res = null;
            Frame frame = cframe;
            SegmentAtom ani = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.RestCode, ani));
            while(exp != Compound.nil) {
                if((res = MatchPatternGuard(exp.car, frame, env, globals)) != KStream.theEmptyStream) {
                    exp = exp.cdr;
                    if(res.isSingletonStream())
                        frame = (Frame)res.getHead();
                    else return res.flatmap(new GenericInternalFunction(this, 2, exp, iseg, env, globals));
                }
                else return ReturnPatternResult(exp, cframe, env, globals);
                ani.setEnd(exp);
            }
            return ReturnPatternResult(exp, cframe, env, globals);
        }

        /// <summary>
        /// Inverted check: a statement that matches the reload call pattern yields the empty
        /// stream, and any other statement yields the frame.
        /// </summary>
        public Flowable MatchPatternGuard(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if(MatchPatternCheck(exp, cframe, env, globals) != KStream.theEmptyStream) 
                    return KStream.theEmptyStream;
            return cframe;
        }

        public Flowable ReturnPatternResult(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp == Compound.nil) {
                return cframe;
            }
            else return KStream.theEmptyStream;
        }

        /// <summary>
        /// Reload call check: a call form with id(ReLoadFormAlias) first, then, through label 1, a
        /// single param(false()) argument.
        /// </summary>
        public Flowable MatchPatternCheck(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallDirective)) != null) {
                return MatchPatternOperands(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchPatternOperands(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(!(exp == Compound.nil)) {
                return MatchPatternAtom(exp.car, cframe, env, globals).
                                        flatmap(new GenericInternalFunction(this, 1, exp.cdr, env, globals));
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Exactly one argument may follow the id.
        /// </summary>
        public Flowable MatchPatternPair(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                return MatchPatternFunctor(exp.car, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The single argument must be a ParamDirective form.
        /// </summary>
        public Flowable MatchPatternFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamDirective)) != null) {
                return MatchPatternFunctorRest(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The param form must hold exactly one item.
        /// </summary>
        public Flowable MatchPatternFunctorRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                return MatchPatternSymbol(exp.car, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// That item must be a FalseDirective form, and ReturnPatternSymbol requires it to have no
        /// arguments.
        /// </summary>
        public Flowable MatchPatternSymbol(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.FalseDirective)) != null) {
                return ReturnPatternSymbol(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        public Flowable ReturnPatternSymbol(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp == Compound.nil) {
                return cframe;
            }
            else return KStream.theEmptyStream;
        }

        public Flowable MatchPatternAtom(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdDirective)) != null) {
                return ReturnPatternAtom(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        public Flowable ReturnPatternAtom(Compound exp, Frame cframe, Environment env, Globals globals) {
            // The id must hold exactly one item equal to ReLoadFormAlias.
            if(!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(SexpressionConstants.ReLoadFormAlias))) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Initializer call check: a call form with id(InitializeComponentName) first, then,
        /// through label 0, exactly one empty param form.
        /// </summary>
        public Flowable MatchPatternLeft(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallDirective)) != null) {
                return MatchPatternLeftRest(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchPatternLeftRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(!(exp == Compound.nil)) {
                return MatchPatternTarget(exp.car, cframe, env, globals).
                                        flatmap(new GenericInternalFunction(this, 0, exp.cdr, env, globals));
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Exactly one argument may follow the id, and MatchPatternLiteral requires it to be a
        /// param form with no arguments.
        /// </summary>
        public Flowable MatchPatternPairRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                return MatchPatternLiteral(exp.car, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchPatternLiteral(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamDirective)) != null) {
                return ReturnPatternLiteral(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        public Flowable ReturnPatternLiteral(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp == Compound.nil) {
                return cframe;
            }
            else return KStream.theEmptyStream;
        }

        public Flowable MatchPatternTarget(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdDirective)) != null) {
                return ReturnPatternTarget(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        public Flowable ReturnPatternTarget(Compound exp, Frame cframe, Environment env, Globals globals) {
            // The id must hold exactly one item equal to InitializeComponentName.
            if(!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(SexpressionConstants.InitializeComponentName))) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Continuation dispatch for this matcher, using the same scheme as PatternClosure2.call.
        /// Labels 6 and 4 restart lazy segments one element later with the stored frame, and the
        /// other labels continue with the frame in arg.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable res = null;
            switch(label) {
                case 6:
                    res = MatchPatternSequence(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 5:
                    res = MatchPatternStart((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 4:
                    res = MatchPatternSecond(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 3:
                    res = MatchPatternThird((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 2:
                    res = MatchPatternThirdLoop((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
                    break;
                case 1:
                    res = MatchPatternPair((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 0:
                    res = MatchPatternPairRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
            }
            return res;
        }

    }
}
}
