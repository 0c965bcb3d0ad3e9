/*
 * Rewrites one declaration expression, read from the head of the DeclPvAtom variable, by trying a
 * fixed series of pattern matchers in order and building a new expression from the bindings of the
 * first one that succeeds. Each matcher either returns the empty stream or a stream of frames, and
 * Evaluate adjoins only the first frame to the environment before looking the bound names up
 * again. The matchers recognise %declare wrapping a %method whose arguments contain an %args form,
 * and %structure and %enum forms; a final catch-all binds the whole expression to ElseAtom so it
 * passes through unchanged. Segment variables are bound as SegmentAtom ranges over the matched
 * list rather than as copied sublists, and the %method matcher moves the end of such a range
 * forward to find where the %args element sits. ApplyNegation, EvaluateSecondary and
 * BindSingleArgument work on environment variables such as Args, Modifiers and Arg and build
 * %method and %variable forms through closures looked up by symbol.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_obujwf_nbqqjoht_mtq {
    using System;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    
    
    public partial class AmbClosureAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {

        /// <summary>
        /// Evaluate reads DeclPvAtom's head and tries the matchers in a fixed priority order, so
        /// changing their order changes which rewrite wins for an input that fits more than one
        /// pattern. Each branch adjoins only the head frame of the match stream, so any later
        /// alternative solutions are dropped. If every matcher yields the empty stream, it throws
        /// OutOfTheLanguageException carrying MatchCaseAtom.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                                       Zenletia.Kablok.Runtime.evaluator.Globals globals) {

            // Only the head of the variable's value is matched, so any further elements it holds
            // are ignored.
            Sexp normalizedExpressions1174_20 = env.lookupVariable(Symbols.DeclPvAtom).getHead();
            Flowable fa1 = null;
            // Every matcher starts from the empty frame, so bindings from one failed attempt never
            // leak into the next.
            Frame frame1 = PairFrame.nil;
            // The assignment inside the condition keeps the match stream in fa1, so its first
            // frame can be adjoined without matching again.
            if ((fa1 = EvaluateFirstOperand(normalizedExpressions1174_20, frame1, env, globals)) != KStream.theEmptyStream) {
                // Adjoining the frame makes its bindings visible to the name lookups that
                // ApplyNegation performs.
                env = env.adjoin((Frame)fa1.getHead());
                return ApplyNegation(env,
                           globals);
            }
            else if ((fa1
                                  = MatchGoalTail(normalizedExpressions1174_20,
                                                      frame1,
                                                      env,
                                                      globals)) !=
                KStream.theEmptyStream) {
                // The adjoined frame supplies M1, A1, Modifiers and RestDcl, which the %declare
                // matcher chain binds.
                env = env.adjoin((Frame)fa1.getHead());
                // Rebuilds %declare( %method( M1..., %args(A1...), Modifiers minus the segment of
                // %private() and %protected()... ), RestDcl... ). crossAppend splices a segment's
                // elements into the list, while crossCons adds its value as one element. For
                // example, with M1 = (f), A1 = (x) and Modifiers = (%private() g), the method
                // becomes %method(f %args(x) g).
                return env.lookupVariable(Symbols.PercentDeclareAtom).apply(env.lookupVariable(Symbols.PercentMethodAtom).apply(env.lookupVariable(Symbols.M1Atom).crossAppend(env.lookupVariable(Symbols.PercentArgsAtom).apply(env.lookupVariable(Symbols.A1Atom).crossAppend((Flowable) Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.SegmentMinusAtom).apply(env.lookupVariable(Symbols.ModifiersAtom).crossCons(env.lookupVariable(Symbols.SegmentAtom).apply(env.lookupVariable(Symbols.PercentPrivateAtom).apply((Compound) Compound.nil, null, globals).crossCons(env.lookupVariable(Symbols.PercentProtectedAtom).apply((Compound) Compound.nil, null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null,
                    globals).crossAppend(
                    (Flowable) Compound.nil))),
                    null,
                    globals).crossCons(
                    env.lookupVariable(
                        Symbols.RestDclAtom).crossAppend(
                        (Flowable) Compound.nil)),
                    null,
                    globals);
            }
            else if ((
            fa1
                = MatchPairTail(
                    normalizedExpressions1174_20,
                    frame1,
                    env,
                    globals)) !=
                     KStream.theEmptyStream) {
                // The frame binds S to the whole argument list of the %structure form.
                env = env.adjoin((Frame)fa1.getHead());
                // Rebuilds %structure(S...) with the same arguments and passes it to the closure
                // bound to RemoveCommentsInStructAtom, whose result is returned as is.
                return env.lookupVariable(Symbols.RemoveCommentsInStructAtom).apply(env.lookupVariable(Symbols.PercentStructureAtom).apply(env.lookupVariable(Symbols.SAtom).crossAppend((Flowable) Compound.nil), null, globals).crossCons((Flowable) Compound.nil),
                           null,
                           globals);
            }
            else if (
            (fa1
                                 = MatchExpressionTail(normalizedExpressions1174_20,
                                         frame1,
                                         env,
                                         globals)) !=
             KStream.theEmptyStream) {
                // The frame binds S to the full argument list of the %enum form.
                env = env.adjoin((Frame)fa1.getHead());
                // Builds %enum(S...) and passes it to the same RemoveCommentsInStructAtom closure
                // that the %structure branch uses.
                return env.lookupVariable(Symbols.RemoveCommentsInStructAtom).apply(env.lookupVariable(Symbols.PercentEnumAtom).apply(env.lookupVariable(Symbols.SAtom).crossAppend((Flowable) Compound.nil), null, globals).crossCons((Flowable) Compound.nil),
                           null,
                           globals);
            }
            else if ((
            fa1
                = BindExpressionFrame(normalizedExpressions1174_20,
                    PairFrame.nil,
                    env,
                    globals)) !=
                     KStream.theEmptyStream) {
                // The frame binds ElseAtom to the whole unmatched expression.
                env = env.adjoin((Frame)fa1.getHead());
                // Returns the original expression unchanged by looking up the ElseAtom binding
                // that was just adjoined.
                return env.lookupVariable(
                    Symbols.ElseAtom);
            }
            else {
                throw new OutOfTheLanguageException((Flowable)NativeDeclarationAtoms.MatchCaseAtom);
            }
        }
        
        /// <summary>
        /// Catch-all matcher: it binds ElseAtom to expr and returns the frame itself as the result,
        /// with no structural test, so any expression is accepted.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpressionFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                                                  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
            cframe
                = cframe.addBinding(
                    new Binding(
                        Symbols.ElseAtom,
                        (Flowable)expr));
            return cframe;
        }

        /// <summary>
        /// Accepts only expressions headed by %enum. wfeFunctorCheckExpression returns null for
        /// anything else, and otherwise its result is treated as a Compound whose cdr holds the
        /// arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpressionTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
            if ((exp
                    = WfeHelper.wfeFunctorCheckExpression(exp,
                        Symbols.PercentEnumAtom)) != null) {
                // Passing cdr drops the functor, so only the argument list is bound.
                return BindTailSegment(((Compound)exp).cdr,
                    cframe,
                    env,
                    globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Passes the same list as both the segment start and the matched list, so the bound
        /// segment covers the whole list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
            return BindSegmentFrame2(exp,
                exp,
                cframe,
                env,
                globals);
        }

        /// <summary>
        /// Binds S to a SegmentAtom that runs from exp to the end of the list, given as nil. The
        /// iseg argument does not take part in the binding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentFrame2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                                           Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
            cframe
                = cframe.addBinding(
                    new Binding(
                        Symbols.SAtom,
                        (Flowable)
                        new SegmentAtom(exp,
                            (Compound)Compound.nil)));
            return cframe;
        }

        /// <summary>
        /// Accepts only expressions headed by %structure, and binds S to their full argument list
        /// through BindPairTail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
            if ((exp
                    = WfeHelper.wfeFunctorCheckExpression(exp,
                        Symbols.PercentStructureAtom)) != null) {
                return BindPairTail(((Compound)exp).cdr,
                    cframe,
                    env,
                    globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Forwards the list twice to BindPairSegment, which uses only the first copy.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
            return BindPairSegment(exp,
                exp,
                cframe,
                env,
                globals);
        }

        /// <summary>
        /// Binds S to a SegmentAtom covering exp through to nil, in the same way BindSegmentFrame2
        /// does for %enum.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                                                     Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
            cframe
                = cframe.addBinding(
                    new Binding(
                        Symbols.SAtom,
                        (Flowable)
                        new SegmentAtom(exp,
                            (Compound)Compound.nil)));
            return cframe;
        }
        
        /// <summary>
        /// First stage of the %declare pattern: it checks the functor, then hands the argument list
        /// to ResolveGoalArguments, which expects a %method form first.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGoalTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
            if ((exp
                    = WfeHelper.wfeFunctorCheckExpression(exp,
                        Symbols.PercentDeclareAtom)) != null) {
                return ResolveGoalArguments(((Compound)exp).cdr,
                    cframe,
                    env,
                    globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches the first argument against the %method pattern and flatmaps every resulting
        /// frame through internal function 36, which receives the remaining arguments, env and
        /// globals. An empty argument list yields the empty stream, so a bare %declare() never
        /// matches.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveGoalArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
            if (exp != Compound.nil)
                return MatchHeadTail(exp.car,
                        cframe,
                        env,
                        globals).
                    flatmap(new GenericInternalFunction(this,
                            36,
                            new object[] { exp.cdr,
                            env,
                            globals }));
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds RestDcl to the whole list given, through BindRestSegmentFrame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
            return BindRestSegmentFrame(exp,
                exp,
                cframe,
                env,
                globals);
        }

        /// <summary>
        /// Binds RestDcl to a SegmentAtom that spans exp to nil; iseg is not used in the binding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                                                    Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
            cframe
                = cframe.addBinding(
                    new Binding(
                        Symbols.RestDclAtom,
                        (Flowable)
                        new SegmentAtom(exp,
                            (Compound)Compound.nil)));
            return cframe;
        }

        /// <summary>
        /// Accepts only %method forms, and passes their arguments to CollectSolutions by way of
        /// BindHeadTail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
                                                                     Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
                                                                     Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                                                     Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
            if ((exp
                    = WfeHelper.wfeFunctorCheckExpression(exp,
                        Symbols.PercentMethodAtom)) != null) {
                return BindHeadTail(((Compound)exp).cdr,
                    cframe,
                    env,
                    globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Uses the argument list as both the fixed segment start and the moving match position.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
            return CollectSolutions(exp,
                exp,
                cframe,
                env,
                globals);
        }
        
        /// <summary>
        /// Finds a split of the %method arguments into a prefix bound to M1, followed by an %args
        /// element. M1 is a SegmentAtom that starts at iseg and whose end is moved forward as the
        /// search advances. For example, with arguments (a b %args(x) c), the checks at a and at b
        /// fail, the end moves twice so M1 covers (a b), and ResolveSolutionChain then succeeds on
        /// %args(x).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectSolutions(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                                            Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
            // The frame is kept from before M1 is bound, so the deferred promise can start again
            // without that binding.
            Frame originalCFrame = cframe;
            Flowable f = null;
            
            // The segment starts empty, with its start and end both at the first argument.
            SegmentAtom iter = new SegmentAtom(iseg,
                exp);
            // The binding holds this same iter object, so every later setEnd call also changes
            // what M1 means in cframe.
            cframe
                = cframe.addBinding(
                    new Binding(
                        Symbols.M1Atom,
                        (Flowable)iter));
            // Each pass tests whether the element at exp is the %args form that ends the M1
            // prefix.
            while (exp != Compound.nil) {
                // The test runs with M1 bound to the prefix before exp.
                if ((f = ResolveSolutionChain(exp,
                                       cframe,
                                       env,
                                       globals)) !=
                    KStream.theEmptyStream) {
                    // Returns the solutions found here interleaved with promise 35. The promise
                    // carries the current position, the list start and the original frame, so
                    // further work is done only when the stream is consumed.
                    return f.interleave(new GenericPromise(this,
                            35,
                            new object[] { exp,
                            iseg,
                            originalCFrame,
                            env,
                            globals }));
                }
                else {
                    // On failure, M1 grows by one element and the test moves to the next element.
                    exp = exp.cdr;
                    // Moving the end in place updates the M1 binding already in cframe, without
                    // building a new frame.
                    iter.setEnd(exp);
                }
            }
            
            // exp is nil here, and ResolveSolutionChain returns the empty stream for nil, so no
            // split means no solutions.
            return ResolveSolutionChain(exp,
                cframe,
                env,
                globals);
        }

        /// <summary>
        /// Requires the element at exp to be an %args form. Each frame from that match is
        /// flatmapped through internal function 34 with the elements after it, env and globals. A
        /// nil list yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveSolutionChain(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
            if (exp != Compound.nil)
                return MatchCollectTail(exp.car,
                        cframe,
                        env,
                        globals).
                    flatmap(new GenericInternalFunction(this,
                            34,
                            new object[] { exp.cdr,
                            env,
                            globals }));
            else
                return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Binds Modifiers to the whole list given, through BindCollectedSegmentFrame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCollectedSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
            return BindCollectedSegmentFrame(exp,
                exp,
                cframe,
                env,
                globals);
        }

        /// <summary>
        /// Binds Modifiers to a SegmentAtom from exp to nil; iseg is not used in the binding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCollectedSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                                                       Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
            cframe
                = cframe.addBinding(
                    new Binding(
                        Symbols.ModifiersAtom,
                        (Flowable)
                        new SegmentAtom(exp,
                            (Compound)Compound.nil)));
            return cframe;
        }

        /// <summary>
        /// Accepts only %args forms and binds A1 to their full argument list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCollectTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
            if ((exp
                    = WfeHelper.wfeFunctorCheckExpression(exp,
                        Symbols.PercentArgsAtom)) != null) {
                return BindCollectTail(((Compound)exp).cdr,
                    cframe,
                    env,
                    globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Gives the argument list twice to BindCollectTailFrame, which uses only the first.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCollectTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
            return BindCollectTailFrame(exp,
                exp,
                cframe,
                env,
                globals);
        }

        /// <summary>
        /// Binds A1 to a SegmentAtom that spans every argument of the %args form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCollectTailFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                                                              Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
            cframe
                = cframe.addBinding(
                    new Binding(
                        Symbols.A1Atom,
                        (Flowable)
                        new SegmentAtom(exp,
                            (Compound)Compound.nil)));
            return cframe;
        }
        
        /// <summary>
        /// Updates one environment variable, chosen by GenerateCsharpAtom, then builds a %method
        /// form for CorrectNativeGenericTypesAtom. The names it reads must be bound by the frame
        /// Evaluate adjoined or by the enclosing environment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyNegation(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
            // When GenerateCsharp's head is Globals.FALSE, Args is replaced by MapSegment applied
            // to a new AmbClosureAtom built with 11, env and globals, and to the current Args.
            // Otherwise Modifiers is replaced by a segment of the old modifiers minus %private()
            // and %protected(), with %shared() appended. For example, (%protected() g) becomes (g
            // %shared()).
            if (env.lookupVariable(
                Symbols.GenerateCsharpAtom).
                    getHead() ==
                Globals.FALSE)
                env.setVariable(Symbols.ArgsAtom,
                    env.lookupVariable(
                        Symbols.MapSegmentAtom).
                        apply(
                            new AmbClosureAtom(11,
                                env,
                                globals).
                                crossCons(
                                    env.lookupVariable(
                                        Symbols.ArgsAtom).
                                        crossCons(
                                            (Flowable)
                                            Compound.
                                                nil)),
                            null,
                            globals)).forceAllSolutions();
            else
                env.setVariable(
                    Symbols.ModifiersAtom,
                    env.lookupVariable(
                        Symbols.SegmentAtom).
                        apply(
                            env.lookupVariable(
                                Symbols.SegmentMinusAtom).
                                apply(
                                    env.lookupVariable(
                                        Symbols.ModifiersAtom).
                                        crossCons(
                                            env.lookupVariable(
                                                Symbols.SegmentAtom).
                                                apply(
                                                    env.lookupVariable(
                                                        Symbols.PercentPrivateAtom).
                                                        apply(
                                                            (Compound)
                                                            Compound.
                                                                nil,
                                                            null,
                                                            globals).
                                                        crossCons(
                                                            env.lookupVariable(
                                                                Symbols.PercentProtectedAtom).
                                                                apply(
                                                                    (Compound
                                                                    )
                                                                    Compound.
                                                                        nil,
                                                                    null,
                                                                    globals).
                                                                crossCons(
                                                                    (Flowable
                                                                    )Compound.
                                                                        nil)),
                                                    null,
                                                    globals).
                                                crossCons(
                                                    (Flowable)
                                                    Compound.nil)),
                                    null,
                                    globals).
                                crossAppend(
                                    env.lookupVariable(
                                        Symbols.PercentSharedAtom).
                                        apply(
                                            (Compound)
                                            Compound.nil,
                                            null,
                                            globals).
                                        crossCons(
                                            (Flowable)Compound.
                                                nil)),
                            null,
                            globals)).forceAllSolutions();
            // Returns the CorrectNativeGenericTypes closure applied to LibraryName and %method(
            // M1..., %args(Args...), BlockCode, Modifiers... ). Because the lookups run after the
            // update above, they see the new Args or Modifiers.
            return env.lookupVariable(
                Symbols.CorrectNativeGenericTypesAtom).apply(
                env.lookupVariable(Symbols.LibraryNameAtom).
                    crossCons(
                        env.lookupVariable(Symbols.PercentMethodAtom).
                            apply(
                                env.lookupVariable(
                                    Symbols.M1Atom).
                                    crossAppend(
                                        env.lookupVariable(
                                            Symbols.PercentArgsAtom).
                                            apply(
                                                env.lookupVariable(
                                                    Symbols.ArgsAtom).
                                                    crossAppend(
                                                        (Flowable)
                                                        Compound.
                                                            nil),
                                                null,
                                                globals).
                                            crossCons(
                                                env.lookupVariable(
                                                    Symbols.BlockCodeAtom).
                                                    crossCons(
                                                        env.lookupVariable(
                                                            Symbols.ModifiersAtom).
                                                            crossAppend(
                                                                (Flowable)
                                                                Compound.
                                                                    nil)))),
                                null,
                                globals).
                            crossCons(
                                (Flowable)
                                Compound.nil)),
                null,
                globals);
        }
        
        /// <summary>
        /// Matches a list of exactly one element and binds Arg to that element in a fresh frame. An
        /// empty list or a longer one returns the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals
                                                                   globals) {
            
            Frame frame = PairFrame.nil;
            
            // Both checks are needed: the first rejects the empty list, and the second rejects
            // lists with more than one element.
            if ((exp != Compound.nil) &&
                 exp.cdr == Compound.nil) {
                frame
                    = frame.addBinding(
                        new Binding(
                            Symbols.ArgAtom,
                            (Flowable)exp.car));
                return frame;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Delegates straight to EvaluateSecondaryBody with the same environment and globals.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSecondary(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
            return EvaluateSecondaryBody(env,
                globals);
        }

        /// <summary>
        /// Rewrites the value of Arg. If EvaluateForm matches it, the result is a new %variable
        /// form; otherwise Arg is returned as it was.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSecondaryBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            
            // Only the head of Arg's value is matched.
            Sexp exp1 = env.lookupVariable(Symbols.ArgAtom).
                getHead();
            Flowable fa;
            Frame frame = PairFrame.nil;
            // Only the first frame of EvaluateForm's stream is adjoined, and any other solutions
            // are ignored.
            if ((fa = EvaluateForm(exp1,
                                    frame,
                                    env,
                                    globals)) !=
                KStream.theEmptyStream) {
                env = env.adjoin((Frame)fa.getHead());
                // Builds %variable( %byref(), A1..., %string() ): A1's elements are spliced
                // between the two marker forms. A1 must be bound by the adjoined frame or the
                // environment.
                return env.lookupVariable(
                    Symbols.PercentVariableAtom).
                    apply(
                        env.lookupVariable(
                            Symbols.PercentByrefAtom).
                            apply(
                                (Compound)
                                Compound.nil,
                                null,
                                globals).
                            crossCons(
                                env.lookupVariable(
                                    Symbols.A1Atom).
                                    crossAppend(
                                        env.lookupVariable(
                                            Symbols.PercentStringAtom).
                                            apply(
                                                (Compound)
                                                Compound.nil,
                                                null,
                                                globals).
                                            crossCons(
                                                (Flowable)
                                                Compound.nil))),
                        null,
                        globals);
            }
            else {
                frame = PairFrame.nil;
                env = env.adjoin((Frame)frame.getHead());
                // The fallback returns Arg's full value, not just the head that was matched.
                return env.lookupVariable(
                    Symbols.ArgAtom);
            }
        }
    }
}
