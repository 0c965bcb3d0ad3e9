/*
 * Implements four closures of a rule language, chosen by closureid. Together they collect segment
 * elements into GlobalUsingsList, drop certain import directives, and pass the resulting usings
 * list to SaveExtraFile. Each apply call first matches its argument list into a Frame of bindings,
 * or gets KStream.theEmptyStream when the arguments do not match. It then evaluates a body in the
 * closure environment extended with that frame, calling other functions that it looks up by name
 * in that environment. Conditions and per-element matches are chained through flatmap with
 * GenericInternalFunction continuations, which re-enter call with a numeric label and the state
 * they captured.
 */
#pragma warning disable 109
using System;
using Zenletia.Kablok.Runtime;
using sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
using expressionAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Atom;
using DelayedEvaluation = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;
using DelayedResolution = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
using DelayedCallInterface = Zenletia.Kablok.Runtime.utils.DelayedCallInterface;
using OutOfTheLanguageException = Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException;
using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
using UnknownErrorException = Zenletia.Kablok.Runtime.exceptions.UnknownErrorException;
using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
using SegmentAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom;
using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
using SymbolAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq {
    /// <summary>
    /// Runs one of four matchers and bodies, chosen by closureid. The env used by apply and by call
    /// labels 5 and 6 is the captured environment inherited from ClosureAtom.
    /// </summary>
    [Serializable()]
    public class LogicClosure : ClosureAtom {
        /// <summary>
        /// Matcher for closure 3. It accepts exactly one argument: an empty args list or a second
        /// argument gives the empty stream.
        /// </summary>
        public Flowable EvaluateHead(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (exp == Compound.nil || exp.cdr != Compound.nil) { } else {
                return EvaluateSegment(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Any argument that is not a SegmentAtom fails the match.
        /// </summary>
        public Flowable EvaluateSegment(sexp exp, Frame cframe, Environment env, Globals globals) {
            if (exp is SegmentAtom) {
                return BindAndContinue(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Splits a non-empty segment into its first element, bound to Import, and the rest, which
        /// BindSegment binds to S. An empty segment fails the match, so this closure needs at least
        /// one element.
        /// </summary>
        public Flowable BindAndContinue(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                cframe = cframe.addBinding(new Binding(ParserSymbols.Import, (Flowable) exp.car));
                exp = exp.cdr;
            } else {
                return KStream.theEmptyStream;
            }
            // The resulting Frame is returned directly as the single match result.
            return BindSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Wraps the remaining elements in a new SegmentAtom so that S holds a segment value rather
        /// than a bare list.
        /// </summary>
        public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(ParserSymbols.S, (Flowable) (new SegmentAtom(exp, Compound.nil))));
        }

        /// <summary>
        /// Body of closure 3. It must run after the match, because it reads Import and S from the
        /// adjoined frame.
        /// </summary>
        public Flowable ProcessBindings(Environment env, Globals globals) {
            // Rebuilds GlobalUsingsList as Segment(Import, ...old list elements). crossAppend
            // spreads the old list into the call arguments. forceAllSolutions makes the update
            // happen now, before S is processed.
            env.setVariable(ParserSymbols.GlobalUsingsList, env.lookupVariable(ParserSymbols.Segment).apply(env.lookupVariable(ParserSymbols.Import).crossCons(env.lookupVariable(ParserSymbols.GlobalUsingsList).crossAppend(Compound.nil)), null, globals)).forceAllSolutions();
            // Hands the remaining segment S to ExtractGlobalUsingsToList as its only argument.
            return env.lookupVariable(ParserSymbols.ExtractGlobalUsingsToList).apply(env.lookupVariable(ParserSymbols.S).crossCons(Compound.nil), null, globals);
        }

        /// <summary>
        /// Matcher for closure 2. It succeeds only for exactly one argument that is an empty
        /// SegmentAtom, and then yields the binding-free frame PairFrame.nil.
        /// </summary>
        public Flowable ValidateArgs(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            bool flagFirst = exp == Compound.nil || exp.cdr != Compound.nil;
            if (!flagFirst) {
                flagFirst = exp.car is SegmentAtom && ((SegmentAtom) exp.car).isEmpty();
                if (!flagFirst) {
                    return KStream.theEmptyStream;
                }
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Body of closure 2: applies Segment to no arguments.
        /// </summary>
        public Flowable ApplyEmptyList(Environment env, Globals globals) {
            return env.lookupVariable(ParserSymbols.Segment).apply(Compound.nil, null, globals);
        }

        /// <summary>
        /// Matcher for closure 1. It binds its single argument to TargetPath.
        /// </summary>
        public Flowable BindFirstArg(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (exp == Compound.nil || exp.cdr != Compound.nil) { } else {
                cframe = cframe.addBinding(new Binding(ParserSymbols.TargetPath, (Flowable) exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Body of closure 1. If GlobalUsingsEnabled() yields FALSE as its first result, it returns
        /// TRUE without saving anything.
        /// </summary>
        public Flowable EvaluateOr(Environment env, Globals globals) {
            return (env.lookupVariable(ParserSymbols.GlobalUsingsEnabled).apply(Compound.nil, null, globals).getHead() == Globals.FALSE) ? Globals.TRUE : EvaluateAnd(env, globals);
        }

        /// <summary>
        /// Defines UsingsList as FilterGlobalUsings(SegmentUnique(GlobalUsingsList)), forced
        /// eagerly. It then saves only when that list is not empty.
        /// </summary>
        public Flowable EvaluateAnd(Environment env, Globals globals) {
            ((sexp) env.defineVariable(ParserSymbols.UsingsList, env.lookupVariable(ParserSymbols.FilterGlobalUsings).apply(env.lookupVariable(ParserSymbols.SegmentUnique).apply(env.lookupVariable(ParserSymbols.GlobalUsingsList).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals))).forceAllSolutions();
            // action72 inverts EmptySegment: FALSE when the list is empty, TRUE otherwise.
            Flowable action72;
            if (env.lookupVariable(ParserSymbols.EmptySegment).apply(env.lookupVariable(ParserSymbols.UsingsList).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE) {
                Flowable flowable = Globals.FALSE;
                action72 = flowable;
            } else {
                action72 = Globals.TRUE;
            }
            // An empty list returns TRUE. Otherwise SaveExtraFile gets six arguments: TargetPath,
            // TRUE, GlobalUsingsKey, UnitDirective(ImportsDirective(...UsingsList)), FALSE, FALSE.
            return (action72.getHead() == Globals.FALSE) ? Globals.TRUE : env.lookupVariable(ParserSymbols.SaveExtraFile).apply(env.lookupVariable(ParserSymbols.TargetPath).crossCons(((sexp) Globals.TRUE).crossCons(((sexp) UsingDefaultsTable.GlobalUsingsKey).crossCons(env.lookupVariable(ParserSymbols.UnitDirective).apply(env.lookupVariable(ParserSymbols.ImportsDirective).apply(env.lookupVariable(ParserSymbols.UsingsList).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(((sexp) Globals.FALSE).crossCons(((sexp) Globals.FALSE).crossCons(Compound.nil)))))), null, globals);
        }

        /// <summary>
        /// Matcher for closure 0. Like closure 3 it needs exactly one SegmentAtom argument, but it
        /// applies a condition to the segment's first element.
        /// </summary>
        public Flowable EvaluateArgs(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (exp == Compound.nil || exp.cdr != Compound.nil) { } else {
                return EvaluateSegmentArgs(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable EvaluateSegmentArgs(sexp exp, Frame cframe, Environment env, Globals globals) {
            if (exp is SegmentAtom) {
                return EvaluateSequence(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// An empty segment fails. Otherwise the first element must match MatchFunctor, pass the
        /// version condition (label 3), and then the rest is bound to Rest (label 4).
        /// </summary>
        public Flowable EvaluateSequence(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp != Compound.nil) {
                // Each frame produced by the element match goes through label 3, and each
                // surviving frame through label 4, so a rejected condition removes that frame.
                return EvaluateExpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, env, globals)).flatmap(new GenericInternalFunction(this, 4, exp.cdr, env, globals));
            } else {
                return KStream.theEmptyStream;
            }
        }

        public Flowable BindArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindSegmentArgs(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Rest holds the remaining elements as a SegmentAtom. The iseg argument is not read.
        /// </summary>
        public Flowable BindSegmentArgs(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(ParserSymbols.Rest, (Flowable) (new SegmentAtom(exp, Compound.nil))));
        }

        /// <summary>
        /// Starts the version test: NetFrameworkVersion equal to Net6Tag. Label 1 then handles each
        /// result.
        /// </summary>
        public Flowable FlatmapCondition(Environment env, Globals globals) {
            return env.lookupVariable(ParserSymbols.IsEqual).apply(env.lookupVariable(ParserSymbols.NetFrameworkVersion).crossCons(((sexp) UsingDefaultsTable.Net6Tag).crossCons(Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 1, env, globals));
        }

        public Flowable EvaluateExpression(sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchFunctor(exp, cframe, env, globals);
        }

        /// <summary>
        /// A result that is not FALSE is the answer. On FALSE it tries NetFrameworkVersion equal to
        /// Net7Tag, so the condition amounts to Net6Tag or Net7Tag.
        /// </summary>
        public Flowable ReduceCondition(sexp arg, Environment env, Globals globals) {
            // A symbolic result cannot be decided to true or false, so it raises
            // UnknownErrorException instead of guessing.
            bool flagFirst = !arg.symbolicP();
            if (!flagFirst) {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            flagFirst = arg != Globals.FALSE;
            if (!flagFirst) {
                return env.lookupVariable(ParserSymbols.IsEqual).apply(env.lookupVariable(ParserSymbols.NetFrameworkVersion).crossCons(((sexp) UsingDefaultsTable.Net7Tag).crossCons(Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 0, env, globals));
            } else {
                return arg;
            }
        }

        /// <summary>
        /// Final step of the version test: passes the Net7Tag comparison result through after the
        /// same symbolic check.
        /// </summary>
        public Flowable ReduceConstant(sexp arg, Environment env, Globals globals) {
            bool flagFirst = !arg.symbolicP();
            if (!flagFirst) {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            flagFirst = arg != Globals.FALSE;
            if (!flagFirst) {
                return Globals.FALSE;
            } else {
                return arg;
            }
        }

        /// <summary>
        /// The element must be an ImportDirective form. Its tail is then checked by CheckTail, and
        /// anything else fails the match.
        /// </summary>
        public Flowable MatchFunctor(sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.ImportDirective)) != null) {
                return CheckTail(((Compound) exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable CheckTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            // The directive must have exactly one operand, and that operand must be equalp to
            // SystemNetHttpNamespace. Only then does the unchanged frame come back.
            if (exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(UsingDefaultsTable.SystemNetHttpNamespace)) { } else {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Body of closure 0: applies Segment to the elements of FilterGlobalUsings(Rest), dropping
        /// the matched first element.
        /// </summary>
        public Flowable ExpandAppend(Environment env, Globals globals) {
            return env.lookupVariable(ParserSymbols.Segment).apply(env.lookupVariable(ParserSymbols.FilterGlobalUsings).apply(env.lookupVariable(ParserSymbols.Rest).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil), null, globals);
        }

        /// <summary>
        /// Continuation dispatcher for GenericInternalFunction. label selects the step, and state
        /// holds the values captured when that continuation was built.
        /// </summary>
        public override Flowable call(int label, Object[] state, sexp arg) {
            Flowable result = null;
            switch (label) {
            // Labels 5 and 6 run the bodies of closures 0 and 3 for one frame solution. The
            // adjoined environment goes through the static InternalFunction.addjoinresult before
            // it is passed on.
            case 6:
                InternalFunction.addjoinresult = env.adjoin((Frame)((sexp) arg).getHead());
                result = ProcessBindings(InternalFunction.addjoinresult, (Globals) state[0]);
                break;
            case 5:
                InternalFunction.addjoinresult = env.adjoin((Frame)((sexp) arg).getHead());
                result = ExpandAppend(InternalFunction.addjoinresult, (Globals) state[0]);
                break;
            case 4:
                result = BindArgs((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                break;
            // Label 3 tests the version condition for one matched frame. An empty result drops the
            // frame, a single non-FALSE result keeps it, and several results are filtered one by
            // one through label 2.
            case 3:
                Flowable conditionResult;
                conditionResult = null;
                conditionResult = FlatmapCondition(((Environment) state[0]).adjoin((Frame) arg), (Globals) state[1]);
                if (conditionResult == KStream.theEmptyStream) {
                    result = KStream.theEmptyStream;
                } else if (conditionResult.isSingletonStream()) {
                    if (conditionResult != Globals.FALSE) {
                        // Returns the frame itself, not the condition value, so label 4 receives a
                        // Frame.
                        return arg;
                    }
                    result = KStream.theEmptyStream;
                } else {
                    // Label 2 captures the frame in state[0], so every non-FALSE solution emits
                    // that same frame.
                    return conditionResult.flatmap(new GenericInternalFunction(this, 2, arg));
                }
                break;
            case 2:
                if (arg != Globals.FALSE) {
                    result = (Flowable) state[0];
                } else {
                    return KStream.theEmptyStream;
                }
                break;
            case 1:
                result = ReduceCondition((sexp) arg, (Environment) state[0], (Globals) state[1]);
                break;
            case 0:
                result = ReduceConstant((sexp) arg, (Environment) state[0], (Globals) state[1]);
                break;
            }
            return result;
        }

        /// <summary>
        /// Selects which matcher and body apply runs. The values 0 to 3 are the cases handled.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// globals is not stored. getcopy passes null for it.
        /// </summary>
        public LogicClosure(int cid, Environment env, Globals globals) : base(env) {
            closureid = cid;
        }

        /// <summary>
        /// Runs the matcher for closureid. If it succeeds, the body runs in env extended with the
        /// frame, and the fallback below runs only when the match failed.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable result = null;
            Flowable body = null;
            switch (closureid) {
            case 3:
                body = EvaluateHead(args, env, globals);
                if (body != KStream.theEmptyStream) {
                    // Without CallXOperator only the first frame solution is used. With it, every
                    // solution runs the body through label 6.
                    if (exp != ParserSymbols.CallXOperator) {
                        result = ProcessBindings(env.adjoin((Frame) body.getHead()), globals);
                    } else {
                        result = body.flatmap(new GenericInternalFunction(this, 6, globals));
                    }
                }
                break;
            case 2:
                body = ValidateArgs(args, env, globals);
                if (body != KStream.theEmptyStream) {
                    result = ApplyEmptyList(env.adjoin((Frame) body.getHead()), globals);
                }
                break;
            case 1:
                body = BindFirstArg(args, env, globals);
                if (body != KStream.theEmptyStream) {
                    result = EvaluateOr(env.adjoin((Frame) body.getHead()), globals);
                }
                break;
            case 0:
                body = EvaluateArgs(args, env, globals);
                if (body != KStream.theEmptyStream) {
                    if (exp != ParserSymbols.CallXOperator) {
                        result = ExpandAppend(env.adjoin((Frame) body.getHead()), globals);
                    } else {
                        result = body.flatmap(new GenericInternalFunction(this, 5, globals));
                    }
                }
                break;
            }
            // On a failed match, a CallXOperator call yields no solutions, a symbol argument is
            // returned unevaluated, and any other exp raises OutOfTheLanguageException.
            if (body == KStream.theEmptyStream) {
                if (exp == ParserSymbols.CallXOperator) {
                    result = KStream.theEmptyStream;
                } else if (exp is SymbolAtom) {
                    result = exp;
                } else {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return result;
        }

        /// <summary>
        /// Makes a closure with the same closureid bound to a different environment.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new LogicClosure(closureid, env, null);
        }
    }
}
