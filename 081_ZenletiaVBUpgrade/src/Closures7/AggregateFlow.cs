/*
 * Implements four pattern-matching rules as one closure class, with the constructor's closureid
 * choosing which rule apply runs against its argument list. Each rule is a chain of small matcher
 * methods that walk the argument s-expression and return either a Frame of bindings or
 * KStream.theEmptyStream on mismatch. Two of the rules also filter their frame with a runtime
 * predicate looked up in the environment. On a match, apply either evaluates the rule's body once
 * on the first frame or, when called with CallXOperatorSymbol, maps the body over every frame
 * through GenericInternalFunction callbacks that re-enter call by label. When nothing matches, a
 * symbol exp is returned as the value, CallXOperatorSymbol yields the empty stream, and any other
 * exp throws.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;
using System.Runtime.CompilerServices;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.Closures7 {
    /// <summary>
    /// A ClosureAtom whose env, handed to the base constructor, is the scope every rule body runs
    /// in after the matched frame is adjoined; closureid fixes the rule as 3, 2, 1 or 0.
    /// </summary>
    [System.Serializable()]
    public class AggregateFlow : ClosureAtom {
        /// <summary>
        /// Rule 3 matcher, which needs exactly two arguments. The first, whatever it is, is bound
        /// to ExprSymbol. The second must be a FuncallKeywordSymbol form whose single operand
        /// passes the TwipsPerPixelRefSymbol type check. Returns the one-binding frame or the empty
        /// stream.
        /// </summary>
        public Flowable BindSingleOperand(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (System.Object.ReferenceEquals(exp, Compound.nil)) {
                return KStream.theEmptyStream;
            }
            else {
                // The binding is made before the second argument is checked, but it only reaches
                // the caller if ValidateSingleOperandType succeeds, because that method is the
                // only one that returns the frame.
                cframe = cframe.addBinding(new Binding(RuleSymbols.ExprSymbol, (Flowable)exp.car));
                exp = exp.cdr;
            }
            // Rejects both a missing second argument and a third one, so the list length must be
            // exactly two.
            if (System.Object.ReferenceEquals(exp, Compound.nil) || !System.Object.ReferenceEquals(exp.cdr, Compound.nil)) {
                return KStream.theEmptyStream;
            }
            else {
                return CheckOperatorBody(exp.car, cframe, env, globals);
            }
        }

        /// <summary>
        /// wfeFunctorCheckExpression gives null when exp is not a form with the given head;
        /// otherwise the cdr of what it returns is treated as the operand list.
        /// </summary>
        public Flowable CheckOperatorBody(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (null != (exp = WfeHelper.wfeFunctorCheckExpression(
                exp, RuleSymbols.FuncallKeywordSymbol))) {
                return ValidateSingleOperandType((Compound)exp.cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Accepts an operand list of exactly one element that AMHelper.isType accepts as
        /// TwipsPerPixelRefSymbol in this environment. With F as the FuncallKeywordSymbol head, (F
        /// x) passes only if x has that type, while (F) and (F x y) fail on length alone.
        /// </summary>
        public Flowable ValidateSingleOperandType(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (System.Object.ReferenceEquals(exp, Compound.nil) || !System.Object.ReferenceEquals(exp.cdr, Compound.nil)) {
                return KStream.theEmptyStream;
            }
            else {
                if (!AMHelper.isType(RuleSymbols.TwipsPerPixelRefSymbol, exp.car, env, globals)) {
                    return KStream.theEmptyStream;
                }
                return cframe;
            }
        }

        /// <summary>
        /// Rule 3 body, run in the closure env extended with the match frame. It applies the
        /// IdKeywordSymbol function to a one-element list holding PixelsToTwipsXAtom. It then calls
        /// the FuncallKeywordSymbol function with a two-element list: that result, followed by the
        /// value bound to ExprSymbol.
        /// </summary>
        public Flowable ExecuteDeferredCall(Environment env, Globals globals) {
            // The argument list is built once and kept in the static
            // RuleStrings.CachedCompoundThree, so all instances and later calls reuse the same
            // Compound.
            if (RuleStrings.CachedCompoundThree == null) {
                RuleStrings.CachedCompoundThree = new Compound(RuleStrings.PixelsToTwipsXAtom, Compound.nil);
            }
            return ((Flowable)env.lookupVariable(RuleSymbols.FuncallKeywordSymbol)).apply(((Flowable)env.lookupVariable(RuleSymbols.IdKeywordSymbol)).apply(RuleStrings.CachedCompoundThree, null, globals).crossCons(((Flowable)env.lookupVariable(RuleSymbols.ExprSymbol)).crossCons(Compound.nil)), null, globals);
        }

        /// <summary>
        /// Rule 2 matcher, which needs exactly two arguments. The first must pass the
        /// DotnetTwipsPerPixelRefSymbol type check. The second must be a ParamOpSymbol form with no
        /// operands. Nothing is bound, so on success the result is the empty frame PairFrame.nil.
        /// </summary>
        public Flowable BindTypedOperand(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (System.Object.ReferenceEquals(exp, Compound.nil)) {
                return KStream.theEmptyStream;
            }
            else {
                // The first argument is only type-checked and not bound, so rule 2's body has no
                // variables to read.
                if (!AMHelper.isType(RuleSymbols.DotnetTwipsPerPixelRefSymbol, exp.car, env, globals)) {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
            }
            if (System.Object.ReferenceEquals(exp, Compound.nil) || !System.Object.ReferenceEquals(exp.cdr, Compound.nil)) {
                return KStream.theEmptyStream;
            }
            else {
                return ProcessTypedOperand(exp.car, cframe, env, globals);
            }
        }

        public Flowable ProcessTypedOperand(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (null != (exp = WfeHelper.wfeFunctorCheckExpression(
                exp, RuleSymbols.ParamOpSymbol))) {
                return ValidateNoOperands((Compound)exp.cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Success only when the form had no operands: with P as the ParamOpSymbol head, (P)
        /// matches and (P x) does not.
        /// </summary>
        public Flowable ValidateNoOperands(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (System.Object.ReferenceEquals(exp, Compound.nil)) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Rule 2 body: ignores the frame and env and returns the constant RuleStrings.FifteenAtom.
        /// </summary>
        public Flowable ReturnEmptyAlternative(Environment env, Globals globals) {
            return RuleStrings.FifteenAtom;
        }

        /// <summary>
        /// Rule 1 matcher. The first argument must be an IdOpSymbol form whose sole operand is
        /// equalp to ConvertToInt32Atom. The rest must be one ParamOpSymbol form wrapping one
        /// SngValueSymbol form with one operand. That operand is bound to StrSymbol and the frame
        /// is then filtered by TestPredicate.
        /// </summary>
        public Flowable EvaluateSequence(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (!System.Object.ReferenceEquals(exp, Compound.nil)) {
                // The tail checks run only on results of the head check: flatmap passes each one
                // to call with label 4, and call reads the state as the remaining arguments, env
                // and globals, in that order.
                return EvaluateDefinition(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, exp.cdr, env, globals));
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Exactly one argument may remain after the head.
        /// </summary>
        public Flowable ProcessSequenceTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (System.Object.ReferenceEquals(exp, Compound.nil) || !System.Object.ReferenceEquals(exp.cdr, Compound.nil)) {
                return KStream.theEmptyStream;
            }
            else {
                return EvaluateSequenceItem(exp.car, cframe, env, globals);
            }
        }

        public Flowable EvaluateSequenceItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (null != (exp = WfeHelper.wfeFunctorCheckExpression(
                exp, RuleSymbols.ParamOpSymbol))) {
                return ProcessSequenceItemTail((Compound)exp.cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        public Flowable ProcessSequenceItemTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (System.Object.ReferenceEquals(exp, Compound.nil) || !System.Object.ReferenceEquals(exp.cdr, Compound.nil)) {
                return KStream.theEmptyStream;
            }
            else {
                return EvaluateConditional(exp.car, cframe, env, globals);
            }
        }

        public Flowable EvaluateConditional(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (null != (exp = WfeHelper.wfeFunctorCheckExpression(
                exp, RuleSymbols.SngValueSymbol))) {
                return ProcessConditionalTail((Compound)exp.cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        public Flowable ProcessConditionalTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (System.Object.ReferenceEquals(exp, Compound.nil) || !System.Object.ReferenceEquals(exp.cdr, Compound.nil)) {
                return KStream.theEmptyStream;
            }
            else {
                // AddValueBinding cannot fail, so ContinueIfTrue always receives a frame here, and
                // the operand is bound to StrSymbol before the predicate reads it.
                return ContinueIfTrue(AddValueBinding(exp.car, cframe, env, globals), env, globals);
            }
        }

        /// <summary>
        /// Guard step. The predicate runs in env adjoined with the candidate frame, and its result
        /// is handled three ways. An empty stream drops the match. A singleton keeps the frame
        /// unless it is Globals.FALSE. A multi-valued stream is flat-mapped through call label 3,
        /// which yields the frame for each non-FALSE value and nothing for FALSE values.
        /// </summary>
        public Flowable ContinueIfTrue(Flowable matchresult, Environment env, Globals globals) {
            if (ReferenceEquals(matchresult, KStream.theEmptyStream)) {
                return KStream.theEmptyStream;
            }
            Flowable internalResult = null;
            internalResult = TestPredicate(env.adjoin((Frame)matchresult), globals);
            if (ReferenceEquals(internalResult, KStream.theEmptyStream)) {
                internalResult = KStream.theEmptyStream;
            }
            else {
                if (!internalResult.isSingletonStream()) {
                    internalResult = internalResult.flatmap(new GenericInternalFunction(this, 3, matchresult));
                }
                else {
                    if (!ReferenceEquals(internalResult, Globals.FALSE)) {
                        internalResult = matchresult;
                    }
                    else {
                        internalResult = KStream.theEmptyStream;
                    }
                }
            }
            return internalResult;
        }

        /// <summary>
        /// Returns Globals.FALSE at once when the head of the StringPredicateSymbol function's
        /// result, applied to the StrSymbol value, is FALSE. Otherwise it passes that value through
        /// the StringToNumberSymbol function and returns the IntegerPredicateSymbol function's
        /// result on it. The early return means the conversion is never attempted on values the
        /// first test rejects.
        /// </summary>
        public Flowable TestPredicate(Environment env, Globals globals) {
            if (ReferenceEquals(((Flowable)env.lookupVariable(RuleSymbols.StringPredicateSymbol)).apply(((Flowable)env.lookupVariable(RuleSymbols.StrSymbol)).crossCons(Compound.nil), null, globals).getHead(), Globals.FALSE)) {
                return Globals.FALSE;
            }
            return ((Flowable)env.lookupVariable(RuleSymbols.IntegerPredicateSymbol)).apply(((Flowable)env.lookupVariable(RuleSymbols.StringToNumberSymbol)).apply(((Flowable)env.lookupVariable(RuleSymbols.StrSymbol)).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
        }

        /// <summary>
        /// Binds the raw operand s-expression to StrSymbol without evaluating it; the cast requires
        /// the operand to be a Flowable.
        /// </summary>
        public Flowable AddValueBinding(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(RuleSymbols.StrSymbol, (Flowable)exp));
            return cframe;
        }

        public Flowable EvaluateDefinition(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (null != (exp = WfeHelper.wfeFunctorCheckExpression(
                exp, RuleSymbols.IdOpSymbol))) {
                return CheckAssignmentTarget((Compound)exp.cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches only an operand list of exactly one element, and that element must be equalp to
        /// ConvertToInt32Atom; any other operand, a missing one or a second one gives the empty
        /// stream.
        /// </summary>
        public Flowable CheckAssignmentTarget(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(System.Object.ReferenceEquals(exp, Compound.nil) || !System.Object.ReferenceEquals(exp.cdr, Compound.nil) || !exp.car.equalp(RuleStrings.ConvertToInt32Atom))) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Rule 1 body: returns the StringToNumberSymbol function applied to the value bound to
        /// StrSymbol, the same conversion whose result the guard already tested.
        /// </summary>
        public Flowable RequestNextAlternative(Environment env, Globals globals) {
            return ((Flowable)env.lookupVariable(RuleSymbols.StringToNumberSymbol)).apply(((Flowable)env.lookupVariable(RuleSymbols.StrSymbol)).crossCons(Compound.nil), null, globals);;
        }

        /// <summary>
        /// Rule 0 matcher, shaped like rule 1 but with different forms. The first argument must be
        /// an IntSymbol form with no operands, and its frames continue through call label 1 to
        /// ProcessBinaryTail. The second argument must be a bare SngValueSymbol form with one
        /// operand, not wrapped in ParamOpSymbol. That operand is bound to StrSymbol and filtered
        /// by TestBinaryPredicate, using call label 0 for multi-valued results.
        /// </summary>
        public Flowable EvaluateBinaryCall(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (!System.Object.ReferenceEquals(exp, Compound.nil)) {
                return EvaluateBinaryHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, exp.cdr, env, globals));
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        public Flowable ProcessBinaryTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (System.Object.ReferenceEquals(exp, Compound.nil) || !System.Object.ReferenceEquals(exp.cdr, Compound.nil)) {
                return KStream.theEmptyStream;
            }
            else {
                return EvaluateBinaryOperand(exp.car, cframe, env, globals);
            }
        }

        public Flowable EvaluateBinaryOperand(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (null != (exp = WfeHelper.wfeFunctorCheckExpression(
                exp, RuleSymbols.SngValueSymbol))) {
                return ProcessBinaryOperandTail((Compound)exp.cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        public Flowable ProcessBinaryOperandTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (System.Object.ReferenceEquals(exp, Compound.nil) || !System.Object.ReferenceEquals(exp.cdr, Compound.nil)) {
                return KStream.theEmptyStream;
            }
            else {
                return ContinueBinaryCheck(AddBinaryBinding(exp.car, cframe, env, globals), env, globals);
            }
        }

        /// <summary>
        /// Same three-way handling of the predicate result as ContinueIfTrue, except that
        /// multi-valued results go through label 0.
        /// </summary>
        public Flowable ContinueBinaryCheck(Flowable matchresult, Environment env, Globals globals) {
            if (ReferenceEquals(matchresult, KStream.theEmptyStream)) {
                return KStream.theEmptyStream;
            }
            Flowable internalResult = null;
            internalResult = TestBinaryPredicate(env.adjoin((Frame)matchresult), globals);
            if (ReferenceEquals(internalResult, KStream.theEmptyStream)) {
                internalResult = KStream.theEmptyStream;
            }
            else {
                if (!internalResult.isSingletonStream()) {
                    internalResult = internalResult.flatmap(new GenericInternalFunction(this, 0, matchresult));
                }
                else {
                    if (!ReferenceEquals(internalResult, Globals.FALSE)) {
                        internalResult = matchresult;
                    }
                    else {
                        internalResult = KStream.theEmptyStream;
                    }
                }
            }
            return internalResult;
        }

        /// <summary>
        /// Same two-stage test as TestPredicate, reading the same environment symbols.
        /// </summary>
        public Flowable TestBinaryPredicate(Environment env, Globals globals) {
            if (ReferenceEquals(((Flowable)env.lookupVariable(RuleSymbols.StringPredicateSymbol)).apply(((Flowable)env.lookupVariable(RuleSymbols.StrSymbol)).crossCons(Compound.nil), null, globals).getHead(), Globals.FALSE)) {
                return Globals.FALSE;
            }
            return ((Flowable)env.lookupVariable(RuleSymbols.IntegerPredicateSymbol)).apply(((Flowable)env.lookupVariable(RuleSymbols.StringToNumberSymbol)).apply(((Flowable)env.lookupVariable(RuleSymbols.StrSymbol)).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
        }

        public Flowable AddBinaryBinding(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(RuleSymbols.StrSymbol, (Flowable)exp));
            return cframe;
        }

        public Flowable EvaluateBinaryHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (null != (exp = WfeHelper.wfeFunctorCheckExpression(
                exp, RuleSymbols.IntSymbol))) {
                return ValidateBinaryEnd((Compound)exp.cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The IntSymbol form must have no operands.
        /// </summary>
        public Flowable ValidateBinaryEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (System.Object.ReferenceEquals(exp, Compound.nil)) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Rule 0 body: the StringToNumberSymbol function applied to the value bound to StrSymbol.
        /// </summary>
        public Flowable RequestBinaryNext(Environment env, Globals globals) {
            return ((Flowable)env.lookupVariable(RuleSymbols.StringToNumberSymbol)).apply(((Flowable)env.lookupVariable(RuleSymbols.StrSymbol)).crossCons(Compound.nil), null, globals);;
        }

        /// <summary>
        /// Callback for GenericInternalFunction, dispatching on the label it was built with. Labels
        /// 7, 6, 5 and 2 run the bodies of rules 3, 2, 1 and 0 for each match, with state[0]
        /// holding globals. Labels 4 and 1 continue the rule 1 and rule 0 matches. Labels 3 and 0
        /// return the frame held in state[0] for each non-FALSE predicate value. Any other label
        /// returns null.
        /// </summary>
        public override Flowable call(int label, Object[] state, Sexp arg) {
            Flowable retval = null;

            switch (label) {
                case 7:
                    // arg.getHead() is the match frame. The extended environment is stored in the
                    // static InternalFunction.addjoinresult, a field shared across closures, and
                    // is then passed to the body.
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    retval = ExecuteDeferredCall(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;case 6:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    retval = ReturnEmptyAlternative(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;case 5:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    retval = RequestNextAlternative(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;case 4:
                    retval = ProcessSequenceTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;case 3:
                    if (!ReferenceEquals(arg, Globals.FALSE)) {
                        retval = (Flowable)state[0];
                    } else {
                        return KStream.theEmptyStream;
                    }
                    break;case 2:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    retval = RequestBinaryNext(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;case 1:
                    retval = ProcessBinaryTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;case 0:
                    if (!ReferenceEquals(arg, Globals.FALSE)) {
                        retval = (Flowable)state[0];
                    } else {
                        return KStream.theEmptyStream;
                    }
                    break;
            }
            return retval;
        }

        /// <summary>
        /// Selects the rule that apply runs; it is set by the constructor and carried over by
        /// getcopy.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// globals is not stored; only env reaches the base class.
        /// </summary>
        public AggregateFlow(int cid, Environment env, Globals globals) : base(env)
        {closureid = cid;}

        /// <summary>
        /// Entry point that runs the matcher chosen by closureid on args. If exp is anything but
        /// CallXOperatorSymbol, only the first frame (getHead) is used and the body's value is
        /// returned directly. With CallXOperatorSymbol, every frame is mapped through the body via
        /// label 7, 6, 5 or 2, giving a stream.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable outv = null;

            Flowable internalResult = null;
            switch (closureid) {
                case 3:
                    internalResult = BindSingleOperand(args, env, globals);
                    if (!ReferenceEquals(internalResult, KStream.theEmptyStream)) {
                        if (!ReferenceEquals(exp, RuleSymbols.CallXOperatorSymbol)) {
                            outv= ExecuteDeferredCall(env.adjoin((Frame)internalResult.getHead()), globals);
                        } else {
                            outv = internalResult.flatmap(new GenericInternalFunction(this, 7, globals));
                        }
                    }
                    break;case 2:
                    internalResult = BindTypedOperand(args, env, globals);
                    if (!ReferenceEquals(internalResult, KStream.theEmptyStream)) {
                        if (!ReferenceEquals(exp, RuleSymbols.CallXOperatorSymbol)) {
                            outv= ReturnEmptyAlternative(env.adjoin((Frame)internalResult.getHead()), globals);
                        } else {
                            outv = internalResult.flatmap(new GenericInternalFunction(this, 6, globals));
                        }
                    }
                    break;case 1:
                    internalResult = EvaluateSequence(args, env, globals);
                    if (!ReferenceEquals(internalResult, KStream.theEmptyStream)) {
                        if (!ReferenceEquals(exp, RuleSymbols.CallXOperatorSymbol)) {
                            outv= RequestNextAlternative(env.adjoin((Frame)internalResult.getHead()), globals);
                        } else {
                            outv = internalResult.flatmap(new GenericInternalFunction(this, 5, globals));
                        }
                    }
                    break;case 0:
                    internalResult = EvaluateBinaryCall(args, env, globals);
                    if (!ReferenceEquals(internalResult, KStream.theEmptyStream)) {
                        if (!ReferenceEquals(exp, RuleSymbols.CallXOperatorSymbol)) {
                            outv= RequestBinaryNext(env.adjoin((Frame)internalResult.getHead()), globals);
                        } else {
                            outv = internalResult.flatmap(new GenericInternalFunction(this, 2, globals));
                        }
                    }
                    break;
            }

            // No match. Under CallXOperatorSymbol the result is the empty stream; otherwise a
            // SymbolAtom exp is returned as the value and any other exp raises
            // OutOfTheLanguageException. If closureid is outside 0 to 3, internalResult stays
            // null, so this block is skipped and null is returned.
            if (ReferenceEquals(internalResult, KStream.theEmptyStream)) {
                if (ReferenceEquals(exp, RuleSymbols.CallXOperatorSymbol)) {
                    outv= KStream.theEmptyStream;
                } else {
                    if (exp is SymbolAtom) {
                        outv = exp;
                    } else {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }

            return outv;
        }

        /// <summary>
        /// Copies the rule choice into a closure over the given environment; globals is passed as
        /// null because the constructor does not keep it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new AggregateFlow(closureid, env, null);
        }
    }
}
