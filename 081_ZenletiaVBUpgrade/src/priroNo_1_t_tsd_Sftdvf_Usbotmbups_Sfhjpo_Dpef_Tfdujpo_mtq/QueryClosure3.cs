/*
 * Implements a two-mode rule closure for the Kablok runtime, where closureid picks the mode. In
 * mode 0 it takes two lists and hands a new mode-1 instance plus the first list to the MapSegment
 * function. It then returns a pair built by the Epair function, recomputed by UpdateBindings when
 * FromMethodToEventElement is found non-empty. Mode 1 sorts one element by its functor: Method
 * elements whose name passes a test are collected into FromMethodToEventElement, some with a
 * rebuilt argument list. BlankLine, BlockComment, LineComment and UpgradeTodo elements are
 * buffered in LinkedLines. All state is variables in the shared Environment, and pattern steps
 * pass Frame streams that are joined with interleave and flatmap and resumed through call().
 */
using System;

using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sfhjpo_Dpef_Tfdujpo_mtq {
    /// <summary>
    /// Each instance carries closureid, which picks the entry point in apply. Both entry points
    /// adjoin their argument frame to the environment given to the base constructor, so one
    /// environment holds every variable the two modes share.
    /// </summary>
    [System.Serializable]
    public class QueryClosure3 : ClosureAtom {
        /// <summary>
        /// Succeeds only for exactly two arguments. For example, (A B) gives a frame binding
        /// PrivateMethods to A and EventsDelegatesMembers to B. Any other count returns the empty
        /// stream, which sends apply into its fallback. The frame itself is returned as the
        /// Flowable, so apply can take its head and adjoin it.
        /// </summary>
        public Flowable BindPairArguments(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(UpgradeSymbols.PrivateMethodsSymbol, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(UpgradeSymbols.EventsDelegatesMembersSymbol, exp.car));
                exp = exp.cdr;
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Mode-0 body, run with the pair frame already adjoined. Every step is forced with
        /// forceAllSolutions before the next one, because later steps read variables that earlier
        /// steps define or set by name.
        /// </summary>
        public Flowable RunProgram(Environment env, Globals globals) {
            // Result is defined from the input lists before the walk, so when UpdateBindings is
            // skipped the caller receives the Epair of the two lists as given.
            env.defineVariable(UpgradeSymbols.ResultSymbol, env.lookupVariable(UpgradeSymbols.EpairSymbol).apply(env.lookupVariable(UpgradeSymbols.PrivateMethodsSymbol).crossCons(env.lookupVariable(UpgradeSymbols.EventsDelegatesMembersSymbol).crossCons(Compound.nil)), (Flowable)null, globals)).forceAllSolutions();
            // FromMethodToEventElement, LinkedLines and SpecialElementsToDelete each start as the
            // result of calling Segment with no arguments. They must exist before the walk below,
            // because the per-element code changes them only with setVariable.
            env.defineVariable(UpgradeSymbols.FromMethodToEventElementSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply(Compound.nil, (Flowable)null, globals)).forceAllSolutions();
            env.defineVariable(UpgradeSymbols.LinkedLinesSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply(Compound.nil, (Flowable)null, globals)).forceAllSolutions();
            env.defineVariable(UpgradeSymbols.SpecialElementsToDeleteSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply(Compound.nil, (Flowable)null, globals)).forceAllSolutions();
            // The mode-1 instance is built over env as it stands after the defines above, so its
            // setVariable calls reach these same variables. Forcing all solutions drives the whole
            // walk before the test below reads FromMethodToEventElement.
            env.lookupVariable(UpgradeSymbols.MapSegmentSymbol).apply(new QueryClosure3(1, env, globals).crossCons(env.lookupVariable(UpgradeSymbols.PrivateMethodsSymbol).crossCons(Compound.nil)), (Flowable)null, globals).forceAllSolutions();
            ((env.lookupVariable(UpgradeSymbols.EmptySegmentPredicateSymbol).apply(env.lookupVariable(UpgradeSymbols.FromMethodToEventElementSymbol).crossCons(Compound.nil), (Flowable)null, globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE).getHead() == Globals.FALSE ? Globals.TRUE : UpdateBindings(env, globals)).forceAllSolutions();
            // CurrentClassEventNameList, which TestCallFrame reads for every element, is given a
            // fresh Segment result only after the walk. The walk therefore sees the value it had
            // when RunProgram started.
            env.setVariable(UpgradeSymbols.CurrentClassEventNameListSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply(Compound.nil, (Flowable)null, globals)).forceAllSolutions();
            // Returns whichever Result binding is current: the initial Epair, or the one
            // UpdateBindings stored.
            return env.lookupVariable(UpgradeSymbols.ResultSymbol);
        }
        /// <summary>
        /// Order matters here. PrivateMethods first loses everything collected in
        /// FromMethodToEventElement, then everything in SpecialElementsToDelete. A rebuilt method
        /// sits in FromMethodToEventElement only in its new form, while its original form is
        /// recorded only in SpecialElementsToDelete. EventsDelegatesMembers is then combined with
        /// the collected elements through z1264275, and Result is rebuilt from both updated lists.
        /// </summary>
        public Flowable UpdateBindings(Environment env, Globals globals) {
            env.setVariable(UpgradeSymbols.PrivateMethodsSymbol, env.lookupVariable(UpgradeSymbols.SegmentMinusSymbol).apply(env.lookupVariable(UpgradeSymbols.PrivateMethodsSymbol).crossCons(env.lookupVariable(UpgradeSymbols.FromMethodToEventElementSymbol).crossCons(Compound.nil)), (Flowable)null, globals)).forceAllSolutions();
            env.setVariable(UpgradeSymbols.PrivateMethodsSymbol, env.lookupVariable(UpgradeSymbols.SegmentMinusSymbol).apply(env.lookupVariable(UpgradeSymbols.PrivateMethodsSymbol).crossCons(env.lookupVariable(UpgradeSymbols.SpecialElementsToDeleteSymbol).crossCons(Compound.nil)), (Flowable)null, globals)).forceAllSolutions();
            env.setVariable(UpgradeSymbols.EventsDelegatesMembersSymbol, env.lookupVariable(UpgradeSymbols.z1264275).apply(env.lookupVariable(UpgradeSymbols.EventsDelegatesMembersSymbol).crossCons(env.lookupVariable(UpgradeSymbols.FromMethodToEventElementSymbol).crossCons(Compound.nil)), (Flowable)null, globals)).forceAllSolutions();
            // Returns the setVariable stream without forcing it. The conditional in RunProgram
            // forces it.
            return env.setVariable(UpgradeSymbols.ResultSymbol, env.lookupVariable(UpgradeSymbols.EpairSymbol).apply(env.lookupVariable(UpgradeSymbols.PrivateMethodsSymbol).crossCons(env.lookupVariable(UpgradeSymbols.EventsDelegatesMembersSymbol).crossCons(Compound.nil)), (Flowable)null, globals));
        }
        /// <summary>
        /// Accepts exactly one argument. Nil (no arguments) and any list with a second item both
        /// give the empty stream. The element is bound as ElementSymbol, which EvaluateRules and
        /// later steps read back by name.
        /// </summary>
        public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                cframe = cframe.addBinding(new Binding(UpgradeSymbols.ElementSymbol, exp.car));
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Mode-1 body, entered by apply once the element frame has been adjoined.
        /// </summary>
        public Flowable EvaluateBody(Environment env, Globals globals) {
            return EvaluateRules(env, globals);
        }
        /// <summary>
        /// Classifies the current element by the first of four cases that matches, using only the
        /// head frame of that case's match stream. Case 1: a Method whose name passes TestCallFrame
        /// is collected as is. Case 2: a Method whose name is one of the five names checked in
        /// ProveSubgoals goes through ProcessFactBody. Case 3: a BlankLine, BlockComment,
        /// LineComment or UpgradeTodo element is buffered. Case 4: anything else clears the buffer.
        /// </summary>
        public Flowable EvaluateRules(Environment env, Globals globals) {
            Sexp exp = env.lookupVariable(UpgradeSymbols.ElementSymbol).getHead();
            Flowable result = null;
            Frame cframe = PairFrame.nil;
            // A Method whose name would pass both case 1 and case 2 is handled only as case 1,
            // because this test comes first.
            if ((result = MatchCallFunctor(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)result.getHead());
                return ContinueRuleSearch(env, globals);
            } else if ((result = MatchNegatedGoal(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)result.getHead());
                return ProcessFactBody(env, globals);
            } else if ((result = TryAssertionRule(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)result.getHead());
                return env.setVariable(UpgradeSymbols.LinkedLinesSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply(env.lookupVariable(UpgradeSymbols.LinkedLinesSymbol).crossAppend(env.lookupVariable(UpgradeSymbols.ElementSymbol).crossCons(Compound.nil)), (Flowable)null, globals));
            } else {
                result = PairFrame.nil;
                env = env.adjoin((Frame)result.getHead());
                return env.setVariable(UpgradeSymbols.LinkedLinesSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply(Compound.nil, (Flowable)null, globals));
            }
        }
        /// <summary>
        /// Tests the BlankLine functor here. Through continuations 13, 12 and 11 it then tests
        /// BlockComment, LineComment and UpgradeTodo, each wrapped in a GenericPromise that runs it
        /// through call(). The four match streams are joined with interleave. Each match binds Rest
        /// to the element's arguments, but EvaluateRules uses only whether a match occurred.
        /// </summary>
        public Flowable TryAssertionRule(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame this_frame1 = cframe;
            Flowable theConnector1 = null;
            theConnector1 /*connector*/ = MatchRetractFunctor(exp, cframe, env, globals);
            Flowable result = theConnector1 /*connector*/;
            QueryClosure3 closure1 = this;
            int closureCallId = 13;
            // The locals order (exp, frame, env, globals) is the layout that cases 13, 12 and 11
            // in call() cast back by index. Changing one side without the other breaks the cast.
            object[] lcls = new object[] {exp, this_frame1, env, globals};
            return result.interleave(new GenericPromise(
                    closure1 /*closure*/,
                    closureCallId /*closureId*/,
                    lcls /*locals*/
                  )
                );
        }
        /// <summary>
        /// Target of continuation 11, the last alternative in the TryAssertionRule chain.
        /// </summary>
        public Flowable MatchAssertionRule(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchFunctorHead(exp, cframe, env, globals);
        }
        public Flowable MatchRuleBody(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchQueryFunctor(exp, cframe, env, globals);
        }
        public Flowable ResolveRuleBody(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchAddFunctor(exp, cframe, env, globals);
        }
        /// <summary>
        /// Tests for the UpgradeTodo functor. A non-null result from wfeFunctorCheckExpression is
        /// treated as a Compound whose cdr holds the arguments. A null result gives the empty
        /// stream.
        /// </summary>
        public Flowable MatchFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.UpgradeTodoSymbol)) != null) {
                return MatchArgumentTail(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchArgumentTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BuildSegmentFrame(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds Rest to a SegmentAtom over the whole remaining list. This step cannot fail, so an
        /// element whose functor matched but has no arguments still matches, with Rest over nil.
        /// </summary>
        public Flowable BuildSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.RestSymbol, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }
        /// <summary>
        /// Same shape as MatchFunctorHead, but for the LineComment functor; used through
        /// continuation 12.
        /// </summary>
        public Flowable MatchQueryFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.LineCommentSymbol)) != null) {
                return MatchQueryArguments(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchQueryArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BuildQuerySegmentFrame(exp, exp, cframe, env, globals);
        }
        public Flowable BuildQuerySegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.RestSymbol, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }
        /// <summary>
        /// Same shape as MatchFunctorHead, but for the BlockComment functor; used through
        /// continuation 13.
        /// </summary>
        public Flowable MatchAddFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.BlockCommentSymbol)) != null) {
                return MatchAddArguments(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchAddArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BuildAddSegmentFrame(exp, exp, cframe, env, globals);
        }
        public Flowable BuildAddSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.RestSymbol, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }
        /// <summary>
        /// Same shape as MatchFunctorHead, but for the BlankLine functor. This is the first
        /// alternative TryAssertionRule evaluates directly.
        /// </summary>
        public Flowable MatchRetractFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.BlankLineSymbol)) != null) {
                return MatchRetractArguments(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchRetractArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BuildRetractSegmentFrame(exp, exp, cframe, env, globals);
        }
        public Flowable BuildRetractSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.RestSymbol, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }
        /// <summary>
        /// Handles a Method with one of the five special names, in four steps. The original element
        /// is recorded for deletion, NewElement starts equal to it, ProcessClauseSet may replace
        /// NewElement with a rebuilt method, and then the buffered lines and NewElement are
        /// appended to FromMethodToEventElement. LinkedLines is reset last.
        /// </summary>
        public Flowable ProcessFactBody(Environment env, Globals globals) {
            // Records the element before anything rebuilds it, so UpdateBindings can remove the
            // original form from PrivateMethods.
            env.setVariable(UpgradeSymbols.SpecialElementsToDeleteSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply(env.lookupVariable(UpgradeSymbols.SpecialElementsToDeleteSymbol).crossAppend(env.lookupVariable(UpgradeSymbols.ElementSymbol).crossCons(Compound.nil)), (Flowable)null, globals)).forceAllSolutions();
            // NewElement must exist before ProcessClauseSet reads it by name and before
            // EvaluateRuleChain replaces it with setVariable.
            env.defineVariable(UpgradeSymbols.NewElementSymbol, env.lookupVariable(UpgradeSymbols.ElementSymbol)).forceAllSolutions();
            ProcessClauseSet(env, globals).forceAllSolutions();
            // For example, a collected list holding M1, with LinkedLines holding C1 and a rebuilt
            // element N2, becomes M1, C1, N2.
            env.setVariable(UpgradeSymbols.FromMethodToEventElementSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply(env.lookupVariable(UpgradeSymbols.FromMethodToEventElementSymbol).crossAppend(env.lookupVariable(UpgradeSymbols.LinkedLinesSymbol).crossAppend(env.lookupVariable(UpgradeSymbols.NewElementSymbol).crossCons(Compound.nil))), (Flowable)null, globals)).forceAllSolutions();
            return env.setVariable(UpgradeSymbols.LinkedLinesSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply(Compound.nil, (Flowable)null, globals));
        }
        /// <summary>
        /// Parses NewElement as a Method with an optional attribute-list marker, a name, a type, an
        /// argument list and a tail. On a match it rebuilds the method. Otherwise it returns nil,
        /// and NewElement keeps the original element. For example, (Method Foo T (a) x) binds
        /// AttributeList FALSE, MethodName Foo, MethodType T, Arguments (a) and Rest over (x).
        /// </summary>
        public Flowable ProcessClauseSet(Environment env, Globals globals) {
            Sexp exp = env.lookupVariable(UpgradeSymbols.NewElementSymbol).getHead();
            Flowable result = null;
            Frame cframe = PairFrame.nil;
            if ((result = MatchRuleGoal(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)result.getHead());
                return EvaluateRuleChain(env, globals);
            } else {
                result = PairFrame.nil;
                return Compound.nil;
            }
        }
        /// <summary>
        /// Builds a two-parameter list and stores it as NewArguments. Both parameters are ByVal: a
        /// sender from Var over EventSenderName typed by ObjectTypeName, and an event argument from
        /// Var over EventArgsName typed by CancelEventArgsName. When MethodName equals
        /// WindowLoadedName, the event type becomes RoutedEventArgsName. NewElement is then rebuilt
        /// with NewArguments in place of the matched Arguments.
        /// </summary>
        public Flowable EvaluateRuleChain(Environment env, Globals globals) {
            Environment env_holder1 = env;
            SymbolAtom name1 = UpgradeSymbols.NewArgumentsSymbol;
            Flowable argsFunction1 = env.lookupVariable(UpgradeSymbols.ArgsSymbol);
            Flowable senderVariableFunction1 = env.lookupVariable(UpgradeSymbols.VariableSymbol);
            Flowable senderByVal1 = env.lookupVariable(UpgradeSymbols.ByValSymbol).apply(Compound.nil, (Flowable)null, globals);
            Flowable senderVarFunction1 = env.lookupVariable(UpgradeSymbols.VarSymbol);
            // The NullCompound fields are static caches. Each is built once as a one-item Compound
            // holding its name atom and then reused by every later call of every instance.
            WellKnownAtoms.NullCompoundE = (WellKnownAtoms.NullCompoundE != null ? WellKnownAtoms.NullCompoundE : new Compound(WellKnownAtoms.EventSenderName, Compound.nil));
            Flowable senderName1 = senderVarFunction1.apply(WellKnownAtoms.NullCompoundE, (Flowable)null, globals);
            Flowable senderTypeFunction1 = env.lookupVariable(UpgradeSymbols.UserTypeSymbol);
            WellKnownAtoms.NullCompoundD = (WellKnownAtoms.NullCompoundD != null ? WellKnownAtoms.NullCompoundD : new Compound(WellKnownAtoms.ObjectTypeName, Compound.nil));
            Flowable senderArgument1 = senderVariableFunction1.apply(senderByVal1.crossCons(senderName1.crossCons(senderTypeFunction1.apply(WellKnownAtoms.NullCompoundD, (Flowable)null, globals).crossCons(Compound.nil))), (Flowable)null, globals);
            Flowable eventVariableFunction1 = env.lookupVariable(UpgradeSymbols.VariableSymbol);
            Flowable eventByVal1 = env.lookupVariable(UpgradeSymbols.ByValSymbol).apply(Compound.nil, (Flowable)null, globals);
            Flowable eventVarFunction1 = env.lookupVariable(UpgradeSymbols.VarSymbol);
            WellKnownAtoms.NullCompoundC = (WellKnownAtoms.NullCompoundC != null ? WellKnownAtoms.NullCompoundC : new Compound(WellKnownAtoms.EventArgsName, Compound.nil));
            Flowable eventName1 = eventVarFunction1.apply(WellKnownAtoms.NullCompoundC, (Flowable)null, globals);
            Flowable eventTypeFunction1 = env.lookupVariable(UpgradeSymbols.UserTypeSymbol);
            WellKnownAtoms.NullCompoundB = (WellKnownAtoms.NullCompoundB != null ? WellKnownAtoms.NullCompoundB : new Compound(WellKnownAtoms.CancelEventArgsName, Compound.nil));
            // The default list is defined unconditionally, so NewArguments exists for the rebuild
            // below whatever the name test decides.
            env_holder1.defineVariable(name1, argsFunction1.apply(senderArgument1.crossCons(eventVariableFunction1.apply(eventByVal1.crossCons(eventName1.crossCons(eventTypeFunction1.apply(WellKnownAtoms.NullCompoundB, (Flowable)null, globals).crossCons(Compound.nil))), (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals)).forceAllSolutions();
            Flowable actor1;
            // Any Equal result other than FALSE counts as a match. A match overwrites the default
            // with the same list, but with RoutedEventArgsName as the event argument type.
            if (env.lookupVariable(UpgradeSymbols.EqualSymbol).apply(env.lookupVariable(UpgradeSymbols.MethodNameSymbol).crossCons(WellKnownAtoms.WindowLoadedName.crossCons(Compound.nil)), (Flowable)null, globals).getHead() != Globals.FALSE) {
                Environment env_holder2 = env;
                SymbolAtom name2 = UpgradeSymbols.NewArgumentsSymbol;
                Flowable argsFunction2 = env.lookupVariable(UpgradeSymbols.ArgsSymbol);
                Flowable senderVariableFunction2 = env.lookupVariable(UpgradeSymbols.VariableSymbol);
                Flowable senderByVal2 = env.lookupVariable(UpgradeSymbols.ByValSymbol).apply(Compound.nil, (Flowable)null, globals);
                Flowable senderVarFunction2 = env.lookupVariable(UpgradeSymbols.VarSymbol);
                WellKnownAtoms.NullCompoundE = (WellKnownAtoms.NullCompoundE != null ? WellKnownAtoms.NullCompoundE : new Compound(WellKnownAtoms.EventSenderName, Compound.nil));
                Flowable senderName2 = senderVarFunction2.apply(WellKnownAtoms.NullCompoundE, (Flowable)null, globals);
                Flowable senderTypeFunction2 = env.lookupVariable(UpgradeSymbols.UserTypeSymbol);
                WellKnownAtoms.NullCompoundD = (WellKnownAtoms.NullCompoundD != null ? WellKnownAtoms.NullCompoundD : new Compound(WellKnownAtoms.ObjectTypeName, Compound.nil));
                Flowable senderArgument2 = senderVariableFunction2.apply(senderByVal2.crossCons(senderName2.crossCons(senderTypeFunction2.apply(WellKnownAtoms.NullCompoundD, (Flowable)null, globals).crossCons(Compound.nil))), (Flowable)null, globals);
                Flowable eventVariableFunction2 = env.lookupVariable(UpgradeSymbols.VariableSymbol);
                Flowable eventByVal2 = env.lookupVariable(UpgradeSymbols.ByValSymbol).apply(Compound.nil, (Flowable)null, globals);
                Flowable eventVarFunction2 = env.lookupVariable(UpgradeSymbols.VarSymbol);
                WellKnownAtoms.NullCompoundC = (WellKnownAtoms.NullCompoundC != null ? WellKnownAtoms.NullCompoundC : new Compound(WellKnownAtoms.EventArgsName, Compound.nil));
                Flowable eventName2 = eventVarFunction2.apply(WellKnownAtoms.NullCompoundC, (Flowable)null, globals);
                Flowable eventTypeFunction2 = env.lookupVariable(UpgradeSymbols.UserTypeSymbol);
                WellKnownAtoms.NullCompoundA = (WellKnownAtoms.NullCompoundA != null ? WellKnownAtoms.NullCompoundA : new Compound(WellKnownAtoms.RoutedEventArgsName, Compound.nil));
                // actor1 holds either this setVariable stream or TRUE, so the single
                // forceAllSolutions below performs the update only on the matching branch.
                actor1 = env_holder2.setVariable(name2, argsFunction2.apply(senderArgument2.crossCons(eventVariableFunction2.apply(eventByVal2.crossCons(eventName2.crossCons(eventTypeFunction2.apply(WellKnownAtoms.NullCompoundA, (Flowable)null, globals).crossCons(Compound.nil))), (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals));
            } else actor1 = Globals.TRUE;
            actor1.forceAllSolutions();
            // Rebuilds the element by applying Method to: AttributeList crossAppended with
            // MethodName, MethodType and NewArguments, and then Rest spread at the end. The
            // original Arguments binding does not enter the result.
            return env.setVariable(UpgradeSymbols.NewElementSymbol, env.lookupVariable(UpgradeSymbols.MethodSymbol).apply(env.lookupVariable(UpgradeSymbols.AttributeListSymbol).crossAppend(env.lookupVariable(UpgradeSymbols.MethodNameSymbol).crossCons(env.lookupVariable(UpgradeSymbols.MethodTypeSymbol).crossCons(env.lookupVariable(UpgradeSymbols.NewArgumentsSymbol).crossCons(env.lookupVariable(UpgradeSymbols.RestSymbol).crossAppend(Compound.nil))))), (Flowable)null, globals));
        }
        /// <summary>
        /// Entry to the ProcessClauseSet parse. It needs the Method functor, then hands the
        /// arguments to ResolveGoalFrame.
        /// </summary>
        public Flowable MatchRuleGoal(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.MethodSymbol)) != null) {
                return MatchGoalArguments(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchGoalArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            return ResolveGoalFrame(exp, cframe, env, globals);
        }
        /// <summary>
        /// Makes the attribute-list marker optional. With no arguments, the FALSE flag alone
        /// reaches BindGoalFrame, which then fails. If the first argument is an AttributeListMarker
        /// compound, continuation 10 binds the flag TRUE with that argument consumed. That reading
        /// is interleaved with the reading that has the flag FALSE and the argument as the method
        /// name. Otherwise only the FALSE reading is tried.
        /// </summary>
        public Flowable ResolveGoalFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
            Flowable result;
            if (Compound.nil == exp) {
                return BindGoalFrame(new Compound(Globals.FALSE, exp), cframe, env, globals);
            } else {
                result = MatchGoalHead(exp.car, cframe, env, globals);
                if (result != KStream.theEmptyStream) {
                    Flowable theConnector2 = null;
                    theConnector2 /*connector*/ = result;
                    QueryClosure3 closure2 = this;
                    int closureCallId = 10;
                    object[] lcls = new object[] {exp, env, globals};
                    return theConnector2 /*connector*/.flatmap(new GenericInternalFunction(
                            closure2 /*closure*/,
                            closureCallId /*closureId*/,
                            lcls /*locals*/
                          )
                        )
                        .interleave(BindGoalFrame(new Compound(Globals.FALSE, exp), cframe, env, globals));
                } else {
                    return BindGoalFrame(new Compound(Globals.FALSE, exp), cframe, env, globals);
                }
            }
        }
        public Flowable MatchGoalHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchGoalClauseFunctor(exp, cframe, env, globals);
        }
        /// <summary>
        /// Needs the flag plus at least three items. The flag, method name, type and argument list
        /// are bound in order, a missing one gives the empty stream, and whatever follows becomes
        /// Rest. For example, (FALSE Foo T (a)) matches with Rest over nil, while (FALSE Foo T)
        /// fails at the argument slot.
        /// </summary>
        public Flowable BindGoalFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (Compound.nil != exp) {
                cframe = cframe.addBinding(new Binding(UpgradeSymbols.AttributeListSymbol, exp.car));
                exp = exp.cdr;
            } else {
                return KStream.theEmptyStream;
            }
            if (Compound.nil != exp) {
                cframe = cframe.addBinding(new Binding(UpgradeSymbols.MethodNameSymbol, exp.car));
                exp = exp.cdr;
            } else {
                return KStream.theEmptyStream;
            }
            if (Compound.nil != exp) {
                cframe = cframe.addBinding(new Binding(UpgradeSymbols.MethodTypeSymbol, exp.car));
                exp = exp.cdr;
            } else {
                return KStream.theEmptyStream;
            }
            if (Compound.nil != exp) {
                cframe = cframe.addBinding(new Binding(UpgradeSymbols.ArgumentsSymbol, exp.car));
                exp = exp.cdr;
            } else {
                return KStream.theEmptyStream;
            }
            return BuildGoalSegmentFrame(exp, exp, cframe, env, globals);
        }
        public Flowable BuildGoalSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.RestSymbol, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }
        /// <summary>
        /// Tests an argument for the AttributeListMarker functor and binds its own arguments as the
        /// AttrList segment. The frame it returns is what continuation 10 extends.
        /// </summary>
        public Flowable MatchGoalClauseFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AttributeListMarkerSymbol)) != null) {
                return MatchGoalClauseArguments(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchGoalClauseArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BuildGoalClauseSegmentFrame(exp, exp, cframe, env, globals);
        }
        public Flowable BuildGoalClauseSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.AttrListSymbol, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }
        /// <summary>
        /// Same Method shape as MatchCallFunctor. The name is checked by TestMatchedFrame against
        /// the five fixed names instead of against CurrentClassEventNameList.
        /// </summary>
        public Flowable MatchNegatedGoal(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.MethodSymbol)) != null) {
                return MatchNegatedGoalArguments(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchNegatedGoalArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            return ResolveNegatedGoal(exp, cframe, env, globals);
        }
        /// <summary>
        /// Same optional-marker handling as ResolveGoalFrame, resuming through continuation 9 with
        /// the flag TRUE and the marker consumed. A Method with no arguments fails in
        /// BindNegatedGoalFrame.
        /// </summary>
        public Flowable ResolveNegatedGoal(Compound exp, Frame cframe, Environment env, Globals globals) {
            Flowable result;
            if (Compound.nil == exp) {
                return BindNegatedGoalFrame(new Compound(Globals.FALSE, exp), cframe, env, globals);
            } else {
                result = MatchNegatedGoalHead(exp.car, cframe, env, globals);
                if (result != KStream.theEmptyStream) {
                    Flowable theConnector3 = null;
                    theConnector3 /*connector*/ = result;
                    QueryClosure3 closure3 = this;
                    int closureCallId = 9;
                    object[] lcls = new object[] {exp, env, globals};
                    return theConnector3 /*connector*/.flatmap(new GenericInternalFunction(
                            closure3 /*closure*/,
                            closureCallId /*closureId*/,
                            lcls /*locals*/
                          )
                        )
                        .interleave(BindNegatedGoalFrame(new Compound(Globals.FALSE, exp), cframe, env, globals));
                } else {
                    return BindNegatedGoalFrame(new Compound(Globals.FALSE, exp), cframe, env, globals);
                }
            }
        }
        public Flowable MatchNegatedGoalHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchAtomFunctor(exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds the flag, then tests the next item as MethodName through FilterMatchResults. Only
        /// frames that pass go on, via continuation 8, to bind everything after the name as Rest.
        /// Type and arguments are not split out on this path.
        /// </summary>
        public Flowable BindNegatedGoalFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (Compound.nil != exp) {
                cframe = cframe.addBinding(new Binding(UpgradeSymbols.AttributeListSymbol, exp.car));
                exp = exp.cdr;
            } else {
                return KStream.theEmptyStream;
            }
            if (Compound.nil != exp) {
                // If the list ends right after the flag (for example a Method holding only a
                // marker), this else side returns the empty stream and the element does not match
                // case 2.
                Flowable theConnector4 = FilterMatchResults(WrapFrameBinding(exp.car, cframe, env, globals), env, globals);
                QueryClosure3 closure4 = this;
                int closureCallId = 8;
                object[] lcls = new object[] {exp.cdr, env, globals};
                return theConnector4.flatmap(new GenericInternalFunction(
                        closure4 /*closure*/,
                        closureCallId /*closureId*/,
                        lcls /*locals*/
                      )
                    );
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable BuildNegatedGoalSegmentFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BuildNegatedGoalRestFrame(exp, exp, cframe, env, globals);
        }
        public Flowable BuildNegatedGoalRestFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.RestSymbol, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }
        /// <summary>
        /// Keeps matchresult only when TestMatchedFrame, run with that frame adjoined, yields a
        /// non-FALSE value. A single-value result is decided at once. A multi-value result is
        /// flatmapped through continuation 7, which emits the frame once for each non-FALSE value
        /// and nothing for each FALSE value.
        /// </summary>
        public Flowable FilterMatchResults(Flowable matchresult, Environment env, Globals globals) {
            if (matchresult == KStream.theEmptyStream) {
                return KStream.theEmptyStream;
            } else {
                Flowable body_result1 = null;
                body_result1 = TestMatchedFrame(env.adjoin((Frame)matchresult), globals);
                if (body_result1 == KStream.theEmptyStream) {
                    body_result1 = KStream.theEmptyStream;
                } else if (body_result1.isSingletonStream()) {
                    body_result1 = body_result1 != Globals.FALSE ? matchresult : KStream.theEmptyStream;
                } else {
                    Flowable theConnector5 = null;
                    theConnector5 /*connector*/ = body_result1;
                    QueryClosure3 closure5 = this;
                    int closureCallId = 7;
                    object[] lcls = new object[] {matchresult};
                    body_result1 = theConnector5 /*connector*/.flatmap(new GenericInternalFunction(
                            closure5 /*closure*/,
                            closureCallId /*closureId*/,
                            lcls /*locals*/
                          )
                        );
                }
                return body_result1;
            }
        }
        /// <summary>
        /// StringPredicate must accept MethodName first. A FALSE head there short-circuits to
        /// FALSE, so ProveFrame runs only on names that predicate accepts.
        /// </summary>
        public Flowable TestMatchedFrame(Environment env, Globals globals) {
            return (env.lookupVariable(UpgradeSymbols.StringPredicateSymbol).apply(env.lookupVariable(UpgradeSymbols.MethodNameSymbol).crossCons(Compound.nil), (Flowable)null, globals).getHead() == Globals.FALSE ? Globals.FALSE : ProveFrame(env, globals));
        }
        public Flowable WrapFrameBinding(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.MethodNameSymbol, exp));
            return cframe;
        }
        /// <summary>
        /// Turns the ProveSubgoals stream into a plain TRUE or FALSE. It compares only against the
        /// empty-stream singleton and never reads the frames.
        /// </summary>
        public Flowable ProveFrame(Environment env, Globals globals) {
            Sexp exp = env.lookupVariable(UpgradeSymbols.MethodNameSymbol).getHead();
            Flowable exp_result1 = null;
            Frame cframe = PairFrame.nil;
            if ((exp_result1 = ProveSubgoals(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                return Globals.TRUE;
            } else {
                exp_result1 = PairFrame.nil;
                return Globals.FALSE;
            }
        }
        /// <summary>
        /// Compares MethodName with equalp against FormCancelName here. Through continuations 6, 5,
        /// 4 and 3, it then compares against FormFinishName, UserControlCancelName,
        /// UserControlFinishName and WindowLoadedName. The results are joined with interleave, and
        /// each match passes the frame on unchanged.
        /// </summary>
        public Flowable ProveSubgoals(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame this_frame2 = cframe;
            Flowable theConnector6 = null;
            theConnector6 /*connector*/ = MatchNumberAtom(exp, cframe, env, globals);
            Flowable result = theConnector6 /*connector*/;
            QueryClosure3 closure6 = this;
            int closureCallId = 6;
            object[] lcls = new object[] {exp, this_frame2, env, globals};
            return result.interleave(new GenericPromise(
                    closure6 /*closure*/,
                    closureCallId /*closureId*/,
                    lcls /*locals*/
                  )
                );
        }
        /// <summary>
        /// Last alternative of the chain, reached through continuation 3. It compares against
        /// WindowLoadedName and adds no binding.
        /// </summary>
        public Flowable MatchEmptyAtom(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(WellKnownAtoms.WindowLoadedName)) {
                return KStream.theEmptyStream;
            } else return cframe;
        }
        public Flowable MatchTrueAtom(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(WellKnownAtoms.UserControlFinishName)) {
                return KStream.theEmptyStream;
            } else return cframe;
        }
        public Flowable MatchFalseAtom(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(WellKnownAtoms.UserControlCancelName)) {
                return KStream.theEmptyStream;
            } else return cframe;
        }
        public Flowable MatchSymbolAtom(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(WellKnownAtoms.FormFinishName)) {
                return KStream.theEmptyStream;
            } else return cframe;
        }
        /// <summary>
        /// First alternative of the ProveSubgoals chain. Like the four matchers above, it succeeds
        /// only on an equalp match with one fixed atom and returns the incoming frame unchanged.
        /// </summary>
        public Flowable MatchNumberAtom(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!exp.equalp(WellKnownAtoms.FormCancelName)) {
                return KStream.theEmptyStream;
            } else return cframe;
        }
        /// <summary>
        /// Marker test used by the negated-goal path. It has the same shape as
        /// MatchGoalClauseFunctor and binds the marker's arguments as AttrList.
        /// </summary>
        public Flowable MatchAtomFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AttributeListMarkerSymbol)) != null) {
                return MatchAtomArguments(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchAtomArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BuildAtomSegmentFrame(exp, exp, cframe, env, globals);
        }
        public Flowable BuildAtomSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.AttrListSymbol, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }
        /// <summary>
        /// Appends the buffered LinkedLines and then the element to FromMethodToEventElement. For
        /// example, M1 with LinkedLines C1 and element M2 gives M1, C1, M2. LinkedLines is then
        /// reset so those lines attach to only one method.
        /// </summary>
        public Flowable ContinueRuleSearch(Environment env, Globals globals) {
            env.setVariable(UpgradeSymbols.FromMethodToEventElementSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply(env.lookupVariable(UpgradeSymbols.FromMethodToEventElementSymbol).crossAppend(env.lookupVariable(UpgradeSymbols.LinkedLinesSymbol).crossAppend(env.lookupVariable(UpgradeSymbols.ElementSymbol).crossCons(Compound.nil))), (Flowable)null, globals)).forceAllSolutions();
            return env.setVariable(UpgradeSymbols.LinkedLinesSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply(Compound.nil, (Flowable)null, globals));
        }
        /// <summary>
        /// Case 1 test: a Method whose name, after the optional marker, passes TestCallFrame.
        /// </summary>
        public Flowable MatchCallFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.MethodSymbol)) != null) {
                return MatchCallArguments(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchCallArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            return ResolveCallArguments(exp, cframe, env, globals);
        }
        /// <summary>
        /// Same optional-marker handling as ResolveGoalFrame. It resumes through continuation 2
        /// with the flag TRUE and the marker consumed, interleaved with the FALSE reading. It also
        /// falls back to the FALSE reading alone when the first argument is not a marker.
        /// </summary>
        public Flowable ResolveCallArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            Flowable result;
            if (Compound.nil == exp) {
                return BindCallArguments(new Compound(Globals.FALSE, exp), cframe, env, globals);
            } else {
                result = MatchCallHead(exp.car, cframe, env, globals);
                if (result != KStream.theEmptyStream) {
                    Flowable theConnector7 = null;
                    theConnector7 /*connector*/ = result;
                    QueryClosure3 closure7 = this;
                    int closureCallId = 2;
                    object[] lcls = new object[] {exp, env, globals};
                    return theConnector7 /*connector*/.flatmap(new GenericInternalFunction(
                            closure7 /*closure*/,
                            closureCallId /*closureId*/,
                            lcls /*locals*/
                          )
                        )
                        .interleave(BindCallArguments(new Compound(Globals.FALSE, exp), cframe, env, globals));
                } else {
                    return BindCallArguments(new Compound(Globals.FALSE, exp), cframe, env, globals);
                }
            }
        }
        public Flowable MatchCallHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchCallFunctorDispatch(exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds the flag, then tests the next item as MethodName through FilterCallResults.
        /// Continuation 1 binds the rest as Rest. For example, (TRUE) left after a consumed marker
        /// has no name and gives the empty stream.
        /// </summary>
        public Flowable BindCallArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (Compound.nil != exp) {
                cframe = cframe.addBinding(new Binding(UpgradeSymbols.AttributeListSymbol, exp.car));
                exp = exp.cdr;
            } else {
                return KStream.theEmptyStream;
            }
            if (Compound.nil != exp) {
                Flowable theConnector8 = FilterCallResults(WrapCallFrameBinding(exp.car, cframe, env, globals), env, globals);
                QueryClosure3 closure8 = this;
                int closureCallId = 1;
                object[] lcls = new object[] {exp.cdr, env, globals};
                return theConnector8.flatmap(new GenericInternalFunction(
                        closure8 /*closure*/,
                        closureCallId /*closureId*/,
                        lcls /*locals*/
                      )
                    );
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable BuildCallSegmentFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BuildCallRestFrame(exp, exp, cframe, env, globals);
        }
        public Flowable BuildCallRestFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.RestSymbol, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }
        /// <summary>
        /// Same filter shape as FilterMatchResults, using TestCallFrame and continuation 0.
        /// </summary>
        public Flowable FilterCallResults(Flowable matchresult, Environment env, Globals globals) {
            if (matchresult == KStream.theEmptyStream) {
                return KStream.theEmptyStream;
            } else {
                Flowable body_result2 = null;
                body_result2 = TestCallFrame(env.adjoin((Frame)matchresult), globals);
                if (body_result2 == KStream.theEmptyStream) {
                    body_result2 = KStream.theEmptyStream;
                } else if (body_result2.isSingletonStream()) {
                    body_result2 = body_result2 != Globals.FALSE ? matchresult : KStream.theEmptyStream;
                } else {
                    Flowable theConnector9 = null;
                    theConnector9 /*connector*/ = body_result2;
                    QueryClosure3 closure9 = this;
                    int closureCallId = 0;
                    object[] lcls = new object[] {matchresult};
                    body_result2 = theConnector9 /*connector*/.flatmap(new GenericInternalFunction(
                            closure9 /*closure*/,
                            closureCallId /*closureId*/,
                            lcls /*locals*/
                          )
                        );
                }
                return body_result2;
            }
        }
        /// <summary>
        /// MethodName must pass StringPredicate and then SegmentIncludes against
        /// CurrentClassEventNameList. The SegmentIncludes stream is returned as is, so
        /// FilterCallResults can read each of its values.
        /// </summary>
        public Flowable TestCallFrame(Environment env, Globals globals) {
            return (env.lookupVariable(UpgradeSymbols.StringPredicateSymbol).apply(env.lookupVariable(UpgradeSymbols.MethodNameSymbol).crossCons(Compound.nil), (Flowable)null, globals).getHead() == Globals.FALSE ? Globals.FALSE : env.lookupVariable(UpgradeSymbols.SegmentIncludesSymbol).apply(env.lookupVariable(UpgradeSymbols.MethodNameSymbol).crossCons(env.lookupVariable(UpgradeSymbols.CurrentClassEventNameListSymbol).crossCons(Compound.nil)), (Flowable)null, globals));
        }
        public Flowable WrapCallFrameBinding(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.MethodNameSymbol, exp));
            return cframe;
        }
        /// <summary>
        /// Marker test for the case 1 path, with the same shape as MatchGoalClauseFunctor. Its
        /// AttrList frame is the one continuation 2 extends.
        /// </summary>
        public Flowable MatchCallFunctorDispatch(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AttributeListMarkerSymbol)) != null) {
                return MatchCallSegmentArguments(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchCallSegmentArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BuildCallSegmentList(exp, exp, cframe, env, globals);
        }
        public Flowable BuildCallSegmentList(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.AttrListSymbol, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }
        /// <summary>
        /// Continuation dispatcher for GenericPromise and GenericInternalFunction. The label picks
        /// the step, and state holds the locals in the order captured at the creation site. Labels
        /// 13 to 11 and 6 to 3 walk the alternative chains. Labels 10, 9 and 2 resume after a
        /// marker. Labels 8 and 1 bind Rest. Labels 7 and 0 filter on predicate values. For flatmap
        /// steps, arg is the incoming frame or value.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable result = null;
            switch (label) {
            // Runs the BlockComment test, then defers the LineComment step as continuation 12 with
            // the same four locals.
            case 13: {
                Flowable theConnector10 = null;
                theConnector10 /*connector*/ = ResolveRuleBody((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                QueryClosure3 closure10 = this;
                int closureCallId = 12;
                object[] lcls = new object[] {(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]};
                result = theConnector10 /*connector*/.interleave(new GenericPromise(
                        closure10 /*closure*/,
                        closureCallId /*closureId*/,
                        lcls /*locals*/
                      )
                    );
                break;
            }
            case 12: {
                Flowable theConnector11 = null;
                theConnector11 /*connector*/ = MatchRuleBody((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                QueryClosure3 closure11 = this;
                int closureCallId = 11;
                object[] lcls = new object[] {(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]};
                result = theConnector11 /*connector*/.interleave(new GenericPromise(
                        closure11 /*closure*/,
                        closureCallId /*closureId*/,
                        lcls /*locals*/
                      )
                    );
                break;
            }
            // End of the TryAssertionRule chain, so no further promise is created.
            case 11:
                result = MatchAssertionRule((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                break;
            case 10:
                // state[0] is the full argument list and its cdr drops the marker already matched.
                // arg is the frame holding AttrList, so the flag and name bindings are added on
                // top of it.
                result = BindGoalFrame(new Compound(Globals.TRUE, ((Compound)state[0]).cdr), ((Frame)(Frame)arg), (Environment)state[1], (Globals)state[2]);
                break;
            case 9:
                result = BindNegatedGoalFrame(new Compound(Globals.TRUE, ((Compound)state[0]).cdr), ((Frame)(Frame)arg), (Environment)state[1], (Globals)state[2]);
                break;
            case 8:
                // state[0] is the list after the method name, captured before the filter ran. It
                // becomes Rest in the frame that passed TestMatchedFrame.
                result = BuildNegatedGoalSegmentFrame((Compound)state[0], ((Frame)(Frame)arg), (Environment)state[1], (Globals)state[2]);
                break;
            case 7:
                // A FALSE predicate value returns the empty stream at once, dropping the frame.
                // Any other value yields the captured frame.
                if (arg != Globals.FALSE) {
                    result = (Flowable)state[0];
                } else {
                    return KStream.theEmptyStream;
                }
                break;
            // Runs the FormFinishName test and defers UserControlCancelName as continuation 5.
            case 6: {
                Flowable theConnector12 = null;
                theConnector12 /*connector*/ = MatchSymbolAtom((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                QueryClosure3 closure12 = this;
                int closureCallId = 5;
                object[] lcls = new object[] {(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]};
                result = theConnector12 /*connector*/.interleave(new GenericPromise(
                        closure12 /*closure*/,
                        closureCallId /*closureId*/,
                        lcls /*locals*/
                      )
                    );
                break;
            }
            case 5: {
                Flowable theConnector13 = null;
                theConnector13 /*connector*/ = MatchFalseAtom((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                QueryClosure3 closure13 = this;
                int closureCallId = 4;
                object[] lcls = new object[] {(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]};
                result = theConnector13 /*connector*/.interleave(new GenericPromise(
                        closure13 /*closure*/,
                        closureCallId /*closureId*/,
                        lcls /*locals*/
                      )
                    );
                break;
            }
            case 4: {
                Flowable theConnector14 = null;
                theConnector14 /*connector*/ = MatchTrueAtom((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                QueryClosure3 closure14 = this;
                int closureCallId = 3;
                object[] lcls = new object[] {(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]};
                result = theConnector14 /*connector*/.interleave(new GenericPromise(
                        closure14 /*closure*/,
                        closureCallId /*closureId*/,
                        lcls /*locals*/
                      )
                    );
                break;
            }
            // End of the ProveSubgoals chain.
            case 3:
                result = MatchEmptyAtom((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                break;
            case 2:
                // Mirror of case 10 for the case 1 path: the flag is TRUE and the marker is
                // dropped, building on the AttrList frame in arg.
                result = BindCallArguments(new Compound(Globals.TRUE, ((Compound)state[0]).cdr), ((Frame)(Frame)arg), (Environment)state[1], (Globals)state[2]);
                break;
            case 1:
                // Mirror of case 8, binding Rest after a name that passed TestCallFrame.
                result = BuildCallSegmentFrame((Compound)state[0], ((Frame)(Frame)arg), (Environment)state[1], (Globals)state[2]);
                break;
            case 0:
                // Mirror of case 7 for FilterCallResults: FALSE values drop the frame.
                if (arg != Globals.FALSE) {
                    result = (Flowable)state[0];
                } else {
                    return KStream.theEmptyStream;
                }
                break;
            }
            return result;
        }
        /// <summary>
        /// Selects the entry point in apply: 0 for the two-list call and 1 for the per-element
        /// call. getcopy carries it over.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// globals is accepted but not stored. Every method receives it as a parameter instead.
        /// </summary>
        public QueryClosure3(int cid, Environment env, Globals globals) : base(env) {
            this.closureid= cid;
        }
        /// <summary>
        /// Binds args against the shape for closureid and runs that entry with the frame adjoined
        /// to the closure's env. Only the head frame of the binding stream is used.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable value = null;
            Flowable env_result1 = null;
            switch (closureid) {
            case 1:
                env_result1 = BindSingleArgument(args, env, globals);
                if (env_result1 != KStream.theEmptyStream) {
                    value = EvaluateBody(env.adjoin((Frame)env_result1.getHead()), globals);
                }
                break;
            case 0:
                env_result1 = BindPairArguments(args, env, globals);
                if (env_result1 != KStream.theEmptyStream) {
                    value = RunProgram(env.adjoin((Frame)env_result1.getHead()), globals);
                }
                break;
            }
            // Fallback when the arguments do not fit. CallXOperatorSymbol gives the empty stream,
            // any other SymbolAtom is returned as the value, and anything else raises
            // OutOfTheLanguageException.
            if (env_result1 == KStream.theEmptyStream) {
                if (exp == UpgradeSymbols.CallXOperatorSymbol) {
                    value = KStream.theEmptyStream;
                } else if (exp is SymbolAtom) {
                    value = exp;
                } else {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return value;
        }
        /// <summary>
        /// Rebinds the same entry point to another environment. Null is passed for globals because
        /// the constructor does not keep it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new QueryClosure3(closureid, env, null);
        }
    }
}
