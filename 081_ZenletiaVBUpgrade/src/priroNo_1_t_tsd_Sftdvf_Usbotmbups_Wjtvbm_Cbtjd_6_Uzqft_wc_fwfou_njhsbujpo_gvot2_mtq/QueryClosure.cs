/*
 * Rewrites a matched VB event-handler declaration into a new declaration with replaced event
 * parameters, using one of four rules chosen by closureid. apply matches args against that rule's
 * pattern and binds the parts into a Frame. It then adjoins the first matching frame, or each one
 * under CallXOperator, to the closure environment. A builder method reads those bindings back to
 * assemble the output forms. Matching is written over streams of frames: a dead end returns
 * KStream.theEmptyStream, and a step with more answers to come continues through a
 * GenericInternalFunction or GenericPromise that re-enters this object via call with a numeric
 * label and a saved state array. Rules 3 and 0 split the method-name string at its last underscore
 * into CompName and EventName, and rule 2 matches three VbArg parameters. Several builders create
 * one-element type-name compounds on first use and keep them in static CachedConstants slots.
 */
using System;

using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot2_mtq
{
    /// <summary>
    /// Closure whose rule is fixed by closureid; the environment given to the constructor goes to
    /// the ClosureAtom base and is what every builder reads, adjoins and defines variables in.
    /// </summary>
    [Serializable]
    public class QueryClosure : ClosureAtom
    {
        /// <summary>
        /// Rule selector read by apply: 3 splits the method name and corrects the body for a
        /// value-changed event, 2 prepends two variable definitions, 1 only swaps the parameter
        /// list, and 0 builds the key-press rewrite.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// globals is accepted but not kept; only the id and the environment are stored, which lets
        /// getcopy pass null for it.
        /// </summary>
        public QueryClosure(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// Continuation entry point for the stream steps built in this class. label names the step
        /// to resume, state holds the values captured when the step was built, in the same index
        /// order as the object array at that construction site, and arg is the next answer of the
        /// stream being flat-mapped. The promise labels 10, 2 and 0 do not read arg.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable returnValue = null;
            switch (label)
            {
            // Label 13 is rule 3 under CallXOperator: every solution frame of the head match is
            // adjoined to the closure environment, and the body rewrite runs once per frame.
            case 13:
                // addjoinresult is a static field on InternalFunction that carries the adjoined
                // environment to the next line.
                InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                returnValue = ProveGoalSequence((Environment) InternalFunction.addjoinresult, (Globals) state[0]);
                break;
            // Resumes BindTwoArgs once the method name is bound; state[0] is the part of the
            // declaration still holding Args, Imps, Body and HandlesName.
            case 12:
                returnValue = BindFourArgs((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                break;
            // Resumes EvaluateTerm: state[0] is the original method-name string, bound whole as
            // MethodName on each frame that the underscore split produced.
            case 11:
                returnValue = BindSingleValue((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                break;
            // Promise from EvaluateSegment: restarts the split one character after the position
            // that last matched. It starts from the entry frame state[2], so the earlier CompName
            // binding is not carried over, and state[1] keeps the start of the string.
            case 10:
                returnValue = EvaluateSegment(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
                break;
            // Resumes EvaluateSegmentGoals when a character check gave more than one frame;
            // state[0] already points past that character.
            case 9:
                returnValue = EvaluateSegmentGoals((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
                break;
            // The first VbArg parameter has bound Type1 and Value, so the remaining list is
            // matched from its second element.
            case 8:
                returnValue = EvaluateGoalList((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                break;
            // The second VbArg parameter has bound Type2 and PreviousValue, so exactly one VbArg
            // must remain.
            case 7:
                returnValue = EvaluateSingleTerm((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                break;
            // Rule 1 under CallXOperator: each solution frame is adjoined and the parameter swap
            // runs once per frame.
            case 6:
                InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                returnValue = RunNegatedQuery((Environment) InternalFunction.addjoinresult, (Globals) state[0]);
                break;
            // Rule 0 under CallXOperator: each solution frame is adjoined and the key-press
            // rewrite runs once per frame.
            case 5:
                InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                returnValue = ConstructDatabase((Environment) InternalFunction.addjoinresult, (Globals) state[0]);
                break;
            // Rule 0 counterpart of label 12.
            case 4:
                returnValue = BindRuleQuad((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                break;
            // Rule 0 counterpart of label 11.
            case 3:
                returnValue = BindRuleValue((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                break;
            // Rule 0 counterpart of label 10.
            case 2:
                returnValue = EvaluateRuleSegment(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
                break;
            // Rule 0 counterpart of label 9.
            case 1:
                returnValue = EvaluateRuleGoals((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
                break;
            // Promise from EvaluateTermSegment: retries the suffix match one character later, with
            // the same string start and entry frame.
            case 0:
                returnValue = EvaluateTermSegment(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
                break;
            }
            return returnValue;
        }
        /// <summary>
        /// Runs the rule chosen by closureid on args. If exp is not Symbols.CallXOperator, only the
        /// first solution frame is adjoined to env and rewritten. If it is, every frame is fed
        /// through flatmap and the rewrites form one stream. On no match, the CallXOperator caller
        /// gets the empty stream, a SymbolAtom exp is returned as it is, and any other exp raises
        /// OutOfTheLanguageException.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable returnValue = null;
            Flowable flowable = null;
            switch (closureid)
            {
                // Rule 3 matches a single VbSubDecl form whose third argument is a string with an
                // underscore, followed by exactly four more arguments.
                case 3:
                    flowable = EvaluateSingleGoal(args, env, globals);
                    if (!(flowable == KStream.theEmptyStream))
                    {
                        if (!(exp == Symbols.CallXOperator))
                        {
                            // Only the head frame is used here; later answers of the underscore
                            // split are never evaluated.
                            returnValue = ProveGoalSequence(env.adjoin((Frame) flowable.getHead()), globals);
                        }
                        else
                        {
                            returnValue = flowable.flatmap((InternalFunction) new GenericInternalFunction(this, 13, new object[]{globals}));
                        }
                    }
                    break;
                // Rule 2 has no per-solution path: the head frame is used even when exp is
                // CallXOperator.
                case 2:
                    flowable = BindThreeArgs(args, env, globals);
                    if (!(flowable == KStream.theEmptyStream))
                    {
                        returnValue = RunQuery(env.adjoin((Frame) flowable.getHead()), globals);
                    }
                    break;
                // Rule 1 matches a single VbSubDecl with exactly seven arguments, taking the
                // method name unsplit.
                case 1:
                    flowable = EvaluateHeadGoal(args, env, globals);
                    if (!(flowable == KStream.theEmptyStream))
                    {
                        if (!(exp == Symbols.CallXOperator))
                        {
                            returnValue = RunNegatedQuery(env.adjoin((Frame) flowable.getHead()), globals);
                        }
                        else
                        {
                            returnValue = flowable.flatmap((InternalFunction) new GenericInternalFunction(this, 6, new object[]{globals}));
                        }
                    }
                    break;
                // Rule 0 uses the same head pattern as rule 3, matched through the Rule* methods,
                // and is followed by the key-press rewrite.
                case 0:
                    flowable = EvaluateRuleHead(args, env, globals);
                    if (!(flowable == KStream.theEmptyStream))
                    {
                        if (!(exp == Symbols.CallXOperator))
                        {
                            returnValue = ConstructDatabase(env.adjoin((Frame) flowable.getHead()), globals);
                        }
                        else
                        {
                            returnValue = flowable.flatmap((InternalFunction) new GenericInternalFunction(this, 5, new object[]{globals}));
                        }
                    }
                    break;
            }
            // flowable is compared by reference with the shared empty stream, so every matcher
            // here must return KStream.theEmptyStream itself to report failure.
            if (flowable == KStream.theEmptyStream)
            {
                if (exp == Symbols.CallXOperator)
                {
                    returnValue = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    returnValue = exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return returnValue;
        }
        /// <summary>
        /// Rebinds the same rule to another environment; null is passed for globals because the
        /// constructor does not keep it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new QueryClosure(closureid, env, null);
        }
        /// <summary>
        /// Accepts args only when it holds exactly one element: the condition rejects nil and any
        /// list with a second element. Matching starts from the empty PairFrame.nil.
        /// </summary>
        public Flowable EvaluateSingleGoal(Compound exp, Environment env, Globals globals)
        {
            Frame returnValue = PairFrame.nil;
            if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
            {
                return ApplyFunctorGoal(exp.car, returnValue, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// wfeFunctorCheckExpression yields null when exp is not a VbSubDeclSymbol form; otherwise
        /// the cdr of its result holds the declaration's arguments.
        /// </summary>
        public Flowable ApplyFunctorGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.VbSubDeclSymbol)) != null)
            {
                return BindTwoArgs(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds Modifiers and TypeName from the first two arguments, matches the third through
        /// EvaluateTerm, and hands the list after it to BindFourArgs through label 12. A list
        /// shorter than three fails at the first missing element. Each addBinding result is
        /// reassigned to cframe, so the frame grows by one binding per step.
        /// </summary>
        public Flowable BindTwoArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(Symbols.Modifiers, (Flowable) exp.car));
            exp = exp.cdr;
            if (exp == Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(Symbols.TypeName, (Flowable) exp.car));
            exp = exp.cdr;
            if (exp == Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            // exp.cdr is captured here, before any frame exists, so every frame from the
            // method-name split gets the same four-element remainder.
            return EvaluateTerm(exp.car, cframe, env, globals).flatmap((InternalFunction) new GenericInternalFunction(this, 12, new object[]{exp.cdr, env, globals}));
        }
        /// <summary>
        /// Requires exactly four remaining arguments; with the three consumed earlier, the
        /// declaration has seven in all, and any other length fails the match.
        /// </summary>
        public Flowable BindFourArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 4)
            {
                cframe = cframe.addBinding(new Binding(Symbols.Args, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.Imps, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.Body, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.HandlesName, (Flowable) exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Splits the string into CompName and EventName, then uses label 11 to add MethodName,
        /// bound to the whole string, to every frame the split produced.
        /// </summary>
        public Flowable EvaluateTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable result = EvaluateStringAtom(exp, cframe, env, globals);
            return result.flatmap((InternalFunction) new GenericInternalFunction(this, 11, new object[]{exp, env, globals}));
        }
        /// <summary>
        /// exp is the unsplit string, so MethodName keeps the full name while CompName and
        /// EventName hold its two parts.
        /// </summary>
        public Flowable BindSingleValue(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.MethodName, (Flowable) exp));
            return cframe;
        }
        /// <summary>
        /// Only a StringAtom can match; its characters are walked as the list of character atoms
        /// returned by toCharList.
        /// </summary>
        public Flowable EvaluateStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is StringAtom)
            {
                return EvaluateCharList(((StringAtom) exp).toCharList(), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable EvaluateCharList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The same list is passed as both the cursor and the segment start.
            return EvaluateSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Tries each position of exp as the CompName boundary. CompName is bound to a SegmentAtom
        /// running from iseg to the cursor, and EvaluateTail must accept the list at that cursor.
        /// The first position that works returns its answers interleaved with a promise (label 10)
        /// that goes on from the next position. Example: for a_b_c the cursor at the first
        /// underscore fails because b_c still holds an underscore, so the only answer is CompName
        /// a_b and EventName c.
        /// </summary>
        public Flowable EvaluateSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // The entry frame is saved before CompName is added, so the promise can start over
            // without that binding.
            Frame cframeent = cframe;
            Flowable result = null;
            // The frame refers to this one nseg object, and setEnd moves its end with the cursor,
            // so the bound CompName always ends at the current position.
            SegmentAtom nseg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.CompName, (Flowable) nseg));
            while (!(exp == Compound.nil))
            {
                if (!((result = EvaluateTail(exp, cframe, env, globals)) == KStream.theEmptyStream))
                {
                    return result.interleave((Forzable) new GenericPromise(this, 10, new object[]{exp, iseg, cframeent, env, globals}));
                }
                exp = exp.cdr;
                nseg.setEnd(exp);
            }
            // Reached with exp at nil, where EvaluateTail fails, so a string without an underscore
            // gives the empty stream.
            return EvaluateTail(exp, cframe, env, globals);
        }
        /// <summary>
        /// The cursor must sit on an underscore. That character is skipped and the rest is matched
        /// as EventName, so a trailing underscore is accepted with an empty EventName.
        /// </summary>
        public Flowable EvaluateTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil || !exp.car.equalp(CachedConstants.CharAtomUnderscore)))
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return EvaluateSegmentGoals(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds EventName to the segment from iseg to the cursor and walks it, requiring that no
        /// character be an underscore. Reaching the end succeeds with the EventName binding. An
        /// underscore ends the walk through RequireEndOfList, which fails there because exp is not
        /// nil, so the split can only be taken at the last underscore.
        /// </summary>
        public Flowable EvaluateSegmentGoals(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable result = null;
            // Character checks run on cframeent, the frame without EventName, while the success at
            // the end returns cframe, which has it.
            Frame cframeent = cframe;
            SegmentAtom nseg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.EventName, (Flowable) nseg));
            while (!(exp == Compound.nil))
            {
                if ((result = RequireMatch(exp.car, cframeent, env, globals)) == KStream.theEmptyStream)
                {
                    return RequireEndOfList(exp, cframe, env, globals);
                }
                exp = exp.cdr;
                // A single answer is taken in place. Several answers go to label 9, so each one
                // continues from the next character with its own frame.
                if (result.isSingletonStream())
                {
                    cframeent = (Frame) result.getHead();
                }
                else
                {
                    return result.flatmap((InternalFunction) new GenericInternalFunction(this, 9, new object[]{exp, iseg, env, globals}));
                }
                nseg.setEnd(exp);
            }
            return RequireEndOfList(exp, cframe, env, globals);
        }
        /// <summary>
        /// Negation: succeeds with cframe unchanged when MatchLiteral fails, and fails when it
        /// succeeds.
        /// </summary>
        public Flowable RequireMatch(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(MatchLiteral(exp, cframe, env, globals) == KStream.theEmptyStream))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Succeeds only at the end of the list.
        /// </summary>
        public Flowable RequireEndOfList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Succeeds, returning cframe, only when exp equals the underscore character atom.
        /// </summary>
        public Flowable MatchLiteral(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(CachedConstants.CharAtomUnderscore))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Rule 3 builder. It replaces Body with RubyEventCwNumEditValueChangedParameterCorrection
        /// applied to EventSenderName, Args and Body. It then rebuilds the VbSubDecl from the seven
        /// bindings and passes it, after a two-parameter segment, to
        /// ChangeRubyEventParamsToWfcEvents. The new parameters are a sender of ObjectTypeName and
        /// an event-args parameter of EventArgsTypeName.
        /// </summary>
        public Flowable ProveGoalSequence(Environment env, Globals globals)
        {
            // Body must be replaced first because subDecl below reads it; setVariable changes the
            // binding that env already holds.
            env.setVariable(Symbols.Body, env.lookupVariable(Symbols.RubyEventCwNumEditValueChangedParameterCorrection).apply(((Sexp) CachedConstants.EventSenderName).crossCons(env.lookupVariable(Symbols.Args).crossCons(env.lookupVariable(Symbols.Body).crossCons((Flowable) Compound.nil))), (Flowable) null, globals)).forceAllSolutions();
            Flowable changeParams = env.lookupVariable(Symbols.ChangeRubyEventParamsToWfcEvents);
            Flowable segment = env.lookupVariable(Symbols.Segment);
            Flowable senderArg = env.lookupVariable(Symbols.VbArgSymbol);
            Flowable senderConstructor = env.lookupVariable(Symbols.ConstructorSymbol);
            Compound objectType;
            // The one-element type list is built on first use and kept in a static slot, so later
            // calls and other instances share the same Compound.
            if (CachedConstants.CompoundSlot062 != null)
            {
                objectType = CachedConstants.CompoundSlot062;
            }
            else
            {
                objectType = new Compound(CachedConstants.ObjectTypeName, Compound.nil);
                CachedConstants.CompoundSlot062 = objectType;
            }
            // VbArg takes FALSE, the constructed type and the parameter name, the same
            // three-argument shape that the VbArg matchers of rule 2 skip, then bind type and name
            // from.
            Flowable senderParam = senderArg.apply(((Sexp) Globals.FALSE).crossCons(senderConstructor.apply(objectType, (Flowable) null, globals).crossCons(((Sexp) CachedConstants.EventSenderName).crossCons((Flowable) Compound.nil))), (Flowable) null, globals);
            Flowable eventArgsArg = env.lookupVariable(Symbols.VbArgSymbol);
            Flowable eventArgsConstructor = env.lookupVariable(Symbols.ConstructorSymbol);
            Compound eventArgsType;
            if (CachedConstants.CompoundSlot022 != null)
            {
                eventArgsType = CachedConstants.CompoundSlot022;
            }
            else
            {
                eventArgsType = new Compound(CachedConstants.EventArgsTypeName, Compound.nil);
                CachedConstants.CompoundSlot022 = eventArgsType;
            }
            Flowable eventArgsParam = eventArgsArg.apply(((Sexp) Globals.FALSE).crossCons(eventArgsConstructor.apply(eventArgsType, (Flowable) null, globals).crossCons(((Sexp) CachedConstants.EventArgsVarName).crossCons((Flowable) Compound.nil))), (Flowable) null, globals);
            // The declaration is rebuilt in its matched argument order: Modifiers, TypeName,
            // MethodName, Args, Imps, Body, HandlesName.
            Flowable subDecl = env.lookupVariable(Symbols.VbSubDeclSymbol).apply(env.lookupVariable(Symbols.Modifiers).crossCons(env.lookupVariable(Symbols.TypeName).crossCons(env.lookupVariable(Symbols.MethodName).crossCons(env.lookupVariable(Symbols.Args).crossCons(env.lookupVariable(Symbols.Imps).crossCons(env.lookupVariable(Symbols.Body).crossCons(env.lookupVariable(Symbols.HandlesName).crossCons((Flowable) Compound.nil))))))), (Flowable) null, globals);
            // The parameter segment and the rebuilt declaration form the two-element argument list
            // of ChangeRubyEventParamsToWfcEvents.
            return changeParams.apply(segment.apply(senderParam.crossCons(eventArgsParam.crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(subDecl.crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
        }
        /// <summary>
        /// Rule 2 head: args must have exactly three elements, bound in order to EventParamName,
        /// Args and Body in a fresh frame; any other length fails.
        /// </summary>
        public Flowable BindThreeArgs(Compound exp, Environment env, Globals globals)
        {
            Frame returnValue = PairFrame.nil;
            if (exp.Length() == 3)
            {
                returnValue = returnValue.addBinding(new Binding(Symbols.EventParamName, (Flowable) exp.car));
                exp = exp.cdr;
                returnValue = returnValue.addBinding(new Binding(Symbols.Args, (Flowable) exp.car));
                exp = exp.cdr;
                returnValue = returnValue.addBinding(new Binding(Symbols.Body, (Flowable) exp.car));
                exp = exp.cdr;
                return returnValue;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Delegates to SolveWithFrame; the result here does not depend on CallXOperator.
        /// </summary>
        public Flowable RunQuery(Environment env, Globals globals)
        {
            return SolveWithFrame(env, globals);
        }
        /// <summary>
        /// If the head of Args is a SegmentAtom of exactly three VbArg parameters, the names of the
        /// first two become Value and PreviousValue, and BuildQueryRules prepends variable
        /// definitions to the body. Otherwise the Body binding is returned unchanged. Only the
        /// first binding frame is used.
        /// </summary>
        public Flowable SolveWithFrame(Environment env, Globals globals)
        {
            Sexp args = env.lookupVariable(Symbols.Args).getHead();
            Flowable result = null;
            Frame frame = PairFrame.nil;
            if (!((result = EvaluateSegmentAtom(args, frame, env, globals)) == KStream.theEmptyStream))
            {
                env = env.adjoin((Frame) result.getHead());
                return BuildQueryRules(env, globals);
            }
            else
            {
                // An empty frame is adjoined, so Body is read with only the bindings from the rule
                // head.
                result = PairFrame.nil;
                env = env.adjoin((Frame) result.getHead());
                return env.lookupVariable(Symbols.Body);
            }
        }
        /// <summary>
        /// Defines Vars in env as a segment of two definitions and returns Seq over Vars followed
        /// by Body. The first defines the Value name with the DoubleTypeSymbol type from the
        /// ValueName member of the event parameter cast to NumericEditTypeName. The second defines
        /// the PreviousValue name with the StringTypeSymbol type from the TextName member of the
        /// same cast.
        /// </summary>
        public Flowable BuildQueryRules(Environment env, Globals globals)
        {
            Environment targetEnv = env;
            SymbolAtom varsSymbol = Symbols.Vars;
            Flowable segment = env.lookupVariable(Symbols.Segment);
            Flowable valueDef = env.lookupVariable(Symbols.DefSymbol);
            Flowable value = env.lookupVariable(Symbols.Value);
            // The type symbols are applied to an empty argument list to produce the type nodes.
            Flowable doubleType = env.lookupVariable(Symbols.DoubleTypeSymbol).apply((Compound) Compound.nil, (Flowable) null, globals);
            Flowable valueDot = env.lookupVariable(Symbols.DotSymbol);
            Flowable valueCast = env.lookupVariable(Symbols.CastSymbol);
            // The event parameter is referenced by the identifier bound from the first element of
            // the rule 2 args.
            Flowable valueParamId = env.lookupVariable(Symbols.IdSymbol).apply(env.lookupVariable(Symbols.EventParamName).crossCons((Flowable) Compound.nil), (Flowable) null, globals);
            Flowable valueConstructor = env.lookupVariable(Symbols.ConstructorSymbol);
            Compound numericEditType;
            // Slot 025 is also read for the second cast below, so both casts share the one
            // Compound created here.
            if (CachedConstants.CompoundSlot025 != null)
            {
                numericEditType = CachedConstants.CompoundSlot025;
            }
            else
            {
                numericEditType = new Compound(CachedConstants.NumericEditTypeName, Compound.nil);
                CachedConstants.CompoundSlot025 = numericEditType;
            }
            Flowable valueSender = valueCast.apply(valueParamId.crossCons(valueConstructor.apply(numericEditType, (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
            Flowable valueId = env.lookupVariable(Symbols.IdSymbol);
            Compound valueName;
            if (CachedConstants.CompoundSlot024 != null)
            {
                valueName = CachedConstants.CompoundSlot024;
            }
            else
            {
                valueName = new Compound(CachedConstants.ValueName, Compound.nil);
                CachedConstants.CompoundSlot024 = valueName;
            }
            // Shape: Def(Value, DoubleType, Dot(Cast(Id(param), NumericEditType), Id(ValueName))).
            Flowable valueDefinition = valueDef.apply(value.crossCons(doubleType.crossCons(valueDot.apply(valueSender.crossCons(valueId.apply(valueName, (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons((Flowable) Compound.nil))), (Flowable) null, globals);
            Flowable previousDef = env.lookupVariable(Symbols.DefSymbol);
            Flowable previousValue = env.lookupVariable(Symbols.PreviousValue);
            Flowable stringType = env.lookupVariable(Symbols.StringTypeSymbol).apply((Compound) Compound.nil, (Flowable) null, globals);
            Flowable previousDot = env.lookupVariable(Symbols.DotSymbol);
            Flowable previousCast = env.lookupVariable(Symbols.CastSymbol);
            Flowable previousParamId = env.lookupVariable(Symbols.IdSymbol).apply(env.lookupVariable(Symbols.EventParamName).crossCons((Flowable) Compound.nil), (Flowable) null, globals);
            Flowable previousConstructor = env.lookupVariable(Symbols.ConstructorSymbol);
            Compound previousNumericEditType;
            if (CachedConstants.CompoundSlot025 != null)
            {
                previousNumericEditType = CachedConstants.CompoundSlot025;
            }
            else
            {
                previousNumericEditType = new Compound(CachedConstants.NumericEditTypeName, Compound.nil);
                CachedConstants.CompoundSlot025 = previousNumericEditType;
            }
            Flowable previousSender = previousCast.apply(previousParamId.crossCons(previousConstructor.apply(previousNumericEditType, (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
            Flowable textId = env.lookupVariable(Symbols.IdSymbol);
            Compound textName;
            if (CachedConstants.CompoundSlot023 != null)
            {
                textName = CachedConstants.CompoundSlot023;
            }
            else
            {
                textName = new Compound(CachedConstants.TextName, Compound.nil);
                CachedConstants.CompoundSlot023 = textName;
            }
            // Shape: Def(PreviousValue, StringType, Dot(Cast(Id(param), NumericEditType),
            // Id(TextName))).
            Flowable previousDefinition = previousDef.apply(previousValue.crossCons(stringType.crossCons(previousDot.apply(previousSender.crossCons(textId.apply(textName, (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons((Flowable) Compound.nil))), (Flowable) null, globals);
            ((Sexp) targetEnv.defineVariable(varsSymbol, segment.apply(valueDefinition.crossCons(previousDefinition.crossCons((Flowable) Compound.nil)), (Flowable) null, globals))).forceAllSolutions();
            // Vars must already be defined for this lookup; its value comes ahead of Body in the
            // argument list given to Seq.
            return env.lookupVariable(Symbols.SeqSymbol).apply(env.lookupVariable(Symbols.Vars).crossAppend(env.lookupVariable(Symbols.Body).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
        }
        /// <summary>
        /// The head of Args must be a SegmentAtom; its element list is what gets matched.
        /// </summary>
        public Flowable EvaluateSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is SegmentAtom)
            {
                return EvaluateSegmentList(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// First of the three parameter matchers: it needs a non-empty list, binds Type1 and Value
        /// from the head, and continues with the tail through label 8.
        /// </summary>
        public Flowable EvaluateSegmentList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil))
            {
                return ApplyMatchFunctor(exp.car, cframe, env, globals).flatmap((InternalFunction) new GenericInternalFunction(this, 8, new object[]{exp.cdr, env, globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Second matcher: binds Type2 and PreviousValue from the head, then label 7 checks what is
        /// left.
        /// </summary>
        public Flowable EvaluateGoalList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil))
            {
                return ApplyPairFunctor(exp.car, cframe, env, globals).flatmap((InternalFunction) new GenericInternalFunction(this, 7, new object[]{exp.cdr, env, globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Third matcher: the remaining list must hold exactly one element.
        /// </summary>
        public Flowable EvaluateSingleTerm(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
            {
                return ApplyFunctorTerm(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts only a VbArgSymbol form.
        /// </summary>
        public Flowable ApplyFunctorTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.VbArgSymbol)) != null)
            {
                return BindPairArgs(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// A VbArg must have three arguments; the first is skipped, and the second and third become
        /// Type3 and OutOfRange.
        /// </summary>
        public Flowable BindPairArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 3)
            {
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.Type3, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.OutOfRange, (Flowable) exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts only a VbArgSymbol form, for the second parameter.
        /// </summary>
        public Flowable ApplyPairFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.VbArgSymbol)) != null)
            {
                return BindPairTerms(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same three-argument rule: the type goes to Type2 and the name to PreviousValue, which
        /// BuildQueryRules uses as the second defined variable.
        /// </summary>
        public Flowable BindPairTerms(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 3)
            {
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.Type2, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.PreviousValue, (Flowable) exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts only a VbArgSymbol form, for the first parameter.
        /// </summary>
        public Flowable ApplyMatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.VbArgSymbol)) != null)
            {
                return BindMatchTerms(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same three-argument rule: the type goes to Type1 and the name to Value, which
        /// BuildQueryRules uses as the first defined variable.
        /// </summary>
        public Flowable BindMatchTerms(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 3)
            {
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.Type1, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.Value, (Flowable) exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Rule 1 head: args must hold exactly one element, starting from an empty frame.
        /// </summary>
        public Flowable EvaluateHeadGoal(Compound exp, Environment env, Globals globals)
        {
            Frame returnValue = PairFrame.nil;
            if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
            {
                return ApplyHeadFunctor(exp.car, returnValue, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Only a VbSubDeclSymbol form passes on to BindSevenArgs.
        /// </summary>
        public Flowable ApplyHeadFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.VbSubDeclSymbol)) != null)
            {
                return BindSevenArgs(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds all seven declaration arguments directly, MethodName included; a declaration of
        /// any other length fails.
        /// </summary>
        public Flowable BindSevenArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 7)
            {
                cframe = cframe.addBinding(new Binding(Symbols.Modifiers, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.TypeName, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.MethodName, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.Args, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.Imps, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.Body, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.HandlesName, (Flowable) exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Rule 1 builder: leaves Body as matched and only replaces the parameters with a sender of
        /// ObjectTypeName and an event-args parameter of ComponentModelCancelEventArgsTypeName. It
        /// then rebuilds the declaration and passes both to ChangeRubyEventParamsToWfcEvents.
        /// </summary>
        public Flowable RunNegatedQuery(Environment env, Globals globals)
        {
            Flowable changeParams = env.lookupVariable(Symbols.ChangeRubyEventParamsToWfcEvents);
            Flowable segment = env.lookupVariable(Symbols.Segment);
            Flowable senderArg = env.lookupVariable(Symbols.VbArgSymbol);
            Flowable senderConstructor = env.lookupVariable(Symbols.ConstructorSymbol);
            Compound objectType;
            if (CachedConstants.CompoundSlot062 != null)
            {
                objectType = CachedConstants.CompoundSlot062;
            }
            else
            {
                objectType = new Compound(CachedConstants.ObjectTypeName, Compound.nil);
                CachedConstants.CompoundSlot062 = objectType;
            }
            Flowable senderParam = senderArg.apply(((Sexp) Globals.FALSE).crossCons(senderConstructor.apply(objectType, (Flowable) null, globals).crossCons(((Sexp) CachedConstants.EventSenderName).crossCons((Flowable) Compound.nil))), (Flowable) null, globals);
            Flowable eventArgsArg = env.lookupVariable(Symbols.VbArgSymbol);
            Flowable eventArgsConstructor = env.lookupVariable(Symbols.ConstructorSymbol);
            Compound cancelEventArgsType;
            // Static slot 081 holds the cancel-event-args type list after its first use.
            if (CachedConstants.CompoundSlot081 != null)
            {
                cancelEventArgsType = CachedConstants.CompoundSlot081;
            }
            else
            {
                cancelEventArgsType = new Compound(CachedConstants.ComponentModelCancelEventArgsTypeName, Compound.nil);
                CachedConstants.CompoundSlot081 = cancelEventArgsType;
            }
            Flowable eventArgsParam = eventArgsArg.apply(((Sexp) Globals.FALSE).crossCons(eventArgsConstructor.apply(cancelEventArgsType, (Flowable) null, globals).crossCons(((Sexp) CachedConstants.EventArgsVarName).crossCons((Flowable) Compound.nil))), (Flowable) null, globals);
            Flowable subDecl = env.lookupVariable(Symbols.VbSubDeclSymbol).apply(env.lookupVariable(Symbols.Modifiers).crossCons(env.lookupVariable(Symbols.TypeName).crossCons(env.lookupVariable(Symbols.MethodName).crossCons(env.lookupVariable(Symbols.Args).crossCons(env.lookupVariable(Symbols.Imps).crossCons(env.lookupVariable(Symbols.Body).crossCons(env.lookupVariable(Symbols.HandlesName).crossCons((Flowable) Compound.nil))))))), (Flowable) null, globals);
            return changeParams.apply(segment.apply(senderParam.crossCons(eventArgsParam.crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(subDecl.crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
        }
        /// <summary>
        /// Rule 0 head. The Rule* methods below repeat the rule 3 matchers with their own
        /// continuation labels 4 to 1 and bind the same names: Modifiers, TypeName, MethodName,
        /// CompName, EventName, Args, Imps, Body and HandlesName.
        /// </summary>
        public Flowable EvaluateRuleHead(Compound exp, Environment env, Globals globals)
        {
            Frame returnValue = PairFrame.nil;
            if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
            {
                return ApplyRuleFunctor(exp.car, returnValue, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Only a VbSubDeclSymbol form passes on to BindRuleArgs.
        /// </summary>
        public Flowable ApplyRuleFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.VbSubDeclSymbol)) != null)
            {
                return BindRuleArgs(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds Modifiers and TypeName, splits the third argument through EvaluateRuleSegments,
        /// and passes the rest to BindRuleQuad through label 4; a list shorter than three fails.
        /// </summary>
        public Flowable BindRuleArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(Symbols.Modifiers, (Flowable) exp.car));
            exp = exp.cdr;
            if (exp == Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(Symbols.TypeName, (Flowable) exp.car));
            exp = exp.cdr;
            if (exp == Compound.nil)
            {
                return KStream.theEmptyStream;
            }
            return EvaluateRuleSegments(exp.car, cframe, env, globals).flatmap((InternalFunction) new GenericInternalFunction(this, 4, new object[]{exp.cdr, env, globals}));
        }
        /// <summary>
        /// Exactly four trailing arguments must remain, bound as Args, Imps, Body and HandlesName.
        /// </summary>
        public Flowable BindRuleQuad(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 4)
            {
                cframe = cframe.addBinding(new Binding(Symbols.Args, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.Imps, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.Body, (Flowable) exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.HandlesName, (Flowable) exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Splits the string, then binds the whole string as MethodName on every answer through
        /// label 3.
        /// </summary>
        public Flowable EvaluateRuleSegments(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable result = EvaluateRuleString(exp, cframe, env, globals);
            return result.flatmap((InternalFunction) new GenericInternalFunction(this, 3, new object[]{exp, env, globals}));
        }
        /// <summary>
        /// exp is the unsplit method name.
        /// </summary>
        public Flowable BindRuleValue(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.MethodName, (Flowable) exp));
            return cframe;
        }
        /// <summary>
        /// Only a StringAtom can be split.
        /// </summary>
        public Flowable EvaluateRuleString(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is StringAtom)
            {
                return EvaluateRuleCharList(((StringAtom) exp).toCharList(), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable EvaluateRuleCharList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The character list is both the cursor and the segment start.
            return EvaluateRuleSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds CompName from iseg to the cursor and tries each underscore as the boundary; the
        /// first success is interleaved with promise label 2 for later positions.
        /// </summary>
        public Flowable EvaluateRuleSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame cframeent = cframe;
            Flowable result = null;
            SegmentAtom nseg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.CompName, (Flowable) nseg));
            while (!(exp == Compound.nil))
            {
                if (!((result = EvaluateRuleTail(exp, cframe, env, globals)) == KStream.theEmptyStream))
                {
                    return result.interleave((Forzable) new GenericPromise(this, 2, new object[]{exp, iseg, cframeent, env, globals}));
                }
                exp = exp.cdr;
                nseg.setEnd(exp);
            }
            return EvaluateRuleTail(exp, cframe, env, globals);
        }
        /// <summary>
        /// Requires an underscore at the cursor and matches what follows it as EventName.
        /// </summary>
        public Flowable EvaluateRuleTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil || !exp.car.equalp(CachedConstants.CharAtomUnderscore)))
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return EvaluateRuleGoals(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds EventName and fails if another underscore follows, so only the last underscore can
        /// split the name.
        /// </summary>
        public Flowable EvaluateRuleGoals(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable result = null;
            Frame cframeent = cframe;
            SegmentAtom nseg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.EventName, (Flowable) nseg));
            while (!(exp == Compound.nil))
            {
                if ((result = RequireRuleMatch(exp.car, cframeent, env, globals)) == KStream.theEmptyStream)
                {
                    return RequireRuleEnd(exp, cframe, env, globals);
                }
                exp = exp.cdr;
                if (result.isSingletonStream())
                {
                    cframeent = (Frame) result.getHead();
                }
                else
                {
                    return result.flatmap((InternalFunction) new GenericInternalFunction(this, 1, new object[]{exp, iseg, env, globals}));
                }
                nseg.setEnd(exp);
            }
            return RequireRuleEnd(exp, cframe, env, globals);
        }
        /// <summary>
        /// Succeeds with cframe only when the character is not an underscore.
        /// </summary>
        public Flowable RequireRuleMatch(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(MatchRuleLiteral(exp, cframe, env, globals) == KStream.theEmptyStream))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Succeeds only at the end of the list.
        /// </summary>
        public Flowable RequireRuleEnd(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Succeeds when exp equals the underscore character atom.
        /// </summary>
        public Flowable MatchRuleLiteral(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!exp.equalp(CachedConstants.CharAtomUnderscore))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Rule 0 builder, whose steps run in a fixed order because each reads what an earlier one
        /// defined or set. It defines NewComponentName, then defines TypeCompleteName by passing an
        /// IdRef of NewComponentName to GetType and the result to GetCompleteName on
        /// SymbolTableRef. It defines LocalVars from RubyEventKeyPressParameterCorrection of
        /// EventArgsVarName and Args. It then chooses KeyPressLastStatements, rewrites Body three
        /// times and rebuilds the declaration with key-press parameters.
        /// </summary>
        public Flowable ConstructDatabase(Environment env, Globals globals)
        {
            ((Sexp) env.defineVariable(Symbols.NewComponentName, ResolveNewComponentName(env, globals))).forceAllSolutions();
            ((Sexp) env.defineVariable(Symbols.TypeCompleteName, MUtils.the_sexecuting(Symbols.GetCompleteName, env.lookupVariable(Symbols.SymbolTableRef)).apply(MUtils.the_sexecuting(Symbols.GetType, env.lookupVariable(Symbols.SymbolTableRef)).apply(env.lookupVariable(Symbols.IdRef).apply(env.lookupVariable(Symbols.NewComponentName).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons((Flowable) Compound.nil), (Flowable) null, globals))).forceAllSolutions();
            ((Sexp) env.defineVariable(Symbols.LocalVars, env.lookupVariable(Symbols.RubyEventKeyPressParameterCorrection).apply(((Sexp) CachedConstants.EventArgsVarName).crossCons(env.lookupVariable(Symbols.Args).crossCons((Flowable) Compound.nil)), (Flowable) null, globals))).forceAllSolutions();
            // Chooses KeyPressLastStatements: an empty Segment when IsEqualValue finds
            // KeyAsciiParameterName equal to CachedConstants.EmptyText, otherwise two statements
            // built from that parameter.
            Environment lastStatementsEnv = env;
            SymbolAtom lastStatementsSymbol = Symbols.KeyPressLastStatements;
            Flowable lastStatements;
            if (env.lookupVariable(Symbols.IsEqualValue).apply(env.lookupVariable(Symbols.KeyAsciiParameterName).crossCons(((Sexp) CachedConstants.EmptyText).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).getHead() != Globals.FALSE)
            {
                // Segment applied to an empty argument list yields the empty statement segment.
                lastStatements = env.lookupVariable(Symbols.Segment).apply((Compound) Compound.nil, (Flowable) null, globals);
            }
            else
            {
                Flowable segment = env.lookupVariable(Symbols.Segment);
                Flowable ifSymbol = env.lookupVariable(Symbols.IfSymbol);
                // Condition of the first statement: Id(KeyAsciiParameterName) compared by
                // EqualsSymbol with ZeroInt.
                Flowable keyAsciiIsZero = env.lookupVariable(Symbols.EqualsSymbol).apply(env.lookupVariable(Symbols.IdSymbol).apply(env.lookupVariable(Symbols.KeyAsciiParameterName).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons(((Sexp) CachedConstants.ZeroInt).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
                Flowable handledAssign = env.lookupVariable(Symbols.AssignSymbol);
                Flowable handledDot = env.lookupVariable(Symbols.DotSymbol);
                Flowable handledEventArgsId = env.lookupVariable(Symbols.IdSymbol);
                Compound handledEventArgsName;
                // Slot 048 holds the event-args identifier list and is read again for the second
                // statement below.
                if (CachedConstants.CompoundSlot048 != null)
                {
                    handledEventArgsName = CachedConstants.CompoundSlot048;
                }
                else
                {
                    handledEventArgsName = new Compound(CachedConstants.EventArgsVarName, Compound.nil);
                    CachedConstants.CompoundSlot048 = handledEventArgsName;
                }
                Flowable handledEventArgs = handledEventArgsId.apply(handledEventArgsName, (Flowable) null, globals);
                Flowable handledId = env.lookupVariable(Symbols.IdSymbol);
                Compound handledName;
                if (CachedConstants.CompoundSlot030 != null)
                {
                    handledName = CachedConstants.CompoundSlot030;
                }
                else
                {
                    handledName = new Compound(CachedConstants.HandledName, Compound.nil);
                    CachedConstants.CompoundSlot030 = handledName;
                }
                // If(condition, Assign(Dot(Id(event args), Id(HandledName)), TRUE)): when the key
                // value equals ZeroInt, the HandledName member of the event args is set to TRUE.
                Flowable ifHandled = ifSymbol.apply(keyAsciiIsZero.crossCons(handledAssign.apply(handledDot.apply(handledEventArgs.crossCons(handledId.apply(handledName, (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(((Sexp) Globals.TRUE).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
                Flowable keyCharAssign = env.lookupVariable(Symbols.AssignSymbol);
                Flowable keyCharDot = env.lookupVariable(Symbols.DotSymbol);
                Flowable keyCharEventArgsId = env.lookupVariable(Symbols.IdSymbol);
                Compound keyCharEventArgsName;
                if (CachedConstants.CompoundSlot048 != null)
                {
                    keyCharEventArgsName = CachedConstants.CompoundSlot048;
                }
                else
                {
                    keyCharEventArgsName = new Compound(CachedConstants.EventArgsVarName, Compound.nil);
                    CachedConstants.CompoundSlot048 = keyCharEventArgsName;
                }
                Flowable keyCharEventArgs = keyCharEventArgsId.apply(keyCharEventArgsName, (Flowable) null, globals);
                Flowable keyCharId = env.lookupVariable(Symbols.IdSymbol);
                Compound keyCharName;
                if (CachedConstants.CompoundSlot027 != null)
                {
                    keyCharName = CachedConstants.CompoundSlot027;
                }
                else
                {
                    keyCharName = new Compound(CachedConstants.KeyCharName, Compound.nil);
                    CachedConstants.CompoundSlot027 = keyCharName;
                }
                Flowable keyCharTarget = keyCharDot.apply(keyCharEventArgs.crossCons(keyCharId.apply(keyCharName, (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
                Flowable funcall = env.lookupVariable(Symbols.FuncallSymbol);
                Flowable convertId = env.lookupVariable(Symbols.IdSymbol);
                Compound convertToCharName;
                if (CachedConstants.CompoundSlot091 != null)
                {
                    convertToCharName = CachedConstants.CompoundSlot091;
                }
                else
                {
                    convertToCharName = new Compound(CachedConstants.ConvertToCharName, Compound.nil);
                    CachedConstants.CompoundSlot091 = convertToCharName;
                }
                // Funcall of the ConvertToCharName identifier on Id(KeyAsciiParameterName).
                Flowable convertCall = funcall.apply(convertId.apply(convertToCharName, (Flowable) null, globals).crossCons(env.lookupVariable(Symbols.IdSymbol).apply(env.lookupVariable(Symbols.KeyAsciiParameterName).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
                // The If statement comes first, then the assignment of the converted key value to
                // the KeyCharName member of the event args.
                lastStatements = segment.apply(ifHandled.crossCons(keyCharAssign.apply(keyCharTarget.crossCons(convertCall.crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
            }
            ((Sexp) lastStatementsEnv.defineVariable(lastStatementsSymbol, lastStatements)).forceAllSolutions();
            // Body rewrite, first stage: builds newBody from the transformed body and
            // KeyPressLastStatements.
            Environment bodyEnv = env;
            SymbolAtom bodySymbol = Symbols.Body;
            Flowable seq = env.lookupVariable(Symbols.SeqSymbol);
            Flowable localVars = env.lookupVariable(Symbols.LocalVars);
            Flowable notCsharp;
            // notCsharp is the negation of the head of GenerateCsharp.
            if (env.lookupVariable(Symbols.GenerateCsharp).getHead() != Globals.FALSE)
            {
                notCsharp = Globals.FALSE;
            }
            else
            {
                notCsharp = Globals.TRUE;
            }
            Flowable hasOnErrorGoto;
            // When C# is generated the marker is never searched for, which selects the Try form
            // below.
            if (notCsharp.getHead() == Globals.FALSE)
            {
                hasOnErrorGoto = Globals.FALSE;
            }
            else
            {
                // Body is formatted to text by Format with a nil first argument and
                // SpaceTildeAText, and StringContains looks for OnErrorGotoMarker in that text.
                hasOnErrorGoto = env.lookupVariable(Symbols.StringContains).apply(((Sexp) CachedConstants.OnErrorGotoMarker).crossCons(env.lookupVariable(Symbols.Format).apply(((Sexp) Compound.nil).crossCons(((Sexp) CachedConstants.SpaceTildeAText).crossCons(env.lookupVariable(Symbols.Body).crossCons((Flowable) Compound.nil))), (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
            }
            Flowable newBody;
            // Without the marker, the output of ApplyKeyPressBodyTransformation is wrapped in Try
            // with a Catches(Finally(Seq(KeyPressLastStatements))) clause, so the last statements
            // go into the finally part. With the marker, they are appended after the transformed
            // body in a plain Segment.
            if (hasOnErrorGoto.getHead() == Globals.FALSE)
            {
                Flowable finallyBlock = env.lookupVariable(Symbols.CatchesSymbol).apply(env.lookupVariable(Symbols.FinallySymbol).apply(env.lookupVariable(Symbols.SeqSymbol).apply(env.lookupVariable(Symbols.KeyPressLastStatements).crossAppend((Flowable) Compound.nil), (Flowable) null, globals).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons((Flowable) Compound.nil), (Flowable) null, globals);
                newBody = env.lookupVariable(Symbols.Segment).apply(env.lookupVariable(Symbols.TrySymbol).apply(env.lookupVariable(Symbols.ApplyKeyPressBodyTransformation).apply(env.lookupVariable(Symbols.Body).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossAppend(finallyBlock.crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons((Flowable) Compound.nil), (Flowable) null, globals);
            }
            else
            {
                newBody = env.lookupVariable(Symbols.Segment).apply(env.lookupVariable(Symbols.ApplyKeyPressBodyTransformation).apply(env.lookupVariable(Symbols.Body).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossAppend(env.lookupVariable(Symbols.KeyPressLastStatements).crossAppend((Flowable) Compound.nil)), (Flowable) null, globals);
            }
            // Body becomes Seq with LocalVars ahead of newBody.
            bodyEnv.setVariable(bodySymbol, seq.apply(localVars.crossAppend(newBody.crossAppend((Flowable) Compound.nil)), (Flowable) null, globals)).forceAllSolutions();
            // Second stage: EventKeyPressCompleteExitSubCorrection is applied to the Body set just
            // above.
            env.setVariable(Symbols.Body, env.lookupVariable(Symbols.EventKeyPressCompleteExitSubCorrection).apply(env.lookupVariable(Symbols.Body).crossCons((Flowable) Compound.nil), (Flowable) null, globals)).forceAllSolutions();
            // Third stage: RubyEventKeyPressAssign receives KeyAsciiParameterName,
            // TypeCompleteName, NewComponentName, EventName turned into a string, and Body. Its
            // result becomes the Seq stored as Body.
            env.setVariable(Symbols.Body, env.lookupVariable(Symbols.SeqSymbol).apply(env.lookupVariable(Symbols.RubyEventKeyPressAssign).apply(env.lookupVariable(Symbols.KeyAsciiParameterName).crossCons(env.lookupVariable(Symbols.TypeCompleteName).crossCons(env.lookupVariable(Symbols.NewComponentName).crossCons(env.lookupVariable(Symbols.StringName).apply(env.lookupVariable(Symbols.EventName).crossAppend((Flowable) Compound.nil), (Flowable) null, globals).crossCons(env.lookupVariable(Symbols.Body).crossCons((Flowable) Compound.nil))))), (Flowable) null, globals).crossAppend((Flowable) Compound.nil), (Flowable) null, globals)).forceAllSolutions();
            Flowable resultSeq = env.lookupVariable(Symbols.SeqSymbol);
            Flowable changeParams = env.lookupVariable(Symbols.ChangeRubyEventParamsToWfcEvents);
            Flowable paramSegment = env.lookupVariable(Symbols.Segment);
            Flowable senderArg = env.lookupVariable(Symbols.VbArgSymbol);
            Flowable senderConstructor = env.lookupVariable(Symbols.ConstructorSymbol);
            Compound objectType;
            if (CachedConstants.CompoundSlot062 != null)
            {
                objectType = CachedConstants.CompoundSlot062;
            }
            else
            {
                objectType = new Compound(CachedConstants.ObjectTypeName, Compound.nil);
                CachedConstants.CompoundSlot062 = objectType;
            }
            Flowable senderParam = senderArg.apply(((Sexp) Globals.FALSE).crossCons(senderConstructor.apply(objectType, (Flowable) null, globals).crossCons(((Sexp) CachedConstants.EventSenderName).crossCons((Flowable) Compound.nil))), (Flowable) null, globals);
            Flowable eventArgsArg = env.lookupVariable(Symbols.VbArgSymbol);
            Flowable eventArgsConstructor = env.lookupVariable(Symbols.ConstructorSymbol);
            Compound keyPressEventArgsType;
            // Slot 093 holds the key-press event-args type list after its first use.
            if (CachedConstants.CompoundSlot093 != null)
            {
                keyPressEventArgsType = CachedConstants.CompoundSlot093;
            }
            else
            {
                keyPressEventArgsType = new Compound(CachedConstants.KeyPressEventArgsTypeName, Compound.nil);
                CachedConstants.CompoundSlot093 = keyPressEventArgsType;
            }
            Flowable eventArgsParam = eventArgsArg.apply(((Sexp) Globals.FALSE).crossCons(eventArgsConstructor.apply(keyPressEventArgsType, (Flowable) null, globals).crossCons(((Sexp) CachedConstants.EventArgsVarName).crossCons((Flowable) Compound.nil))), (Flowable) null, globals);
            // subDecl reads Body only after all three rewrites.
            Flowable subDecl = env.lookupVariable(Symbols.VbSubDeclSymbol).apply(env.lookupVariable(Symbols.Modifiers).crossCons(env.lookupVariable(Symbols.TypeName).crossCons(env.lookupVariable(Symbols.MethodName).crossCons(env.lookupVariable(Symbols.Args).crossCons(env.lookupVariable(Symbols.Imps).crossCons(env.lookupVariable(Symbols.Body).crossCons(env.lookupVariable(Symbols.HandlesName).crossCons((Flowable) Compound.nil))))))), (Flowable) null, globals);
            // Unlike rules 1 and 3, the result of ChangeRubyEventParamsToWfcEvents is wrapped in
            // one more Seq.
            return resultSeq.apply(changeParams.apply(paramSegment.apply(senderParam.crossCons(eventArgsParam.crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(subDecl.crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons((Flowable) Compound.nil), (Flowable) null, globals);
        }
        /// <summary>
        /// Turns CompName into a string. If that string ends in the eight characters tested by
        /// MatchEightPartForm, the result is the string of the characters before them; otherwise it
        /// is the CompName string. Example: a 13-character CompName ending in that suffix yields
        /// its first 5 characters.
        /// </summary>
        public Flowable ResolveNewComponentName(Environment env, Globals globals)
        {
            Sexp compName = env.lookupVariable(Symbols.StringName).apply(env.lookupVariable(Symbols.CompName).crossAppend((Flowable) Compound.nil), (Flowable) null, globals).getHead();
            Flowable result = null;
            Frame frame = PairFrame.nil;
            // Only the head answer of the suffix match is used.
            if (!((result = EvaluateTermString(compName, frame, env, globals)) == KStream.theEmptyStream))
            {
                env = env.adjoin((Frame) result.getHead());
                return env.lookupVariable(Symbols.StringName).apply(env.lookupVariable(Symbols.NewComponentName).crossAppend((Flowable) Compound.nil), (Flowable) null, globals);
            }
            else
            {
                // No suffix: an empty frame is adjoined and the CompName string is returned.
                result = PairFrame.nil;
                env = env.adjoin((Frame) result.getHead());
                return env.lookupVariable(Symbols.StringName).apply(env.lookupVariable(Symbols.CompName).crossAppend((Flowable) Compound.nil), (Flowable) null, globals);
            }
        }
        public Flowable EvaluateTermString(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Only a StringAtom is matched; a non-string result from StringName gives the fallback
            // path.
            if (exp is StringAtom)
            {
                return EvaluateTermCharList(((StringAtom) exp).toCharList(), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable EvaluateTermCharList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The character list is both the cursor and the segment start.
            return EvaluateTermSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds NewComponentName to the segment from iseg to the cursor and tests the rest at each
        /// position. MatchEightPartForm needs exactly eight elements, so only the position eight
        /// from the end can succeed. After a success, promise label 0 goes on from the next
        /// position.
        /// </summary>
        public Flowable EvaluateTermSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame cframeent = cframe;
            Flowable result = null;
            SegmentAtom nseg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.NewComponentName, (Flowable) nseg));
            while (!(exp == Compound.nil))
            {
                if (!((result = MatchEightPartForm(exp, cframe, env, globals)) == KStream.theEmptyStream))
                {
                    return result.interleave((Forzable) new GenericPromise(this, 0, new object[]{exp, iseg, cframeent, env, globals}));
                }
                exp = exp.cdr;
                nseg.setEnd(exp);
            }
            // Reached with exp at nil only when no position matched.
            return MatchEightPartForm(exp, cframe, env, globals);
        }
        /// <summary>
        /// Checks the length first, so the eight reads below stay within the list. It then compares
        /// each character with its CachedConstants atom in order, fails at the first mismatch, and
        /// returns the frame unchanged on success.
        /// </summary>
        public Flowable MatchEightPartForm(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp.Length() == 8))
            {
                return KStream.theEmptyStream;
            }
            if (!exp.car.equalp(CachedConstants.CharAtomUnderscore))
            {
                return KStream.theEmptyStream;
            }
            exp = exp.cdr;
            if (!exp.car.equalp(CachedConstants.CharAtomR))
            {
                return KStream.theEmptyStream;
            }
            exp = exp.cdr;
            if (!exp.car.equalp(CachedConstants.CharAtomLowerE))
            {
                return KStream.theEmptyStream;
            }
            exp = exp.cdr;
            if (!exp.car.equalp(CachedConstants.CharAtomLowerN))
            {
                return KStream.theEmptyStream;
            }
            exp = exp.cdr;
            if (!exp.car.equalp(CachedConstants.CharAtomLowerA))
            {
                return KStream.theEmptyStream;
            }
            exp = exp.cdr;
            if (!exp.car.equalp(CachedConstants.CharAtomLowerM))
            {
                return KStream.theEmptyStream;
            }
            exp = exp.cdr;
            if (!exp.car.equalp(CachedConstants.CharAtomLowerE))
            {
                return KStream.theEmptyStream;
            }
            exp = exp.cdr;
            if (!exp.car.equalp(CachedConstants.CharAtomLowerD))
            {
                return KStream.theEmptyStream;
            }
            exp = exp.cdr;
            return cframe;
        }
    }
}
