/*
 * Implements seven pattern-matching rules in one closure type, with closureid choosing which rule
 * apply runs: with-events (0), fixed string (1), new object (4), and two pairs of recursive GetVar
 * rules (2/3 and 5/6) that the fixed-string and new-object bodies define. Each rule first matches
 * its argument list into a Frame of bindings through a chain of Match methods. It then evaluates a
 * Body method in the closure's environment joined with that frame, building its result by applying
 * functions looked up in that environment. When a match step yields several frames, the chain
 * continues through flatmap with a GenericInternalFunction whose integer label and state array
 * come back into call. Segment matchers bind a mutable SegmentAtom whose end moves forward as
 * items are consumed.
 */
using System;
using System.Runtime.CompilerServices;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_efdmbsbujpot_mtq
{
    /// <summary>
    /// A closure atom whose behaviour is fixed by closureid. In apply and call, env is the
    /// inherited member set through the base constructor; in the Match methods env is a parameter.
    /// </summary>
    [Serializable()]
    public class LogicClosure: ClosureAtom
    {
        
        
        /// <summary>
        /// Selects the rule in apply: 0 with-events, 1 fixed string, 2 and 3 the end and step
        /// GetVar rules for fixed strings, 4 new object, 5 and 6 the end and step GetVar rules for
        /// new objects. Any other value matches no case, which leaves joinresult and result null,
        /// so apply returns null.
        /// </summary>
        public  int closureid = 0;

        /// <summary>
        /// Only env reaches the base class. Globals is not stored, which is why getcopy can pass
        /// null for it.
        /// </summary>
        public  LogicClosure(int cid, Environment env, Globals globals): base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// Matches args against the rule chosen by closureid, then evaluates that rule's body. When
        /// exp is KeywordSymbols.CallXOperator, the body runs once per matching frame through
        /// flatmap and a continuation label handled by call; otherwise only the head frame of the
        /// match is used. A failed match yields the empty stream under CallXOperator, returns exp
        /// when it is a SymbolAtom, and otherwise throws OutOfTheLanguageException, so a null exp
        /// with a failed match throws.
        /// </summary>
        public  override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result  = null;
            Flowable joinresult  = null;
            bool test  = default(bool);
            switch (closureid)
            {
                // Step GetVar rule for new objects. The flatmap label here (7) must be the case in
                // call that runs NewGetVarStepBody. Each case below pairs its id with a call label
                // the same way: 5 with 6, 3 with 1, 2 with 0, 4 with 13, and 1 with 5.
                case 6: 
                    joinresult = MatchNewGetVarStep(args, env, globals);
                    test = ReferenceEquals(joinresult, KStream.theEmptyStream);
                    if (!test)
                    {
                        test = ReferenceEquals(exp, KeywordSymbols.CallXOperator);
                        if (!test)
                        {
                            // env.adjoin extends the closure's environment with the matched
                            // bindings, so the body's lookupVariable calls for XSymbol and Rest
                            // read the values bound during matching.
                            result = NewGetVarStepBody(env.adjoin((Frame)joinresult.getHead()), globals);
                        }
                        else
                        {
                            result = joinresult.flatmap(new GenericInternalFunction(this, 7, new object[] { globals }));
                        }
                    }
                    break;
                case 5: 
                    joinresult = MatchNewGetVarEnd(args, env, globals);
                    test = ReferenceEquals(joinresult, KStream.theEmptyStream);
                    if (!test)
                    {
                        test = ReferenceEquals(exp, KeywordSymbols.CallXOperator);
                        if (!test)
                        {
                            result = NewGetVarEndBody(env.adjoin((Frame)joinresult.getHead()), globals);
                        }
                        else
                        {
                            result = joinresult.flatmap(new GenericInternalFunction(this, 6, new object[] { globals }));
                        }
                    }
                    break;
                case 3: 
                    joinresult = MatchFixedGetVarStep(args, env, globals);
                    test = ReferenceEquals(joinresult, KStream.theEmptyStream);
                    if (!test)
                    {
                        test = ReferenceEquals(exp, KeywordSymbols.CallXOperator);
                        if (!test)
                        {
                            result = FixedGetVarStepBody(env.adjoin((Frame)joinresult.getHead()), globals);
                        }
                        else
                        {
                            result = joinresult.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
                        }
                    }
                    break;
                case 2: 
                    joinresult = MatchFixedGetVarEnd(args, env, globals);
                    test = ReferenceEquals(joinresult, KStream.theEmptyStream);
                    if (!test)
                    {
                        test = ReferenceEquals(exp, KeywordSymbols.CallXOperator);
                        if (!test)
                        {
                            result = FixedGetVarEndBody(env.adjoin((Frame)joinresult.getHead()), globals);
                        }
                        else
                        {
                            result = joinresult.flatmap(new GenericInternalFunction(this, 0, new object[] { globals }));
                        }
                    }
                    break;
                case 4: 
                    joinresult = MatchNewObjectArgs(args, env, globals);
                    test = ReferenceEquals(joinresult, KStream.theEmptyStream);
                    if (!test)
                    {
                        test = ReferenceEquals(exp, KeywordSymbols.CallXOperator);
                        if (!test)
                        {
                            result = NewObjectBody(env.adjoin((Frame)joinresult.getHead()), globals);
                        }
                        else
                        {
                            result = joinresult.flatmap(new GenericInternalFunction(this, 13, new object[] { globals }));
                        }
                    }
                    break;
                case 1: 
                    joinresult = MatchFixedStringArgs(args, env, globals);
                    test = ReferenceEquals(joinresult, KStream.theEmptyStream);
                    if (!test)
                    {
                        test = ReferenceEquals(exp, KeywordSymbols.CallXOperator);
                        if (!test)
                        {
                            result = FixedStringBody(env.adjoin((Frame)joinresult.getHead()), globals);
                        }
                        else
                        {
                            result = joinresult.flatmap(new GenericInternalFunction(this, 5, new object[] { globals }));
                        }
                    }
                    break;
                // With-events has no CallXOperator branch: whenever the single-argument match
                // succeeds, the body runs on the head frame whatever exp is.
                case 0: 
                    joinresult = MatchWithEventsArgs(args, env, globals);
                    test = ReferenceEquals(joinresult, KStream.theEmptyStream);
                    if (!test)
                    {
                        result = WithEventsBody(env.adjoin((Frame)joinresult.getHead()), globals);
                    }
                    break;
            }
            // Shared failure path for every case: only a match that returned the empty stream gets
            // past this test, since a successful case has already set result.
            test = !ReferenceEquals(joinresult, KStream.theEmptyStream);
            if (!test)
            {
                test = !ReferenceEquals(exp, KeywordSymbols.CallXOperator);
                if (!test)
                {
                    result = KStream.theEmptyStream;
                }
                else
                {
                    test = !(exp is SymbolAtom);
                    if (!test)
                    {
                        result = exp;
                    }
                    else
                    {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Continuation entry point for GenericInternalFunction: label selects the step, and state
        /// holds the values captured when the continuation was created, in the order they were
        /// packed. For segment labels 2, 3, 4, 9 and 10, state is {remaining list, segment start,
        /// environment, globals} and arg is the next Frame. Labels 11 and 12 take {remaining list,
        /// environment, globals}. Body labels 0, 1, 5, 6, 7 and 13 take {globals} and adjoin the
        /// head of arg to this closure's env. An unknown label returns null.
        /// </summary>
        public  override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                case 13:
                    // The adjoined environment is stored in InternalFunction.addjoinresult and
                    // then read back for the body. Every body label repeats this, so the field
                    // holds whichever environment was built last.
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    result = NewObjectBody(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 12:
                    result = MatchNewObjectTypeAndKey((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 11:
                    result = MatchNewObjectModifiers((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 10:
                    result = MatchNewObjectModifierSegment((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
                    break;
                case 9:
                    result = MatchNewKeyParamSegment((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
                    break;
                case 8:
                    // Filter used by CheckNotGeneratingCsharp when its test yields several values:
                    // each value other than Globals.FALSE passes the captured match result
                    // through, and FALSE drops it as the empty stream.
                    if (!ReferenceEquals(arg, Globals.FALSE))
                    {
                        result = (Flowable)state[0];
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                    break;
                case 7:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    result = NewGetVarStepBody(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 6:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    result = NewGetVarEndBody(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 5:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    result = FixedStringBody(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 4:
                    result = MatchFixedStringQuerySegment((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
                    break;
                case 3:
                    result = MatchDefaultValueSegment((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
                    break;
                case 2:
                    result = MatchFixedStringModifierSegment((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
                    break;
                case 1:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    result = FixedGetVarStepBody(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 0:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    result = FixedGetVarEndBody(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
            }
            return result;
        }
        
        /// <summary>
        /// Entry matcher for the new-object rule. The first argument is bound as Ident, and the
        /// GenerateCsharp check may then discard that frame. For every surviving frame, the rest of
        /// the list goes to MatchNewObjectTypeAndKey via label 12. An empty argument list fails at
        /// once.
        /// </summary>
        public  Flowable MatchNewObjectArgs(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (!ReferenceEquals(exp, Compound.nil))
            {
                // CheckNotGeneratingCsharp casts the match to Frame, and that cast holds here
                // because MatchNewObjectIdent always returns a single frame.
                Flowable matchresult = CheckNotGeneratingCsharp(MatchNewObjectIdent(exp.car, cframe, env, globals), env, globals);
                return matchresult.flatmap(new GenericInternalFunction(this, 12, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Handles the second and third arguments. The second must pass AMHelper.isType for
        /// RConstructorType and is bound as Type. The third must be a KeywordSymbols.NewKey term
        /// whose first argument is equalp to that Type; Type has to be bound first because
        /// MatchNewKeyArgs reads it from cframe. Any remaining arguments go to the modifier segment
        /// through label 11. For example, args (T k), where k is a NewKey term whose first argument
        /// is T, match with an empty modifier segment.
        /// </summary>
        public  Flowable MatchNewObjectTypeAndKey(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            bool argtest  = ReferenceEquals(exp, Compound.nil);
            if (!argtest)
            {
                argtest = !AMHelper.isType(KeywordSymbols.RConstructorType, exp.car, env, globals);
                if (!argtest)
                {
                    cframe = cframe.addBinding(new Binding(KeywordSymbols.Type, exp.car));
                }
                else
                {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            argtest = ReferenceEquals(exp, Compound.nil);
            if (!argtest)
            {
                Flowable matchresult = MatchNewKeyFunctor(exp.car, cframe, env, globals);
                return matchresult.flatmap(new GenericInternalFunction(this, 11, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public  Flowable MatchNewObjectModifiers(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchNewObjectModifierSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Greedy segment match. The segment starts empty (start iseg, end exp) and is bound as
        /// Modifiers at once; because the binding holds this same SegmentAtom, each setEnd call
        /// widens the bound value. Items are checked against contFrame, which carries item bindings
        /// from one item to the next, while the end check gets cframe with the segment binding.
        /// Example: for (m1 m2), both modifiers, the segment ends covering m1 and m2 and the end
        /// check sees nil.
        /// </summary>
        public  Flowable MatchNewObjectModifierSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable matchresult = null;
            Frame contFrame = cframe;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(KeywordSymbols.Modifiers, segment));
            while(!ReferenceEquals(exp, Compound.nil))
            {
                bool test = ReferenceEquals((matchresult = MatchNewObjectModifierItem(exp.car, contFrame, env, globals)), KStream.theEmptyStream);
                if (!test)
                {
                    exp = exp.cdr;
                    test = matchresult.isSingletonStream();
                    if (!test)
                    {
                        // An item with several solutions cannot be carried on in contFrame, so
                        // matching resumes once per solution via label 10. It resumes from the
                        // list after that item, with a fresh segment running from iseg up to the
                        // current position.
                        return matchresult.flatmap(new GenericInternalFunction(this, 10, new object[] { exp, iseg, env, globals }));
                    }
                    else
                    {
                        contFrame = (Frame)matchresult.getHead();
                    }
                }
                else
                {
                    // A non-modifier item ends the run here, and MatchNewObjectEnd then fails
                    // because that item is still in exp.
                    return MatchNewObjectEnd(exp, cframe, env, globals);
                }
                // Widens the bound segment to include the item just consumed.
                segment.setEnd(exp);
            }
            return MatchNewObjectEnd(exp, cframe, env, globals);
        }
        /// <summary>
        /// Accepts an item only when AMHelper.isType reports it as RModifier. The frame comes back
        /// unchanged, so modifier items add no bindings.
        /// </summary>
        public  Flowable MatchNewObjectModifierItem(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!AMHelper.isType(KeywordSymbols.RModifier, exp, env, globals))
            {
                return KStream.theEmptyStream;
            }
            else
            return cframe;
        }
        public  Flowable MatchNewObjectEnd(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (ReferenceEquals(exp, Compound.nil))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        
        /// <summary>
        /// wfeFunctorCheckExpression returns null when exp is not a KeywordSymbols.NewKey term.
        /// Otherwise its return value is treated as a Compound whose cdr is the key's argument
        /// list.
        /// </summary>
        public  Flowable MatchNewKeyFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!ReferenceEquals((exp = WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.NewKey)), null))
            {
                return MatchNewKeyArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public  Flowable MatchNewKeyArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The key's first argument must be equalp to the Type already bound in cframe. An
            // empty argument list or a different type fails the whole new-object match; the key's
            // other arguments must form a run of ParamKey terms.
            if (!(ReferenceEquals(exp, Compound.nil) || !cframe.getBinding(KeywordSymbols.Type).firstValue().equalp(exp.car)))
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return MatchNewKeyParamSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Same greedy loop as the other segment matchers, but with no segment binding. It only
        /// checks that every remaining item is a ParamKey term without arguments, because
        /// MatchNewKeyEnd fails on anything left over. Items with several solutions resume through
        /// label 9.
        /// </summary>
        public  Flowable MatchNewKeyParamSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable matchresult = null;
            Frame contFrame = cframe;
            while(!ReferenceEquals(exp, Compound.nil))
            {
                bool test = ReferenceEquals((matchresult = MatchNewKeyParamItem(exp.car, contFrame, env, globals)), KStream.theEmptyStream);
                if (!test)
                {
                    exp = exp.cdr;
                    test = matchresult.isSingletonStream();
                    if (!test)
                    {
                        return matchresult.flatmap(new GenericInternalFunction(this, 9, new object[] { exp, iseg, env, globals }));
                    }
                    else
                    {
                        contFrame = (Frame)matchresult.getHead();
                    }
                }
                else
                {
                    return MatchNewKeyEnd(exp, cframe, env, globals);
                }
            }
            return MatchNewKeyEnd(exp, cframe, env, globals);
        }
        public  Flowable MatchNewKeyParamItem(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchParamKeyFunctor(exp, cframe, env, globals);
        }
        public  Flowable MatchNewKeyEnd(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (ReferenceEquals(exp, Compound.nil))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public  Flowable MatchParamKeyFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!ReferenceEquals((exp = WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.ParamKey)), null))
            {
                return MatchParamKeyArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// A ParamKey term must have no arguments; a term with any argument is rejected.
        /// </summary>
        public  Flowable MatchParamKeyArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (ReferenceEquals(exp, Compound.nil))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Gates a match on the GenerateCsharp setting. NotGeneratingCsharp is evaluated in env
        /// extended with the match frame, and the frame survives only when that result is not
        /// Globals.FALSE. A single value is tested directly; several values are filtered one by one
        /// through label 8, so the frame can appear once per non-FALSE value. An empty match or an
        /// empty test result gives the empty stream.
        /// </summary>
        public  Flowable CheckNotGeneratingCsharp(Flowable matchresult, Environment env, Globals globals)
        {
            Flowable valuesList = null;
            bool test = !ReferenceEquals(matchresult, KStream.theEmptyStream);
            if (!test)
            {
                return KStream.theEmptyStream;
            }
            else
            {
                // This cast requires matchresult to be a single Frame rather than a multi-solution
                // stream.
                valuesList = NotGeneratingCsharp(env.adjoin((Frame)matchresult), globals);
                test = !ReferenceEquals(valuesList, KStream.theEmptyStream);
                if (!test)
                {
                    valuesList = KStream.theEmptyStream;
                }
                else
                {
                    test = !valuesList.isSingletonStream();
                    if (!test)
                    {
                        test = ReferenceEquals(valuesList, Globals.FALSE);
                        if (!test)
                        {
                            valuesList = matchresult;
                        }
                        else
                        {
                            valuesList = KStream.theEmptyStream;
                        }
                    }
                    else
                    {
                        valuesList = valuesList.flatmap(new GenericInternalFunction(this, 8, new object[] { matchresult }));
                    }
                }
                return valuesList;
            }
        }
        /// <summary>
        /// Returns Globals.TRUE when the head of the GenerateCsharp variable is the Globals.FALSE
        /// object itself (a reference comparison), and Globals.FALSE for any other value. As a
        /// result, the new-object rule matches only while GenerateCsharp is FALSE.
        /// </summary>
        public  Flowable NotGeneratingCsharp(Environment env, Globals globals)
        {
            Flowable result  = default(Flowable);
            bool test  = !(ReferenceEquals(env.lookupVariable(KeywordSymbols.GenerateCsharp).getHead(), Globals.FALSE));
            if (!test)
            {
                result = Globals.TRUE;
            }
            else
            {
                result = Globals.FALSE;
            }
            return result;
        }
        /// <summary>
        /// Binds the first new-object argument as Ident without any check, so this step always
        /// succeeds.
        /// </summary>
        public  Flowable MatchNewObjectIdent(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(KeywordSymbols.Ident, exp));
            return cframe;
        }

        /// <summary>
        /// Before building the result, defines GetVar in the body environment with closures 5 (end)
        /// and 6 (step), forcing the solutions of each definition. Both definitions therefore exist
        /// before GetVar is looked up below, and the new closures capture this same env.
        /// </summary>
        public  Flowable NewObjectBody(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(KeywordSymbols.GetVar, new LogicClosure(5, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KeywordSymbols.GetVar, new LogicClosure(6, env, globals))).forceAllSolutions();
            // VariableType receives the VarType result built from GetVar over Ident, followed by
            // ResResult of a NewKey term built from Type, followed by ResResult of Modifiers.
            // Ident goes to GetVar through crossAppend, while Type and Modifiers are wrapped with
            // crossCons.
            return env.lookupVariable(KeywordSymbols.VariableType).apply(
                env.lookupVariable(KeywordSymbols.VarType).apply(
                    env.lookupVariable(KeywordSymbols.GetVar).apply(env.lookupVariable(KeywordSymbols.Ident).crossAppend(Compound.nil), null, globals).crossAppend(Compound.nil),
                    null, globals).crossCons(
                    env.lookupVariable(KeywordSymbols.ResResult).apply(
                        env.lookupVariable(KeywordSymbols.NewKey).apply(env.lookupVariable(KeywordSymbols.Type).crossCons(Compound.nil), null, globals).crossCons(Compound.nil),
                        null, globals).crossCons(
                        env.lookupVariable(KeywordSymbols.ResResult).apply(env.lookupVariable(KeywordSymbols.Modifiers).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil))),
                null, globals);
        }
        /// <summary>
        /// Step GetVar rule: binds the first argument as XSymbol and the whole remainder, possibly
        /// empty, as Rest. It fails only on an empty list, so it never matches zero arguments.
        /// </summary>
        public  Flowable MatchNewGetVarStep(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (!ReferenceEquals(exp, Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(KeywordSymbols.XSymbol, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return MatchNewGetVarStepSegment(exp, exp, cframe, env, globals);
        }
        public  Flowable MatchNewGetVarStepSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Rest is a SegmentAtom over the entire remaining list, so this step always succeeds.
            return cframe = cframe.addBinding(new Binding(KeywordSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Resolves XSymbol through ResResult and recurses through GetVar on Rest, wrapping both in
        /// Segment. Traced for Ident (a b): XSymbol a and Rest (b) give Segment of ResResult a and
        /// GetVar (b). GetVar (b) in turn gives Segment of ResResult b and GetVar with no
        /// arguments, which only the end rule can match.
        /// </summary>
        public  Flowable NewGetVarStepBody(Environment env, Globals globals)
        {
            return env.lookupVariable(KeywordSymbols.Segment).apply(
                env.lookupVariable(KeywordSymbols.ResResult).apply(env.lookupVariable(KeywordSymbols.XSymbol).crossCons(Compound.nil), null, globals).crossCons(
                    env.lookupVariable(KeywordSymbols.GetVar).apply(env.lookupVariable(KeywordSymbols.Rest).crossAppend(Compound.nil), null, globals).crossAppend(Compound.nil)),
                null, globals);
        }
        /// <summary>
        /// End GetVar rule: the match never fails, and binds every argument, even none, as Rest.
        /// </summary>
        public  Flowable MatchNewGetVarEnd(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            return MatchNewGetVarEndSegment(exp, exp, cframe, env, globals);
        }
        public  Flowable MatchNewGetVarEndSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(KeywordSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Applies Segment to no arguments, ending the GetVar recursion.
        /// </summary>
        public  Flowable NewGetVarEndBody(Environment env, Globals globals)
        {
            return env.lookupVariable(KeywordSymbols.Segment).apply(Compound.nil, null, globals);
        }
        /// <summary>
        /// Entry matcher for the fixed-string rule, read left to right. It expects a leading run of
        /// VbFixedStringKey terms bound as FixedStringQuery, then Ident, then Type, then a run of
        /// RExpression items bound as DefaultValueQuery, then a run of RModifier items bound as
        /// Modifiers, with nothing left over.
        /// </summary>
        public  Flowable MatchFixedStringArgs(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            return MatchFixedStringQuerySegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Greedy segment bound as FixedStringQuery. A non-matching item ends the segment rather
        /// than failing the match, so with no fixed-string terms the segment is empty and the first
        /// argument becomes Ident. Items share contFrame, so every term in the run must carry the
        /// same Size. For sizes 10, 10 and 20: the first binds Size to 10, the second agrees, and
        /// the third fails, ending the segment and becoming the Ident.
        /// </summary>
        public  Flowable MatchFixedStringQuerySegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable matchresult = null;
            Frame contFrame = cframe;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(KeywordSymbols.FixedStringQuery, segment));
            while(!ReferenceEquals(exp, Compound.nil))
            {
                bool test = ReferenceEquals((matchresult = MatchFixedStringItem(exp.car, contFrame, env, globals)), KStream.theEmptyStream);
                if (!test)
                {
                    exp = exp.cdr;
                    test = matchresult.isSingletonStream();
                    if (!test)
                    {
                        return matchresult.flatmap(new GenericInternalFunction(this, 4, new object[] { exp, iseg, env, globals }));
                    }
                    else
                    {
                        contFrame = (Frame)matchresult.getHead();
                    }
                }
                else
                {
                    return MatchIdentAndType(exp, cframe, env, globals);
                }
                segment.setEnd(exp);
            }
            return MatchIdentAndType(exp, cframe, env, globals);
        }
        public  Flowable MatchFixedStringItem(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchVbFixedStringFunctor(exp, cframe, env, globals);
        }
        /// <summary>
        /// Needs at least two more items. It binds the next item as Ident and the following one as
        /// Type, with no type check, then matches the defaults segment on what remains; fewer than
        /// two items fails.
        /// </summary>
        public  Flowable MatchIdentAndType(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            bool test  = !(ReferenceEquals(exp, Compound.nil));
            if (!test)
            {
                return KStream.theEmptyStream;
            }
            else
            {
                cframe = cframe.addBinding(new Binding(KeywordSymbols.Ident, exp.car));
                exp = exp.cdr;
            }
            test = !(ReferenceEquals(exp, Compound.nil));
            if (!test)
            {
                return KStream.theEmptyStream;
            }
            else
            {
                cframe = cframe.addBinding(new Binding(KeywordSymbols.Type, exp.car));
                exp = exp.cdr;
            }
            return MatchDefaultValueSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Greedy run of items accepted by AMHelper.isType for RExpression, bound as
        /// DefaultValueQuery. The run may be empty, and the first item that fails starts the
        /// modifier segment.
        /// </summary>
        public  Flowable MatchDefaultValueSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable matchresult = null;
            Frame contFrame = cframe;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(KeywordSymbols.DefaultValueQuery, segment));
            while(!ReferenceEquals(exp, Compound.nil))
            {
                bool test = ReferenceEquals((matchresult = MatchDefaultValueItem(exp.car, contFrame, env, globals)), KStream.theEmptyStream);
                if (!test)
                {
                    exp = exp.cdr;
                    test = matchresult.isSingletonStream();
                    if (!test)
                    {
                        return matchresult.flatmap(new GenericInternalFunction(this, 3, new object[] { exp, iseg, env, globals }));
                    }
                    else
                    {
                        contFrame = (Frame)matchresult.getHead();
                    }
                }
                else
                {
                    return MatchFixedStringModifiers(exp, cframe, env, globals);
                }
                segment.setEnd(exp);
            }
            return MatchFixedStringModifiers(exp, cframe, env, globals);
        }
        public  Flowable MatchDefaultValueItem(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!AMHelper.isType(KeywordSymbols.RExpression, exp, env, globals))
            {
                return KStream.theEmptyStream;
            }
            else
            return cframe;
        }
        public  Flowable MatchFixedStringModifiers(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchFixedStringModifierSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Final greedy run of RModifier items bound as Modifiers. MatchFixedStringEnd fails unless
        /// every remaining item was consumed.
        /// </summary>
        public  Flowable MatchFixedStringModifierSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable matchresult = null;
            Frame contFrame = cframe;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(KeywordSymbols.Modifiers, segment));
            while(!ReferenceEquals(exp, Compound.nil))
            {
                bool test = ReferenceEquals((matchresult = MatchFixedStringModifierItem(exp.car, contFrame, env, globals)), KStream.theEmptyStream);
                if (!test)
                {
                    exp = exp.cdr;
                    test = matchresult.isSingletonStream();
                    if (!test)
                    {
                        return matchresult.flatmap(new GenericInternalFunction(this, 2, new object[] { exp, iseg, env, globals }));
                    }
                    else
                    {
                        contFrame = (Frame)matchresult.getHead();
                    }
                }
                else
                {
                    return MatchFixedStringEnd(exp, cframe, env, globals);
                }
                segment.setEnd(exp);
            }
            return MatchFixedStringEnd(exp, cframe, env, globals);
        }
        public  Flowable MatchFixedStringModifierItem(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!AMHelper.isType(KeywordSymbols.RModifier, exp, env, globals))
            {
                return KStream.theEmptyStream;
            }
            else
            return cframe;
        }
        public  Flowable MatchFixedStringEnd(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (ReferenceEquals(exp, Compound.nil))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts only a KeywordSymbols.VbFixedStringKey term and passes its argument list on.
        /// </summary>
        public  Flowable MatchVbFixedStringFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!ReferenceEquals((exp = WfeHelper.wfeFunctorCheckExpression(exp, KeywordSymbols.VbFixedStringKey)), null))
            {
                return MatchVbFixedStringArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// A fixed-string term needs exactly one argument, its size. The first term binds Size in
        /// the item frame, and later terms must be equalp to it. For example, a single argument 10
        /// with no earlier Size binds Size to 10; no argument, or two arguments, fail.
        /// </summary>
        public  Flowable MatchVbFixedStringArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            bool test  = ReferenceEquals(exp, Compound.nil) || !(ReferenceEquals(exp.cdr, Compound.nil));
            if (!test)
            {
                // getValue returning null means no earlier term in the run has bound Size.
                test = ReferenceEquals(cframe.getValue(KeywordSymbols.Size), null);
                if (!test)
                {
                    test = cframe.getBinding(KeywordSymbols.Size).firstValue().equalp(exp.car);
                    if (!test)
                    {
                        return KStream.theEmptyStream;
                    }
                    exp = exp.cdr;
                }
                else
                {
                    cframe = cframe.addBinding(new Binding(KeywordSymbols.Size, exp.car));
                    exp = exp.cdr;
                }
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Defines GetVar with closures 2 (end) and 3 (step) in this environment before building
        /// the result, in the same order and for the same reason as NewObjectBody.
        /// </summary>
        public  Flowable FixedStringBody(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(KeywordSymbols.GetVar, new LogicClosure(2, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(KeywordSymbols.GetVar, new LogicClosure(3, env, globals))).forceAllSolutions();
            // VariableType receives ResResult of FixedStringQuery, then a VarType result, then
            // ResResult of Type and of Modifiers. VarType's arguments are GetVar over Ident
            // followed by a default part. When EmptySegmentQuery on DefaultValueQuery has
            // Globals.FALSE as its head, that part is Segment of InitValueType applied to the
            // resolved defaults; otherwise it is Segment applied to no arguments. Only the head of
            // the EmptySegmentQuery result is tested.
            return env.lookupVariable(KeywordSymbols.VariableType).apply(
                env.lookupVariable(KeywordSymbols.ResResult).apply(env.lookupVariable(KeywordSymbols.FixedStringQuery).crossCons(Compound.nil), null, globals).crossAppend(
                    env.lookupVariable(KeywordSymbols.VarType).apply(
                        env.lookupVariable(KeywordSymbols.GetVar).apply(env.lookupVariable(KeywordSymbols.Ident).crossAppend(Compound.nil), null, globals).crossAppend(
                            (ReferenceEquals(env.lookupVariable(KeywordSymbols.EmptySegmentQuery).apply(env.lookupVariable(KeywordSymbols.DefaultValueQuery).crossCons(Compound.nil), null, globals).getHead(), Globals.FALSE)
                                ? env.lookupVariable(KeywordSymbols.Segment).apply(
                                    env.lookupVariable(KeywordSymbols.InitValueType).apply(
                                        env.lookupVariable(KeywordSymbols.ResResult).apply(env.lookupVariable(KeywordSymbols.DefaultValueQuery).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil),
                                        null, globals).crossCons(Compound.nil),
                                    null, globals)
                                : env.lookupVariable(KeywordSymbols.Segment).apply(Compound.nil, null, globals)).crossAppend(Compound.nil)),
                        null, globals).crossCons(
                        env.lookupVariable(KeywordSymbols.ResResult).apply(env.lookupVariable(KeywordSymbols.Type).crossCons(Compound.nil), null, globals).crossCons(
                            env.lookupVariable(KeywordSymbols.ResResult).apply(env.lookupVariable(KeywordSymbols.Modifiers).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil)))),
                null, globals);
        }
        /// <summary>
        /// Same step rule as MatchNewGetVarStep, used under the fixed-string GetVar definitions. It
        /// binds the first argument as XSymbol and the rest as Rest, failing only on an empty list.
        /// </summary>
        public  Flowable MatchFixedGetVarStep(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (!ReferenceEquals(exp, Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(KeywordSymbols.XSymbol, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return MatchFixedGetVarStepSegment(exp, exp, cframe, env, globals);
        }
        public  Flowable MatchFixedGetVarStepSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(KeywordSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Resolves XSymbol and recurses through GetVar on Rest, wrapped in Segment, exactly as
        /// NewGetVarStepBody does.
        /// </summary>
        public  Flowable FixedGetVarStepBody(Environment env, Globals globals)
        {
            return env.lookupVariable(KeywordSymbols.Segment).apply(
                env.lookupVariable(KeywordSymbols.ResResult).apply(env.lookupVariable(KeywordSymbols.XSymbol).crossCons(Compound.nil), null, globals).crossCons(
                    env.lookupVariable(KeywordSymbols.GetVar).apply(env.lookupVariable(KeywordSymbols.Rest).crossAppend(Compound.nil), null, globals).crossAppend(Compound.nil)),
                null, globals);
        }
        /// <summary>
        /// End rule: always matches, binding the whole argument list as Rest.
        /// </summary>
        public  Flowable MatchFixedGetVarEnd(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            return MatchFixedGetVarEndSegment(exp, exp, cframe, env, globals);
        }
        public  Flowable MatchFixedGetVarEndSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(KeywordSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Applies Segment to no arguments, ending the fixed-string GetVar recursion.
        /// </summary>
        public  Flowable FixedGetVarEndBody(Environment env, Globals globals)
        {
            return env.lookupVariable(KeywordSymbols.Segment).apply(Compound.nil, null, globals);
        }
        /// <summary>
        /// Matches exactly one argument and binds it as VarName. No argument, or more than one,
        /// yields the empty stream.
        /// </summary>
        public  Flowable MatchWithEventsArgs(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            Frame result  = default(Frame);
            bool test  = ReferenceEquals(exp, Compound.nil) || !(ReferenceEquals(exp.cdr, Compound.nil));
            if (!test)
            {
                cframe = cframe.addBinding(new Binding(KeywordSymbols.VarName, exp.car));
                result = cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return result;
        }
        /// <summary>
        /// Applies WithEventsType to VarName consed onto an empty list.
        /// </summary>
        public  Flowable WithEventsBody(Environment env, Globals globals)
        {
            return env.lookupVariable(KeywordSymbols.WithEventsType).apply(env.lookupVariable(KeywordSymbols.VarName).crossCons(Compound.nil), null, globals);
        }

        /// <summary>
        /// A copy keeps closureid and takes the given environment, so it runs the same rule against
        /// different bindings. Null is passed for globals, which the constructor does not keep.
        /// </summary>
        public  override ClosureAtom getcopy(Environment env)
        {
            return new LogicClosure(closureid, env, null);
        }
    }
}
