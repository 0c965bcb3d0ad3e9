/*
 * Implements four pattern-matching closures over s-expressions, chosen by closureid. Each body
 * first matches the argument list against a fixed shape, binding its parts into a fresh frame. It
 * then runs in the closure's environment extended with that frame, calling functions looked up by
 * symbol, such as accessors on a global symbol table. Nested patterns produce streams of candidate
 * frames that are chained with flatmap. The numbered continuations in call carry captured values
 * between those stages through their state arrays. When the arguments do not fit, apply returns
 * the empty stream, returns a symbol unchanged, or throws.
 */
#pragma warning disable 109

namespace Zenletia.VBUpgrade.Evaluation2 {
    [global::System.Serializable]
    public class PatternClosure2 : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Pattern for closure 3: it accepts exactly two arguments, binding the first to TypeSymbol
        /// and the second to Memb in a new frame. For (a b) the frame holds TypeSymbol=a and
        /// Memb=b. For () or (a b c) it returns the empty stream, which apply treats as no match;
        /// env and globals are not read.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairArguments(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Length() must be exactly 2, so both car reads below are on real elements.
            if ((exp.Length() == 2)) {
                frame = frame.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.TypeSymbol, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                frame = frame.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Memb, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                // The frame itself is the match result; callers cast location.getHead() back to
                // Frame before adjoining it.
                return frame;
            }
            return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunMatchAndBind(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return ExecuteMatchAndBind(env, globals);
        }

