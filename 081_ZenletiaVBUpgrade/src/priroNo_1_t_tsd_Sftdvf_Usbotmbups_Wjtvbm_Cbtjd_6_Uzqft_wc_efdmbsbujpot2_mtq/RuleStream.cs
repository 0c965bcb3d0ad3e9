/*
 * Implements rule closures that rewrite or fetch design-time control property values, with apply
 * choosing one of four rules by closureid. Each rule first binds its arguments into a Frame using
 * a Bind or Match method. If that step returns theEmptyStream, the call did not match, and apply
 * then returns the empty stream, returns the operator symbol, or throws. The matchers walk
 * property lists as segment patterns, binding prefix and suffix segments (Props1 to Props5) around
 * one marked entry. They pass numeric labels to GenericInternalFunction and GenericPromise so that
 * call resumes them, which produces alternative matches lazily. The bodies read those bindings
 * from the closure environment adjoined with the matched frame, and rule 2 sets and clears the
 * shared BinaryPropertiesInhibitExtraction variable around its nested evaluation.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.kni;
using ExtractedDesignInfoFeeder;
using VbLiteralAtoms = Zenletia.VBUpgrade.Declarations.VbLiteralAtoms;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot2_mtq
{
    /// <summary>
    /// A closure atom whose closureid picks the rule that apply runs. Labels handed to
    /// GenericInternalFunction and GenericPromise route resumed matching back into call on this
    /// same instance.
    /// </summary>
    [System.SerializableAttribute()]
    public class RuleStream : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Binds the two arguments of rule 3 to ControlName and ControlType in a fresh frame. Any
        /// other argument count yields theEmptyStream, which apply treats as no match. For example,
        /// three arguments fall through to its symbol-or-throw fallback.
        /// </summary>
        public Flowable BindExtractedValuesArgs(Compound exp, Environment env, Globals globals)
        {
            Frame aframe = PairFrame.nil;
            if (exp.Length() == 2)
            {
                aframe = aframe.addBinding(new Binding(UpgradeSymbols.ControlName, exp.car));
                exp = exp.cdr;
                aframe = aframe.addBinding(new Binding(UpgradeSymbols.ControlType, exp.car));
                exp = exp.cdr;
                return (aframe);
            }
            else
            {
                return (KStream.theEmptyStream);
            }
        }

        /// <summary>
        /// Rule 3's body, run in the closure environment adjoined with the frame from
        /// BindExtractedValuesArgs. It first defines ProjectFilePath from GetProject's result
        /// passed through QualaraProjectInfoGetPath, then asks
        /// GetExtractedDesignControlPropertyValues for the values of the bound control.
        /// </summary>
        public Flowable ExtractedValuesBody(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(UpgradeSymbols.ProjectFilePath, env.lookupVariable(UpgradeSymbols.QualaraProjectInfoGetPath).apply(env.lookupVariable(UpgradeSymbols.GetProject).apply(Compound.nil, null, globals).crossCons(Compound.nil), null, globals))).forceAllSolutions();
            // ProjectFilePath is read back from env here, so the definition in the previous
            // statement must already be forced. The six arguments follow the order
            // BindFullControlTextArgs binds. ZeroValue sits in the slot that holds ControlIndex
            // there, and CurrentModuleName sits in the DesignerName slot.
            return env.lookupVariable(UpgradeSymbols.GetExtractedDesignControlPropertyValues).apply(env.lookupVariable(UpgradeSymbols.ProjectFilePath).crossCons(env.lookupVariable(UpgradeSymbols.CurrentModuleName).crossCons(env.lookupVariable(UpgradeSymbols.ControlName).crossCons(env.lookupVariable(UpgradeSymbols.ControlType).crossCons(((Sexp)VbLiteralAtoms.ZeroValue).crossCons(env.lookupVariable(UpgradeSymbols.CurrentPvresFilePath).crossCons(Compound.nil)))))), null, globals);
        }

        /// <summary>
        /// Binds the six arguments of rule 2, in order, to ProjectFilePathKey, DesignerName,
        /// ControlNameKey, ControlType, ControlIndex and PvresFilePath. Only an exact count of six
        /// matches. The bindings are positional with no type checks, so a value of the wrong kind
        /// only shows up when FullControlTextBody unwraps it.
        /// </summary>
        public Flowable BindFullControlTextArgs(Compound exp, Environment env, Globals globals)
        {
            Frame aframe = PairFrame.nil;
            if (exp.Length() == 6)
            {
                aframe = aframe.addBinding(new Binding(UpgradeSymbols.ProjectFilePathKey, exp.car));
                exp = exp.cdr;
                aframe = aframe.addBinding(new Binding(UpgradeSymbols.DesignerName, exp.car));
                exp = exp.cdr;
                aframe = aframe.addBinding(new Binding(UpgradeSymbols.ControlNameKey, exp.car));
                exp = exp.cdr;
                aframe = aframe.addBinding(new Binding(UpgradeSymbols.ControlType, exp.car));
                exp = exp.cdr;
                aframe = aframe.addBinding(new Binding(UpgradeSymbols.ControlIndex, exp.car));
                exp = exp.cdr;
                aframe = aframe.addBinding(new Binding(UpgradeSymbols.PvresFilePath, exp.car));
                exp = exp.cdr;
                return (aframe);
            }
            else
            {
                return (KStream.theEmptyStream);
            }
        }

        /// <summary>
        /// Rule 2's body. It fetches the full control text for the bound control unless extraction
        /// is inhibited or PreProcessingPhase is set. It then either filters the parsed text or
        /// returns the result of an argument-less Segment call.
        /// </summary>
        public Flowable FullControlTextBody(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(UpgradeSymbols.Info, Compound.nil)).forceAllSolutions();
            // The inhibit flag is a shared variable that FilterExtractedInfo holds at TRUE while
            // it evaluates extracted text. Any run of this body reached during that evaluation
            // reads TRUE here.
            Flowable cond0 = env.lookupVariable(UpgradeSymbols.BinaryPropertiesInhibitExtraction);
            RuleStream defobj2 = this;
            // Label 7 resumes in call as InhibitOrPreProcessing, which chains to label 6. Together
            // they form a short-circuit OR of BinaryPropertiesInhibitExtraction and
            // PreProcessingPhase.
            int mylabel3 = 7;
            object[] mylocalstate4 = new object[2];
            mylocalstate4[0] = env;
            mylocalstate4[1] = globals;
            Flowable cond1;
            {
                // Only the head of the flatmapped stream is tested. Worked case: with the flag
                // FALSE and PreProcessingPhase TRUE, the test gives true, so cond1 becomes FALSE
                // and extraction is skipped. With both FALSE, the test gives false, cond1 becomes
                // TRUE and the text is fetched.
                bool testval5 = cond0.flatmap(new GenericInternalFunction(defobj2, mylabel3, mylocalstate4)).getHead() != Globals.FALSE;
                if ((testval5))
                {
                    Flowable defbeliefempty = Globals.FALSE;
                    cond1 = defbeliefempty;
                }
                else
                {
                    cond1 = Globals.TRUE;
                }
            }
            if (cond1.getHead() == Globals.FALSE)
            {
                // Extraction is skipped, so Info keeps the nil it was defined with at the start of
                // this body.
                Globals.TRUE.forceAllSolutions();
            }
            else
            {
                // The feeder receives the unwrapped string keys, the integer ControlIndex and the
                // boolean that IsToActivex returns for ControlType. ControlType itself is not
                // passed. The returned string is wrapped back into an atom and stored in Info.
                env.setVariable(UpgradeSymbols.Info, (Flowable)ImportUtils.wrapString(ExtractedDesignInfoFeederApp.GetAmpersandFullControlText(ImportUtils.unWrapAsString(env.lookupVariable(UpgradeSymbols.ProjectFilePathKey)), ImportUtils.unWrapAsString(env.lookupVariable(UpgradeSymbols.DesignerName)), ImportUtils.unWrapAsString(env.lookupVariable(UpgradeSymbols.ControlNameKey)), ImportUtils.unWrapAsInt(env.lookupVariable(UpgradeSymbols.ControlIndex)), ImportUtils.unWrapAsString(env.lookupVariable(UpgradeSymbols.PvresFilePath)), ImportUtils.unWrapAsBoolean(env.lookupVariable(UpgradeSymbols.IsToActivex).apply(env.lookupVariable(UpgradeSymbols.ControlType).crossCons(Compound.nil), null, globals))))).forceAllSolutions();
            }
            // cond2 holds when IsNull answers FALSE for Info, meaning extracted text is present
            // and goes on to be filtered.
            bool cond2 = env.lookupVariable(UpgradeSymbols.IsNull).apply(env.lookupVariable(UpgradeSymbols.Info).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE;
            if ((cond2))
            {
                return FilterExtractedInfo(env, globals);
            }
            else
            {
                // Segment is applied to an empty argument list, and whatever it returns is the
                // rule's result. Because the binding step succeeded, apply does not use its
                // fallback here.
                return env.lookupVariable(UpgradeSymbols.Segment).apply(Compound.nil, null, globals);
            }
        }

        /// <summary>
        /// Parses Info back into an expression with ReadFromString and evaluates it against
        /// env.optimize(). It spreads the evaluated list into Segment and passes that, with
        /// ControlType, to FilterExtractedDesignControlPropertyValues. The inhibit flag stays TRUE
        /// for the whole evaluation, so a FullControlTextBody reached from the evaluated text skips
        /// the feeder instead of extracting again.
        /// </summary>
        public Flowable FilterExtractedInfo(Environment env, Globals globals)
        {
            // This must be set before the evaluation in the next statement. The result is kept in
            // ResultSymbol so the flag can be cleared before it is returned.
            env.setVariable(UpgradeSymbols.BinaryPropertiesInhibitExtraction, Globals.TRUE).forceAllSolutions();
            ((Sexp)env.defineVariable(UpgradeSymbols.ResultSymbol, env.lookupVariable(UpgradeSymbols.FilterExtractedDesignControlPropertyValues).apply(env.lookupVariable(UpgradeSymbols.ControlType).crossCons(env.lookupVariable(UpgradeSymbols.Segment).apply(env.lookupVariable(UpgradeSymbols.Eval).apply(env.lookupVariable(UpgradeSymbols.ReadFromString).apply(env.lookupVariable(UpgradeSymbols.Info).crossCons(Compound.nil), null, globals).crossCons(((Sexp)env.optimize()).crossCons(Compound.nil)), null, globals).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
            // The flag is cleared only after ResultSymbol has been forced, which restores
            // extraction for later calls.
            env.setVariable(UpgradeSymbols.BinaryPropertiesInhibitExtraction, Globals.FALSE).forceAllSolutions();
            return env.lookupVariable(UpgradeSymbols.ResultSymbol);
        }

        /// <summary>
        /// Resumed via label 7 with the value of BinaryPropertiesInhibitExtraction. A symbolic
        /// value cannot be tested as a condition and throws. FALSE defers to PreProcessingPhase
        /// through label 6, and any other value is returned unchanged, so the OR stops at the first
        /// non-FALSE operand.
        /// </summary>
        public Flowable InhibitOrPreProcessing(Sexp arg, Environment env, Globals globals)
        {
            {
                bool cond0 = arg.symbolicP();
                if ((cond0))
                {
                    throw new UnknownErrorException("Condition not reducible to constant");
                }
            }
            {
                bool cond1 = (arg == Globals.FALSE);
                if ((cond1))
                {
                    // PreProcessingPhase is looked up only on this FALSE branch, which makes it
                    // the second operand of the OR.
                    Flowable cont2 = env.lookupVariable(UpgradeSymbols.PreProcessingPhase);
                    RuleStream defobj3 = this;
                    int mylabel4 = 6;
                    object[] mylocalstate5 = new object[2];
                    mylocalstate5[0] = env;
                    mylocalstate5[1] = globals;
                    return cont2.flatmap(new GenericInternalFunction(defobj3, mylabel4, mylocalstate5));
                }
                else
                {
                    return (arg);
                }
            }
        }

        /// <summary>
        /// The second operand of that OR, resumed via label 6 with the value of PreProcessingPhase.
        /// Like InhibitOrPreProcessing, it rejects a symbolic value. Otherwise it returns its
        /// argument, FALSE included, so the OR's result is exactly this value.
        /// </summary>
        public Flowable CheckPreProcessing(Sexp arg, Environment env, Globals globals)
        {
            {
                bool cond0 = arg.symbolicP();
                if ((cond0))
                {
                    throw new UnknownErrorException("Condition not reducible to constant");
                }
            }
            {
                bool cond1 = (arg == Globals.FALSE);
                if ((cond1))
                {
                    return Globals.FALSE;
                }
                else
                {
                    return (arg);
                }
            }
        }

        /// <summary>
        /// Matches rule 1's arguments. The first must be of TdbDate or TdbTime type, and the rest
        /// must be one segment of properties. The type match runs first, then label 4 resumes each
        /// resulting frame in MatchPropertyListArg with the remaining arguments. An empty argument
        /// list yields theEmptyStream.
        /// </summary>
        public Flowable BindCaptionFilterArgs(Compound exp, Environment env, Globals globals)
        {
            Frame aframe = PairFrame.nil;
            if (exp != Compound.nil)
            {
                Flowable cont0 = MatchDateOrTimeType(exp.car, aframe, env, globals);
                RuleStream defobj1 = this;
                int mylabel2 = 4;
                object[] mylocalstate3 = new object[3];
                // Only the argument tail, env and globals are saved here. The frame produced by
                // the type match arrives later as the resumed value.
                mylocalstate3[0] = exp.cdr;
                mylocalstate3[1] = env;
                mylocalstate3[2] = globals;
                return cont0.flatmap(new GenericInternalFunction(defobj1, mylabel2, mylocalstate3));
            }
            else
            {
                return (KStream.theEmptyStream);
            }
        }

        /// <summary>
        /// Requires exactly one remaining argument. An empty list fails, and so does a list with a
        /// second element.
        /// </summary>
        public Flowable MatchPropertyListArg(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            bool cond0 = (exp == Compound.nil || exp.cdr != Compound.nil);
            if ((cond0))
            {
                return KStream.theEmptyStream;
            }
            return MatchPropertySegment(exp.car, cframe, env, globals);
        }

        /// <summary>
        /// The argument must already be a SegmentAtom, whose list of entries is what the property
        /// search walks. Any other atom or compound fails.
        /// </summary>
        public Flowable MatchPropertySegment(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is SegmentAtom)
            {
                return MatchProperties(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Starts the search with the segment start and the scan position both at the head of the
        /// list, so Props1 begins empty.
        /// </summary>
        public Flowable MatchProperties(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchPropertiesFrom(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Finds each entry that MatchCaptionItem accepts and binds the entries before it as
        /// Props1. seg spans from iseg up to, but not including, exp, and setEnd widens it as the
        /// scan skips non-matching entries. Example: in (a b c) with only b matching, Props1 is (a)
        /// and Props2 is (c).
        /// </summary>
        public Flowable MatchPropertiesFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame aframe = cframe;
            Flowable compcond0 = null;
            // cframe's Props1 binding holds this same seg object, so a later setEnd changes what
            // that binding sees. Returning at once after a match keeps it at the matched position.
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.Props1, seg));
            while ((exp != Compound.nil))
            {
                compcond0 = MatchCaptionItem(exp, cframe, env, globals);
                bool cond1 = (compcond0 != KStream.theEmptyStream);
                if ((cond1))
                {
                    RuleStream defobj2 = this;
                    int mylabel3 = 3;
                    object[] mylocalstate4 = new object[5];
                    mylocalstate4[0] = exp;
                    mylocalstate4[1] = iseg;
                    mylocalstate4[2] = aframe;
                    mylocalstate4[3] = env;
                    mylocalstate4[4] = globals;
                    // The promise resumes as label 3 one entry further on, starting from aframe.
                    // aframe lacks this call's Props1 binding, so the resumed call binds a fresh,
                    // longer prefix, and later matches arrive lazily through the interleave.
                    return compcond0.interleave(new GenericPromise(defobj2, mylabel3, mylocalstate4));
                }
                exp = exp.cdr;
                seg.setEnd(exp);
            }
            // This is reached only once the list is exhausted. With exp nil, MatchCaptionItem
            // returns theEmptyStream, so a list with no matching entry fails.
            return MatchCaptionItem(exp, cframe, env, globals);
        }

        /// <summary>
        /// Tests the entry at exp against the caption pattern. Through label 2 it then binds
        /// everything after that entry as Props2 in each resulting frame.
        /// </summary>
        public Flowable MatchCaptionItem(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                Flowable cont0 = MatchCaptionEntry(exp.car, cframe, env, globals);
                RuleStream defobj1 = this;
                int mylabel2 = 2;
                object[] mylocalstate3 = new object[3];
                mylocalstate3[0] = exp.cdr;
                mylocalstate3[1] = env;
                mylocalstate3[2] = globals;
                return cont0.flatmap(new GenericInternalFunction(defobj1, mylabel2, mylocalstate3));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Reached through label 2 with the entries that follow the matched caption entry.
        /// </summary>
        public Flowable BindPropertiesRemaining(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindPropertiesTail(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Props2 covers the entries from exp to the end of the list.
        /// </summary>
        public Flowable BindPropertiesTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(UpgradeSymbols.Props2, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Accepts an entry whose functor is BeginPropertyMarker and passes its arguments on. A
        /// null from the functor check becomes theEmptyStream.
        /// </summary>
        public Flowable MatchCaptionEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.BeginPropertyMarker);
            if (exp != null)
            {
                return MatchCaptionEntryArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The marker entry's first argument must equal CaptionName under equalp, and the arguments
        /// after it are bound as Rest.
        /// </summary>
        public Flowable MatchCaptionEntryArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            bool cond0 = (exp == Compound.nil || !exp.car.equalp((Sexp)VbLiteralAtoms.CaptionName));
            if ((cond0))
            {
                return KStream.theEmptyStream;
            }
            exp = exp.cdr;
            return BindCaptionRest(exp, exp, cframe, env, globals);
        }

        public Flowable BindCaptionRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe.addBinding(new Binding(UpgradeSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Tries the date type first and, through a promise resumed as label 1, the time type,
        /// interleaving the two streams. Both alternatives start from the incoming frame aframe,
        /// and each yields at most one frame binding ControlType to the argument.
        /// </summary>
        public Flowable MatchDateOrTimeType(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame aframe = cframe;
            Flowable compcond0 = null;
            compcond0 = MatchDateType(exp, cframe, env, globals);
            Flowable cont1 = compcond0;
            RuleStream defobj2 = this;
            int mylabel3 = 1;
            object[] mylocalstate4 = new object[4];
            mylocalstate4[0] = exp;
            mylocalstate4[1] = aframe;
            mylocalstate4[2] = env;
            mylocalstate4[3] = globals;
            return cont1.interleave(new GenericPromise(defobj2, mylabel3, mylocalstate4));
        }

        /// <summary>
        /// Binds ControlType to the argument only when AMHelper.isType accepts it as TdbTime.
        /// Otherwise it returns theEmptyStream.
        /// </summary>
        public Flowable MatchTimeType(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            {
                bool cond0 = AMHelper.isType(UpgradeSymbols.TdbTime, exp, env, globals);
                if ((cond0))
                {
                    cframe = cframe.addBinding(new Binding(UpgradeSymbols.ControlType, exp));
                }
                else
                {
                    return (KStream.theEmptyStream);
                }
            }
            {
                return (cframe);
            }
        }

        /// <summary>
        /// Same as MatchTimeType, but the argument is tested against TdbDate.
        /// </summary>
        public Flowable MatchDateType(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            {
                bool cond0 = AMHelper.isType(UpgradeSymbols.TdbDate, exp, env, globals);
                if ((cond0))
                {
                    cframe = cframe.addBinding(new Binding(UpgradeSymbols.ControlType, exp));
                }
                else
                {
                    return (KStream.theEmptyStream);
                }
            }
            {
                return (cframe);
            }
        }

        /// <summary>
        /// Rule 1's body. It passes ControlType and a Segment built from Props1 followed by Props2
        /// to FilterExtractedDesignControlPropertyValues, so the filter sees the property list
        /// without the matched Caption entry.
        /// </summary>
        public Flowable CaptionFilterBody(Environment env, Globals globals)
        {
            return env.lookupVariable(UpgradeSymbols.FilterExtractedDesignControlPropertyValues).apply(env.lookupVariable(UpgradeSymbols.ControlType).crossCons(env.lookupVariable(UpgradeSymbols.Segment).apply(env.lookupVariable(UpgradeSymbols.Props1).crossAppend(env.lookupVariable(UpgradeSymbols.Props2).crossAppend(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
        }

        /// <summary>
        /// Matches rule 0's arguments. The first must be of TdbGridGrid type and is bound as
        /// ControlType, and exactly one more argument must follow. That argument is matched with a
        /// GridSplitsMatcher through MatchSchArgs, and the results are flatmapped through
        /// SchMatcherInternalFunction with UpgradeSymbols.Sch.
        /// </summary>
        public Flowable BindGridArgs(Compound exp, Environment env, Globals globals)
        {
            Frame aframe = PairFrame.nil;
            {
                bool cond0 = (exp == Compound.nil);
                if ((cond0))
                {
                    return KStream.theEmptyStream;
                }
                else
                {
                    bool cond1 = AMHelper.isType(UpgradeSymbols.TdbGridGrid, exp.car, env, globals);
                    if ((cond1))
                    {
                        aframe = aframe.addBinding(new Binding(UpgradeSymbols.ControlType, exp.car));
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                    exp = exp.cdr;
                }
            }
            {
                bool cond2 = (exp == Compound.nil || exp.cdr != Compound.nil);
                if ((cond2))
                {
                    return KStream.theEmptyStream;
                }
                else
                {
                    // aframe already holds ControlType, so every frame coming out of this match
                    // carries it alongside the grid bindings.
                    return new MatchSchArgs().apply(new SchMatcherFuncList(new GridSplitsMatcher(env), null), exp.car, aframe, env, globals).flatmap(new SchMatcherInternalFunction(UpgradeSymbols.Sch, new SchMatcherFuncList(new GridSplitsMatcher(env), null), exp.car, env));
                }
            }
        }

        /// <summary>
        /// Rule 0's body. It rebuilds the Splits marker entry from TypeSymbol, Props1, an inner
        /// marker entry (NameSymbol, Type2, Props3, Props4) and Props2. It passes that entry with
        /// Sch to CaretOperator, then passes the result with ControlType to
        /// FilterExtractedDesignControlPropertyValues. Neither Props5 nor the Columns entry matched
        /// between Props3 and Props4 is put back, so the filter sees the split without its Columns
        /// entry.
        /// </summary>
        public Flowable GridBody(Environment env, Globals globals)
        {
            return env.lookupVariable(UpgradeSymbols.FilterExtractedDesignControlPropertyValues).apply(env.lookupVariable(UpgradeSymbols.ControlType).crossCons(env.lookupVariable(UpgradeSymbols.CaretOperator).apply(env.lookupVariable(UpgradeSymbols.Sch).crossCons(env.lookupVariable(UpgradeSymbols.BeginPropertyMarker).apply(((Sexp)VbLiteralAtoms.SplitsName).crossCons(env.lookupVariable(UpgradeSymbols.TypeSymbol).crossCons(env.lookupVariable(UpgradeSymbols.Props1).crossAppend(env.lookupVariable(UpgradeSymbols.BeginPropertyMarker).apply(env.lookupVariable(UpgradeSymbols.NameSymbol).crossCons(env.lookupVariable(UpgradeSymbols.Type2).crossCons(env.lookupVariable(UpgradeSymbols.Props3).crossAppend(env.lookupVariable(UpgradeSymbols.Props4).crossAppend(Compound.nil)))), null, globals).crossCons(env.lookupVariable(UpgradeSymbols.Props2).crossAppend(Compound.nil))))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
        }

        /// <summary>
        /// Resumes a suspended step by its label. Labels 7, 6, 4, 3, 2 and 1 continue the inhibit
        /// test or the matching, using the saved state and the value arg. Labels 5 and 0 adjoin the
        /// matched frame to the closure environment and run the caption or grid body for it, with
        /// globals as their only saved state.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable ret = null;
            switch (label)
            {
                case (7):
                    ret = (InhibitOrPreProcessing(arg, (Environment)state[0], (Globals)state[1]));
                    break;

                case (6):
                    ret = (CheckPreProcessing(arg, (Environment)state[0], (Globals)state[1]));
                    break;

                case (5):
                    // The head of arg is the matched frame, and it is adjoined to the closure's
                    // own env rather than to a saved environment.
                    InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                    ret = (CaptionFilterBody(InternalFunction.addjoinresult, (Globals)state[0]));
                    break;

                case (4):
                    ret = (MatchPropertyListArg((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]));
                    break;

                case (3):
                    // Label 3 moves past the entry that just matched, reusing iseg and the frame
                    // saved before Props1 was bound.
                    ret = (MatchPropertiesFrom(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]));
                    break;

                case (2):
                    ret = (BindPropertiesRemaining((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]));
                    break;

                case (1):
                    // Label 1 ignores arg and starts the time alternative from the saved frame.
                    ret = (MatchTimeType((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]));
                    break;

                case (0):
                    InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                    ret = (GridBody(InternalFunction.addjoinresult, (Globals)state[0]));
                    break;
            }
            return (ret);
        }

        /// <summary>
        /// Selects the rule apply runs: 0 matches a TdbGridGrid control, 1 a date or time control,
        /// 2 takes six positional keys, and 3 takes a control name and type.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// globals is accepted but not stored, so only cid and the base class's env are kept.
        /// </summary>
        public RuleStream(int cid, Environment env, Globals globals)
            : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Runs the rule chosen by closureid, and the binding step decides whether the call
        /// matched. Rules 3 and 2 always use the first frame. Rules 1 and 0 use only the first
        /// frame unless exp is CallXOperator, in which case they flatmap every frame through labels
        /// 5 and 0 so each match produces results.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable ret = null;
            Flowable compcond = null;
            switch (closureid)
            {
                case (3):
                    compcond = BindExtractedValuesArgs(args, env, globals);
                    {
                        bool cond1 = compcond != KStream.theEmptyStream;
                        if ((cond1))
                        {
                            ret = (ExtractedValuesBody(env.adjoin((Frame)(object)compcond.getHead()), globals));
                        }
                    }
                    break;
                case (2):
                    compcond = BindFullControlTextArgs(args, env, globals);
                    {
                        bool cond2 = compcond != KStream.theEmptyStream;
                        if ((cond2))
                        {
                            ret = (FullControlTextBody(env.adjoin((Frame)(object)compcond.getHead()), globals));
                        }
                    }
                    break;
                case (1):
                    compcond = BindCaptionFilterArgs(args, env, globals);
                    {
                        bool cond3 = compcond != KStream.theEmptyStream;
                        if ((cond3))
                        {
                            // exp is the operator this closure was applied under, and comparing it
                            // with CallXOperator picks between the single-frame and per-frame
                            // paths.
                            bool cond4 = (exp == UpgradeSymbols.CallXOperator);
                            if (!(cond4))
                            {
                                ret = (CaptionFilterBody(env.adjoin((Frame)(object)compcond.getHead()), globals));
                            }
                            else
                            {
                                Flowable cont5 = compcond;
                                RuleStream defobj6 = this;
                                int mylabel7 = 5;
                                object[] mylocalstate8 = new object[1];
                                mylocalstate8[0] = globals;
                                ret = (cont5.flatmap(new GenericInternalFunction(defobj6, mylabel7, mylocalstate8)));
                            }
                        }
                    }
                    break;
                case (0):
                    compcond = BindGridArgs(args, env, globals);
                    {
                        bool cond9 = compcond != KStream.theEmptyStream;
                        if ((cond9))
                        {
                            bool cond10 = (exp == UpgradeSymbols.CallXOperator);
                            if (!(cond10))
                            {
                                ret = (GridBody(env.adjoin((Frame)(object)compcond.getHead()), globals));
                            }
                            else
                            {
                                Flowable cont11 = compcond;
                                RuleStream defobj12 = this;
                                int mylabel13 = 0;
                                object[] mylocalstate14 = new object[1];
                                mylocalstate14[0] = globals;
                                ret = (cont11.flatmap(new GenericInternalFunction(defobj12, mylabel13, mylocalstate14)));
                            }
                        }
                    }
                    break;
            }
            {
                // A failed binding step is handled here for every rule. Under CallXOperator the
                // result is theEmptyStream. A symbol exp is returned as itself, and any other exp
                // throws OutOfTheLanguageException.
                bool cond15 = (compcond == KStream.theEmptyStream);
                if ((cond15))
                {
                    if (exp == UpgradeSymbols.CallXOperator)
                    {
                        ret = KStream.theEmptyStream;
                    }
                    else if (exp is SymbolAtom)
                    {
                        ret = exp;
                    }
                    else
                    {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// The copy keeps closureid and binds to the given env. globals is passed as null, which
        /// the constructor does not keep in any case.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new RuleStream(closureid, env, null);
        }

        /// <summary>
        /// Matches the grid's one argument as a Splits marker entry whose nested split entry
        /// contains a Columns entry. It binds TypeSymbol, NameSymbol, Type2 and the segments Props1
        /// to Props5. The search mirrors the caption search in RuleStream and resumes through this
        /// class's own call labels 0 to 3.
        /// </summary>
        [System.SerializableAttribute()]
        public class GridSplitsMatcher : SchMatcherFunc
        {
            private Environment env = null;

            public GridSplitsMatcher(Environment e)
            {
                env = e;
            }

            public Flowable MatchSplitsEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.BeginPropertyMarker);
                if (exp != null)
                {
                    return MatchSplitsEntryArgs(((Compound)exp).cdr, cframe, env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// The first argument must be SplitsName under equalp, and the second must be of
            /// TdbGridSplits type and is bound as TypeSymbol. The remaining arguments are searched
            /// for a split entry, and an entry with fewer than two arguments fails.
            /// </summary>
            public Flowable MatchSplitsEntryArgs(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                {
                    bool cond0 = (exp == Compound.nil || !exp.car.equalp((Sexp)VbLiteralAtoms.SplitsName));
                    if ((cond0))
                    {
                        return KStream.theEmptyStream;
                    }
                    exp = exp.cdr;
                }
                {
                    bool cond1 = (exp == Compound.nil);
                    if ((cond1))
                    {
                        return KStream.theEmptyStream;
                    }
                    bool cond2 = AMHelper.isType(UpgradeSymbols.TdbGridSplits, exp.car, env, globals);
                    if ((cond2))
                    {
                        cframe = cframe.addBinding(new Binding(UpgradeSymbols.TypeSymbol, exp.car));
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                    exp = exp.cdr;
                }
                return MatchSplitsPropertiesFrom(exp, exp, cframe, env, globals);
            }

            /// <summary>
            /// Same segment search as MatchPropertiesFrom. Props1 spans the entries before the
            /// matched split entry, label 3 resumes the scan after it from aframe, and an exhausted
            /// list yields theEmptyStream.
            /// </summary>
            public Flowable MatchSplitsPropertiesFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
            {
                Frame aframe = cframe;
                Flowable compcond0 = null;
                SegmentAtom seg = new SegmentAtom(iseg, exp);
                cframe = cframe.addBinding(new Binding(UpgradeSymbols.Props1, seg));
                while ((exp != Compound.nil))
                {
                    compcond0 = MatchSplitsItem(exp, cframe, env, globals);
                    bool cond1 = (compcond0 != KStream.theEmptyStream);
                    if ((cond1))
                    {
                        GridSplitsMatcher defobj2 = this;
                        int mylabel3 = 3;
                        object[] mylocalstate4 = new object[5];
                        mylocalstate4[0] = exp;
                        mylocalstate4[1] = iseg;
                        mylocalstate4[2] = aframe;
                        mylocalstate4[3] = env;
                        mylocalstate4[4] = globals;
                        return compcond0.interleave(new GenericPromise(defobj2, mylabel3, mylocalstate4));
                    }
                    exp = exp.cdr;
                    seg.setEnd(exp);
                }
                return MatchSplitsItem(exp, cframe, env, globals);
            }

            /// <summary>
            /// Through label 2, each frame from the split-entry match gets Props2 bound to the
            /// entries after that entry.
            /// </summary>
            public Flowable MatchSplitsItem(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                if (exp != Compound.nil)
                {
                    Flowable cont0 = MatchSplitEntry(exp.car, cframe, env, globals);
                    GridSplitsMatcher defobj1 = this;
                    int mylabel2 = 2;
                    object[] mylocalstate3 = new object[3];
                    mylocalstate3[0] = exp.cdr;
                    mylocalstate3[1] = env;
                    mylocalstate3[2] = globals;
                    return cont0.flatmap(new GenericInternalFunction(defobj1, mylabel2, mylocalstate3));
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }

            public Flowable BindSplitsRemaining(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                return BindSplitsTail(exp, exp, cframe, env, globals);
            }

            public Flowable BindSplitsTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
            {
                return cframe.addBinding(new Binding(UpgradeSymbols.Props2, new SegmentAtom(exp, Compound.nil)));
            }

            /// <summary>
            /// Accepts a nested BeginPropertyMarker entry found among the Splits arguments.
            /// </summary>
            public Flowable MatchSplitEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.BeginPropertyMarker);
                if (exp != null)
                {
                    return MatchSplitEntryArgs(((Compound)exp).cdr, cframe, env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// The first argument is bound as NameSymbol with no check, and the second must be of
            /// TdbGridSplit type and is bound as Type2. Example: for arguments n, t, x and a
            /// Columns marker entry, with t of TdbGridSplit type, NameSymbol is n and Type2 is t.
            /// Props3 becomes (x), and Props4 holds whatever follows the Columns entry.
            /// </summary>
            public Flowable MatchSplitEntryArgs(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                {
                    bool cond0 = (exp == Compound.nil);
                    if ((cond0))
                    {
                        return KStream.theEmptyStream;
                    }
                    cframe = cframe.addBinding(new Binding(UpgradeSymbols.NameSymbol, exp.car));
                    exp = exp.cdr;
                }
                {
                    bool cond1 = (exp == Compound.nil);
                    if ((cond1))
                    {
                        return KStream.theEmptyStream;
                    }
                    bool cond2 = AMHelper.isType(UpgradeSymbols.TdbGridSplit, exp.car, env, globals);
                    if ((cond2))
                    {
                        cframe = cframe.addBinding(new Binding(UpgradeSymbols.Type2, exp.car));
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                    exp = exp.cdr;
                }
                return MatchSplitPropertiesFrom(exp, exp, cframe, env, globals);
            }

            /// <summary>
            /// The same search one level down. Props3 holds the entries before the Columns entry,
            /// label 1 resumes after it from aframe, and label 0 binds Props4 to what follows it.
            /// </summary>
            public Flowable MatchSplitPropertiesFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
            {
                Frame aframe = cframe;
                Flowable compcond0 = null;
                SegmentAtom seg = new SegmentAtom(iseg, exp);
                cframe = cframe.addBinding(new Binding(UpgradeSymbols.Props3, seg));
                while ((exp != Compound.nil))
                {
                    compcond0 = MatchSplitItem(exp, cframe, env, globals);
                    bool cond1 = (compcond0 != KStream.theEmptyStream);
                    if ((cond1))
                    {
                        GridSplitsMatcher defobj2 = this;
                        int mylabel3 = 1;
                        object[] mylocalstate4 = new object[5];
                        mylocalstate4[0] = exp;
                        mylocalstate4[1] = iseg;
                        mylocalstate4[2] = aframe;
                        mylocalstate4[3] = env;
                        mylocalstate4[4] = globals;
                        return compcond0.interleave(new GenericPromise(defobj2, mylabel3, mylocalstate4));
                    }
                    exp = exp.cdr;
                    seg.setEnd(exp);
                }
                return MatchSplitItem(exp, cframe, env, globals);
            }

            /// <summary>
            /// Each frame from MatchColumnsEntry is resumed through label 0 with the entries after
            /// the Columns entry.
            /// </summary>
            public Flowable MatchSplitItem(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                if (exp != Compound.nil)
                {
                    Flowable cont0 = MatchColumnsEntry(exp.car, cframe, env, globals);
                    GridSplitsMatcher defobj1 = this;
                    int mylabel2 = 0;
                    object[] mylocalstate3 = new object[3];
                    mylocalstate3[0] = exp.cdr;
                    mylocalstate3[1] = env;
                    mylocalstate3[2] = globals;
                    return cont0.flatmap(new GenericInternalFunction(defobj1, mylabel2, mylocalstate3));
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }

            public Flowable BindSplitRemaining(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                return BindSplitTail(exp, exp, cframe, env, globals);
            }

            public Flowable BindSplitTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
            {
                return cframe.addBinding(new Binding(UpgradeSymbols.Props4, new SegmentAtom(exp, Compound.nil)));
            }

            public Flowable MatchColumnsEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.BeginPropertyMarker);
                if (exp != null)
                {
                    return MatchColumnsEntryArgs(((Compound)exp).cdr, cframe, env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// The Columns entry needs ColumnsName first under equalp and a TdbGridColumns-typed
            /// second argument. That type is checked but not bound, and the arguments after it
            /// become Props5.
            /// </summary>
            public Flowable MatchColumnsEntryArgs(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                {
                    bool cond0 = (exp == Compound.nil || !exp.car.equalp((Sexp)VbLiteralAtoms.ColumnsName));
                    if ((cond0))
                    {
                        return KStream.theEmptyStream;
                    }
                    exp = exp.cdr;
                }
                {
                    bool cond1 = (exp == Compound.nil);
                    if ((cond1))
                    {
                        return KStream.theEmptyStream;
                    }
                    bool cond2 = AMHelper.isType(UpgradeSymbols.TdbGridColumns, exp.car, env, globals);
                    if (!(cond2))
                    {
                        return KStream.theEmptyStream;
                    }
                    exp = exp.cdr;
                }
                return BindColumnsTail(exp, exp, cframe, env, globals);
            }

            public Flowable BindColumnsTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
            {
                return cframe.addBinding(new Binding(UpgradeSymbols.Props5, new SegmentAtom(exp, Compound.nil)));
            }

            /// <summary>
            /// Labels 3 and 1 resume the splits and split searches one entry further on. Labels 2
            /// and 0 bind Props2 and Props4 to the entries after a match, taking the matched frame
            /// as arg.
            /// </summary>
            public override Flowable call(int label, object[] state, Sexp arg)
            {
                Flowable ret = null;
                switch (label)
                {
                    case (3):
                        ret = (MatchSplitsPropertiesFrom(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]));
                        break;

                    case (2):
                        ret = (BindSplitsRemaining((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]));
                        break;

                    case (1):
                        ret = (MatchSplitPropertiesFrom(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]));
                        break;

                    case (0):
                        ret = (BindSplitRemaining((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]));
                        break;
                }
                return (ret);
            }

            /// <summary>
            /// The SchMatcherFunc entry point, which delegates to MatchSplitsEntry with the same
            /// frame and environment.
            /// </summary>
            public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                return MatchSplitsEntry(exp, cframe, env, globals);
            }
        }
    }
}
