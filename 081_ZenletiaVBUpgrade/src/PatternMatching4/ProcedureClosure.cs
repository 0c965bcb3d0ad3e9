/*
 * Implements five Kablok procedures in one closure class, chosen by closureid, that together
 * process a list of element statements against an element declaration. apply turns the argument
 * list into a fresh frame with a Bind method, runs the matching body in env adjoined with that
 * frame, and falls back on exp when the arguments don't fit. Procedure 3 maps a new procedure-4
 * closure over a list; procedure 4 keeps or replaces each statement depending on
 * IsStatementReferencingArrayComponent. Procedure 2 is a pattern matcher built from lazy streams
 * of frames. flatmap chains match list elements in sequence, and interleave over GenericPromise
 * objects enumerates segment positions. call dispatches those continuation labels back into the
 * matcher methods.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.PatternMatching4 {
    /// <summary>
    /// Each instance runs one of the procedures selected by closureid; call is the re-entry point
    /// used by the stream combinators that the matcher methods create.
    /// </summary>
    [System.Serializable]
    public class ProcedureClosure : ClosureAtom {
        /// <summary>
        /// Binding for procedure 3 needs exactly two arguments. It binds the first to
        /// TheElementsInitialization and the second to TheElementsDeclaration in a new frame. Any
        /// other count yields the empty stream, which apply treats as a failed binding.
        /// </summary>
        public Flowable BindTwoArguments(Compound exp, Environment env, Globals globals) {
            Frame frame;
            frame = PairFrame.nil;
            if (exp.Length() == 2) {
                frame = frame.addBinding(new Binding(SymbolCatalog.TheElementsInitialization, (Flowable)exp.car));
                exp = exp.cdr;
                frame = frame.addBinding(new Binding(SymbolCatalog.TheElementsDeclaration, (Flowable)exp.car));
                exp = exp.cdr;
                return frame;
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body of procedure 3 applies the MapSegment procedure to a new procedure-4 closure and
        /// the bound initialization list. The new closure captures this env, so every element
        /// handled by procedure 4 can look up the TheElementsDeclaration bound here.
        /// </summary>
        public Flowable EvaluateWithBinding(Environment env, Globals globals) {
            return env.lookupVariable(SymbolCatalog.MapSegment).apply(new ProcedureClosure(4, env, globals).crossCons(env.lookupVariable(SymbolCatalog.TheElementsInitialization).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
        }
        /// <summary>
        /// Binding for procedure 4 accepts exactly one argument (a non-nil list with a nil cdr) and
        /// binds it to Statement. Zero arguments, or two or more, give the empty stream.
        /// </summary>
        public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals) {
            Frame frame;
            frame = PairFrame.nil;
            if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                frame = frame.addBinding(new Binding(SymbolCatalog.Statement, (Flowable)exp.car));
                return frame;
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable SelectBranch(Environment env, Globals globals) {
            // Calls IsStatementReferencingArrayComponent with (Statement, TheElementsDeclaration)
            // and reads the head of the result. A FALSE head returns the statement unchanged; any
            // other head returns the result of applying NopDirective to no arguments.
            if (env.lookupVariable(SymbolCatalog.IsStatementReferencingArrayComponent).apply(env.lookupVariable(SymbolCatalog.Statement).crossCons(env.lookupVariable(SymbolCatalog.TheElementsDeclaration).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).getHead() == Globals.FALSE) {
                return env.lookupVariable(SymbolCatalog.Statement);
            } else {
                return env.lookupVariable(SymbolCatalog.NopDirective).apply(Compound.nil, (Flowable)null, globals);
            }
        }
        /// <summary>
        /// Matcher entry for procedure 2, starting from an empty frame. The first argument must
        /// match the assignment pattern of EvaluateLeadingFunctor, which binds IdName. Each
        /// resulting frame goes through label 6 to EvaluateFirstArgument with the remaining
        /// arguments, so the result is a stream of the frames matching both arguments.
        /// </summary>
        public Flowable EvaluateEachArgument(Compound exp, Environment env, Globals globals) {
            Frame frame;
            frame = PairFrame.nil;
            if (exp != Compound.nil) {
                //Optimized tail recursion
                Flowable ftmp0 = EvaluateLeadingFunctor(exp.car, frame, env, globals);
                return ftmp0.flatmap(new GenericInternalFunction(this, 6, new object[]{ exp.cdr , env , globals }));
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Label 6 continuation: the remaining arguments must be exactly one element, and it must
        /// be a segment.
        /// </summary>
        public Flowable EvaluateFirstArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                return EvaluateSegment(exp.car, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Only a SegmentAtom is accepted; its segment value is the list searched for a matching
        /// element.
        /// </summary>
        public Flowable EvaluateSegment(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (exp is SegmentAtom) {
                return EvaluateSegmentBody(((Sexp)((SegmentAtom)exp)).segmentValue(), cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Starts the search with both the current position and the segment start at the head of
        /// the list.
        /// </summary>
        public Flowable EvaluateSegmentBody(Compound exp, Frame cframe, Environment env, Globals globals) {
            return InterleaveSegmentItems(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Tries each position of the list in turn, binding S0 to the elements before it. It
        /// returns the matches at the first position that produces any, with later positions
        /// produced lazily.
        /// </summary>
        public Flowable InterleaveSegmentItems(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame oframe;
            Flowable value;
            SegmentAtom segment_atom;
            // oframe keeps the frame without S0, so a resumed search can add its own fresh S0
            // binding.
            oframe = cframe;
            value = null;
            // S0 spans from iseg to the current position, so it starts out empty.
            segment_atom = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.S0, (Flowable)segment_atom));
            while (exp != Compound.nil) {
                // A non-empty result is returned at once, interleaved with a label-5 promise. That
                // promise restarts one element further on from oframe with a new SegmentAtom, so
                // the atom already bound in emitted frames is not moved.
                if ((value = EvaluateSequence(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                    //Optimized tail recursion
                    Flowable ftmp1 = value;
                    return ftmp1.interleave(new GenericPromise(this, 5, new object[]{ exp , iseg , oframe , env , globals }));
                }
                exp = exp.cdr;
                // The end moves only when this position produced nothing, widening S0 by one
                // element. For (a b c) with a match at b, S0 covers (a) and BindSegmentAtom later
                // binds S1 to (c).
                segment_atom.setEnd(exp);
            }
            // Reached with exp at nil, so this yields the empty stream.
            return EvaluateSequence(exp, cframe, env, globals);
        }
        /// <summary>
        /// Matches the element at the current position through EvaluateFunctorTail; label 4 then
        /// binds the elements after it.
        /// </summary>
        public Flowable EvaluateSequence(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                //Optimized tail recursion
                Flowable ftmp2 = EvaluateFunctorTail(exp.car, cframe, env, globals);
                return ftmp2.flatmap(new GenericInternalFunction(this, 4, new object[]{ exp.cdr , env , globals }));
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable BindSegmentExpression(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindSegmentAtom(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds S1 to a segment from the given rest of the list to nil, meaning every element
        /// after the matched one. This step never fails.
        /// </summary>
        public Flowable BindSegmentAtom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(SymbolCatalog.S1, (Flowable)(new SegmentAtom(exp, Compound.nil))));
            return cframe;
        }
        /// <summary>
        /// The element must pass the VariableListDirective check; its operands, the cdr of the
        /// checked form, are then searched.
        /// </summary>
        public Flowable EvaluateFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.VariableListDirective)) != null) {
                return EvaluateTailArguments(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable EvaluateTailArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            return InterleaveTailItems(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Same search scheme as InterleaveSegmentItems, with VarListDeclHeader as the prefix
        /// binding and label 3 as the resume promise. EvaluateSingleTail accepts only a one-element
        /// remainder, so only the last operand can match. For operands (x y z), the remainders (x y
        /// z) and (y z) fail on length, and (z) is tried with VarListDeclHeader covering x and y.
        /// </summary>
        public Flowable InterleaveTailItems(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame oframe;
            Flowable value;
            SegmentAtom segment_atom;
            oframe = cframe;
            value = null;
            segment_atom = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.VarListDeclHeader, (Flowable)segment_atom));
            while (exp != Compound.nil) {
                if ((value = EvaluateSingleTail(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                    //Optimized tail recursion
                    Flowable ftmp3 = value;
                    return ftmp3.interleave(new GenericPromise(this, 3, new object[]{ exp , iseg , oframe , env , globals }));
                }
                exp = exp.cdr;
                segment_atom.setEnd(exp);
            }
            return EvaluateSingleTail(exp, cframe, env, globals);
        }
        public Flowable EvaluateSingleTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Accepts only a remainder of exactly one element, and matches that element as a
            // VariableDirective form.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                return EvaluateSingleOperand(exp.car, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable EvaluateSingleOperand(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.VariableDirective)) != null) {
                return EvaluateOperandList(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The first operand must pass EvaluateFunctorOperand. Label 2 then requires the rest to be
        /// a single ArrayDirective form.
        /// </summary>
        public Flowable EvaluateOperandList(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                //Optimized tail recursion
                Flowable ftmp4 = EvaluateFunctorOperand(exp.car, cframe, env, globals);
                return ftmp4.flatmap(new GenericInternalFunction(this, 2, new object[]{ exp.cdr , env , globals }));
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable EvaluateOptionalOperand(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                return EvaluateOptionalFunctor(exp.car, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable EvaluateOptionalFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // ArrayDirective form: its operands go to CheckBinaryArity.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ArrayDirective)) != null) {
                return CheckBinaryArity(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The ArrayDirective form must have exactly two operands. Their values are not inspected,
        /// and the frame passes through unchanged.
        /// </summary>
        public Flowable CheckBinaryArity(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp.Length() == 2) {
                exp = exp.cdr;
                exp = exp.cdr;
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable EvaluateFunctorOperand(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // VarDirective form: its operands go to CheckSymbolEquality.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.VarDirective)) != null) {
                return CheckSymbolEquality(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Needs exactly one operand that is equalp to the value already bound to IdName. This ties
        /// the declaration to the name found in the first argument, so the first-argument match
        /// must run before this one.
        /// </summary>
        public Flowable CheckSymbolEquality(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !cframe.getBinding(SymbolCatalog.IdName).firstValue().equalp(exp.car))) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable EvaluateLeadingFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // First-argument pattern: an AssignDirective form whose first operand passes
            // EvaluateQuotedFunctor, followed through label 1 by exactly one more operand.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AssignDirective)) != null) {
                return EvaluateOperandSequence(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable EvaluateOperandSequence(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                //Optimized tail recursion
                Flowable ftmp5 = EvaluateQuotedFunctor(exp.car, cframe, env, globals);
                return ftmp5.flatmap(new GenericInternalFunction(this, 1, new object[]{ exp.cdr , env , globals }));
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Label 1 continuation: the assignment must have exactly one remaining operand; its value
        /// is not checked.
        /// </summary>
        public Flowable ReturnFrameIfSingle(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable EvaluateQuotedFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // DotDirective form: its first operand goes to EvaluateFunctorHead, and label 0 sends
            // the rest to EvaluateHeadArgument.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotDirective)) != null) {
                return EvaluateArgumentChain(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable EvaluateArgumentChain(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                //Optimized tail recursion
                Flowable ftmp6 = EvaluateFunctorHead(exp.car, cframe, env, globals);
                return ftmp6.flatmap(new GenericInternalFunction(this, 0, new object[]{ exp.cdr , env , globals }));
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable EvaluateHeadArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
            // The dot form must have exactly one more operand, and it must be an IdDirective form.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                return EvaluateBoundOperand(exp.car, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable EvaluateBoundOperand(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdDirective)) != null) {
                return BindFirstOperand(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds IdName to the single operand of that IdDirective form; CheckSymbolEquality
        /// compares against this binding later.
        /// </summary>
        public Flowable BindFirstOperand(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.IdName, (Flowable)exp.car));
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable EvaluateFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdDirective)) != null) {
                return MatchSymbolArgument(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The dot form's first operand must be an IdDirective form whose single operand is equalp
        /// to MeKey; otherwise the whole first-argument match fails.
        /// </summary>
        public Flowable MatchSymbolArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp((Sexp)SexpressionConstants.MeKey))) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body of procedure 2 once a match exists; env is not consulted.
        /// </summary>
        public Flowable ReturnTrue(Environment env, Globals globals) {
            return Globals.TRUE;
        }
        /// <summary>
        /// Binding for procedure 1 needs exactly two arguments but binds only the first, to
        /// Statement; the second is accepted without a binding.
        /// </summary>
        public Flowable BindFirstOfTwo(Compound exp, Environment env, Globals globals) {
            Frame frame;
            frame = PairFrame.nil;
            if (exp.Length() == 2) {
                frame = frame.addBinding(new Binding(SymbolCatalog.Statement, (Flowable)exp.car));
                exp = exp.cdr;
                exp = exp.cdr;
                return frame;
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable ReturnFalse(Environment env, Globals globals) {
            return Globals.FALSE;
        }
        /// <summary>
        /// Binding for procedure 0 accepts exactly one argument and binds it to
        /// TheInitializecomponentMethod.
        /// </summary>
        public Flowable BindSymbolOperand(Compound exp, Environment env, Globals globals) {
            Frame frame;
            frame = PairFrame.nil;
            if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                frame = frame.addBinding(new Binding(SymbolCatalog.TheInitializecomponentMethod, (Flowable)exp.car));
                return frame;
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body of procedure 0 yields the empty list whatever was bound.
        /// </summary>
        public Flowable ReturnEmptyList(Environment env, Globals globals) {
            return Compound.nil;
        }
        
        /// <summary>
        /// Continuation dispatcher for the GenericInternalFunction and GenericPromise objects
        /// created above. For flatmap labels 0, 1, 2, 4, 6 and 7, arg is the frame from the
        /// previous match step, and state holds the remaining list (or globals, for label 7).
        /// Promise labels 3 and 5 ignore arg and resume a segment search at the cdr of the saved
        /// position. Unknown labels return null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable value;
            switch (label) {
            case 7:
                // Label 7 comes from apply's Callxoperator path. The frame is adjoined to the
                // closure's env and stored in the shared static InternalFunction.addjoinresult,
                // and TRUE is produced for this match.
                InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                value = ReturnTrue(InternalFunction.addjoinresult, (Globals)state[0]);
                break;
            case 6:
                value = EvaluateFirstArgument((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 5:
                value = InterleaveSegmentItems(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                break;
            case 4:
                value = BindSegmentExpression((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 3:
                value = InterleaveTailItems(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                break;
            case 2:
                value = EvaluateOptionalOperand((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 1:
                value = ReturnFrameIfSingle((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 0:
                value = EvaluateHeadArgument((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            default:
                value = null;
                break;
            }
            return value;
        }
        /// <summary>
        /// Selects which procedure apply runs, 0 to 4; getcopy carries it over.
        /// </summary>
        public int closureid = new int();
        /// <summary>
        /// The globals argument is not stored.
        /// </summary>
        public ProcedureClosure(int cid, Environment env, Globals globals) : base (env) {
            closureid = cid;
        }
        /// <summary>
        /// Runs the procedure selected by closureid. The Bind method turns args into a frame or the
        /// empty stream; on success the body runs in env adjoined with the first frame. exp serves
        /// both as a mode flag and as a fallback value.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable rvalue;
            Flowable tmp;
            rvalue = null;
            tmp = null;
            bool tmp_flag;
            switch (closureid) {
            case 4:
                tmp = BindSingleArgument(args, env, globals);
                tmp_flag = tmp != KStream.theEmptyStream;
                if (tmp_flag) {
                    rvalue = SelectBranch(env.adjoin((Frame)tmp.getHead()), globals);
                }
                break;
            case 3:
                tmp = BindTwoArguments(args, env, globals);
                tmp_flag = tmp != KStream.theEmptyStream;
                if (tmp_flag) {
                    rvalue = EvaluateWithBinding(env.adjoin((Frame)tmp.getHead()), globals);
                }
                break;
            case 2:
                tmp = EvaluateEachArgument(args, env, globals);
                tmp_flag = tmp != KStream.theEmptyStream;
                if (tmp_flag) {
                    // Outside Callxoperator mode, only the first match is used and the result is
                    // TRUE. In Callxoperator mode, each matching frame is mapped through label 7,
                    // giving a stream with one TRUE per match.
                    tmp_flag = exp != SymbolCatalog.Callxoperator;
                    if (tmp_flag) {
                        rvalue = ReturnTrue(env.adjoin((Frame)tmp.getHead()), globals);
                    } else {
                        rvalue = tmp.flatmap(new GenericInternalFunction(this, 7, new object[]{ globals }));
                    }
                }
                break;
            case 1:
                tmp = BindFirstOfTwo(args, env, globals);
                tmp_flag = tmp != KStream.theEmptyStream;
                if (tmp_flag) {
                    rvalue = ReturnFalse(env.adjoin((Frame)tmp.getHead()), globals);
                }
                break;
            case 0:
                tmp = BindSymbolOperand(args, env, globals);
                tmp_flag = tmp != KStream.theEmptyStream;
                if (tmp_flag) {
                    rvalue = ReturnEmptyList(env.adjoin((Frame)tmp.getHead()), globals);
                }
                break;
            }
            // Handles binding or matching that produced the empty stream. In Callxoperator mode
            // the empty stream is returned; otherwise a SymbolAtom exp becomes the result, and any
            // other exp raises OutOfTheLanguageException.
            tmp_flag = tmp == KStream.theEmptyStream;
            if (tmp_flag) {
                tmp_flag = exp != SymbolCatalog.Callxoperator;
                if (!tmp_flag) {
                    rvalue = KStream.theEmptyStream;
                } else {
                    tmp_flag = exp is SymbolAtom;
                    if (tmp_flag) {
                        rvalue = exp;
                    } else {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return rvalue;
        }
        /// <summary>
        /// A copy keeps closureid but uses the given environment.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new ProcedureClosure(closureid, env, null);
        }
    }
}
