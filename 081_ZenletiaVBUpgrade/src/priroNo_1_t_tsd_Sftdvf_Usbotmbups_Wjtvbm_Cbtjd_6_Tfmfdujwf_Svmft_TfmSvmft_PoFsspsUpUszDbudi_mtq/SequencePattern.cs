/*
 * Two pattern matchers over list expressions, each returning a lazy stream of binding frames.
 * SequencePattern accepts a list whose head is one of six RuleSymbols values and keeps the
 * starting frame unchanged. SegmentPattern skips a list's head and yields one frame for each later
 * element of the type RTryConflictiveStatement, binding S1 to the elements before that element and
 * S2 to the elements after it. Deferred steps are GenericInternalFunction or GenericPromise
 * objects that carry an integer label and a state array. Each class's call method dispatches on
 * that label, so labels and state layouts must stay in step with the places that create them.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudi_mtq
{
    /// <summary>
    /// Matches a list whose head is one of six symbols, accepted bare or as a typed expression
    /// wrapping the symbol; every tail element is accepted, so a success adds no bindings.
    /// </summary>
    [Serializable]
    public class SequencePattern : Property
    {
        /// <summary>
        /// A null result from WfeHelper.wfeCheckExpression means no match; any other result is cast
        /// to Compound, so it must be a list.
        /// </summary>
        public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
            {
                return MatchCompound((Compound) exp, cframe, env, globals);
            } else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// An empty list fails. Otherwise the head is tested by MatchAlternatives, and each frame
        /// it yields goes through flatmap to label 6, which runs MatchSequence on the tail; the
        /// state order (tail, env, globals) must match case 6 in call.
        /// </summary>
        public Flowable MatchCompound(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                Flowable cframe1 = MatchAlternatives(exp.car, cframe, env, globals);
                var tmp6464 = this;
                var tmp6465 = 6;
                object[] tmp6466 = new object[3];
                tmp6466 [0] = exp.cdr;
                tmp6466 [1] = env;
                tmp6466 [2] = globals;
                return cframe1.flatmap(new GenericInternalFunction(tmp6464, tmp6465, tmp6466));
            } else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The tail is passed as both the current position and the segment start.
        /// </summary>
        public Flowable MatchSequence(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchSequenceElements(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Walks the tail one element at a time, threading the frame through KeepFrame. A
        /// single-frame result is unwrapped and the loop goes on in place; a branching result goes
        /// to flatmap with label 5, which resumes this method on the remaining tail once per frame.
        /// </summary>
        public Flowable MatchSequenceElements(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable snd = null;
            Frame lastPairPt = cframe;
            while (exp != Compound.nil)
            {
                // An empty stream for any element ends the match; MatchEnd then sees leftover
                // elements and also returns the empty stream.
                if ((snd = KeepFrame(exp.car, lastPairPt, env, globals)) == KStream.theEmptyStream)
                {
                    return MatchEnd(exp, cframe, env, globals);
                }
                // The position is advanced before the branch test, so the label-5 state holds the
                // tail after the element just accepted.
                exp = exp.cdr;
                if (snd.isSingletonStream())
                {
                    lastPairPt = (Frame) snd.getHead();
                }
                else
                {
                    Flowable tmp6467 = snd;
                    var tmp6468 = this;
                    var tmp6469 = 5;
                    object[] tmp6470 = new object[4];
                    tmp6470 [0] = exp;
                    tmp6470 [1] = iseg;
                    tmp6470 [2] = env;
                    tmp6470 [3] = globals;
                    return tmp6467.flatmap(new GenericInternalFunction(tmp6468, tmp6469, tmp6470));
                }
            }
            // Reached only when the whole tail is consumed, so MatchEnd returns cframe, the frame
            // given to this call.
            return MatchEnd(exp, cframe, env, globals);
        }

        /// <summary>
        /// This is the per-element test for the tail: it accepts any element and returns the frame
        /// itself as the result stream.
        /// </summary>
        public Flowable KeepFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }

        /// <summary>
        /// Succeeds with the current frame only once the list is fully consumed; any leftover
        /// element means failure.
        /// </summary>
        public Flowable MatchEnd(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;
            } else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// MatchSixthSymbol runs at once; the other five tests are chained through GenericPromise
        /// labels 4 down to 0 in call, each interleaving one more test, in the order sixth, fifth,
        /// fourth, third, second, first. origFrame is captured so every alternative starts from the
        /// same frame. Example: if exp is RuleSymbols.Resume, the sixth and fifth tests give empty
        /// streams, and the fourth adds cframe to the result.
        /// </summary>
        public Flowable MatchAlternatives(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame origFrame = cframe;
            Flowable result = null;
            result = MatchSixthSymbol(exp, cframe, env, globals);
            Flowable tmp6471 = result;
            var tmp6472 = this;
            var tmp6473 = 4;
            object[] tmp6474 = new object[4];
            tmp6474 [0] = exp;
            tmp6474 [1] = origFrame;
            tmp6474 [2] = env;
            tmp6474 [3] = globals;
            return tmp6471.interleave(new GenericPromise(tmp6472, tmp6473, tmp6474));
        }

        /// <summary>
        /// All six symbol tests share this shape: success returns the frame unchanged, and failure
        /// returns the empty stream. A typed expression is unwrapped once with getExpression before
        /// equalp compares it.
        /// </summary>
        public Flowable MatchFirstSymbol(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp.equalp(RuleSymbols.LabelKeyword) || exp.typedExpressionp() && exp.getExpression().equalp(RuleSymbols.LabelKeyword)))
            {
                return KStream.theEmptyStream;
            } else return cframe;
        }

        public Flowable MatchSecondSymbol(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp.equalp(RuleSymbols.VbGoto) || exp.typedExpressionp() && exp.getExpression().equalp(RuleSymbols.VbGoto)))
            {
                return KStream.theEmptyStream;
            } else return cframe;
        }

        public Flowable MatchThirdSymbol(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp.equalp(RuleSymbols.ResumeNext) || exp.typedExpressionp() && exp.getExpression().equalp(RuleSymbols.ResumeNext)))
            {
                return KStream.theEmptyStream;
            } else return cframe;
        }

        public Flowable MatchFourthSymbol(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp.equalp(RuleSymbols.Resume) || exp.typedExpressionp() && exp.getExpression().equalp(RuleSymbols.Resume)))
            {
                return KStream.theEmptyStream;
            } else return cframe;
        }

        public Flowable MatchFifthSymbol(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp.equalp(RuleSymbols.VbOnErrorResumeNext) || exp.typedExpressionp() && exp.getExpression().equalp(RuleSymbols.VbOnErrorResumeNext)))
            {
                return KStream.theEmptyStream;
            } else return cframe;
        }

        public Flowable MatchSixthSymbol(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // MatchAlternatives calls this test directly; the other five are reached through call
            // labels 4 to 0.
            if (!(exp.equalp(RuleSymbols.VbOnErrorGoto) || exp.typedExpressionp() && exp.getExpression().equalp(RuleSymbols.VbOnErrorGoto)))
            {
                return KStream.theEmptyStream;
            } else return cframe;
        }

        /// <summary>
        /// Dispatches deferred steps. Labels 6 and 5 come from flatmap and get the frame being
        /// extended as arg. Labels 4 to 0 come from promises, read their frame from state[1] and do
        /// not use arg.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable finalResult = null;
            switch (label)
            {
                // Resumes MatchCompound; the state is (tail, env, globals).
                case 6:
                    finalResult = MatchSequence((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    break;
                // Resumes MatchSequenceElements after a branching element; the state is (remaining
                // tail, segment start, env, globals).
                case 5:
                    finalResult = MatchSequenceElements((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2],(Globals) state[3]);
                    break;
                // Labels 4 to 1 each run one symbol test and pass the same four state values to a
                // promise for the next lower label.
                case 4:
                    Flowable tmp6475 = MatchFifthSymbol((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
                    var tmp6476 = this;
                    var tmp6477 = 3;
                    object[] tmp6478 = new object[4];
                    tmp6478 [0] = (Sexp) state[0];
                    tmp6478 [1] = (Frame) state[1];
                    tmp6478 [2] = (Environment) state[2];
                    tmp6478 [3] = (Globals) state[3];
                    finalResult = tmp6475.interleave(new GenericPromise(tmp6476, tmp6477, tmp6478));
                    break;
                case 3:
                    Flowable tmp6479 = MatchFourthSymbol((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
                    var tmp6480 = this;
                    var tmp6481 = 2;
                    object[] tmp6482 = new object[4];
                    tmp6482 [0] = (Sexp) state[0];
                    tmp6482 [1] = (Frame) state[1];
                    tmp6482 [2] = (Environment) state[2];
                    tmp6482 [3] = (Globals) state[3];
                    finalResult = tmp6479.interleave(new GenericPromise(tmp6480, tmp6481, tmp6482));
                    break;
                case 2:
                    Flowable tmp6483 = MatchThirdSymbol((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
                    var tmp6484 = this;
                    var tmp6485 = 1;
                    object[] tmp6486 = new object[4];
                    tmp6486 [0] = (Sexp) state[0];
                    tmp6486 [1] = (Frame) state[1];
                    tmp6486 [2] = (Environment) state[2];
                    tmp6486 [3] = (Globals) state[3];
                    finalResult = tmp6483.interleave(new GenericPromise(tmp6484, tmp6485, tmp6486));
                    break;
                case 1:
                    Flowable tmp6487 = MatchSecondSymbol((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
                    var tmp6488 = this;
                    var tmp6489 = 0;
                    object[] tmp6490 = new object[4];
                    tmp6490 [0] = (Sexp) state[0];
                    tmp6490 [1] = (Frame) state[1];
                    tmp6490 [2] = (Environment) state[2];
                    tmp6490 [3] = (Globals) state[3];
                    finalResult = tmp6487.interleave(new GenericPromise(tmp6488, tmp6489, tmp6490));
                    break;
                // The last test in the chain has no further alternative to interleave.
                case 0:
                    finalResult = MatchFirstSymbol((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
                    break;
            }
            return finalResult;
        }

        /// <summary>
        /// Stores e and g in inherited fields, sets type to RTryConflictiveStatement and defines
        /// that symbol in e bound to this instance.
        /// </summary>
        public SequencePattern(Environment e, Globals g)
        {
            env = e;
            globals = g;
            type = RuleSymbols.RTryConflictiveStatement;
            env.defineVariable(RuleSymbols.RTryConflictiveStatement, this);
        }

        /// <summary>
        /// Matching starts from the empty frame PairFrame.nil, and the env and globals parameters,
        /// not the fields, are passed on.
        /// </summary>
        public override Flowable smatch(Sexp exp, Environment env, Globals globals)
        {
            Flowable result = null;
            Frame origFrame = PairFrame.nil;
            result = MatchExpression(exp, origFrame, env, globals);
            return result;
        }
    }
    /// <summary>
    /// Finds each element after a list's head that is of the type RTryConflictiveStatement, which
    /// is the symbol both constructors here register under. For each one it binds S1 to the
    /// elements between the head and that element, and S2 to the elements after it.
    /// </summary>
    [Serializable]
    public class SegmentPattern : Property
    {
        public Flowable MatchSegmentExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // As in SequencePattern, any non-null checked result is cast to Compound.
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
            {
                return MatchSegmentBody((Compound) exp, cframe, env,globals);
            } else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// An empty list fails. Otherwise the head is dropped, and the second element starts both
        /// the search and the S1 segment.
        /// </summary>
        public Flowable MatchSegmentBody(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return MatchSegmentLoop(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Scans from exp for the first element that passes MatchSegmentHead. On a match, the
        /// result is interleaved with a label-0 promise that restarts this method one element later
        /// from origFrame. The restart builds a fresh S1 atom and binding instead of adding a
        /// second S1 to the already widened frame.
        /// </summary>
        public Flowable MatchSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame origFrame = cframe;
            Flowable rrest = null;
            // S1 is bound once, before the loop; setEnd then widens this same atom as each failing
            // element is skipped. Example: for the tail (a b T c) where only T has the type, S1
            // grows to (a b), T matches and S2 is (c). The promise then searches (c) with S1
            // starting as (a b T).
            SegmentAtom textVar = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(RuleSymbols.S1, textVar));
            while (exp != Compound.nil)
            {
                if ((rrest = MatchSegmentHead(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    Flowable tmp6491 = rrest;
                    var tmp6492 = this;
                    var tmp6493 = 0;
                    object[] tmp6494 = new object[5];
                    tmp6494 [0] = exp;
                    tmp6494 [1] = iseg;
                    tmp6494 [2] = origFrame;
                    tmp6494 [3] = env;
                    tmp6494 [4] = globals;
                    return tmp6491.interleave(new GenericPromise(tmp6492, tmp6493, tmp6494));
                }
                else
                {
                    exp = exp.cdr;
                    textVar.setEnd(exp);
                }
            }
            // exp is nil here, and MatchSegmentHead returns the empty stream for nil, so running
            // out of elements ends the matches.
            return MatchSegmentHead(exp, cframe, env, globals);
        }

        /// <summary>
        /// Fails on an empty list or when AMHelper.isType rejects the first element; otherwise the
        /// elements after it are bound.
        /// </summary>
        public Flowable MatchSegmentHead(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                if (!AMHelper.isType(RuleSymbols.RTryConflictiveStatement, exp.car, env, globals))
                {
                    return KStream.theEmptyStream;
                }
                else
                {
                    exp = exp.cdr;
                }
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return BindSegmentRest(exp, exp, cframe, env, globals);
        }

        public Flowable BindSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Binds S2 to the segment from exp to the list end (Compound.nil) and returns the
            // extended frame.
            return cframe = cframe.addBinding(new Binding(RuleSymbols.S2, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// This class creates only label 0, which resumes the scan just past the matched element in
        /// state[0]. Its state is (matched position, segment start, original frame, env, globals).
        /// Any other label returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable tmp6495 = null;
            int tmp6496 = label;
            if (tmp6496 == 0)
            {
                tmp6495 = MatchSegmentLoop(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
            }
            return tmp6495;
        }

        /// <summary>
        /// Registers this instance under the same symbol that SequencePattern's constructor uses.
        /// </summary>
        public SegmentPattern(Environment e, Globals g)
        {
            env = e;
            globals = g;
            type = RuleSymbols.RTryConflictiveStatement;
            env.defineVariable(RuleSymbols.RTryConflictiveStatement, this);
        }

        /// <summary>
        /// Starts from the empty frame PairFrame.nil, passing on the given env and globals.
        /// </summary>
        public override Flowable smatch(Sexp exp, Environment env, Globals globals)
        {
            Flowable result = null;
            Frame origFrame = PairFrame.nil;
            result = MatchSegmentExpression(exp, origFrame, env, globals);
            return result;
        }
    }
}
