/*
 * Rewrites property expressions through four rule bodies, chosen by closureid in apply: text
 * alignment, alignment, selection alignment and mouse pointer. Each path first matches the
 * argument list into a Frame of bindings and adjoins it to the captured Environment. It then
 * builds its result by looking up operator symbols such as AssignSymbol, DotKeywordSymbol and
 * MarkConstantSymbol in that environment and applying them to lists made with crossCons. Value
 * choice runs a chain of matchers, each returning a Frame on success or KStream.theEmptyStream on
 * failure; the first success picks the output, and a fallback handles the rest. The selection
 * alignment and pointer matchers defer an Id-form test into a GenericPromise whose integer label
 * call routes back here, and one-element argument lists are cached lazily in static
 * VbConstantMappings fields shared by all methods.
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

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq {

    /// <summary>
    /// A ClosureAtom whose closureid picks one of four rule bodies in apply; getcopy keeps that id
    /// when rebinding to another Environment. Every Match method returns either a Frame or
    /// KStream.theEmptyStream, and callers tell them apart only by reference comparison with
    /// theEmptyStream. The captured environment lives in the ClosureAtom base, which receives it
    /// from the constructor.
    /// </summary>
    [System.Serializable]
    public class RuleClosure : ClosureAtom {
        /// <summary>
        /// Binds the three arguments of the text-align rule by position: the first to XSymbol, the
        /// second to ZSymbol, the third to PropertyNameSymbol. For args (a b c) the frame holds
        /// X=a, Z=b, PropertyName=c. Any other length, an empty list included, returns
        /// KStream.theEmptyStream, so apply falls through to its non-match handling.
        /// </summary>
        public Flowable MatchTextAlignArguments(Compound exp, Environment env, Globals globals) {
            // Bindings are added to an empty PairFrame, and frame is reassigned from each
            // addBinding call, so the returned Frame is the one that carries all three bindings.
            Frame frame = PairFrame.nil;
            if (exp.Length() == 3) {
                frame = frame.addBinding(new Binding(RuleSymbols.XSymbol, (Flowable)exp.car));
                // Moving exp to its cdr after each binding brings the next argument into car;
                // leaving out one of these steps would bind the same element to two symbols.
                exp = exp.cdr;
                frame = frame.addBinding(new Binding(RuleSymbols.ZSymbol, (Flowable)exp.car));
                exp = exp.cdr;
                frame = frame.addBinding(new Binding(RuleSymbols.PropertyNameSymbol, (Flowable)exp.car));
                exp = exp.cdr;
                // The Frame itself is returned as the Flowable result; apply casts its getHead()
                // back to Frame before adjoining it to env.
                return frame;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Builds up to two statements and joins them with SeqSymbol. It first binds NewValue to
        /// the forced result of TextAlignValue, then binds CheckOrTextAlignStatement to an
        /// assignment of NewValue to the member X-&gt;PropertyName, built with ArrowResSymbol,
        /// DotKeywordSymbol and IdKeywordSymbol. Only in design mode does it add a second
        /// assignment to X's TextAlign member, whose value depends on X's Style and Picture design
        /// properties; outside design mode that second statement is Compound.nil.
        /// </summary>
        public Flowable ConvertTextAlign(Environment env, Globals globals) {
            ((Sexp)env.defineVariable(RuleSymbols.NewValueSymbol, TextAlignValue(env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(RuleSymbols.CheckOrTextAlignStatementSymbol, env.lookupVariable(RuleSymbols.AssignSymbol).apply(env.lookupVariable(RuleSymbols.DotKeywordSymbol).apply(env.lookupVariable(RuleSymbols.ArrowResSymbol).apply(env.lookupVariable(RuleSymbols.XSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(env.lookupVariable(RuleSymbols.PropertyNameSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(RuleSymbols.NewValueSymbol).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
            // textAlignStatement ends up as one of three outcomes: a Style-dependent assignment, a
            // MiddleLeft assignment, or Compound.nil. Both earlier defineVariable calls were
            // forced with forceAllSolutions, so NewValueSymbol and CheckOrTextAlignStatementSymbol
            // are bound before the code below looks them up.
            Flowable textAlignStatement;
            // The design-mode flag is read as a truth value: any head other than Globals.FALSE
            // counts as true. Each predicate test in this class compares the head against
            // Globals.FALSE in the same way.
            if (env.lookupVariable(RuleSymbols.IsDesignModeSymbol).getHead() != Globals.FALSE) {
                // X's Style design property is fetched with GetDesignPropertyValueSymbol and
                // compared with VbConstantMappings.OneValue through EqualSymbol. Only when they
                // are equal does the Picture property choose between two alignments; otherwise the
                // else branch assigns MiddleLeft.
                if (env.lookupVariable(RuleSymbols.EqualSymbol).apply(env.lookupVariable(RuleSymbols.GetDesignPropertyValueSymbol).apply(env.lookupVariable(RuleSymbols.XSymbol).crossCons(VbConstantMappings.Style.crossCons(Compound.nil)), null, globals).crossCons(VbConstantMappings.OneValue.crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE) {
                    // target is the member access X->TextAlign. The (TextAlign) argument list is
                    // cached in CompoundRule6 on first use and reused by the else branch below, so
                    // both branches assign to the same member form.
                    Flowable target = env.lookupVariable(RuleSymbols.DotKeywordSymbol).apply(env.lookupVariable(RuleSymbols.ArrowResSymbol).apply(env.lookupVariable(RuleSymbols.XSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply((VbConstantMappings.CompoundRule6 ?? (VbConstantMappings.CompoundRule6 = new Compound(VbConstantMappings.TextAlign, Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals);
                    Flowable value;
                    // NullPredicateSymbol tests X's Picture design property; a non-FALSE answer
                    // selects MiddleCenter, anything else BottomCenter.
                    if (env.lookupVariable(RuleSymbols.NullPredicateSymbol).apply(env.lookupVariable(RuleSymbols.GetDesignPropertyValueSymbol).apply(env.lookupVariable(RuleSymbols.XSymbol).crossCons(VbConstantMappings.Picture.crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE) {
                        // MarkConstantSymbol wraps the Id of
                        // SystemDrawingContentAlignmentMiddleCenter; CompoundRule168 is the same
                        // cached list TextAlignValue uses for its TwoValue case.
                        value = env.lookupVariable(RuleSymbols.MarkConstantSymbol).apply(env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply((VbConstantMappings.CompoundRule168 ?? (VbConstantMappings.CompoundRule168 = new Compound(VbConstantMappings.SystemDrawingContentAlignmentMiddleCenter, Compound.nil))), null, globals).crossCons(Compound.nil), null, globals);
                    } else {
                        // Reached when Picture is not null: the value is the marked
                        // SystemDrawingContentAlignmentBottomCenter Id, cached in CompoundRule5.
                        value = env.lookupVariable(RuleSymbols.MarkConstantSymbol).apply(env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply((VbConstantMappings.CompoundRule5 ?? (VbConstantMappings.CompoundRule5 = new Compound(VbConstantMappings.SystemDrawingContentAlignmentBottomCenter, Compound.nil))), null, globals).crossCons(Compound.nil), null, globals);
                    }
                    // The assignment receives the two-element list (target value), built right to
                    // left with crossCons onto Compound.nil.
                    textAlignStatement = env.lookupVariable(RuleSymbols.AssignSymbol).apply(target.crossCons(value.crossCons(Compound.nil)), null, globals);
                } else {
                    // Style differs from OneValue: the TextAlign member is assigned the marked
                    // SystemDrawingContentAlignmentMiddleLeft Id. CompoundRule169 is shared with
                    // the ZeroValue case of TextAlignValue.
                    textAlignStatement = env.lookupVariable(RuleSymbols.AssignSymbol).apply(env.lookupVariable(RuleSymbols.DotKeywordSymbol).apply(env.lookupVariable(RuleSymbols.ArrowResSymbol).apply(env.lookupVariable(RuleSymbols.XSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply((VbConstantMappings.CompoundRule6 ?? (VbConstantMappings.CompoundRule6 = new Compound(VbConstantMappings.TextAlign, Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(RuleSymbols.MarkConstantSymbol).apply(env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply((VbConstantMappings.CompoundRule169 ?? (VbConstantMappings.CompoundRule169 = new Compound(VbConstantMappings.SystemDrawingContentAlignmentMiddleLeft, Compound.nil))), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
                }
            } else {
                // Outside design mode no TextAlign statement is built, and Compound.nil marks its
                // absence.
                textAlignStatement = Compound.nil;
            }
            ((Sexp)env.defineVariable(RuleSymbols.TextAlignStatementSymbol, textAlignStatement)).forceAllSolutions();
            // Seq gets CheckOrTextAlignStatement consed in front, while TextAlignStatement is
            // joined with crossAppend rather than crossCons, so the Compound.nil of the
            // non-design-mode branch is appended instead of being added as an element.
            return env.lookupVariable(RuleSymbols.SeqSymbol).apply(env.lookupVariable(RuleSymbols.CheckOrTextAlignStatementSymbol).crossCons(env.lookupVariable(RuleSymbols.TextAlignStatementSymbol).crossAppend(Compound.nil)), null, globals);
        }
        /// <summary>
        /// Maps the integer literal in Z to a marked content-alignment constant.
        /// GetIntLiteralValueSymbol is applied to Z, and only the head of its result is matched.
        /// Three tests run in order: ZeroValue gives MiddleLeft, OneValue gives MiddleRight,
        /// TwoValue gives MiddleCenter. For a literal equal to OneValue, MatchTextAlignZero returns
        /// theEmptyStream, MatchTextAlignOne returns cframe, and the marked MiddleRight Id is
        /// returned. A head that matches none of the three goes to TextAlignDefault.
        /// </summary>
        public Flowable TextAlignValue(Environment env, Globals globals) {
            Sexp exp = env.lookupVariable(RuleSymbols.GetIntLiteralValueSymbol).apply(env.lookupVariable(RuleSymbols.ZSymbol).crossCons(Compound.nil), null, globals).getHead();
            // frame holds whatever the most recent matcher returned; success is recognised only by
            // it being an object other than KStream.theEmptyStream.
            Flowable frame = null;
            // cframe starts empty and is passed to each matcher, which returns it unchanged on
            // success, so these value tests add no bindings.
            Frame cframe = PairFrame.nil;
            if ((frame = MatchTextAlignZero(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                // The matched frame, here the empty cframe, is adjoined before the result is
                // built, so the lookups below run in the extended environment.
                env = env.adjoin((Frame)frame.getHead());
                // Output for ZeroValue: the MiddleLeft Id wrapped by MarkConstantSymbol, using the
                // cached CompoundRule169 list.
                return env.lookupVariable(RuleSymbols.MarkConstantSymbol).apply(env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply((VbConstantMappings.CompoundRule169 ?? (VbConstantMappings.CompoundRule169 = new Compound(VbConstantMappings.SystemDrawingContentAlignmentMiddleLeft, Compound.nil))), null, globals).crossCons(Compound.nil), null, globals);

            } else if ((frame = MatchTextAlignOne(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)frame.getHead());
                // Output for OneValue: the marked SystemDrawingContentAlignmentMiddleRight Id from
                // CompoundRule167.
                return env.lookupVariable(RuleSymbols.MarkConstantSymbol).apply(env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply((VbConstantMappings.CompoundRule167 ?? (VbConstantMappings.CompoundRule167 = new Compound(VbConstantMappings.SystemDrawingContentAlignmentMiddleRight, Compound.nil))), null, globals).crossCons(Compound.nil), null, globals);

            } else if ((frame = MatchTextAlignTwo(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)frame.getHead());
                // Output for TwoValue: the marked MiddleCenter Id, the same cached list
                // ConvertTextAlign uses when Picture is null.
                return env.lookupVariable(RuleSymbols.MarkConstantSymbol).apply(env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply((VbConstantMappings.CompoundRule168 ?? (VbConstantMappings.CompoundRule168 = new Compound(VbConstantMappings.SystemDrawingContentAlignmentMiddleCenter, Compound.nil))), null, globals).crossCons(Compound.nil), null, globals);

            }
            // No test matched: an empty PairFrame is adjoined, as in the matched branches, before
            // the default conversion runs.
            frame = PairFrame.nil;
            env = env.adjoin((Frame)frame.getHead());
            // TextAlignDefault reads ZSymbol from this environment, so Z must still be bound from
            // MatchTextAlignArguments.
            return TextAlignDefault(env, globals);
        }
        /// <summary>
        /// Handles a Z that none of the three value tests recognised. It first applies the
        /// UseRuleSymbol operation of the object bound to SelectiveRulesManagerSymbol to the list
        /// (Statement AlignmentConversionRule) and forces it, so that step runs before the result
        /// is built. It then returns a Funcall of the AlignmentConversion Id whose remaining
        /// arguments are Horizontal, ContentMiddle and Z forced to the AlignmentConstants type.
        /// </summary>
        public Flowable TextAlignDefault(Environment env, Globals globals) {
            // CompoundRule8 caches the two-element list (Statement AlignmentConversionRule), which
            // ConvertAlignment also uses.
            MUtils.the_sexecuting(RuleSymbols.UseRuleSymbol, env.lookupVariable(RuleSymbols.SelectiveRulesManagerSymbol)).apply((VbConstantMappings.CompoundRule8 ?? (VbConstantMappings.CompoundRule8 = new Compound(VbConstantMappings.Statement, new Compound(VbConstantMappings.AlignmentConversionRule, Compound.nil)))), null, globals).forceAllSolutions();
            // Built right to left, the Funcall argument list is (Id(AlignmentConversion)
            // Horizontal ContentMiddle ForceType(Type(AlignmentConstants), Z)).
            return env.lookupVariable(RuleSymbols.FuncallSymbol).apply(env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply((VbConstantMappings.CompoundRule7 ?? (VbConstantMappings.CompoundRule7 = new Compound(VbConstantMappings.AlignmentConversion, Compound.nil))), null, globals).crossCons(VbConstantMappings.Horizontal.crossCons(VbConstantMappings.ContentMiddle.crossCons(env.lookupVariable(RuleSymbols.ForceTypeSymbol).apply(env.lookupVariable(RuleSymbols.TypeSymbol).apply((VbConstantMappings.CompoundRule170 ?? (VbConstantMappings.CompoundRule170 = new Compound(VbConstantMappings.AlignmentConstants, Compound.nil))), null, globals).crossCons(env.lookupVariable(RuleSymbols.ZSymbol).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)))), null, globals);
        }
        /// <summary>
        /// MatchTextAlignTwo, One and Zero are plain equalp tests against one VbConstantMappings
        /// constant, returning cframe on a match and theEmptyStream otherwise. Unlike the pointer
        /// and selection matchers they have no deferred Id form, so only the literal value is
        /// accepted.
        /// </summary>
        public Flowable MatchTextAlignTwo(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if (expr.equalp(VbConstantMappings.TwoValue)) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Same test against VbConstantMappings.OneValue; TextAlignValue tries it second.
        /// </summary>
        public Flowable MatchTextAlignOne(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if (expr.equalp(VbConstantMappings.OneValue)) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Same test against VbConstantMappings.ZeroValue; TextAlignValue tries it first, so a head
        /// equal to ZeroValue never reaches the other two tests.
        /// </summary>
        public Flowable MatchTextAlignZero(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if (expr.equalp(VbConstantMappings.ZeroValue)) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds the two arguments of the alignment rule: the first to XSymbol, the second to
        /// PropertyNameSymbol. For args (a b) the frame holds X=a, PropertyName=b. Any other length
        /// returns KStream.theEmptyStream, and apply treats the call as unmatched.
        /// </summary>
        public Flowable MatchAlignmentArguments(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            if (exp.Length() == 2) {
                frame = frame.addBinding(new Binding(RuleSymbols.XSymbol, (Flowable)exp.car));
                exp = exp.cdr;
                // After the cdr step exp starts at the second argument, which becomes
                // PropertyName.
                frame = frame.addBinding(new Binding(RuleSymbols.PropertyNameSymbol, (Flowable)exp.car));
                exp = exp.cdr;
                return frame;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Registers the AlignmentConversionRule statement rule through the selective rules
        /// manager, as TextAlignDefault does, then wraps the existing member access
        /// X-&gt;PropertyName in a Funcall of AlignmentConversion. The two constants come as
        /// ContentMiddle then Horizontal, the reverse of the order in TextAlignDefault, and the
        /// last argument is the member access rather than a typed Z.
        /// </summary>
        public Flowable ConvertAlignment(Environment env, Globals globals) {
            // forceAllSolutions runs the rule registration before the Funcall expression is built
            // and returned.
            MUtils.the_sexecuting(RuleSymbols.UseRuleSymbol, env.lookupVariable(RuleSymbols.SelectiveRulesManagerSymbol)).apply((VbConstantMappings.CompoundRule8 ?? (VbConstantMappings.CompoundRule8 = new Compound(VbConstantMappings.Statement, new Compound(VbConstantMappings.AlignmentConversionRule, Compound.nil)))), null, globals).forceAllSolutions();
            // The resulting argument list is (Id(AlignmentConversion) ContentMiddle Horizontal
            // Dot(ArrowRes(X), Id(PropertyName))).
            return env.lookupVariable(RuleSymbols.FuncallSymbol).apply(env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply((VbConstantMappings.CompoundRule7 ?? (VbConstantMappings.CompoundRule7 = new Compound(VbConstantMappings.AlignmentConversion, Compound.nil))), null, globals).crossCons(VbConstantMappings.ContentMiddle.crossCons(VbConstantMappings.Horizontal.crossCons(env.lookupVariable(RuleSymbols.DotKeywordSymbol).apply(env.lookupVariable(RuleSymbols.ArrowResSymbol).apply(env.lookupVariable(RuleSymbols.XSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(env.lookupVariable(RuleSymbols.PropertyNameSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)))), null, globals);
        }
        /// <summary>
        /// Accepts exactly one argument and binds it to AlignSymbol: the list must be non-nil and
        /// have nil as its cdr. An empty list, or two or more arguments, yields theEmptyStream.
        /// </summary>
        public Flowable MatchSelAlignmentArguments(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                frame = frame.addBinding(new Binding(RuleSymbols.AlignSymbol, (Flowable)exp.car));
                return frame;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// The selection alignment needs no setup step, so conversion goes straight to
        /// SelAlignmentValue with the environment that holds Align.
        /// </summary>
        public Flowable ConvertSelAlignment(Environment env, Globals globals) {
            return SelAlignmentValue(env, globals);
        }
        /// <summary>
        /// Turns Align into a marked, fully qualified HorizontalAlignment member. Left, Right and
        /// Center are tried in that order; each accepts a literal value (ZeroValue, OneValue or
        /// TwoValue) or an Id expression naming RtfLeft, RtfRight or RtfCenter. With no match, a
        /// constant Align goes to SelAlignmentDefault, and any other Align is returned wrapped in
        /// ForceType with the RichTextLib SelAlignmentConstants type.
        /// </summary>
        public Flowable SelAlignmentValue(Environment env, Globals globals) {
            // Only the head of Align's bound value is passed to the matchers.
            Sexp exp = (env.lookupVariable(RuleSymbols.AlignSymbol)).getHead();
            Flowable frame = null;
            Frame cframe = PairFrame.nil;
            // MatchSelAlignLeft interleaves a direct value test with a deferred Id test. Any
            // result other than theEmptyStream counts as a match here, and the head of that result
            // supplies the frame.
            if ((frame = MatchSelAlignLeft(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)frame.getHead());
                // The member path nests to the right: Dot(Id(SystemNamespace),
                // Dot(Id(WindowsForms), Dot(Id(HorizontalAlignment), Id(Left)))), then
                // MarkConstantSymbol wraps it. CompoundRule237, 236 and 12 are shared by all three
                // branches; only the innermost Id differs.
                return env.lookupVariable(RuleSymbols.MarkConstantSymbol).apply(env.lookupVariable(RuleSymbols.DotKeywordSymbol).apply(env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply((VbConstantMappings.CompoundRule237 ?? (VbConstantMappings.CompoundRule237 = new Compound(VbConstantMappings.SystemNamespace, Compound.nil))), null, globals).crossCons(env.lookupVariable(RuleSymbols.DotKeywordSymbol).apply(env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply((VbConstantMappings.CompoundRule236 ?? (VbConstantMappings.CompoundRule236 = new Compound(VbConstantMappings.WindowsForms, Compound.nil))), null, globals).crossCons(env.lookupVariable(RuleSymbols.DotKeywordSymbol).apply(env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply((VbConstantMappings.CompoundRule12 ?? (VbConstantMappings.CompoundRule12 = new Compound(VbConstantMappings.HorizontalAlignment, Compound.nil))), null, globals).crossCons(env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply((VbConstantMappings.CompoundRule177 ?? (VbConstantMappings.CompoundRule177 = new Compound(VbConstantMappings.Left, Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);

            } else if ((frame = MatchSelAlignRight(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)frame.getHead());
                // Same nested path as the Left branch, ending in Id(Right) from CompoundRule185.
                return env.lookupVariable(RuleSymbols.MarkConstantSymbol).apply(env.lookupVariable(RuleSymbols.DotKeywordSymbol).apply(env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply((VbConstantMappings.CompoundRule237 ?? (VbConstantMappings.CompoundRule237 = new Compound(VbConstantMappings.SystemNamespace, Compound.nil))), null, globals).crossCons(env.lookupVariable(RuleSymbols.DotKeywordSymbol).apply(env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply((VbConstantMappings.CompoundRule236 ?? (VbConstantMappings.CompoundRule236 = new Compound(VbConstantMappings.WindowsForms, Compound.nil))), null, globals).crossCons(env.lookupVariable(RuleSymbols.DotKeywordSymbol).apply(env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply((VbConstantMappings.CompoundRule12 ?? (VbConstantMappings.CompoundRule12 = new Compound(VbConstantMappings.HorizontalAlignment, Compound.nil))), null, globals).crossCons(env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply((VbConstantMappings.CompoundRule185 ?? (VbConstantMappings.CompoundRule185 = new Compound(VbConstantMappings.Right, Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);

            } else if ((frame = MatchSelAlignCenter(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)frame.getHead());
                // Same nested path, ending in Id(Center) from CompoundRule11.
                return env.lookupVariable(RuleSymbols.MarkConstantSymbol).apply(env.lookupVariable(RuleSymbols.DotKeywordSymbol).apply(env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply((VbConstantMappings.CompoundRule237 ?? (VbConstantMappings.CompoundRule237 = new Compound(VbConstantMappings.SystemNamespace, Compound.nil))), null, globals).crossCons(env.lookupVariable(RuleSymbols.DotKeywordSymbol).apply(env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply((VbConstantMappings.CompoundRule236 ?? (VbConstantMappings.CompoundRule236 = new Compound(VbConstantMappings.WindowsForms, Compound.nil))), null, globals).crossCons(env.lookupVariable(RuleSymbols.DotKeywordSymbol).apply(env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply((VbConstantMappings.CompoundRule12 ?? (VbConstantMappings.CompoundRule12 = new Compound(VbConstantMappings.HorizontalAlignment, Compound.nil))), null, globals).crossCons(env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply((VbConstantMappings.CompoundRule11 ?? (VbConstantMappings.CompoundRule11 = new Compound(VbConstantMappings.Center, Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);

            }
            // Fallback once all three matchers fail; an empty frame is adjoined, as in the matched
            // branches.
            frame = PairFrame.nil;
            env = env.adjoin((Frame)frame.getHead());
            // IsConstSymbol decides the fallback. A non-FALSE answer sends Align to
            // SelAlignmentDefault; otherwise Align is returned inside ForceType with the type
            // TypeDot(Id(RichTextLib), Id(SelAlignmentConstants)), built from the cached
            // CompoundRule10 and CompoundRule9 lists.
            return (env.lookupVariable(RuleSymbols.IsConstSymbol).apply(env.lookupVariable(RuleSymbols.AlignSymbol).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE) ? SelAlignmentDefault(env, globals) : env.lookupVariable(RuleSymbols.ForceTypeSymbol).apply(env.lookupVariable(RuleSymbols.TypeDotSymbol).apply(env.lookupVariable(RuleSymbols.IdSymbol).apply((VbConstantMappings.CompoundRule10 ?? (VbConstantMappings.CompoundRule10 = new Compound(VbConstantMappings.RichTextLib, Compound.nil))), null, globals).crossCons(env.lookupVariable(RuleSymbols.IdSymbol).apply((VbConstantMappings.CompoundRule9 ?? (VbConstantMappings.CompoundRule9 = new Compound(VbConstantMappings.SelAlignmentConstants, Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(RuleSymbols.AlignSymbol).crossCons(Compound.nil)), null, globals);
        }
        /// <summary>
        /// Handles a constant Align that no literal or Id matcher recognised. Its value is fetched
        /// with GetConstValueSymbol and bound to ConstValue. If IntegerPredicateSymbol accepts that
        /// value, GetAlignSymbol maps it; otherwise Align is wrapped in ForceType with the
        /// RichTextLib SelAlignmentConstants type, the same expression the non-constant fallback
        /// builds.
        /// </summary>
        public Flowable SelAlignmentDefault(Environment env, Globals globals) {
            ((Sexp)env.defineVariable(RuleSymbols.ConstValueSymbol, env.lookupVariable(RuleSymbols.GetConstValueSymbol).apply(env.lookupVariable(RuleSymbols.AlignSymbol).crossCons(Compound.nil), null, globals))).forceAllSolutions();
            // The ConstValue binding was forced just above, so the integer test and GetAlignSymbol
            // both read the computed value.
            return (env.lookupVariable(RuleSymbols.IntegerPredicateSymbol).apply(env.lookupVariable(RuleSymbols.ConstValueSymbol).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE) ? env.lookupVariable(RuleSymbols.GetAlignSymbol).apply(env.lookupVariable(RuleSymbols.ConstValueSymbol).crossCons(Compound.nil), null, globals) : env.lookupVariable(RuleSymbols.ForceTypeSymbol).apply(env.lookupVariable(RuleSymbols.TypeDotSymbol).apply(env.lookupVariable(RuleSymbols.IdSymbol).apply((VbConstantMappings.CompoundRule10 ?? (VbConstantMappings.CompoundRule10 = new Compound(VbConstantMappings.RichTextLib, Compound.nil))), null, globals).crossCons(env.lookupVariable(RuleSymbols.IdSymbol).apply((VbConstantMappings.CompoundRule9 ?? (VbConstantMappings.CompoundRule9 = new Compound(VbConstantMappings.SelAlignmentConstants, Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(RuleSymbols.AlignSymbol).crossCons(Compound.nil)), null, globals);
        }
        /// <summary>
        /// Builds the Center match as a stream. The immediate TwoValue test is interleaved with a
        /// GenericPromise carrying label 19 and the state array (exp, frame, env, globals). When
        /// the promise is forced, call routes label 19 to MatchSelAlignCenterDeferred, so the label
        /// here and the case in call must stay in step.
        /// </summary>
        public Flowable MatchSelAlignCenter(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // frame aliases cframe and goes into the promise state, so the deferred test receives
            // the same frame as the immediate one.
            Frame frame = cframe;
            Flowable result = null;
            result = (MatchSelAlignCenterValue(exp, cframe, env, globals)).interleave(new GenericPromise(this, 19, new object[] { exp, frame, env, globals }));
            return result;
        }
        /// <summary>
        /// Target of label 19 in call: forwards the unpacked state to the Id-form test.
        /// </summary>
        public Flowable MatchSelAlignCenterDeferred(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchSelAlignCenterId(exp, cframe, env, globals);
        }
        /// <summary>
        /// Succeeds only when the head is equalp to VbConstantMappings.TwoValue, the same constant
        /// TextAlignValue maps to MiddleCenter.
        /// </summary>
        public Flowable MatchSelAlignCenterValue(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (exp.equalp(VbConstantMappings.TwoValue)) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// wfeFunctorCheckExpression is given IdSymbol, and a null result counts as no match.
        /// Otherwise the returned compound's cdr, the Id's argument list, is checked against
        /// RtfCenter.
        /// </summary>
        public Flowable MatchSelAlignCenterId(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null) {
                return MatchSelAlignCenterConstant(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Matches an argument list of exactly one element equal to RtfCenter. The negated
        /// condition fails when the list is empty, has a second element, or its first element
        /// differs. For (RtfCenter) it returns cframe; for () or (RtfCenter other) it returns
        /// theEmptyStream.
        /// </summary>
        public Flowable MatchSelAlignCenterConstant(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !(exp.car.equalp(VbConstantMappings.RtfCenter)))) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Right match: the OneValue test runs at once, and the Id(RtfRight) test is deferred under
        /// label 18, which call routes to MatchSelAlignRightDeferred.
        /// </summary>
        public Flowable MatchSelAlignRight(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame frame = cframe;
            Flowable result = null;
            result = (MatchSelAlignRightValue(exp, cframe, env, globals)).interleave(new GenericPromise(this, 18, new object[] { exp, frame, env, globals }));
            return result;
        }
        /// <summary>
        /// Target of label 18 in call; forwards to the Id-form test.
        /// </summary>
        public Flowable MatchSelAlignRightDeferred(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchSelAlignRightId(exp, cframe, env, globals);
        }
        /// <summary>
        /// Succeeds only for a head equalp to VbConstantMappings.OneValue.
        /// </summary>
        public Flowable MatchSelAlignRightValue(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (exp.equalp(VbConstantMappings.OneValue)) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// A null result from wfeFunctorCheckExpression means exp is not an Id form; otherwise its
        /// argument list goes to MatchSelAlignRightConstant.
        /// </summary>
        public Flowable MatchSelAlignRightId(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null) {
                return MatchSelAlignRightConstant(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Same one-element rule as MatchSelAlignCenterConstant, with RtfRight as the required
        /// element.
        /// </summary>
        public Flowable MatchSelAlignRightConstant(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !(exp.car.equalp(VbConstantMappings.RtfRight)))) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Left match, tried first by SelAlignmentValue: the ZeroValue test runs at once, and the
        /// Id(RtfLeft) test is deferred under label 17.
        /// </summary>
        public Flowable MatchSelAlignLeft(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame frame = cframe;
            Flowable result = null;
            result = (MatchSelAlignLeftValue(exp, cframe, env, globals)).interleave(new GenericPromise(this, 17, new object[] { exp, frame, env, globals }));
            return result;
        }
        /// <summary>
        /// Target of label 17 in call; forwards to the Id-form test.
        /// </summary>
        public Flowable MatchSelAlignLeftDeferred(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchSelAlignLeftId(exp, cframe, env, globals);
        }
        /// <summary>
        /// Succeeds only for a head equalp to VbConstantMappings.ZeroValue.
        /// </summary>
        public Flowable MatchSelAlignLeftValue(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (exp.equalp(VbConstantMappings.ZeroValue)) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// A non-Id expression gives theEmptyStream; an Id expression passes its argument list to
        /// MatchSelAlignLeftConstant.
        /// </summary>
        public Flowable MatchSelAlignLeftId(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null) {
                return MatchSelAlignLeftConstant(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Requires exactly (RtfLeft); an empty list or any extra element fails.
        /// </summary>
        public Flowable MatchSelAlignLeftConstant(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !(exp.car.equalp(VbConstantMappings.RtfLeft)))) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// The mouse pointer rule takes exactly one argument, bound to NumSymbol; zero or several
        /// arguments return theEmptyStream.
        /// </summary>
        public Flowable MatchMousePointerArguments(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                frame = frame.addBinding(new Binding(RuleSymbols.NumSymbol, (Flowable)exp.car));
                return frame;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds NumRed to the forced result of ReduceConstExpSymbol applied to Num and
        /// RichTextLibMousePointerConstants, then runs MousePointerValue. The matchers there read
        /// NumRed, while the fallback IsConst test and the typed results in the helper methods
        /// still read the original Num.
        /// </summary>
        public Flowable ConvertMousePointer(Environment env, Globals globals) {
            ((Sexp)env.defineVariable(RuleSymbols.NumRedSymbol, env.lookupVariable(RuleSymbols.ReduceConstExpSymbol).apply(env.lookupVariable(RuleSymbols.NumSymbol).crossCons(VbConstantMappings.RichTextLibMousePointerConstants.crossCons(Compound.nil)), null, globals))).forceAllSolutions();
            return MousePointerValue(env, globals);
        }
        /// <summary>
        /// Maps the reduced pointer value to an output through seventeen matchers tried in a fixed
        /// order, each accepting a literal value constant or the Id form of its Rtf constant. Most
        /// branches return ArrowRes of Id(RtfX). Icon and Size log a behavior-difference message
        /// first, and Custom logs an error and, in design mode, removes the current statement. When
        /// nothing matches, the original Num decides between MousePointerConstant and
        /// MousePointerNonConstant.
        /// </summary>
        public Flowable MousePointerValue(Environment env, Globals globals) {
            Sexp exp = (env.lookupVariable(RuleSymbols.NumRedSymbol)).getHead();
            Flowable frame = null;
            Frame cframe = PairFrame.nil;
            // MatchPointerDefault is tried first, so a ZeroValue or Id(RtfDefault) input never
            // reaches the later matchers.
            if ((frame = MatchPointerDefault(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)frame.getHead());
                // ArrowResSymbol is applied to the one-element list (Id(RtfDefault)). The plain
                // branches below follow this shape, each with its own cached CompoundRule list.
                return env.lookupVariable(RuleSymbols.ArrowResSymbol).apply(env.lookupVariable(RuleSymbols.IdSymbol).apply((VbConstantMappings.CompoundRule30 ?? (VbConstantMappings.CompoundRule30 = new Compound(VbConstantMappings.RtfDefault, Compound.nil))), null, globals).crossCons(Compound.nil), null, globals);

            } else if ((frame = MatchPointerArrow(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)frame.getHead());
                // Arrow branch, reached for OneValue or Id(RtfArrow).
                return env.lookupVariable(RuleSymbols.ArrowResSymbol).apply(env.lookupVariable(RuleSymbols.IdSymbol).apply((VbConstantMappings.CompoundRule29 ?? (VbConstantMappings.CompoundRule29 = new Compound(VbConstantMappings.RtfArrow, Compound.nil))), null, globals).crossCons(Compound.nil), null, globals);

            } else if ((frame = MatchPointerCross(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)frame.getHead());
                // Cross branch, reached for TwoValue or Id(RtfCross).
                return env.lookupVariable(RuleSymbols.ArrowResSymbol).apply(env.lookupVariable(RuleSymbols.IdSymbol).apply((VbConstantMappings.CompoundRule28 ?? (VbConstantMappings.CompoundRule28 = new Compound(VbConstantMappings.RtfCross, Compound.nil))), null, globals).crossCons(Compound.nil), null, globals);

            } else if ((frame = MatchPointerIBeam(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)frame.getHead());
                return env.lookupVariable(RuleSymbols.ArrowResSymbol).apply(env.lookupVariable(RuleSymbols.IdSymbol).apply((VbConstantMappings.CompoundRule27 ?? (VbConstantMappings.CompoundRule27 = new Compound(VbConstantMappings.RtfIBeam, Compound.nil))), null, globals).crossCons(Compound.nil), null, globals);

            } else if ((frame = MatchPointerIcon(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)frame.getHead());
                // The Icon branch delegates to MousePointerIcon, which logs a behavior-difference
                // message before building the RtfIcon result.
                return MousePointerIcon(env, globals);
            } else if ((frame = MatchPointerSize(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)frame.getHead());
                // The Size branch delegates to MousePointerSize, which also logs before returning
                // its RtfSize result.
                return MousePointerSize(env, globals);
            } else if ((frame = MatchPointerSizeNesw(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)frame.getHead());
                // SizeNesw branch, reached for SixValue or Id(RtfSizeNesw).
                return env.lookupVariable(RuleSymbols.ArrowResSymbol).apply(env.lookupVariable(RuleSymbols.IdSymbol).apply((VbConstantMappings.CompoundRule24 ?? (VbConstantMappings.CompoundRule24 = new Compound(VbConstantMappings.RtfSizeNesw, Compound.nil))), null, globals).crossCons(Compound.nil), null, globals);

            } else if ((frame = MatchPointerSizeNs(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)frame.getHead());
                return env.lookupVariable(RuleSymbols.ArrowResSymbol).apply(env.lookupVariable(RuleSymbols.IdSymbol).apply((VbConstantMappings.CompoundRule23 ?? (VbConstantMappings.CompoundRule23 = new Compound(VbConstantMappings.RtfSizeNs, Compound.nil))), null, globals).crossCons(Compound.nil), null, globals);

            } else if ((frame = MatchPointerSizeNwse(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)frame.getHead());
                return env.lookupVariable(RuleSymbols.ArrowResSymbol).apply(env.lookupVariable(RuleSymbols.IdSymbol).apply((VbConstantMappings.CompoundRule22 ?? (VbConstantMappings.CompoundRule22 = new Compound(VbConstantMappings.RtfSizeNwse, Compound.nil))), null, globals).crossCons(Compound.nil), null, globals);

            } else if ((frame = MatchPointerSizeEw(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)frame.getHead());
                return env.lookupVariable(RuleSymbols.ArrowResSymbol).apply(env.lookupVariable(RuleSymbols.IdSymbol).apply((VbConstantMappings.CompoundRule21 ?? (VbConstantMappings.CompoundRule21 = new Compound(VbConstantMappings.RtfSizeEw, Compound.nil))), null, globals).crossCons(Compound.nil), null, globals);

            } else if ((frame = MatchPointerUpArrow(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)frame.getHead());
                // UpArrow branch, reached for TenValue or Id(RtfUpArrow).
                return env.lookupVariable(RuleSymbols.ArrowResSymbol).apply(env.lookupVariable(RuleSymbols.IdSymbol).apply((VbConstantMappings.CompoundRule20 ?? (VbConstantMappings.CompoundRule20 = new Compound(VbConstantMappings.RtfUpArrow, Compound.nil))), null, globals).crossCons(Compound.nil), null, globals);

            } else if ((frame = MatchPointerHourGlass(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)frame.getHead());
                return env.lookupVariable(RuleSymbols.ArrowResSymbol).apply(env.lookupVariable(RuleSymbols.IdSymbol).apply((VbConstantMappings.CompoundRule19 ?? (VbConstantMappings.CompoundRule19 = new Compound(VbConstantMappings.RtfHourGlass, Compound.nil))), null, globals).crossCons(Compound.nil), null, globals);

            } else if ((frame = MatchPointerNoDrop(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)frame.getHead());
                return env.lookupVariable(RuleSymbols.ArrowResSymbol).apply(env.lookupVariable(RuleSymbols.IdSymbol).apply((VbConstantMappings.CompoundRule18 ?? (VbConstantMappings.CompoundRule18 = new Compound(VbConstantMappings.RtfNoDrop, Compound.nil))), null, globals).crossCons(Compound.nil), null, globals);

            } else if ((frame = MatchPointerArrowHourGlass(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)frame.getHead());
                return env.lookupVariable(RuleSymbols.ArrowResSymbol).apply(env.lookupVariable(RuleSymbols.IdSymbol).apply((VbConstantMappings.CompoundRule17 ?? (VbConstantMappings.CompoundRule17 = new Compound(VbConstantMappings.RtfArrowHourGlass, Compound.nil))), null, globals).crossCons(Compound.nil), null, globals);

            } else if ((frame = MatchPointerArrowQuestion(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)frame.getHead());
                return env.lookupVariable(RuleSymbols.ArrowResSymbol).apply(env.lookupVariable(RuleSymbols.IdSymbol).apply((VbConstantMappings.CompoundRule16 ?? (VbConstantMappings.CompoundRule16 = new Compound(VbConstantMappings.RtfArrowQuestion, Compound.nil))), null, globals).crossCons(Compound.nil), null, globals);

            } else if ((frame = MatchPointerSizeAll(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)frame.getHead());
                // SizeAll branch, reached for FifteenValue or Id(RtfSizeAll).
                return env.lookupVariable(RuleSymbols.ArrowResSymbol).apply(env.lookupVariable(RuleSymbols.IdSymbol).apply((VbConstantMappings.CompoundRule15 ?? (VbConstantMappings.CompoundRule15 = new Compound(VbConstantMappings.RtfSizeAll, Compound.nil))), null, globals).crossCons(Compound.nil), null, globals);

            } else if ((frame = MatchPointerCustom(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)frame.getHead());
                // Custom is the last matcher and covers NinetyNineValue and Id(RtfCustom);
                // MousePointerCustom logs and in design mode removes the current statement.
                return MousePointerCustom(env, globals);
            }
            // No matcher accepted NumRed; an empty frame is adjoined, as in the matched branches.
            frame = PairFrame.nil;
            env = env.adjoin((Frame)frame.getHead());
            // The test is inverted compared with SelAlignmentValue: an IsConst answer equal to
            // Globals.FALSE selects MousePointerNonConstant, anything else MousePointerConstant.
            // The test reads Num, not the reduced NumRed.
            return (env.lookupVariable(RuleSymbols.IsConstSymbol).apply(env.lookupVariable(RuleSymbols.NumSymbol).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE) ? MousePointerNonConstant(env, globals) : MousePointerConstant(env, globals);
        }
        /// <summary>
        /// Handles a constant Num that no matcher recognised. ConstValue is bound to the forced
        /// GetConstValue of Num. An integer ConstValue is returned inside ForceType with
        /// TypeDot(Id(VbRun), Id(MousePointerConstants)); a non-integer goes to
        /// MousePointerUnsupported.
        /// </summary>
        public Flowable MousePointerConstant(Environment env, Globals globals) {
            ((Sexp)env.defineVariable(RuleSymbols.ConstValueSymbol, env.lookupVariable(RuleSymbols.GetConstValueSymbol).apply(env.lookupVariable(RuleSymbols.NumSymbol).crossCons(Compound.nil), null, globals))).forceAllSolutions();
            // The integer branch wraps ConstValue rather than Num, so the typed result carries the
            // computed constant value.
            return (env.lookupVariable(RuleSymbols.IntegerPredicateSymbol).apply(env.lookupVariable(RuleSymbols.ConstValueSymbol).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE) ? env.lookupVariable(RuleSymbols.ForceTypeSymbol).apply(env.lookupVariable(RuleSymbols.TypeDotSymbol).apply(env.lookupVariable(RuleSymbols.IdSymbol).apply((VbConstantMappings.CompoundRule13 ?? (VbConstantMappings.CompoundRule13 = new Compound(VbConstantMappings.VbRun, Compound.nil))), null, globals).crossCons(env.lookupVariable(RuleSymbols.IdSymbol).apply((VbConstantMappings.CompoundRule150 ?? (VbConstantMappings.CompoundRule150 = new Compound(VbConstantMappings.MousePointerConstants, Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(RuleSymbols.ConstValueSymbol).crossCons(Compound.nil)), null, globals) : MousePointerUnsupported(env, globals);
        }
        /// <summary>
        /// Logs LogmErrorControlMouseIcon with the object type, object name and PME returned by the
        /// three Rs getters, each applied to an empty argument list. In design mode it then applies
        /// RemoveCurrentStatementSymbol of the StatementsControl object; outside design mode the
        /// conditional yields Globals.TRUE and nothing is removed. The result is Num inside
        /// ForceType with the plain MousePointerConstants type.
        /// </summary>
        public Flowable MousePointerUnsupported(Environment env, Globals globals) {
            // forceAllSolutions runs the log call at once; its value is discarded.
            env.lookupVariable(RuleSymbols.LogEwiSymbol).apply(env.lookupVariable(RuleSymbols.LogmErrorControlMouseIconSymbol).crossCons(env.lookupVariable(RuleSymbols.RsGetObjectTypeSymbol).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(RuleSymbols.RsGetObjectNameSymbol).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(RuleSymbols.RsGetPmeSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil)))), null, globals).forceAllSolutions();
            ((env.lookupVariable(RuleSymbols.IsDesignModeSymbol)).getHead() == Globals.FALSE ? Globals.TRUE : MUtils.the_sexecuting(RuleSymbols.RemoveCurrentStatementSymbol, env.lookupVariable(RuleSymbols.StatementsControlSymbol)).apply(Compound.nil, null, globals)).forceAllSolutions();
            // TypeSymbol with CompoundRule150 gives the bare MousePointerConstants type, unlike
            // the TypeDot VbRun form built in MousePointerConstant.
            return env.lookupVariable(RuleSymbols.ForceTypeSymbol).apply(env.lookupVariable(RuleSymbols.TypeSymbol).apply((VbConstantMappings.CompoundRule150 ?? (VbConstantMappings.CompoundRule150 = new Compound(VbConstantMappings.MousePointerConstants, Compound.nil))), null, globals).crossCons(env.lookupVariable(RuleSymbols.NumSymbol).crossCons(Compound.nil)), null, globals);
        }
        /// <summary>
        /// Used when Num is not a constant: performs the same log and design-mode removal as
        /// MousePointerUnsupported and returns Num inside ForceType with the MousePointerConstants
        /// type.
        /// </summary>
        public Flowable MousePointerNonConstant(Environment env, Globals globals) {
            // The log arguments are (LogmErrorControlMouseIcon objectType objectName pme), consed
            // right to left onto Compound.nil.
            env.lookupVariable(RuleSymbols.LogEwiSymbol).apply(env.lookupVariable(RuleSymbols.LogmErrorControlMouseIconSymbol).crossCons(env.lookupVariable(RuleSymbols.RsGetObjectTypeSymbol).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(RuleSymbols.RsGetObjectNameSymbol).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(RuleSymbols.RsGetPmeSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil)))), null, globals).forceAllSolutions();
            ((env.lookupVariable(RuleSymbols.IsDesignModeSymbol)).getHead() == Globals.FALSE ? Globals.TRUE : MUtils.the_sexecuting(RuleSymbols.RemoveCurrentStatementSymbol, env.lookupVariable(RuleSymbols.StatementsControlSymbol)).apply(Compound.nil, null, globals)).forceAllSolutions();
            return env.lookupVariable(RuleSymbols.ForceTypeSymbol).apply(env.lookupVariable(RuleSymbols.TypeSymbol).apply((VbConstantMappings.CompoundRule150 ?? (VbConstantMappings.CompoundRule150 = new Compound(VbConstantMappings.MousePointerConstants, Compound.nil))), null, globals).crossCons(env.lookupVariable(RuleSymbols.NumSymbol).crossCons(Compound.nil)), null, globals);
        }
        /// <summary>
        /// Handles the custom pointer with the same log and design-mode removal as the other error
        /// paths, but returns IdKeyword(RtfCustom) instead of a typed Num, using IdKeywordSymbol
        /// where the plain pointer branches use IdSymbol.
        /// </summary>
        public Flowable MousePointerCustom(Environment env, Globals globals) {
            env.lookupVariable(RuleSymbols.LogEwiSymbol).apply(env.lookupVariable(RuleSymbols.LogmErrorControlMouseIconSymbol).crossCons(env.lookupVariable(RuleSymbols.RsGetObjectTypeSymbol).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(RuleSymbols.RsGetObjectNameSymbol).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(RuleSymbols.RsGetPmeSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil)))), null, globals).forceAllSolutions();
            ((env.lookupVariable(RuleSymbols.IsDesignModeSymbol)).getHead() == Globals.FALSE ? Globals.TRUE : MUtils.the_sexecuting(RuleSymbols.RemoveCurrentStatementSymbol, env.lookupVariable(RuleSymbols.StatementsControlSymbol)).apply(Compound.nil, null, globals)).forceAllSolutions();
            // CompoundRule14 caches (RtfCustom), the same constant MatchPointerCustomConstant
            // compares against.
            return env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply((VbConstantMappings.CompoundRule14 ?? (VbConstantMappings.CompoundRule14 = new Compound(VbConstantMappings.RtfCustom, Compound.nil))), null, globals);
        }
        /// <summary>
        /// Custom match stream: the NinetyNineValue test runs now, and the Id(RtfCustom) test is
        /// deferred under label 16.
        /// </summary>
        public Flowable MatchPointerCustom(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame frame = cframe;
            Flowable result = null;
            result = (MatchPointerCustomValue(exp, cframe, env, globals)).interleave(new GenericPromise(this, 16, new object[] { exp, frame, env, globals }));
            return result;
        }
        /// <summary>
        /// Target of label 16 in call; forwards to the Id-form test.
        /// </summary>
        public Flowable MatchPointerCustomDeferred(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchPointerCustomId(exp, cframe, env, globals);
        }
        public Flowable MatchPointerCustomValue(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (exp.equalp(VbConstantMappings.NinetyNineValue)) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchPointerCustomId(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // An Id form passes its argument list on; any other expression yields theEmptyStream.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null) {
                return MatchPointerCustomConstant(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchPointerCustomConstant(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Only the single-element list (RtfCustom) returns cframe.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !(exp.car.equalp(VbConstantMappings.RtfCustom)))) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// SizeAll match stream: FifteenValue is tested at once, and the Id(RtfSizeAll) form is
        /// deferred under label 15.
        /// </summary>
        public Flowable MatchPointerSizeAll(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame frame = cframe;
            Flowable result = null;
            result = (MatchPointerSizeAllValue(exp, cframe, env, globals)).interleave(new GenericPromise(this, 15, new object[] { exp, frame, env, globals }));
            return result;
        }
        public Flowable MatchPointerSizeAllDeferred(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchPointerSizeAllId(exp, cframe, env, globals);
        }
        public Flowable MatchPointerSizeAllValue(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (exp.equalp(VbConstantMappings.FifteenValue)) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchPointerSizeAllId(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null) {
                return MatchPointerSizeAllConstant(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchPointerSizeAllConstant(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Accepts only (RtfSizeAll); a missing or extra element fails the combined condition.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !(exp.car.equalp(VbConstantMappings.RtfSizeAll)))) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// ArrowQuestion: FourteenValue is tested now and Id(RtfArrowQuestion) is deferred under
        /// label 14, which call routes to MatchPointerArrowQuestionDeferred.
        /// </summary>
        public Flowable MatchPointerArrowQuestion(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame frame = cframe;
            Flowable result = null;
            result = (MatchPointerArrowQuestionValue(exp, cframe, env, globals)).interleave(new GenericPromise(this, 14, new object[] { exp, frame, env, globals }));
            return result;
        }
        public Flowable MatchPointerArrowQuestionDeferred(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchPointerArrowQuestionId(exp, cframe, env, globals);
        }
        public Flowable MatchPointerArrowQuestionValue(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (exp.equalp(VbConstantMappings.FourteenValue)) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchPointerArrowQuestionId(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null) {
                return MatchPointerArrowQuestionConstant(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchPointerArrowQuestionConstant(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Exactly (RtfArrowQuestion) matches; the list must be non-empty and have nil as its
            // cdr.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !(exp.car.equalp(VbConstantMappings.RtfArrowQuestion)))) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// ArrowHourGlass: ThirteenValue is tested now and Id(RtfArrowHourGlass) is deferred under
        /// label 13.
        /// </summary>
        public Flowable MatchPointerArrowHourGlass(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame frame = cframe;
            Flowable result = null;
            result = (MatchPointerArrowHourGlassValue(exp, cframe, env, globals)).interleave(new GenericPromise(this, 13, new object[] { exp, frame, env, globals }));
            return result;
        }
        public Flowable MatchPointerArrowHourGlassDeferred(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchPointerArrowHourGlassId(exp, cframe, env, globals);
        }
        public Flowable MatchPointerArrowHourGlassValue(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (exp.equalp(VbConstantMappings.ThirteenValue)) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchPointerArrowHourGlassId(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null) {
                return MatchPointerArrowHourGlassConstant(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchPointerArrowHourGlassConstant(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !(exp.car.equalp(VbConstantMappings.RtfArrowHourGlass)))) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// NoDrop: TwelveValue is tested now and Id(RtfNoDrop) is deferred under label 12.
        /// </summary>
        public Flowable MatchPointerNoDrop(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame frame = cframe;
            Flowable result = null;
            result = (MatchPointerNoDropValue(exp, cframe, env, globals)).interleave(new GenericPromise(this, 12, new object[] { exp, frame, env, globals }));
            return result;
        }
        public Flowable MatchPointerNoDropDeferred(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchPointerNoDropId(exp, cframe, env, globals);
        }
        public Flowable MatchPointerNoDropValue(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (exp.equalp(VbConstantMappings.TwelveValue)) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchPointerNoDropId(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null) {
                return MatchPointerNoDropConstant(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchPointerNoDropConstant(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !(exp.car.equalp(VbConstantMappings.RtfNoDrop)))) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// HourGlass: ElevenValue is tested now and Id(RtfHourGlass) is deferred under label 11.
        /// </summary>
        public Flowable MatchPointerHourGlass(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame frame = cframe;
            Flowable result = null;
            result = (MatchPointerHourGlassValue(exp, cframe, env, globals)).interleave(new GenericPromise(this, 11, new object[] { exp, frame, env, globals }));
            return result;
        }
        public Flowable MatchPointerHourGlassDeferred(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchPointerHourGlassId(exp, cframe, env, globals);
        }
        public Flowable MatchPointerHourGlassValue(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (exp.equalp(VbConstantMappings.ElevenValue)) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchPointerHourGlassId(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null) {
                return MatchPointerHourGlassConstant(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchPointerHourGlassConstant(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !(exp.car.equalp(VbConstantMappings.RtfHourGlass)))) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// UpArrow: TenValue is tested now and Id(RtfUpArrow) is deferred under label 10.
        /// </summary>
        public Flowable MatchPointerUpArrow(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame frame = cframe;
            Flowable result = null;
            result = (MatchPointerUpArrowValue(exp, cframe, env, globals)).interleave(new GenericPromise(this, 10, new object[] { exp, frame, env, globals }));
            return result;
        }
        public Flowable MatchPointerUpArrowDeferred(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchPointerUpArrowId(exp, cframe, env, globals);
        }
        public Flowable MatchPointerUpArrowValue(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (exp.equalp(VbConstantMappings.TenValue)) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchPointerUpArrowId(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null) {
                return MatchPointerUpArrowConstant(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchPointerUpArrowConstant(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !(exp.car.equalp(VbConstantMappings.RtfUpArrow)))) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// SizeEw: NineValue is tested now and Id(RtfSizeEw) is deferred under label 9.
        /// </summary>
        public Flowable MatchPointerSizeEw(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame frame = cframe;
            Flowable result = null;
            result = (MatchPointerSizeEwValue(exp, cframe, env, globals)).interleave(new GenericPromise(this, 9, new object[] { exp, frame, env, globals }));
            return result;
        }
        public Flowable MatchPointerSizeEwDeferred(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchPointerSizeEwId(exp, cframe, env, globals);
        }
        public Flowable MatchPointerSizeEwValue(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (exp.equalp(VbConstantMappings.NineValue)) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchPointerSizeEwId(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null) {
                return MatchPointerSizeEwConstant(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchPointerSizeEwConstant(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !(exp.car.equalp(VbConstantMappings.RtfSizeEw)))) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// SizeNwse: EightValue is tested now and Id(RtfSizeNwse) is deferred under label 8.
        /// </summary>
        public Flowable MatchPointerSizeNwse(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame frame = cframe;
            Flowable result = null;
            result = (MatchPointerSizeNwseValue(exp, cframe, env, globals)).interleave(new GenericPromise(this, 8, new object[] { exp, frame, env, globals }));
            return result;
        }
        public Flowable MatchPointerSizeNwseDeferred(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchPointerSizeNwseId(exp, cframe, env, globals);
        }
        public Flowable MatchPointerSizeNwseValue(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (exp.equalp(VbConstantMappings.EightValue)) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchPointerSizeNwseId(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null) {
                return MatchPointerSizeNwseConstant(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchPointerSizeNwseConstant(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !(exp.car.equalp(VbConstantMappings.RtfSizeNwse)))) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// SizeNs: SevenValue is tested now and Id(RtfSizeNs) is deferred under label 7.
        /// </summary>
        public Flowable MatchPointerSizeNs(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame frame = cframe;
            Flowable result = null;
            result = (MatchPointerSizeNsValue(exp, cframe, env, globals)).interleave(new GenericPromise(this, 7, new object[] { exp, frame, env, globals }));
            return result;
        }
        public Flowable MatchPointerSizeNsDeferred(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchPointerSizeNsId(exp, cframe, env, globals);
        }
        public Flowable MatchPointerSizeNsValue(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (exp.equalp(VbConstantMappings.SevenValue)) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchPointerSizeNsId(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null) {
                return MatchPointerSizeNsConstant(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchPointerSizeNsConstant(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !(exp.car.equalp(VbConstantMappings.RtfSizeNs)))) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// SizeNesw: SixValue is tested now and Id(RtfSizeNesw) is deferred under label 6.
        /// </summary>
        public Flowable MatchPointerSizeNesw(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame frame = cframe;
            Flowable result = null;
            result = (MatchPointerSizeNeswValue(exp, cframe, env, globals)).interleave(new GenericPromise(this, 6, new object[] { exp, frame, env, globals }));
            return result;
        }
        public Flowable MatchPointerSizeNeswDeferred(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchPointerSizeNeswId(exp, cframe, env, globals);
        }
        public Flowable MatchPointerSizeNeswValue(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (exp.equalp(VbConstantMappings.SixValue)) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchPointerSizeNeswId(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null) {
                return MatchPointerSizeNeswConstant(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchPointerSizeNeswConstant(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !(exp.car.equalp(VbConstantMappings.RtfSizeNesw)))) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Logs LogmErrorBehaviorDifferent with three EmptyString arguments, forced before the
        /// result is built, then returns ArrowRes of Id(RtfSize) from the cached CompoundRule25.
        /// </summary>
        public Flowable MousePointerSize(Environment env, Globals globals) {
            env.lookupVariable(RuleSymbols.LogEwiSymbol).apply(env.lookupVariable(RuleSymbols.LogmErrorBehaviorDifferentSymbol).crossCons(VbConstantMappings.EmptyString.crossCons(VbConstantMappings.EmptyString.crossCons(VbConstantMappings.EmptyString.crossCons(Compound.nil)))), null, globals).forceAllSolutions();
            return env.lookupVariable(RuleSymbols.ArrowResSymbol).apply(env.lookupVariable(RuleSymbols.IdSymbol).apply((VbConstantMappings.CompoundRule25 ?? (VbConstantMappings.CompoundRule25 = new Compound(VbConstantMappings.RtfSize, Compound.nil))), null, globals).crossCons(Compound.nil), null, globals);
        }
        /// <summary>
        /// Size: FiveValue is tested now and Id(RtfSize) is deferred under label 5; a match leads
        /// MousePointerValue to MousePointerSize.
        /// </summary>
        public Flowable MatchPointerSize(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame frame = cframe;
            Flowable result = null;
            result = (MatchPointerSizeValue(exp, cframe, env, globals)).interleave(new GenericPromise(this, 5, new object[] { exp, frame, env, globals }));
            return result;
        }
        public Flowable MatchPointerSizeDeferred(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchPointerSizeId(exp, cframe, env, globals);
        }
        public Flowable MatchPointerSizeValue(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (exp.equalp(VbConstantMappings.FiveValue)) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchPointerSizeId(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null) {
                return MatchPointerSizeConstant(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchPointerSizeConstant(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !(exp.car.equalp(VbConstantMappings.RtfSize)))) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Same log as MousePointerSize, then ArrowRes of Id(RtfIcon) from CompoundRule26.
        /// </summary>
        public Flowable MousePointerIcon(Environment env, Globals globals) {
            env.lookupVariable(RuleSymbols.LogEwiSymbol).apply(env.lookupVariable(RuleSymbols.LogmErrorBehaviorDifferentSymbol).crossCons(VbConstantMappings.EmptyString.crossCons(VbConstantMappings.EmptyString.crossCons(VbConstantMappings.EmptyString.crossCons(Compound.nil)))), null, globals).forceAllSolutions();
            return env.lookupVariable(RuleSymbols.ArrowResSymbol).apply(env.lookupVariable(RuleSymbols.IdSymbol).apply((VbConstantMappings.CompoundRule26 ?? (VbConstantMappings.CompoundRule26 = new Compound(VbConstantMappings.RtfIcon, Compound.nil))), null, globals).crossCons(Compound.nil), null, globals);
        }
        /// <summary>
        /// Icon: FourValue is tested now and Id(RtfIcon) is deferred under label 4; a match leads
        /// MousePointerValue to MousePointerIcon.
        /// </summary>
        public Flowable MatchPointerIcon(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame frame = cframe;
            Flowable result = null;
            result = (MatchPointerIconValue(exp, cframe, env, globals)).interleave(new GenericPromise(this, 4, new object[] { exp, frame, env, globals }));
            return result;
        }
        public Flowable MatchPointerIconDeferred(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchPointerIconId(exp, cframe, env, globals);
        }
        public Flowable MatchPointerIconValue(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (exp.equalp(VbConstantMappings.FourValue)) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchPointerIconId(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null) {
                return MatchPointerIconConstant(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchPointerIconConstant(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !(exp.car.equalp(VbConstantMappings.RtfIcon)))) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// IBeam: ThreeValue is tested now and Id(RtfIBeam) is deferred under label 3.
        /// </summary>
        public Flowable MatchPointerIBeam(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame frame = cframe;
            Flowable result = null;
            result = (MatchPointerIBeamValue(exp, cframe, env, globals)).interleave(new GenericPromise(this, 3, new object[] { exp, frame, env, globals }));
            return result;
        }
        public Flowable MatchPointerIBeamDeferred(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchPointerIBeamId(exp, cframe, env, globals);
        }
        public Flowable MatchPointerIBeamValue(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (exp.equalp(VbConstantMappings.ThreeValue)) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchPointerIBeamId(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null) {
                return MatchPointerIBeamConstant(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchPointerIBeamConstant(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !(exp.car.equalp(VbConstantMappings.RtfIBeam)))) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Cross: TwoValue is tested now and Id(RtfCross) is deferred under label 2.
        /// </summary>
        public Flowable MatchPointerCross(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame frame = cframe;
            Flowable result = null;
            result = (MatchPointerCrossValue(exp, cframe, env, globals)).interleave(new GenericPromise(this, 2, new object[] { exp, frame, env, globals }));
            return result;
        }
        public Flowable MatchPointerCrossDeferred(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchPointerCrossId(exp, cframe, env, globals);
        }
        public Flowable MatchPointerCrossValue(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (exp.equalp(VbConstantMappings.TwoValue)) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchPointerCrossId(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null) {
                return MatchPointerCrossConstant(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchPointerCrossConstant(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !(exp.car.equalp(VbConstantMappings.RtfCross)))) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Arrow: OneValue is tested now and Id(RtfArrow) is deferred under label 1.
        /// </summary>
        public Flowable MatchPointerArrow(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame frame = cframe;
            Flowable result = null;
            result = (MatchPointerArrowValue(exp, cframe, env, globals)).interleave(new GenericPromise(this, 1, new object[] { exp, frame, env, globals }));
            return result;
        }
        public Flowable MatchPointerArrowDeferred(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchPointerArrowId(exp, cframe, env, globals);
        }
        public Flowable MatchPointerArrowValue(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (exp.equalp(VbConstantMappings.OneValue)) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchPointerArrowId(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null) {
                return MatchPointerArrowConstant(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchPointerArrowConstant(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !(exp.car.equalp(VbConstantMappings.RtfArrow)))) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Default: ZeroValue is tested now and Id(RtfDefault) is deferred under label 0; this is
        /// the first pattern MousePointerValue tries.
        /// </summary>
        public Flowable MatchPointerDefault(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame frame = cframe;
            Flowable result = null;
            result = (MatchPointerDefaultValue(exp, cframe, env, globals)).interleave(new GenericPromise(this, 0, new object[] { exp, frame, env, globals }));
            return result;
        }
        public Flowable MatchPointerDefaultDeferred(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchPointerDefaultId(exp, cframe, env, globals);
        }
        public Flowable MatchPointerDefaultValue(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (exp.equalp(VbConstantMappings.ZeroValue)) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchPointerDefaultId(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null) {
                return MatchPointerDefaultConstant(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable MatchPointerDefaultConstant(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !(exp.car.equalp(VbConstantMappings.RtfDefault)))) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }


        /// <summary>
        /// Dispatches a forced GenericPromise back into this closure. label picks the Deferred
        /// matcher, and state supplies (exp, frame, env, globals) in the order the interleaving
        /// matchers packed them. Labels 0 to 16 belong to the pointer matchers and 17 to 19 to the
        /// selection alignment matchers. A label outside these cases leaves result null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable result = null;

            // Each case casts the state entries by position; reordering the object[] built in a
            // matcher without changing these casts would throw InvalidCastException.
            switch (label) {
                case 19:
                    // Label 19: Center, the last selection alignment matcher SelAlignmentValue
                    // tries.
                    result = MatchSelAlignCenterDeferred((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                case 18:
                    result = MatchSelAlignRightDeferred((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                case 17:
                    // Label 17: Left, the first selection alignment matcher.
                    result = MatchSelAlignLeftDeferred((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                case 16:
                    // Label 16: Custom, the last pointer matcher MousePointerValue tries.
                    result = MatchPointerCustomDeferred((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                case 15:
                    result = MatchPointerSizeAllDeferred((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                case 14:
                    result = MatchPointerArrowQuestionDeferred((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                case 13:
                    result = MatchPointerArrowHourGlassDeferred((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                case 12:
                    result = MatchPointerNoDropDeferred((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                case 11:
                    result = MatchPointerHourGlassDeferred((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                case 10:
                    result = MatchPointerUpArrowDeferred((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                case 9:
                    result = MatchPointerSizeEwDeferred((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                case 8:
                    result = MatchPointerSizeNwseDeferred((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                case 7:
                    result = MatchPointerSizeNsDeferred((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                case 6:
                    result = MatchPointerSizeNeswDeferred((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                case 5:
                    result = MatchPointerSizeDeferred((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                case 4:
                    result = MatchPointerIconDeferred((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                case 3:
                    result = MatchPointerIBeamDeferred((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                case 2:
                    result = MatchPointerCrossDeferred((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                case 1:
                    result = MatchPointerArrowDeferred((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                case 0:
                    // Label 0: Default, the first pointer matcher.
                    result = MatchPointerDefaultDeferred((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
            }
            return result;
        }


        /// <summary>
        /// Selects the rule body apply runs: 3 text align, 2 alignment, 1 selection alignment, 0
        /// mouse pointer. The constructor sets it, and getcopy carries it into the copy.
        /// </summary>
        public int closureid = 0;


        /// <summary>
        /// Only env reaches the ClosureAtom base and cid is stored in closureid; the globals
        /// argument is not kept.
        /// </summary>
        public RuleClosure(int cid, Environment env, Globals globals) : base(env) {
            closureid = cid;
        }

        /// <summary>
        /// Runs when the closure is applied. closureid picks an argument matcher; on a match its
        /// frame is adjoined to the captured env and the matching Convert method builds the result.
        /// When the matcher returns theEmptyStream, exp decides the outcome: CallXOperatorSymbol
        /// yields theEmptyStream, any other SymbolAtom is returned itself, and anything else raises
        /// OutOfTheLanguageException. With closureid 1 and args (x y), the one-argument check
        /// fails, so the non-match rule applies.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable result = null;
            Flowable frame = null;
            switch (closureid) {
                case 3:
                    // Text align needs exactly three arguments. The Convert methods read both the
                    // new bindings and operator symbols such as AssignSymbol through this adjoined
                    // environment.
                    if ((frame = MatchTextAlignArguments(args, env, globals)) != KStream.theEmptyStream) {
                        result = ConvertTextAlign(env.adjoin((Frame)frame.getHead()), globals);
                    }
                    break;
                case 2:
                    // Alignment needs exactly two arguments, X and PropertyName.
                    if ((frame = MatchAlignmentArguments(args, env, globals)) != KStream.theEmptyStream) {
                        result = ConvertAlignment(env.adjoin((Frame)frame.getHead()), globals);
                    }
                    break;
                case 1:
                    // Selection alignment needs exactly one argument, bound as Align.
                    if ((frame = MatchSelAlignmentArguments(args, env, globals)) != KStream.theEmptyStream) {
                        result = ConvertSelAlignment(env.adjoin((Frame)frame.getHead()), globals);
                    }
                    break;
                case 0:
                    // Mouse pointer needs exactly one argument, bound as Num.
                    if ((frame = MatchMousePointerArguments(args, env, globals)) != KStream.theEmptyStream) {
                        result = ConvertMousePointer(env.adjoin((Frame)frame.getHead()), globals);
                    }
                    break;
            }
            // frame equals theEmptyStream only when the chosen matcher failed; after a successful
            // match result keeps the conversion output.
            if (frame == KStream.theEmptyStream) {
                if (exp == RuleSymbols.CallXOperatorSymbol) {
                    result = KStream.theEmptyStream;
                } else if (exp is SymbolAtom) {
                    // A SymbolAtom exp is returned unchanged as the result.
                    result = exp;
                } else {
                    // Any other exp falls outside what these rules accept and is reported through
                    // OutOfTheLanguageException carrying exp.
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return result;
        }

        /// <summary>
        /// Rebinds the same rule to another Environment. Passing null for globals has no effect,
        /// because the constructor does not use that argument.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new RuleClosure(this.closureid, env, null);
        }

    }

}
