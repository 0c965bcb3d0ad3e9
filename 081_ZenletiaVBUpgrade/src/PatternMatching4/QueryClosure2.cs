/*
 * A closure whose apply picks one of four behaviours by closureid. Each behaviour checks the call
 * arguments, binds them into a frame and adjoins that frame to the captured environment. It then
 * builds its result by applying functions looked up in that environment. Id 3 runs the nested
 * ArgumentMatcher over one argument form; each frame it yields binds Varname, and
 * BuildCrossProduct turns that into a Segment. When the arguments don't fit, apply falls back on
 * exp: the empty stream for Callxoperator, exp itself for a symbol, and an exception for anything
 * else. Matching continues lazily through flatmap continuations that re-enter call with a label
 * and a state array.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;

namespace Zenletia.VBUpgrade.PatternMatching4 {
    /// <summary>
    /// Serializable closure atom; getcopy rebinds it to another environment while keeping
    /// closureid, so the selected behaviour travels with the copy.
    /// </summary>
    [System.Serializable]
    public class QueryClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Selects the branch in apply (0 to 3); getcopy copies it unchanged.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Only env reaches the base class; the globals argument isn't stored, which is why getcopy
        /// can pass null for it.
        /// </summary>
        public QueryClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            closureid = cid;
        }
        /// <summary>
        /// Continuation for closureid 3 when exp is Callxoperator: apply wraps this object with
        /// label 0 and state { globals }, so state[0] must be the Globals and arg a stream whose
        /// head is a matched Frame.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable _res = null;
            switch (label) {
            case 0: {

                    // addjoinresult is reached through the type name, so it is static: each frame
                    // processed here overwrites it, leaving the environment adjoined for the most
                    // recent frame.
                    InternalFunction.addjoinresult = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    _res = this.BuildCrossProduct(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                }
            }
            return _res;
        }
        /// <summary>
        /// Match the arguments for this closureid, adjoin the first resulting frame to the captured
        /// env and compute the result there; on a failed match the code after the switch decides
        /// the result from exp.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable _res = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable _findf = null;
            switch (closureid) {
            case 3: {

                    // MatchArguments yields a stream of frames, one per way the single argument
                    // form matches, each binding Varname.
                    _findf = this.MatchArguments(args, this.env, globals);
                    if (_findf != KStream.theEmptyStream) {
                        // Outside Callxoperator only the head frame is used, so a second match
                        // alternative is dropped; under Callxoperator every frame is mapped
                        // through call label 0 and the results are concatenated by flatmap.
                        if (exp != SymbolCatalog.Callxoperator) {
                            _res = BuildCrossProduct(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)_findf.getHead()), globals);
                        } else {
                            _res = _findf.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { globals }));
                        }
                    }
                    break;
                }
            case 2: {

                    // Accepts exactly one argument; the returned value is the same whatever that
                    // argument is, since EvaluateEmptyCall reads nothing from the frame.
                    _findf = this.BindFirstArgument(args, this.env, globals);
                    if (_findf != KStream.theEmptyStream) {
                        _res = this.EvaluateEmptyCall(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)_findf.getHead()), globals);
                    }
                    break;
                }
            case 1: {

                    // Exactly one argument, bound to TheInitializecomponentMethod and then read
                    // back by LookupBoundVariable, so for args (e) the result is e itself.
                    _findf = this.BindSecondArgument(args, this.env, globals);
                    if (_findf != KStream.theEmptyStream) {
                        _res = this.LookupBoundVariable(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)_findf.getHead()), globals);
                    }
                    break;
                }
            case 0: {

                    // Id 0 takes no arguments: with nil args an empty PairFrame is adjoined; any
                    // argument makes the match fail and routes to the fallback below.
                    if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                        _findf = PairFrame.nil;
                        _res = this.EvaluateConditional(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)_findf.getHead()), globals);
                    } else {
                        _findf = KStream.theEmptyStream;
                    }
                    break;
                }
            }
            // Fallback for a failed match, e.g. closureid 1 called with two arguments: under
            // Callxoperator the call yields no results, a SymbolAtom exp is returned unevaluated,
            // and any other exp is rejected with OutOfTheLanguageException.
            if (_findf == KStream.theEmptyStream) {
                if (exp == SymbolCatalog.Callxoperator) {
                    _res = KStream.theEmptyStream;
                } else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
                    _res = exp;
                } else {
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            return _res;
        }
        /// <summary>
        /// Copy with the same behaviour over a different environment; globals is null because the
        /// constructor discards it anyway.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new QueryClosure2(this.closureid, env, null);
        }
        /// <summary>
        /// Requires exactly one argument (nil args or two or more give the empty stream) and
        /// matches it, starting from an empty frame, against the pattern ArgumentMatcher encodes.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // Two separate single-matcher lists over the same env: one drives the initial
                // MatchSchArgs pass, the other is handed to the SchMatcherInternalFunction that
                // flatmaps each resulting frame under SymbolCatalog.Sch.
                Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList matchers = new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new ArgumentMatcher(env), (Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList)null);
                Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList pendingMatchers = new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new ArgumentMatcher(env), (Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList)null);
                return new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(matchers, exp.car, frame, env, globals).flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(SymbolCatalog.Sch, pendingMatchers, exp.car, env));
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Builds the output in four nested applications: NopDirective with no arguments;
        /// CaretSymbol over (value of Sch, nop); ExtractFplist over (caret); then Segment over the
        /// value of Varname followed by fplist. Varname must already be bound in env, as it is
        /// after an ArgumentMatcher frame is adjoined.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildCrossProduct(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable nop = env.lookupVariable(SymbolCatalog.NopDirective).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
            // The argument list is assembled right to left: nop is cons-ed onto nil, then the
            // value of Sch is cons-ed in front, giving a two-element list.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable caret = env.lookupVariable(SymbolCatalog.CaretSymbol).apply(env.lookupVariable(SymbolCatalog.Sch).crossCons(nop.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable fplist = env.lookupVariable(SymbolCatalog.ExtractFplist).apply(caret.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
            // fplist is appended rather than cons-ed, so its elements become Segment's trailing
            // arguments instead of one nested item.
            return env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.Varname).crossCons(fplist.crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        /// <summary>
        /// Exactly one argument, bound to X in a fresh frame; the frame itself is returned as the
        /// stream apply takes the head of.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.X, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Applies Segment with no arguments, so the result depends only on what Segment is bound
        /// to in env.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateEmptyCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolCatalog.Segment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
        }
        /// <summary>
        /// Same arity check as BindFirstArgument, but the single argument is bound to
        /// TheInitializecomponentMethod.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.TheInitializecomponentMethod, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Returns the bound value itself, without applying it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupBoundVariable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolCatalog.TheInitializecomponentMethod);
        }
        /// <summary>
        /// Evaluates the no-argument query bound to
        /// GenerateExtensionMethodsMappingSupportMethodQuery and picks one of two Segment forms by
        /// its first result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConditional(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable condition = env.lookupVariable(SymbolCatalog.GenerateExtensionMethodsMappingSupportMethodQuery).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
            // Reference comparison against Globals.FALSE: every other head value, including values
            // equal to but not identical with FALSE, takes the true branch.
            if (condition.getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable segment = env.lookupVariable(SymbolCatalog.Segment);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable callDirective = env.lookupVariable(SymbolCatalog.CallDirective);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable idDirective = env.lookupVariable(SymbolCatalog.IdDirective);
                // The one-element list holding InitExtendedPropertiesName is built on first use
                // and cached in the shared CompoundHolder08 slot, so later calls reuse the same
                // instance.
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound nameArgs = SexpressionConstants.CompoundHolder08;
                if (nameArgs == null) {
                    nameArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SexpressionConstants.InitExtendedPropertiesName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    SexpressionConstants.CompoundHolder08 = nameArgs;
                }
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable parameters = env.lookupVariable(SymbolCatalog.ParamDirective).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
                // Produces CallDirective applied to (IdDirective over the cached name list,
                // parameters), i.e. a call form whose two arguments are the identifier and the
                // ParamDirective result.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable callExpression = callDirective.apply(idDirective.apply(nameArgs, null, globals).crossCons(parameters.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
                result = segment.apply(callExpression.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
            } else {
                // False branch: an empty Segment, the same result EvaluateEmptyCall gives.
                result = env.lookupVariable(SymbolCatalog.Segment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
            }
            return result;
        }
        /// <summary>
        /// Structural matcher that succeeds only on a form (AssignDirective (DotDirective
        /// (IdDirective MeKey) (IdDirective v)) (NewDirective (UserTypeDirective C1ListTypeName))).
        /// The only binding it adds is Varname bound to v. Each step returns the empty stream on
        /// mismatch, and flatmap then drops that path.
        /// </summary>
        [System.Serializable]
        public class ArgumentMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc {
            private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
            public ArgumentMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e) {
                this.env = e;
            }
            /// <summary>
            /// Continuation entry for the flatmaps below: label 1 resumes after the DotDirective
            /// part, label 0 after the (IdDirective MeKey) part. In both cases state holds {
            /// remaining list, env, globals } and arg is the frame produced so far.
            /// </summary>
            public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable _res = null;
                switch (label) {
                case 1: {
                        _res = this.MatchHeadSequence((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                        break;
                    }
                case 0: {
                        _res = this.MatchHeadItem((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                        break;
                    }
                }
                return _res;
            }
            /// <summary>
            /// Matcher entry point called by the matching framework; it delegates straight to
            /// MatchExpression.
            /// </summary>
            public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return this.MatchExpression(exp, cframe, env, globals);
            }
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

                // wfeFunctorCheckExpression returns exp when its functor is AssignDirective and
                // null otherwise, so on success the cast to Compound and the use of cdr operate on
                // the assignment's operand list.
                if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.AssignDirective)) != null) {
                    return this.MatchSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
                } else {
                    return KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Matches the first operand as the DotDirective form and, for each frame that
            /// produces, checks the remaining operands through call label 1; an empty operand list
            /// fails.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

                if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                    return MatchFirstItem(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
                } else {
                    return KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// The remaining operands must be exactly one item (the NewDirective form); none or two
            /// or more fail.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                    return this.MatchTaggedForm(exp.car, cframe, env, globals);
                } else {
                    return KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Requires the NewDirective functor, then exactly one operand.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTaggedForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

                if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.NewDirective)) != null) {
                    return MatchSingleTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
                } else {
                    return KStream.theEmptyStream;
                }
            }
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                    return this.MatchKeyword(exp.car, cframe, env, globals);
                } else {
                    return KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Requires the UserTypeDirective functor around a single operand.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

                if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.UserTypeDirective)) != null) {
                    return MatchNilTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
                } else {
                    return KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Succeeds only when the sole operand is equalp to C1ListTypeName, returning the
            /// incoming frame unchanged, since this part binds nothing.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNilTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SexpressionConstants.C1ListTypeName)) {
                    return cframe;
                } else {
                    return KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// The assignment target must be a DotDirective form; its operands are matched by
            /// MatchRestItems.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

                if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.DotDirective)) != null) {
                    return MatchRestItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
                } else {
                    return KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// The first DotDirective operand is checked by MatchSubjectForm. The rest continues
            /// through call label 0, which needs exactly one further operand.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

                if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                    return MatchSubjectForm(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
                } else {
                    return KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Exactly one operand may follow the subject, so (DotDirective a b c) fails here.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

                if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                    return MatchCoreForm(exp.car, cframe, env, globals);
                } else {
                    return KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// The member operand must itself be an IdDirective form with one operand.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCoreForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

                if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.IdDirective)) != null) {
                    return BindCoreVariable(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
                } else {
                    return KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Binds Varname to that operand in the frame; this binding is what BuildCrossProduct
            /// later reads as the Varname value.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCoreVariable(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Varname, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                    return cframe;
                } else {
                    return KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// The subject operand must be an IdDirective form, checked further by
            /// MatchTermination.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSubjectForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

                if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.IdDirective)) != null) {
                    return MatchTermination(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
                } else {
                    return KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// The IdDirective form must wrap exactly one operand equalp to MeKey; anything else,
            /// such as a different identifier or an extra operand, yields the empty stream.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTermination(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SexpressionConstants.MeKey)) {
                    return cframe;
                } else {
                    return KStream.theEmptyStream;
                }
            }
        }
    }
}