        /// <summary>
        /// Body for closure 3, run with TypeSymbol and Memb bound. It asks the global symbol table
        /// for the type named by TypeSymbol and checks that the answer is a MultipleHashtable. If
        /// it is, the body reads Memb from it through the Get selector; otherwise it returns a
        /// fixed message atom instead of a stream of looked-up values.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteMatchAndBind(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // the_sexecuting pairs the GetType selector with the table, and apply gets a
            // one-element argument list built by crossCons onto nil; only the head of the
            // resulting stream is kept, so any further results are ignored.
            global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp table = global::Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetType, env.lookupVariable(SymbolCatalog.GlobalSymbolTable)).apply(env.lookupVariable(SymbolCatalog.TypeSymbol).crossCons(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).getHead();
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable location = BindIfType(table, global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals);
            // A non-empty location means BindIfType matched, so TypeInfo can be read from the
            // adjoined frame below.
            if ((location != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                env = env.adjoin(((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(location.getHead())));
                // Same call shape as the lookup above, but with the Get selector paired with the
                // matched table and Memb as the single argument; this stream is returned as it is.
                return global::Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.Get, env.lookupVariable(SymbolCatalog.TypeInfo)).apply(env.lookupVariable(SymbolCatalog.Memb).crossCons(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
            }
            // Reached when the head of the type lookup is not a MultipleHashtable.
            return WellKnownAtoms.NoMultipleHashtableMessageAtom;
        }

        /// <summary>
        /// Binds TypeInfo to expr in cframe only when AMHelper.isType reports the MultipleHashtable
        /// type for it; otherwise it returns theEmptyStream, which is how callers tell failure from
        /// success.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindIfType(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (global::Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolCatalog.MultipleHashtable, expr, env, globals)) {
                return cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.TypeInfo, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(expr))));
            }
            return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Pattern for closure 2: exactly one argument, bound to X.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // A list is one element long when it is not nil and its cdr is nil, so (v) matches
            // while () and (v w) give the empty stream.
            if (((exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return frame.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.X, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
            }
            return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSingleArgumentBind(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return ExecuteSingleArgumentBind(env, globals);
        }

        /// <summary>
        /// Body for closure 2. If X holds a form headed by ToMultipleHashtable, its operands are
        /// bound as a segment to S and the result is the HashStructure selector paired with X. Any
        /// other value of X is returned unchanged.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteSingleArgumentBind(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp value = env.lookupVariable(SymbolCatalog.X).getHead();
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable location = CheckFunctorAndBind(value, global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals);
            if ((location != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                env = env.adjoin(((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(location.getHead())));
                // Unlike the other bodies, the value from the_sexecuting is returned here without
                // being applied to any arguments.
                return global::Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.HashStructure, env.lookupVariable(SymbolCatalog.X));
            }
            // Fallback path: the environment is extended with the empty pair frame, so no name is
            // added, and X is read back from the bindings made in apply.
            location = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            env = env.adjoin(((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(location.getHead())));
            return env.lookupVariable(SymbolCatalog.X);
        }

        /// <summary>
        /// Matches exp against a form headed by ToMultipleHashtable and binds its operands as a
        /// segment.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorAndBind(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // A null from wfeFunctorCheckExpression is treated as no match; otherwise its result
            // replaces exp and is cast to Compound so that its cdr, the operand list, can be
            // passed on.
            if (((object)(exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolCatalog.ToMultipleHashtable)))) != null)) {
                return BindRestSegment(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds S to a SegmentAtom built from the whole operand list and nil, so every operand
        /// belongs to the segment. There is no length check, so any list, nil included, yields a
        /// frame.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))));
        }

        /// <summary>
        /// Pattern for closure 1: exactly one argument, which must itself match the nested AmpType
        /// pattern in ChainExpressionEvaluation; the result can be a stream of several frames, each
        /// holding TypeName and TheType.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleExpression(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return ChainExpressionEvaluation(exp.car, frame, env, globals);
            }
            return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Matches exp against a one-operand AmpType form, then filters and extends the resulting
        /// frames in two flatmap stages. Label 3 keeps a frame only when EqualP of
        /// CurrentModuleName and the bound TypeName is not FALSE. Label 4 then adds TheType bound
        /// to the whole exp. Example: for (AmpType t), the frame with TypeName=t is dropped if
        /// EqualP answers FALSE; otherwise it gains TheType=(AmpType t).
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChainExpressionEvaluation(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = FindNextExpression(exp, cframe, env, globals);
            // Label 3's state is {env, globals}; call adjoins each candidate frame to that env
            // before the equality test, because TypeName exists only in the frame.
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable checkedFrames = matches.flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] {
                        env,
                        globals}));
            // Label 4's state holds the caller's exp, not the stripped operand, because
            // FindNextExpression reassigns only its own parameter.
            return checkedFrames.flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] {
                        exp,
                        env,
                        globals}));
        }

        /// <summary>
        /// Last stage of ChainExpressionEvaluation; it cannot fail and adds TheType to a frame that
        /// survived the EqualP filter.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindValue(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.TheType, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp))));
        }

        /// <summary>
        /// Calls the function bound to EqualP with CurrentModuleName and TypeName, both read from
        /// env, and returns its whole result stream so that label 3 can decide on empty, single and
        /// multiple results.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeBoundOperator(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolCatalog.EqualP).apply(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(env.lookupVariable(SymbolCatalog.TypeName).crossCons(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
        }

        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable FindNextExpression(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchExpressionFunctor(exp, cframe, env, globals);
        }

        /// <summary>
        /// Requires a form headed by AmpType and passes its operands to BindHeadOperand.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpressionFunctor(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((object)(exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolCatalog.AmpType)))) != null)) {
                return BindHeadOperand(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Exactly one operand is allowed, and it becomes TypeName; (AmpType) or (AmpType a b) give
        /// the empty stream, which leaves the flatmap stages nothing to map.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadOperand(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.TypeName, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
            }
            return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSequenceBinding(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return ExecuteSequenceBinding(env, globals);
        }

        /// <summary>
        /// Body for closure 1, which needs TypeName and TheType in env. It fetches the type info
        /// for TypeName. If that info has the shape (Bag module (ToTypeDefinition ...) mapping), it
        /// calls SetInfo on TheType with a Bag rebuilt from NewModule, NewType and NewMappingP.
        /// Otherwise it falls back to the same GetInfo lookup that closure 0 performs.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteSequenceBinding(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Only the head of the GetTypeInfoFromClass result is matched, so a multi-valued
            // answer is reduced to its first value.
            global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp info = env.lookupVariable(SymbolCatalog.GetTypeInfoFromClass).apply(env.lookupVariable(SymbolCatalog.TypeName).crossCons(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).getHead();
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable location = MatchSequenceFunctor(info, global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals);
            // Only location.getHead() is adjoined, so if the nested match yields more than one
            // frame, the later ones are ignored.
            if ((location != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                env = env.adjoin(((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(location.getHead())));
                // The inner apply builds the new Bag value from NewModule, NewType and NewMappingP
                // in that order; its result is wrapped by crossCons as the single argument to the
                // SetInfo selector paired with TheType.
                return global::Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.SetInfo, env.lookupVariable(SymbolCatalog.TheType)).apply(env.lookupVariable(SymbolCatalog.Bag).apply(env.lookupVariable(SymbolCatalog.NewModule).crossCons(env.lookupVariable(SymbolCatalog.NewType).crossCons(env.lookupVariable(SymbolCatalog.NewMappingP).crossCons(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).crossCons(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
            }
            // Fallback: adjoining the empty pair frame adds no names, and TheType still comes from
            // the frame built by BindValue before this body ran.
            location = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            env = env.adjoin(((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(location.getHead())));
            return global::Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetInfo, env.lookupVariable(SymbolCatalog.GlobalSymbolTable)).apply(env.lookupVariable(SymbolCatalog.TheType).crossCons(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }

        /// <summary>
        /// Requires a form headed by Bag and hands its operands to BindSequenceItems.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceFunctor(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((object)(exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolCatalog.Bag)))) != null)) {
                return BindSequenceItems(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Matches the Bag operands by position. The first becomes NewModule, the second must match
        /// the ToTypeDefinition pattern, and exactly one more must follow. Example: (m
        /// (ToTypeDefinition e1 e2) p) binds NewModule=m, Elements=segment(e1 e2),
        /// NewType=(ToTypeDefinition e1 e2) and NewMappingP=p. (m d) fails in BindSequenceTail
        /// because nothing remains, and (m d p q) fails because two operands remain.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSequenceItems(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // An empty operand list cannot supply NewModule.
            if ((exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // cframe is replaced, so every later stage extends the frame that already holds
            // NewModule.
            cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.NewModule, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
            exp = exp.cdr;
            // A list with only a module, such as (m), has no second operand to match.
            if ((exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // The second operand can give a stream of frames, and each one is checked against the
            // remaining operands.
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable heads = EvaluateSequenceHead(exp.car, cframe, env, globals);
            // Label 1's state is {exp.cdr, env, globals}; exp.cdr is what is left after the first
            // two operands.
            return heads.flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] {
                        exp.cdr,
                        env,
                        globals}));
        }

        /// <summary>
        /// Last step of the Bag pattern: exactly one operand must remain, and it becomes
        /// NewMappingP.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSequenceTail(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.NewMappingP, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
            }
            return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Matches the second Bag operand against ToTypeDefinition; label 0 then binds NewType to
        /// that whole operand in each resulting frame.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequenceHead(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = MatchHeadFunctor(exp, cframe, env, globals);
            return matches.flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {
                        exp,
                        env,
                        globals}));
        }

        /// <summary>
        /// Always succeeds; label 0 passes the unstripped operand, so NewType keeps the
        /// ToTypeDefinition head.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSequenceValue(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.NewType, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp))));
        }

        /// <summary>
        /// A null from wfeFunctorCheckExpression means the operand is not a ToTypeDefinition form,
        /// and the Bag match fails.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadFunctor(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((object)(exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolCatalog.ToTypeDefinition)))) != null)) {
                return BindHeadSegment(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadSegment(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindHeadSegmentAtom(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Like BindSegment, but binds Elements to the segment of all ToTypeDefinition operands,
        /// with no length check.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadSegmentAtom(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Elements, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))));
        }

        /// <summary>
        /// Pattern for closure 0: exactly one argument, bound to TheType; () and (a b) give the
        /// empty stream.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstValue(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return frame.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.TheType, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
            }
            return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Body for closure 0: calls the GetInfo selector on the global symbol table with TheType
        /// as the only argument and returns that stream.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyFirstValue(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return global::Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetInfo, env.lookupVariable(SymbolCatalog.GlobalSymbolTable)).apply(env.lookupVariable(SymbolCatalog.TheType).crossCons(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }

        /// <summary>
        /// Dispatches the GenericInternalFunction continuations built in this class. label picks
        /// the step, state holds the values captured when the continuation was created, and arg is
        /// the current stream element, usually a frame. The label numbers must match the ints
        /// passed to those constructors.
        /// </summary>
        public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp = null;
            switch (label) {
                case 5 : 
                {
                    // Label 5 extends the closure's own env, not a captured one, with the head of
                    // arg. The result goes through InternalFunction.addjoinresult to the closure-1
                    // body, and state[0] is globals.
                    global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    temp = RunSequenceBinding(global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (global::Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                }
                
                case 4 : 
                {
                    // state is {exp, env, globals} from ChainExpressionEvaluation, and arg is a
                    // frame that passed the EqualP filter.
                    temp = BindValue(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((global::Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
                    break;
                }
                
                case 3 : 
                {
                    global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
                    // state is {env, globals}, and the candidate frame arg is adjoined so that
                    // TypeName is visible to InvokeBoundOperator.
                    result = InvokeBoundOperator(((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]).adjoin(((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg))), ((global::Zenletia.Kablok.Runtime.evaluator.Globals)state[1]));
                    bool graphResult = !((result == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream));
                    // An empty EqualP result drops the frame.
                    if (!graphResult) {
                        temp = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    else {
                        // A single result is decided here. Reference equality means only the
                        // Globals.FALSE instance counts as false, so any other single value keeps
                        // the frame.
                        graphResult = !(result.isSingletonStream());
                        if (!graphResult) {
                            graphResult = ((object)result == (object)global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
                            if (!graphResult) {
                                // Returns the frame itself as the one surviving result, leaving
                                // the switch early.
                                return arg;
                            }
                            temp = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        else {
                            // A multi-valued result is filtered element by element through label
                            // 2, which captures the frame.
                            temp = result.flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] {
                                        arg}));
                        }
                    }
                    break;
                }
                
                case 2 : 
                {
                    // Label 2 keeps the captured frame for any element other than FALSE and drops
                    // it on FALSE.
                    bool graphResult = ((object)arg == (object)global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
                    // Any element other than the FALSE instance keeps the frame, so each non-FALSE
                    // element of a multi-valued answer contributes the frame once more.
                    if (!graphResult) {
                        temp = ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]);
                    }
                    else {
                        return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                }
                
                case 1 : 
                {
                    // state is {remaining operands, env, globals} from BindSequenceItems, and arg
                    // is a frame that already holds NewModule, Elements and NewType.
                    temp = BindSequenceTail(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((global::Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
                    break;
                }
                
                case 0 : 
                {
                    // state is {operand, env, globals} from EvaluateSequenceHead, and arg is a
                    // frame that holds Elements.
                    temp = BindSequenceValue(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]), ((global::Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
                    break;
                }
                
            }
            return temp;
        }

        /// <summary>
        /// Selects the body that apply runs; cases exist for 0 to 3.
        /// </summary>
        public int closureid;
        
        /// <summary>
        /// globals is not stored; env goes to the base closure and cid to closureid.
        /// </summary>
        public PatternClosure2(int cid, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env) {
            this.closureid = cid;
        }
        
        /// <summary>
        /// Entry point when the closure is applied to args. Each case matches args into location
        /// and, on success, runs its body in this.env plus the first frame. exp is compared by
        /// reference with CallXOperator: in that mode, closure 1 runs its body once per matching
        /// frame, and a failed match gives the empty stream instead of falling through to the
        /// symbol or exception cases.
        /// </summary>
        public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp = null;
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable location = null;
            switch (this.closureid) {
                case 3 : 
                {
                    // Closure 3 needs exactly two arguments, so TypeSymbol and Memb are both bound
                    // before RunMatchAndBind reads them.
                    location = BindPairArguments(args, this.env, globals);
                    if ((location != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        temp = RunMatchAndBind(this.env.adjoin(((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(location.getHead()))), globals);
                    }
                    break;
                }
                
                case 2 : 
                {
                    // Closure 2 needs exactly one argument, which becomes X.
                    location = BindSingleArgument(args, this.env, globals);
                    if ((location != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        temp = RunSingleArgumentBind(this.env.adjoin(((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(location.getHead()))), globals);
                    }
                    break;
                }
                
                case 1 : 
                {
                    // The single argument must be a one-operand AmpType form whose EqualP test
                    // does not answer FALSE, or location is empty.
                    location = BindSingleExpression(args, this.env, globals);
                    if ((location != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        // With CallXOperator, each frame from the nested match goes through label
                        // 5 and the results are joined by flatmap; otherwise only the first frame
                        // is used.
                        if (((object)exp == (object)SymbolCatalog.CallXOperator)) {
                            temp = location.flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] {
                                        globals}));
                        }
                        else {
                            temp = RunSequenceBinding(this.env.adjoin(((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(location.getHead()))), globals);
                        }
                    }
                    break;
                }
                
                case 0 : 
                {
                    // Closure 0 binds its single argument directly to TheType, with no nested
                    // pattern.
                    location = BindFirstValue(args, this.env, globals);
                    if ((location != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        temp = ApplyFirstValue(this.env.adjoin(((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(location.getHead()))), globals);
                    }
                    break;
                }
                
            }
            // location equals theEmptyStream only when the chosen pattern did not match.
            if ((location == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                if (((object)exp == (object)SymbolCatalog.CallXOperator)) {
                    temp = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    // Outside CallXOperator mode, a symbol exp is returned as the result; for
                    // example, closure 0 applied to two arguments with a symbol exp gives back
                    // that symbol.
                    if ((exp is global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) {
                        temp = exp;
                    }
                    else {
                        // Any other exp is reported through OutOfTheLanguageException, carrying
                        // exp, when the arguments do not fit the pattern.
                        throw new global::Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return temp;
        }
        
        /// <summary>
        /// Makes a closure with the same closureid over a different environment; globals is passed
        /// as null, which the constructor does not keep.
        /// </summary>
        public override global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new PatternClosure2(this.closureid, env, null);
        }

    }
}
