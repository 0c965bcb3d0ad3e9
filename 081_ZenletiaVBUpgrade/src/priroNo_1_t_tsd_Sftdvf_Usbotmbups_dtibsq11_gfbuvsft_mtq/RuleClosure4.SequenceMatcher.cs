/*
 * These nested SchMatcherFunc classes of RuleClosure4 match expressions against patterns, bind the
 * matched parts into a Frame, and keep a frame only if a predicate evaluated over it is not FALSE.
 * SequenceMatcher and GuardedMatcher2 accept an EqualsKeyword form with exactly two arguments,
 * where the first is an IdKeyword form with one argument. Results move as Flowable streams: a
 * binding step yields a Frame or KStream.theEmptyStream, and flatmap with a
 * GenericInternalFunction continuation passes each surviving frame to the next step. Each call
 * override dispatches these continuations by label: label 1 resumes matching the remaining
 * arguments from state (rest, env, globals), and label 0 turns one predicate value into the saved
 * frame or the empty stream. Predicates look up functions such as IsEqual in the environment and
 * apply them to argument lists built with crossCons and ending in Compound.nil.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq
{
    public partial class RuleClosure4 : ClosureAtom
    {
        public partial class ClosureEnvMatcherAlt2 : SchMatcherFunc
        {
            /// <summary>
            /// Filters a candidate frame through EvaluatePredicate. An empty input stays empty.
            /// Otherwise the predicate runs in env adjoined with the frame, so it can see the new
            /// bindings. A single non-FALSE value returns the frame unchanged, and a single FALSE
            /// returns the empty stream.
            /// </summary>
            public Flowable ApplyFilter(Flowable matchresult, Environment env, Globals globals)
            {
                // Returns at once, without evaluating the predicate, when the binding step
                // produced no frame, so only a real Frame reaches the cast below.
                if (matchresult == KStream.theEmptyStream)
                {
                    return KStream.theEmptyStream;
                }
                Flowable result = null;
                result = EvaluatePredicate(env.adjoin((Frame)matchresult), globals);
                if (result == KStream.theEmptyStream)
                {
                    result = KStream.theEmptyStream;
                }
                else
                {
                    // A single value is compared with Globals.FALSE by reference. Any other single
                    // value, including TRUE, counts as a pass.
                    if (result.isSingletonStream())
                    {
                        if (result != Globals.FALSE)
                        {
                            result = matchresult;
                        }
                        else
                        {
                            result = KStream.theEmptyStream;
                        }
                    }
                    else
                    {
                        // When the predicate yields a stream of several values, each value goes
                        // through call label 0. The frame is emitted once for each non-FALSE
                        // value, so it can appear more than once or not at all.
                        result = result.flatmap(new GenericInternalFunction(this, 0, matchresult));
                    }
                }
                return result;
            }
            /// <summary>
            /// Returns TRUE only when EqualVariableNames applied to (VarName, ScopedName, VarName2)
            /// is not FALSE and Expr2 differs from the result of calling Nothing with no arguments.
            /// If the names fail, Nothing is never called. Only the head of each applied result is
            /// tested.
            /// </summary>
            public Flowable EvaluatePredicate(Environment env, Globals globals)
            {
                if (env.lookupVariable(ParserSymbols.EqualVariableNames).apply(env.lookupVariable(ParserSymbols.VarName).crossCons(env.lookupVariable(ParserSymbols.ScopedName).crossCons(env.lookupVariable(ParserSymbols.VarName2).crossCons(Compound.nil))), null, globals).getHead() != Globals.FALSE)
                {
                    // Calls Nothing with an empty argument list and compares its result with the
                    // Expr2 binding. Equality makes the whole predicate FALSE.
                    if (env.lookupVariable(ParserSymbols.IsEqual).apply(env.lookupVariable(ParserSymbols.Expr2).crossCons(env.lookupVariable(ParserSymbols.Nothing).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
                    {
                        Flowable result = Globals.FALSE;
                        return result;
                    }
                    else
                    {
                        return Globals.TRUE;
                    }
                }
                else
                {
                    return Globals.FALSE;
                }
            }
            /// <summary>
            /// Binds the whole expression to Expr2. This always succeeds and returns the extended
            /// frame, never the empty stream.
            /// </summary>
            public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                cframe = cframe.addBinding(new Binding(ParserSymbols.Expr2, exp));
                return cframe;
            }
            /// <summary>
            /// Accepts only an IdKeyword functor form. Its argument list goes to BindSingleItem,
            /// and any other shape yields the empty stream.
            /// </summary>
            public Flowable MatchRest(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdKeyword)) != null)
                {
                    return BindSingleItem((exp as Compound).cdr, cframe, env, globals);
                }
                return KStream.theEmptyStream;
            }
            /// <summary>
            /// Requires exactly one argument. For example, (a) binds VarName2 to a, while () or (a
            /// b) yields the empty stream.
            /// </summary>
            public Flowable BindSingleItem(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                if (exp != Compound.nil && exp.cdr == Compound.nil)
                {
                    cframe = cframe.addBinding(new Binding(ParserSymbols.VarName2, exp.car));
                    return cframe;
                }
                return KStream.theEmptyStream;
            }
            /// <summary>
            /// Continuation dispatcher. Label 1 receives the frame produced so far as arg and hands
            /// it, with the saved rest list, environment and globals, to m268192. Label 0 receives
            /// one predicate value and yields the saved frame unless the value is FALSE. Any other
            /// label returns null.
            /// </summary>
            public override Flowable call(int label, Object[] state, Sexp arg)
            {
                Flowable result = null;
                switch (label)
                {
                    case 1:
                        {
                            result = m268192((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                            break;
                        }
                    case 0:
                        {
                            if (arg != Globals.FALSE)
                            {
                                result = ((Flowable)state[0]);
                            }
                            else
                            {
                                return KStream.theEmptyStream;
                            }
                            break;
                        }
                }
                return result;
            }
            public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                // Matching starts in m268200.
                return m268200(exp, cframe, env, globals);
            }
        }
        /// <summary>
        /// Matches (EqualsKeyword (IdKeyword x) e) when x equals the NewVarName binding. It binds
        /// VarName4 to x and Expr4 to e. For example, with NewVarName bound to a, the form with
        /// arguments (IdKeyword a) and b gives a frame with VarName4=a and Expr4=b. If NewVarName
        /// is bound to z, the result is empty.
        /// </summary>
        [Serializable]
        public class SequenceMatcher : SchMatcherFunc
        {
            /// <summary>
            /// Set by the constructor. The matching methods read their own env parameter, which
            /// shadows this field.
            /// </summary>
            private Environment env = null;
            public SequenceMatcher(Environment e)
            {
                env = e;
            }
            /// <summary>
            /// Strips the EqualsKeyword functor and passes its argument list on. Any other head
            /// yields the empty stream.
            /// </summary>
            public Flowable MatchSequence(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.EqualsKeyword)) != null)
                {
                    return MatchElements((exp as Compound).cdr, cframe, env, globals);
                }
                return KStream.theEmptyStream;
            }
            /// <summary>
            /// Matches the first argument as an IdKeyword item. Each frame it yields is then sent
            /// through call label 1 with the remaining arguments, so those arguments are matched
            /// against every frame the first match produces. An empty argument list fails.
            /// </summary>
            public Flowable MatchElements(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                if (exp != Compound.nil)
                {
                    return MatchItem(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, exp.cdr, env, globals));
                }
                return KStream.theEmptyStream;
            }
            /// <summary>
            /// Runs after the first item has matched. Exactly one argument must remain, and it is
            /// bound to Expr4. Zero remaining arguments, or two or more, give the empty stream.
            /// </summary>
            public Flowable BindSingleItem(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                if (exp != Compound.nil && exp.cdr == Compound.nil)
                {
                    cframe = cframe.addBinding(new Binding(ParserSymbols.Expr4, exp.car));
                    return cframe;
                }
                return KStream.theEmptyStream;
            }
            /// <summary>
            /// Requires the item to be an IdKeyword form and passes on its argument list.
            /// </summary>
            public Flowable MatchItem(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdKeyword)) != null)
                {
                    return MatchFirstItem((exp as Compound).cdr, cframe, env, globals);
                }
                return KStream.theEmptyStream;
            }
            /// <summary>
            /// The IdKeyword form must have exactly one argument. That argument is bound to
            /// VarName4 first and then checked by ApplyMatchResult, so the check can read the new
            /// binding.
            /// </summary>
            public Flowable MatchFirstItem(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                if (exp != Compound.nil && exp.cdr == Compound.nil)
                {
                    return ApplyMatchResult(BindMatchedItem(exp.car, cframe, env, globals), env, globals);
                }
                return KStream.theEmptyStream;
            }
            /// <summary>
            /// Same filter shape as ApplyFilter above. An empty input stays empty, a single
            /// non-FALSE check result keeps the frame, and a stream of results is filtered item by
            /// item through call label 0.
            /// </summary>
            public Flowable ApplyMatchResult(Flowable matchresult, Environment env, Globals globals)
            {
                if (matchresult == KStream.theEmptyStream)
                {
                    return KStream.theEmptyStream;
                }
                Flowable result = null;
                result = EvaluateCheck(env.adjoin((Frame)matchresult), globals);
                if (result == KStream.theEmptyStream)
                {
                    result = KStream.theEmptyStream;
                }
                else
                {
                    if (result.isSingletonStream())
                    {
                        if (result != Globals.FALSE)
                        {
                            result = matchresult;
                        }
                        else
                        {
                            result = KStream.theEmptyStream;
                        }
                    }
                    else
                    {
                        result = result.flatmap(new GenericInternalFunction(this, 0, matchresult));
                    }
                }
                return result;
            }
            /// <summary>
            /// Returns IsEqual applied to the VarName4 and NewVarName bindings. The whole result
            /// stream is returned, not just its head, so ApplyMatchResult decides between the
            /// single-value and multi-value paths.
            /// </summary>
            public Flowable EvaluateCheck(Environment env, Globals globals)
            {
                return env.lookupVariable(ParserSymbols.IsEqual).apply(env.lookupVariable(ParserSymbols.VarName4).crossCons(env.lookupVariable(ParserSymbols.NewVarName).crossCons(Compound.nil)), null, globals);
            }
            /// <summary>
            /// Binding always succeeds. The empty-stream branch in ApplyMatchResult is therefore
            /// reached only by other callers.
            /// </summary>
            public Flowable BindMatchedItem(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                cframe = cframe.addBinding(new Binding(ParserSymbols.VarName4, exp));
                return cframe;
            }
            /// <summary>
            /// Label 1 continues matching the remaining arguments with BindSingleItem, using the
            /// state packed by MatchElements: [0] rest list, [1] environment, [2] globals. Label 0
            /// maps one check value to the saved frame or the empty stream. Any other label returns
            /// null.
            /// </summary>
            public override Flowable call(int label, Object[] state, Sexp arg)
            {
                Flowable result = null;
                switch (label)
                {
                    case 1:
                        {
                            result = BindSingleItem((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                            break;
                        }
                    case 0:
                        {
                            if (arg != Globals.FALSE)
                            {
                                result = ((Flowable)state[0]);
                            }
                            else
                            {
                                return KStream.theEmptyStream;
                            }
                            break;
                        }
                }
                return result;
            }
            /// <summary>
            /// Matching starts by checking for the EqualsKeyword form.
            /// </summary>
            public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                return MatchSequence(exp, cframe, env, globals);
            }
        }
        [Serializable]
        public partial class GuardedMatcher2 : SchMatcherFunc
        {
            /// <summary>
            /// Set by the constructor. Each matching method below reads its own env parameter,
            /// which shadows this field.
            /// </summary>
            private Environment env = null;
            public GuardedMatcher2(Environment e)
            {
                env = e;
            }
            /// <summary>
            /// Entry point of the guarded pattern (EqualsKeyword (IdKeyword v) e). It binds
            /// VarName2 to v and Expr2 to e. The frame survives only if EvaluateGuards returns
            /// TRUE.
            /// </summary>
            public Flowable MatchBody(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.EqualsKeyword)) != null)
                {
                    return MatchTail((exp as Compound).cdr, cframe, env, globals);
                }
                return KStream.theEmptyStream;
            }
            /// <summary>
            /// Matches the first argument through MatchOperand. Each resulting frame then goes
            /// through call label 1 with the remaining arguments, and an empty argument list fails.
            /// </summary>
            public Flowable MatchTail(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                if (exp != Compound.nil)
                {
                    return MatchOperand(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, exp.cdr, env, globals));
                }
                return KStream.theEmptyStream;
            }
            /// <summary>
            /// Exactly one argument must remain after the operand. It is bound to Expr2, and the
            /// frame is then filtered by ApplyCondition.
            /// </summary>
            public Flowable MatchFirst(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                if (exp != Compound.nil && exp.cdr == Compound.nil)
                {
                    return ApplyCondition(BindValue(exp.car, cframe, env, globals), env, globals);
                }
                return KStream.theEmptyStream;
            }
            /// <summary>
            /// Filters a frame the same way as ApplyMatchResult, but with EvaluateGuards run in env
            /// adjoined with the frame.
            /// </summary>
            public Flowable ApplyCondition(Flowable matchresult, Environment env, Globals globals)
            {
                if (matchresult == KStream.theEmptyStream)
                {
                    return KStream.theEmptyStream;
                }
                Flowable result = null;
                result = EvaluateGuards(env.adjoin((Frame)matchresult), globals);
                if (result == KStream.theEmptyStream)
                {
                    result = KStream.theEmptyStream;
                }
                else
                {
                    if (result.isSingletonStream())
                    {
                        if (result != Globals.FALSE)
                        {
                            result = matchresult;
                        }
                        else
                        {
                            result = KStream.theEmptyStream;
                        }
                    }
                    else
                    {
                        result = result.flatmap(new GenericInternalFunction(this, 0, matchresult));
                    }
                }
                return result;
            }
            /// <summary>
            /// A chain of guards checked in order, where each runs only if the previous ones
            /// passed. Functor1 must equal Functor2, and VarName1 must equal VarName2. VarName1
            /// must not be found by SegmentIncludes in BannedVariables. Expr2 must differ from the
            /// result of calling Nothing with no arguments. VarName2 must not equal
            /// UsingDefaultsTable.UnderscoreSeparator. All pass gives TRUE, and the first failure
            /// gives FALSE.
            /// </summary>
            public Flowable EvaluateGuards(Environment env, Globals globals)
            {
                if (env.lookupVariable(ParserSymbols.IsEqual).apply(env.lookupVariable(ParserSymbols.Functor1).crossCons(env.lookupVariable(ParserSymbols.Functor2).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
                {
                    if (env.lookupVariable(ParserSymbols.IsEqual).apply(env.lookupVariable(ParserSymbols.VarName1).crossCons(env.lookupVariable(ParserSymbols.VarName2).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
                    {
                        // Inverts the SegmentIncludes test into TRUE or FALSE, so a name found
                        // among the banned variables stops the chain.
                        Flowable notBanned = Globals.FALSE;
                        if (env.lookupVariable(ParserSymbols.SegmentIncludes).apply(env.lookupVariable(ParserSymbols.VarName1).crossCons(env.lookupVariable(ParserSymbols.BannedVariables).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
                        {
                            notBanned = Globals.FALSE;
                        }
                        else
                        {
                            notBanned = Globals.TRUE;
                        }
                        Flowable bannedCheck = notBanned;
                        if (bannedCheck.getHead() != Globals.FALSE)
                        {
                            // Inverts the Nothing comparison, so an Expr2 equal to Nothing() stops
                            // the chain.
                            Flowable notNothing = Globals.FALSE;
                            if (env.lookupVariable(ParserSymbols.IsEqual).apply(env.lookupVariable(ParserSymbols.Expr2).crossCons(env.lookupVariable(ParserSymbols.Nothing).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
                            {
                                notNothing = Globals.FALSE;
                            }
                            else
                            {
                                notNothing = Globals.TRUE;
                            }
                            Flowable nothingCheck = notNothing;
                            if (nothingCheck.getHead() != Globals.FALSE)
                            {
                                // The last guard. A VarName2 equal to UnderscoreSeparator makes
                                // the result FALSE, and any other name gives TRUE.
                                if (env.lookupVariable(ParserSymbols.IsEqual).apply(env.lookupVariable(ParserSymbols.VarName2).crossCons((UsingDefaultsTable.UnderscoreSeparator as Sexp).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
                                {
                                    Flowable result = Globals.FALSE;
                                    return result;
                                }
                                else
                                {
                                    return Globals.TRUE;
                                }
                            }
                            else
                            {
                                return Globals.FALSE;
                            }
                        }
                        else
                        {
                            return Globals.FALSE;
                        }
                    }
                    else
                    {
                        return Globals.FALSE;
                    }
                }
                else
                {
                    return Globals.FALSE;
                }
            }
            /// <summary>
            /// Always extends the frame with Expr2 bound to the whole expression, so ApplyCondition
            /// receives a Frame.
            /// </summary>
            public Flowable BindValue(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                cframe = cframe.addBinding(new Binding(ParserSymbols.Expr2, exp));
                return cframe;
            }
            public Flowable MatchOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdKeyword)) != null)
                {
                    return BindOperand((exp as Compound).cdr, cframe, env, globals);
                }
                return KStream.theEmptyStream;
            }
            /// <summary>
            /// Requires exactly one argument inside the IdKeyword form and binds it to VarName2.
            /// Zero or several arguments give the empty stream.
            /// </summary>
            public Flowable BindOperand(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                if (exp != Compound.nil && exp.cdr == Compound.nil)
                {
                    cframe = cframe.addBinding(new Binding(ParserSymbols.VarName2, exp.car));
                    return cframe;
                }
                return KStream.theEmptyStream;
            }
            /// <summary>
            /// Label 1 resumes in MatchFirst with state [0] rest list, [1] environment, [2] globals
            /// and the frame as arg. Label 0 turns one guard value into the saved frame, or into
            /// the empty stream for FALSE. Any other label returns null.
            /// </summary>
            public override Flowable call(int label, Object[] state, Sexp arg)
            {
                Flowable result = null;
                switch (label)
                {
                    case 1:
                        {
                            result = MatchFirst((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                            break;
                        }
                    case 0:
                        {
                            if (arg != Globals.FALSE)
                            {
                                result = ((Flowable)state[0]);
                            }
                            else
                            {
                                return KStream.theEmptyStream;
                            }
                            break;
                        }
                }
                return result;
            }
        }
    }
}
