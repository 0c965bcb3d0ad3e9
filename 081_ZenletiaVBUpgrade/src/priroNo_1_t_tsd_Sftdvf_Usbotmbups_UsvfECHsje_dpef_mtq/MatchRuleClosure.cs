/*
 * Rewrites argument trees by pattern matching, with apply choosing one of four rules by closureid.
 * Each rule matches its arguments against a fixed nested shape and gathers named bindings in a
 * Frame. A failed step yields KStream.theEmptyStream, and multi-part matches chain through flatmap
 * with GenericInternalFunction objects whose integer labels route back into call. On success the
 * first frame is adjoined to the environment, and the replacement is built by applying functions
 * looked up there. CachedCompounds slots hold one-element compounds built on first use. The nested
 * ArgumentMatcher checks the shape that rule 0 needs.
 */
using CachedCompounds = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svcz_vtfsdpouspmpckfdu_mtq.CachedCompounds;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UsvfECHsje_dpef_mtq
{
    /// <summary>
    /// Closure holding four rule bodies; closureid, set in the constructor, picks which one apply
    /// runs, and call resumes chained match steps by label. Each match helper takes the list or
    /// term still to match plus the frame built so far. It returns either that extended frame or
    /// theEmptyStream, so a comparison with theEmptyStream is the success test throughout.
    /// </summary>
    [System.Serializable]
    public class MatchRuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Argument check for rule 3: accepts a list of exactly one element and binds it to Exp in
        /// a fresh frame started from PairFrame.nil. On success it returns the frame itself as the
        /// Flowable, which apply then unwraps with getHead.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals
        )
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The negated test passes only for a one-element list. For (x), exp is not nil and
            // exp.cdr is nil, so the body runs; () and (x y) both fall through to the empty
            // stream.
            if (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // Exp is read later by RunDefinedPredicate through env.lookupVariable, so the name
                // bound here must be the one looked up there.
                @cframe = @cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.Exp, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return @cframe;
            }
            else 
            {
                // apply compares the result against this exact object to detect failure, so this
                // object must be returned rather than some other empty value.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body of rule 3. It first builds a one-element compound naming
        /// CellMouseEventArgsTypeName, cached in slot 52. It then defines ColArgs as NewKeyword
        /// applied to two arguments: ConstructorKeyword applied to that compound, and ParamKeyword
        /// applied to an empty list. The define takes effect while that statement runs, so ColArgs
        /// is bound before the return line looks it up; forceAllSolutions is applied to the
        /// define's otherwise discarded result. The result is ChangeCallEventParams applied to Exp
        /// and ColArgs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunDefinedPredicate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Lazy cache: the slot starts null, the compound is built and stored once here, and
            // later calls reuse the same object.
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound @argsclass = CachedCompounds.EventCompoundSlot52;
            if (@argsclass == null)
            {
                @argsclass = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedCompounds.CellMouseEventArgsTypeName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                CachedCompounds.EventCompoundSlot52 = @argsclass;
            }
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolTable2.ColArgs, env.lookupVariable(SymbolTable2.NewKeyword).apply(env.lookupVariable(SymbolTable2.ConstructorKeyword).apply(@argsclass, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolTable2.ParamKeyword).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            // The argument list is built by crossCons onto Compound.nil from the right, so Exp
            // comes first and ColArgs second; changing the nesting would change the argument
            // order.
            return env.lookupVariable(SymbolTable2.ChangeCallEventParams).apply(env.lookupVariable(SymbolTable2.Exp).crossCons(env.lookupVariable(SymbolTable2.ColArgs).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Argument check for rule 2: the single argument must be a VbSubDeclKeyword-headed term
        /// with exactly seven parts. MatchHeadFunctor and BindSevenFields check it and bind its
        /// parts into a fresh frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstTerm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals
        )
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Same one-element test as BindSingleOperand: (d) passes, while () and (d e) give the
            // empty stream.
            if (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // Only the sole element is examined; the fresh frame from PairFrame.nil becomes
                // the base that BindSevenFields extends.
                return MatchHeadFunctor(exp.car, @cframe, env, globals);
            }
            else 
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Strips the VbSubDeclKeyword head. wfeFunctorCheckExpression returns null when exp
        /// doesn't carry that functor. Otherwise its result is cast to Compound, and its cdr, the
        /// arguments after the functor, goes on to BindSevenFields.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals
        )
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.VbSubDeclKeyword)) != null)
            {
                // The cast relies on a non-null result from wfeFunctorCheckExpression being a
                // Compound.
                return BindSevenFields(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, @cframe, env, globals);
            }
            else 
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds the seven arguments by position onto the frame passed in, in the order Modifiers,
        /// Type, MethodName, Args, Imps, Body, HandlesName. UpdateResultSet rebuilds a
        /// VbSubDeclKeyword term from these names in the same order, so the two lists must stay in
        /// step.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSevenFields(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals
        )
        {
            // Only the exact length is accepted. For (m t n a i b h), Modifiers is bound to m and
            // so on through HandlesName to h. Six or eight parts give the empty stream, and no
            // partial frame is returned.
            if (exp.Length() == 7)
            {
                // addBinding returns the extended frame, so each result is reassigned to @cframe
                // before the next step, and exp = exp.cdr moves to the next part.
                @cframe = @cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.Modifiers, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                @cframe = @cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.Type, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                @cframe = @cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.MethodName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                @cframe = @cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.Args, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                @cframe = @cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.Imps, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                @cframe = @cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.Body, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                @cframe = @cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.HandlesName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return @cframe;
            }
            else 
            {
                // A wrong part count rejects the whole term, and apply then takes its no-match
                // path.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body of rule 2. It first replaces Body with SeqKeyword applied to the result of
        /// RubyEventColIndexParameterCorrection called with (MethodName, EventArgsName, Args,
        /// Body). It then returns SeqKeyword applied to one argument:
        /// ChangeRubyEventParamsToWfcEvents called with a Segment of two VbArgKeyword terms and a
        /// rebuilt VbSubDeclKeyword term. Because setVariable runs first, the rebuilt term's Body
        /// slot holds the corrected body rather than the matched one.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable UpdateResultSet(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // crossAppend(Compound.nil) is applied to the corrected result before it goes to
            // SeqKeyword. setVariable overwrites the Body binding that came from the adjoined
            // match frame, and forceAllSolutions is applied to its discarded result.
            env.setVariable(SymbolTable2.Body, env.lookupVariable(SymbolTable2.SeqKeyword).apply(env.lookupVariable(SymbolTable2.RubyEventColIndexParameterCorrection).apply(env.lookupVariable(SymbolTable2.MethodName).crossCons(CachedCompounds.EventArgsName.crossCons(env.lookupVariable(SymbolTable2.Args).crossCons(env.lookupVariable(SymbolTable2.Body).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).forceAllSolutions();
            // Each VbArgKeyword term takes three parts: FALSE, ConstructorKeyword applied to
            // NewEventSenderArg or NewEventArgs, and EventSenderName or EventArgsName, in that
            // order. The VbSubDeclKeyword term re-reads all seven bound names, with Body now
            // holding the value set on the line above.
            return env.lookupVariable(SymbolTable2.SeqKeyword).apply(env.lookupVariable(SymbolTable2.ChangeRubyEventParamsToWfcEvents).apply(env.lookupVariable(SymbolTable2.Segment).apply(env.lookupVariable(SymbolTable2.VbArgKeyword).apply(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE.crossCons(env.lookupVariable(SymbolTable2.ConstructorKeyword).apply(env.lookupVariable(SymbolTable2.NewEventSenderArg).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(CachedCompounds.EventSenderName.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolTable2.VbArgKeyword).apply(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE.crossCons(env.lookupVariable(SymbolTable2.ConstructorKeyword).apply(env.lookupVariable(SymbolTable2.NewEventArgs).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(CachedCompounds.EventArgsName.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolTable2.VbSubDeclKeyword).apply(env.lookupVariable(SymbolTable2.Modifiers).crossCons(env.lookupVariable(SymbolTable2.Type).crossCons(env.lookupVariable(SymbolTable2.MethodName).crossCons(env.lookupVariable(SymbolTable2.Args).crossCons(env.lookupVariable(SymbolTable2.Imps).crossCons(env.lookupVariable(SymbolTable2.Body).crossCons(env.lookupVariable(SymbolTable2.HandlesName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Argument check for rule 1: exactly four arguments, bound in a fresh frame as MethodName,
        /// EventParamName, Args and Body.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFourFields(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals
        )
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // For (n p a b) the bindings are MethodName=n, EventParamName=p, Args=a and Body=b;
            // any other length yields the empty stream.
            if (exp.Length() == 4)
            {
                @cframe = @cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.MethodName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                @cframe = @cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.EventParamName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                @cframe = @cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.Args, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                @cframe = @cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.Body, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return @cframe;
            }
            else 
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Forwards to RunMainRule with the same environment, which already holds the four bindings
        /// from BindFourFields.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateMainRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return RunMainRule(env, globals);
        }
        /// <summary>
        /// Body of rule 1. It wraps MethodName and Args with Epair, tries four shapes on that term
        /// in a fixed order, and returns the rewrite for the first shape that matches. If none
        /// matches, it returns Body wrapped in Segment. Each branch adjoins the first frame of its
        /// match to env, so the names that match bound become visible to lookupVariable.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunMainRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Epair applied to (MethodName Args) yields a stream, and getHead takes its first
            // value. The four matchers below all expect an Epair-headed term with MethodName first
            // and Args second.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp @elemvalue = env.lookupVariable(SymbolTable2.Epair).apply(env.lookupVariable(SymbolTable2.MethodName).crossCons(env.lookupVariable(SymbolTable2.Args).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable @envvalue = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            bool @reference;
            // First shape: MethodName is a string containing a fixed character run, and Args is a
            // segment holding one VbArgKeyword term. It must be tried before the second shape,
            // which accepts the same one-term segment with any method name and would otherwise
            // take these inputs too.
            if ((@reference = (@envvalue = MatchCaseFunctor(@elemvalue, @cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                // Only the first frame of the match stream is used, so later alternatives, such as
                // a second place where the character run occurs, are ignored here.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)@envvalue.getHead());
                // Output: a Segment of DeclareCancelParam applied to ValueCancel, then Body, then
                // CallCancelEditIfCancelParam applied to ValueCancel, so the matched body sits
                // between the two calls.
                return env.lookupVariable(SymbolTable2.Segment).apply(env.lookupVariable(SymbolTable2.DeclareCancelParam).apply(env.lookupVariable(SymbolTable2.ValueCancel).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolTable2.Body).crossCons(env.lookupVariable(SymbolTable2.CallCancelEditIfCancelParam).apply(env.lookupVariable(SymbolTable2.ValueCancel).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            }
            else if ((@reference = (@envvalue = MatchSpreadFunctor(@elemvalue, @cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                // Second shape: any method name, with Args a segment of exactly one three-part
                // VbArgKeyword term whose third part is bound as ValueVariable.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)@envvalue.getHead());
                // This is the same cached one-element compound of ColumnIndexName used by
                // RunTailRule and RunAssertRule; all three share slot 56, and whichever runs first
                // fills it.
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound @columnindex = CachedCompounds.EventCompoundSlot56;
                if (@columnindex == null)
                {
                    @columnindex = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedCompounds.ColumnIndexName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    CachedCompounds.EventCompoundSlot56 = @columnindex;
                }
                // Output: a Segment of a DefKeyword term and Body. The DefKeyword term takes
                // ValueVariable, IntegerKeyword applied to an empty list, and a DotKeyword term of
                // IdKeyword applied to EventParamName and IdKeyword applied to the column-index
                // compound.
                return env.lookupVariable(SymbolTable2.Segment).apply(env.lookupVariable(SymbolTable2.DefKeyword).apply(env.lookupVariable(SymbolTable2.ValueVariable).crossCons(env.lookupVariable(SymbolTable2.IntegerKeyword).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolTable2.DotKeyword).apply(env.lookupVariable(SymbolTable2.IdKeyword).apply(env.lookupVariable(SymbolTable2.EventParamName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolTable2.IdKeyword).apply(@columnindex, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolTable2.Body).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            }
            else if ((@reference = (@envvalue = MatchAssertFunctor(@elemvalue, @cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                // Third shape: Args is a segment of three VbArgKeyword terms, the second of which
                // carries a VariantKeyword term with no arguments. The match binds F1, Type1,
                // ValueColIndex, F2, ValueOldValue, F3, Type3 and ValueCancel.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)@envvalue.getHead());
                // RunAssertRule defines and reassigns names in this adjoined env, so it must
                // receive the env that holds the match frame.
                return RunAssertRule(env, globals);
            }
            else if ((@reference = (@envvalue = MatchTailFunctor(@elemvalue, @cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                // Fourth shape: the same three-term layout, but the second term carries an
                // IntegerKeyword term with no arguments and binds ValueKeyAscii instead of
                // ValueOldValue. A type term can't be headed by both functors, so at most one of
                // the third and fourth shapes matches a given term.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)@envvalue.getHead());
                return RunTailRule(env, globals);
            }
            else 
            {
                // Fallback when none of the four shapes matched. No pattern bindings exist, so the
                // head of PairFrame.nil is adjoined, and the names from BindFourFields are the
                // ones this branch reads.
                @envvalue = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)@envvalue.getHead());
                // Returns Body unchanged as the only element of a Segment.
                return env.lookupVariable(SymbolTable2.Segment).apply(env.lookupVariable(SymbolTable2.Body).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            }
        }
        /// <summary>
        /// Rewrite for the fourth shape. It defines ComponentName from GetComponentId applied to
        /// MethodName, then returns a Segment of five parts. The first is a DefKeyword of
        /// ValueColIndex from the DotKeyword of Id(EventParamName) and Id(column index). The rest
        /// are a DefKeyword of ValueKeyAscii with ZeroValue, DeclareCancelParam of ValueCancel,
        /// Body, and CallCancelEditIfCancelParam of ValueCancel.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunTailRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolTable2.ComponentName, env.lookupVariable(SymbolTable2.GetComponentId).apply(env.lookupVariable(SymbolTable2.MethodName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            // Slot 56 is shared with the other column-index uses in this class.
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound @columnindex = CachedCompounds.EventCompoundSlot56;
            if (@columnindex == null)
            {
                @columnindex = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedCompounds.ColumnIndexName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                CachedCompounds.EventCompoundSlot56 = @columnindex;
            }
            // Both DefKeyword parts take IntegerKeyword applied to an empty argument list as their
            // type argument. ValueKeyAscii is given CachedCompounds.ZeroValue directly rather than
            // a built expression.
            return env.lookupVariable(SymbolTable2.Segment).apply(env.lookupVariable(SymbolTable2.DefKeyword).apply(env.lookupVariable(SymbolTable2.ValueColIndex).crossCons(env.lookupVariable(SymbolTable2.IntegerKeyword).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolTable2.DotKeyword).apply(env.lookupVariable(SymbolTable2.IdKeyword).apply(env.lookupVariable(SymbolTable2.EventParamName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolTable2.IdKeyword).apply(@columnindex, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolTable2.DefKeyword).apply(env.lookupVariable(SymbolTable2.ValueKeyAscii).crossCons(env.lookupVariable(SymbolTable2.IntegerKeyword).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(CachedCompounds.ZeroValue.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolTable2.DeclareCancelParam).apply(env.lookupVariable(SymbolTable2.ValueCancel).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolTable2.Body).crossCons(env.lookupVariable(SymbolTable2.CallCancelEditIfCancelParam).apply(env.lookupVariable(SymbolTable2.ValueCancel).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Head check of the fourth shape: the term must be headed by Epair, and its argument list
        /// goes on to MatchTailArguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals
        )
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.Epair)) != null)
            {
                return MatchTailArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, @cframe, env, globals);
            }
            else 
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Skips the first Epair argument, the method name, without testing it, then requires
        /// exactly one remaining argument. For (n s) the skip leaves (s), and s goes on. (n) leaves
        /// nil and (n s t) leaves two items; both give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals
        )
        {
            bool @reference;
            // An empty list is left as it is, and the second check then rejects it.
            if ((@reference = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
            }
            else 
            {
                exp = exp.cdr;
            }
            if ((@reference = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
            }
            else 
            {
                // The remaining argument is Args, which MatchSegmentArgument requires to be a
                // segment.
                return MatchSegmentArgument(exp.car, @cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Requires a SegmentAtom and unpacks it with segmentValue into a list of its elements, so
        /// they can be matched one at a time.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals
        )
        {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
            {
                return MatchSegmentTail(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), @cframe, env, globals
                );
            }
            else 
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// First of the three segment elements: MatchFirstSegment matches the head, then each
        /// resulting frame continues with the remaining elements through label 9 (MatchRestTail).
        /// An empty segment fails at once.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals
        )
        {
            if (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // GenericInternalFunction stores exp.cdr, env and globals as state[0], state[1]
                // and state[2]. flatmap hands it each frame from the left side, and call(9)
                // receives that frame as arg.
                return MatchFirstSegment(exp.car, @cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, exp.cdr, env, globals));
            }
            else 
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Second of the three segment elements, matched by MatchThreeFunctor; what follows goes on
        /// to MatchSingleTerm through label 8.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals
        )
        {
            if (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // Label 8 carries exp.cdr, the terms after the second one.
                return MatchThreeFunctor(exp.car, @cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, exp.cdr, env, globals));
            }
            else 
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Third segment element: exactly one item must remain, so a segment of four or more terms
        /// fails here, and one of two terms fails because nil is left.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleTerm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals
        )
        {
            if (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return MatchTermFunctor(exp.car, @cframe, env, globals);
            }
            else 
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The last segment element must be headed by VbArgKeyword.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTermFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals
        )
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.VbArgKeyword)) != null)
            {
                return BindThreeFields(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, @cframe, env, globals);
            }
            else 
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds the three parts of the last VbArgKeyword term as F3, Type3 and ValueCancel;
        /// RunTailRule reads ValueCancel for both cancel calls.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThreeFields(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals
        )
        {
            // Exactly three parts are required: (f t c) binds F3=f, Type3=t and ValueCancel=c, and
            // any other count fails the whole match.
            if (exp.Length() == 3)
            {
                @cframe = @cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.F3, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                @cframe = @cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.Type3, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                @cframe = @cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.ValueCancel, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return @cframe;
            }
            else 
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The middle segment element must be headed by VbArgKeyword; its parts go to
        /// MatchPairArguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThreeFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals
        )
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.VbArgKeyword)) != null)
            {
                return MatchPairArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, @cframe, env, globals);
            }
            else 
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds the first part of the middle term as F2, then requires the next part to be an
        /// IntegerKeyword term with no arguments. The rest is handed to BindOneTerm through label
        /// 7. For (f (IntegerKeyword) k), this binds F2=f and later ValueKeyAscii=k.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals
        )
        {
            bool @reference;
            // When the list is empty, no F2 binding is added, and the check below returns the
            // empty stream.
            if ((@reference = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
            }
            else 
            {
                // F2 is bound before the type term is checked; if that check fails, this frame is
                // dropped along with the empty stream.
                @cframe = @cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.F2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            }
            if ((@reference = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
            }
            else 
            {
                // flatmap runs label 7 on each frame the type check yields. MatchEndOfList returns
                // either that frame or nothing, so there is at most one.
                return MatchKeyFunctor(exp.car, @cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, exp.cdr, env, globals));
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Final part of the middle term: exactly one item must remain, and it is bound as
        /// ValueKeyAscii. RunTailRule emits a DefKeyword setting ValueKeyAscii to ZeroValue.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOneTerm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals
        )
        {
            if (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                @cframe = @cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.ValueKeyAscii, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return @cframe;
            }
            else 
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts only an IntegerKeyword-headed term, and MatchEndOfList then requires it to have
        /// no arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals
        )
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.IntegerKeyword)) != null)
            {
                return MatchEndOfList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, @cframe, env, globals);
            }
            else 
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Succeeds only on an empty argument list and returns the frame unchanged, so a type term
        /// with any arguments fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndOfList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals
        )
        {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return @cframe;
            }
            else 
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The first segment element must be headed by VbArgKeyword; BindThreeSlots binds its
        /// parts.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals
        )
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.VbArgKeyword)) != null)
            {
                return BindThreeSlots(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, @cframe, env, globals);
            }
            else 
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds the first term's three parts as F1, Type1 and ValueColIndex. BindBindingThree
        /// binds the same three names for the third shape, so both rewrites can read ValueColIndex.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThreeSlots(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals
        )
        {
            if (exp.Length() == 3)
            {
                @cframe = @cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.F1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                @cframe = @cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.Type1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                @cframe = @cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.ValueColIndex, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return @cframe;
            }
            else 
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Rewrite for the third shape; the steps run in this order. ComponentName is defined from
        /// MethodName. Body is replaced by FixCurrentValue applied to (Body, ValueColIndex,
        /// EventParamName). A helper from Helpers is run on the CellValueCancelEventArgsTypeName
        /// compound. Finally the output is built, reading ComponentName and the new Body.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunAssertRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolTable2.ComponentName, env.lookupVariable(SymbolTable2.GetComponentId).apply(env.lookupVariable(SymbolTable2.MethodName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            // Body is reassigned here, so the returned Segment holds the fixed body; the matched
            // body is only passed in as FixCurrentValue's first argument.
            env.setVariable(SymbolTable2.Body, env.lookupVariable(SymbolTable2.FixCurrentValue).apply(env.lookupVariable(SymbolTable2.Body).crossCons(env.lookupVariable(SymbolTable2.ValueColIndex).crossCons(env.lookupVariable(SymbolTable2.EventParamName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).forceAllSolutions();
            // Compound for CellValueCancelEventArgsTypeName, cached in slot 55 on first use.
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound @argsclass = CachedCompounds.EventCompoundSlot55;
            if (@argsclass == null)
            {
                @argsclass = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedCompounds.CellValueCancelEventArgsTypeName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                CachedCompounds.EventCompoundSlot55 = @argsclass;
            }
            // MUtils.the_sexecuting is given ScClassRefStr and the Helpers value. What it returns
            // is applied to the compound, and the resulting stream is forced with
            // forceAllSolutions and then dropped.
            Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolTable2.ScClassRefStr, env.lookupVariable(SymbolTable2.Helpers)).apply(@argsclass, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
            // Four more cached one-element compounds follow, each in its own slot. Slots 56, 54,
            // 53 and 57 hold ColumnIndexName, CurrentRowName, CellsName and ValueName
            // respectively.
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound @columnindex = CachedCompounds.EventCompoundSlot56;
            if (@columnindex == null)
            {
                @columnindex = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedCompounds.ColumnIndexName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                CachedCompounds.EventCompoundSlot56 = @columnindex;
            }
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound @currentrow = CachedCompounds.EventCompoundSlot54;
            if (@currentrow == null)
            {
                @currentrow = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedCompounds.CurrentRowName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                CachedCompounds.EventCompoundSlot54 = @currentrow;
            }
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound @cells = CachedCompounds.EventCompoundSlot53;
            if (@cells == null)
            {
                @cells = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedCompounds.CellsName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                CachedCompounds.EventCompoundSlot53 = @cells;
            }
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound @valuename = CachedCompounds.EventCompoundSlot57;
            if (@valuename == null)
            {
                @valuename = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedCompounds.ValueName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                CachedCompounds.EventCompoundSlot57 = @valuename;
            }
            // Builds a DotKeyword term of Id(ComponentName) and Id(current-row compound).
            // ComponentName is looked up here, so the define at the top of this method must come
            // first.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable @currentrowexp = env.lookupVariable(SymbolTable2.DotKeyword).apply(env.lookupVariable(SymbolTable2.IdKeyword).apply(env.lookupVariable(SymbolTable2.ComponentName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolTable2.IdKeyword).apply(@currentrow, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            // ValInArrayKeyword is applied to two arguments: the DotKeyword of the row expression
            // and Id(cells compound), then Id(ValueColIndex). ArgumentMatcher checks the same
            // nesting, except that there the row part is wrapped in a CallKeyword term.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable @cellvalueexp = env.lookupVariable(SymbolTable2.ValInArrayKeyword).apply(env.lookupVariable(SymbolTable2.DotKeyword).apply(@currentrowexp.crossCons(env.lookupVariable(SymbolTable2.IdKeyword).apply(@cells, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolTable2.IdKeyword).apply(env.lookupVariable(SymbolTable2.ValueColIndex).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            // The output parts, in order, are a DefKeyword of ValueColIndex as IntegerKeyword from
            // the DotKeyword of Id(EventParamName) and Id(column index), and a DefKeyword of
            // ValueOldValue as VariantKeyword from the DotKeyword of the cell expression and
            // Id(value compound). These are followed by DeclareCancelParam of ValueCancel, the
            // fixed Body, and CallCancelEditIfCancelParam of ValueCancel.
            return env.lookupVariable(SymbolTable2.Segment).apply(env.lookupVariable(SymbolTable2.DefKeyword).apply(env.lookupVariable(SymbolTable2.ValueColIndex).crossCons(env.lookupVariable(SymbolTable2.IntegerKeyword).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolTable2.DotKeyword).apply(env.lookupVariable(SymbolTable2.IdKeyword).apply(env.lookupVariable(SymbolTable2.EventParamName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolTable2.IdKeyword).apply(@columnindex, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolTable2.DefKeyword).apply(env.lookupVariable(SymbolTable2.ValueOldValue).crossCons(env.lookupVariable(SymbolTable2.VariantKeyword).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolTable2.DotKeyword).apply(@cellvalueexp.crossCons(env.lookupVariable(SymbolTable2.IdKeyword).apply(@valuename, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolTable2.DeclareCancelParam).apply(env.lookupVariable(SymbolTable2.ValueCancel).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolTable2.Body).crossCons(env.lookupVariable(SymbolTable2.CallCancelEditIfCancelParam).apply(env.lookupVariable(SymbolTable2.ValueCancel).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Head check of the third shape: the term must be headed by Epair, and its arguments go to
        /// MatchAssertArguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssertFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals
        )
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.Epair)) != null)
            {
                return MatchAssertArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, @cframe, env, globals);
            }
            else 
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Skips the method name untested and requires exactly one more argument, as
        /// MatchTailArguments does; the third and fourth shapes only diverge inside the segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssertArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals
        )
        {
            bool @reference;
            if ((@reference = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
            }
            else 
            {
                exp = exp.cdr;
            }
            if ((@reference = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
            }
            else 
            {
                return MatchAssertSegment(exp.car, @cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Requires the Args argument to be a SegmentAtom and passes on its element list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssertSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals
        )
        {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
            {
                return MatchAssertRest(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), @cframe, env, globals
                );
            }
            else 
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The first of the three segment terms is matched by MatchBindingHead, and the rest go
        /// through label 6 to MatchLeadingRest. An empty segment fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssertRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals
        )
        {
            if (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return MatchBindingHead(exp.car, @cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, exp.cdr, env, globals));
            }
            else 
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The second segment term is matched by MatchLeadingHead, and what follows goes through
        /// label 5 to MatchLeadingTerm.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals
        )
        {
            if (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return MatchLeadingHead(exp.car, @cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, exp.cdr, env, globals));
            }
            else 
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Exactly one term must remain for the third position. A one-term segment fails in
        /// MatchLeadingRest, a two-term one here because nil is left, and a four-term one here
        /// because two are left.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingTerm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals
        )
        {
            if (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return MatchLeadingFunctor(exp.car, @cframe, env, globals);
            }
            else 
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The third term must be headed by VbArgKeyword.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals
        )
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.VbArgKeyword)) != null)
            {
                return BindLeadingFields(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, @cframe, env, globals);
            }
            else 
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds the third term's parts as F3, Type3 and ValueCancel, in the same way as
        /// BindThreeFields does for the fourth shape.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLeadingFields(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals
        )
        {
            if (exp.Length() == 3)
            {
                @cframe = @cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.F3, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                @cframe = @cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.Type3, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                @cframe = @cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.ValueCancel, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return @cframe;
            }
            else 
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The second term must be headed by VbArgKeyword; its parts go to MatchLeadingArgs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals
        )
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.VbArgKeyword)) != null)
            {
                return MatchLeadingArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, @cframe, env, globals);
            }
            else 
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds the second term's first part as F2, requires the next part to be a VariantKeyword
        /// term with no arguments, then binds the last part through label 4 (BindLeadingOne). For
        /// (f (VariantKeyword) v) this yields F2=f and ValueOldValue=v. An IntegerKeyword term in
        /// that position fails here, which leaves such input to the fourth shape.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals
        )
        {
            bool @reference;
            if ((@reference = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
            }
            else 
            {
                // Skipped when the list is empty, in which case the next check yields the empty
                // stream.
                @cframe = @cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.F2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            }
            if ((@reference = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
            }
            else 
            {
                // Label 4 receives exp.cdr, the parts after the type term.
                return MatchBindingFunctor(exp.car, @cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, exp.cdr, env, globals));
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Exactly one part must remain; it is bound as ValueOldValue, which RunAssertRule emits a
        /// DefKeyword for.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLeadingOne(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals
        )
        {
            if (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                @cframe = @cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.ValueOldValue, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return @cframe;
            }
            else 
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts only a VariantKeyword-headed type term; MatchBindingEnd then requires it to have
        /// no arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBindingFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals
        )
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.VariantKeyword)) != null)
            {
                return MatchBindingEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, @cframe, env, globals);
            }
            else 
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Succeeds only when the VariantKeyword term has no arguments, passing the frame through
        /// unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBindingEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals
        )
        {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return @cframe;
            }
            else 
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The first segment term must be headed by VbArgKeyword; BindBindingThree binds its parts.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBindingHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals
        )
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.VbArgKeyword)) != null)
            {
                return BindBindingThree(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, @cframe, env, globals);
            }
            else 
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds F1, Type1 and ValueColIndex. RunAssertRule passes ValueColIndex to FixCurrentValue
        /// and uses it as the array index in the cell expression.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBindingThree(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals
        )
        {
            if (exp.Length() == 3)
            {
                @cframe = @cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.F1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                @cframe = @cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.Type1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                @cframe = @cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.ValueColIndex, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return @cframe;
            }
            else 
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Head check of the second shape: the term must be headed by Epair, and its arguments go
        /// to MatchSpreadArgs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSpreadFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals
        )
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.Epair)) != null)
            {
                return MatchSpreadArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, @cframe, env, globals);
            }
            else 
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Ignores the method name and requires exactly one remaining argument. For (n s) the skip
        /// leaves (s), while (n) leaves nil and fails the second check.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSpreadArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals
        )
        {
            bool @reference;
            if ((@reference = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
            }
            else 
            {
                exp = exp.cdr;
            }
            if ((@reference = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
            }
            else 
            {
                return MatchSpreadSegment(exp.car, @cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// The remaining argument must be a SegmentAtom, unpacked into its element list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSpreadSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals
        )
        {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
            {
                return MatchSpreadTerm(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), @cframe, env, globals
                );
            }
            else 
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The segment must hold exactly one element. A three-term segment fails here, so inputs
        /// for the third and fourth shapes never reach this rewrite.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSpreadTerm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals
        )
        {
            if (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return MatchSpreadInner(exp.car, @cframe, env, globals);
            }
            else 
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// That element must be headed by VbArgKeyword.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSpreadInner(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals
        )
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.VbArgKeyword)) != null)
            {
                return BindSpreadThree(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, @cframe, env, globals);
            }
            else 
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds F1, Type1 and ValueVariable from a three-part term; the second branch of
        /// RunMainRule emits a DefKeyword for ValueVariable.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSpreadThree(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals
        )
        {
            if (exp.Length() == 3)
            {
                @cframe = @cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.F1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                @cframe = @cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.Type1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                @cframe = @cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.ValueVariable, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return @cframe;
            }
            else 
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Head check of the first shape: the term must be headed by Epair, and its arguments go to
        /// MatchCaseArgs. Unlike the other three shapes, this one tests the method name.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCaseFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals
        )
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.Epair)) != null)
            {
                return MatchCaseArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, @cframe, env, globals);
            }
            else 
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// MatchStringAtom matches the first argument, the method name, and may yield several
        /// frames. Each frame continues with the remaining arguments through label 3
        /// (MatchCaseTerm).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCaseArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals
        )
        {
            if (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // The method name is the first Epair argument because RunMainRule built the Epair
                // term from (MethodName Args).
                return MatchStringAtom(exp.car, @cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this
                , 3, exp.cdr, env, globals));
            }
            else 
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Exactly one argument must remain after the method name.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCaseTerm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals
        )
        {
            if (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return MatchCaseSegment(exp.car, @cframe, env, globals);
            }
            else 
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// That argument must be a SegmentAtom, and its elements go to MatchCaseRest.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCaseSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals
        )
        {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
            {
                return MatchCaseRest(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), @cframe, env, globals
                );
            }
            else 
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The segment must hold exactly one term.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCaseRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals
        )
        {
            if (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return MatchCaseInner(exp.car, @cframe, env, globals);
            }
            else 
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// That term must be headed by VbArgKeyword.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCaseInner(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals
        )
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.VbArgKeyword)) != null)
            {
                return BindCaseThree(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, @cframe, env, globals);
            }
            else 
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds F1, Type1 and ValueCancel; the first branch of RunMainRule reads ValueCancel for
        /// both cancel calls around Body.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCaseThree(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals
        )
        {
            if (exp.Length() == 3)
            {
                @cframe = @cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.F1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                @cframe = @cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.Type1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                @cframe = @cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.ValueCancel, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return @cframe;
            }
            else 
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts only a StringAtom and turns it into a list of characters with toCharList, so the
        /// string can be searched one character at a time. Any other atom or compound fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals
        )
        {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
            {
                return MatchStringChars(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), @cframe, env, globals
                );
            }
            else 
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Starts the search with the scan position and the segment start both at the head of the
        /// character list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringChars(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals
        )
        {
            return MatchStringSegments(exp, exp, @cframe, env, globals);
        }
        /// <summary>
        /// Scans the character list left to right for each position where MatchKeywordSequence
        /// succeeds. Rest1 is bound to a SegmentAtom built from iseg and the current position.
        /// Rest2, bound in BindSegmentRemainder, covers the characters after the run. On a hit, the
        /// hit's frames are returned interleaved with a promise that resumes the scan one character
        /// further, so later occurrences are produced lazily.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals
        )
        {
            // Keeps the frame as it was before Rest1 is added. The resumed scan under label 2 then
            // starts from this frame and adds its own Rest1 binding.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame @clonedcframe = @cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable @envvalue = null;
            // tmpresult is built from iseg and the current position, which are the same list at
            // first; setEnd moves its end as the scan advances.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom tmpresult = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // Bound once before the loop, so every probe of MatchKeywordSequence is given a frame
            // carrying this Rest1 entry.
            @cframe = @cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.Rest1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)tmpresult));
            bool @reference;
            // Example: for characters x, y followed by the nine-character run, positions x and y
            // fail and setEnd moves tmpresult's end past them. At the run, the match succeeds.
            while (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // @envvalue is assigned inside the test, so the branch can return it without
                // calling MatchKeywordSequence again.
                if ((@reference = (@envvalue = MatchKeywordSequence(exp, @cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                {
                    // GenericPromise keeps (exp, iseg, @clonedcframe, env, globals) as state[0] to
                    // state[4]. Label 2 restarts this method at exp.cdr with the same iseg.
                    return @envvalue.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, exp, iseg, @clonedcframe, env, globals));
                }
                // Advances one character before setEnd, so setEnd receives the new position.
                exp = exp.cdr;
                tmpresult.setEnd(exp);
            }
            // Reached only once exp is nil. MatchKeywordSequence's first check then fails, so this
            // returns the empty stream.
            return MatchKeywordSequence(exp, @cframe, env, globals);
        }
        /// <summary>
        /// Checks that the list starts with a fixed nine-character run. Each character is compared
        /// with equalp against a CachedCompounds constant, failing at the first mismatch or at the
        /// end of the list. On success, the characters after the run go to BindSegmentRemainder.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals
        )
        {
            bool @reference;
            // Each step tests for nil before reading exp.car, so a list shorter than nine
            // characters fails instead of reading past its end.
            if ((@reference = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ! exp.car.equalp(CachedCompounds.CharC)))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else 
            {
                exp = exp.cdr;
            }
            if ((@reference = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ! exp.car.equalp(CachedCompounds.CharE)))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else 
            {
                exp = exp.cdr;
            }
            if ((@reference = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ! exp.car.equalp(CachedCompounds.CharLowerL)))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else 
            {
                exp = exp.cdr;
            }
            if ((@reference = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ! exp.car.equalp(CachedCompounds.CharLowerL)))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else 
            {
                exp = exp.cdr;
            }
            if ((@reference = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ! exp.car.equalp(CachedCompounds.CharUpperL)))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else 
            {
                exp = exp.cdr;
            }
            if ((@reference = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ! exp.car.equalp(CachedCompounds.CharE)))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else 
            {
                exp = exp.cdr;
            }
            if ((@reference = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ! exp.car.equalp(CachedCompounds.CharA)))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else 
            {
                exp = exp.cdr;
            }
            if ((@reference = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ! exp.car.equalp(CachedCompounds.CharV)))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else 
            {
                exp = exp.cdr;
            }
            if ((@reference = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ! exp.car.equalp(CachedCompounds.CharE)))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else 
            {
                exp = exp.cdr;
            }
            // exp now points just past the ninth character and is passed as both exp and iseg.
            return BindSegmentRemainder(exp, exp, @cframe, env, globals);
        }
        /// <summary>
        /// Binds Rest2 to a SegmentAtom running from exp to Compound.nil, the end of the list. If
        /// the run ends the string, exp is nil and Rest2 is built from nil to nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals
        )
        {
            return @cframe = @cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.Rest2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            );
        }
        /// <summary>
        /// Argument check for rule 0; an empty argument list fails at once. MatchSchArgs matches
        /// the first argument using an ArgumentMatcher, whose match binds ValueColIndex.
        /// SchMatcherInternalFunction is then applied to each resulting frame with Sch and the same
        /// first argument. Finally, label 0 (MatchTwoArguments) checks the two arguments that
        /// follow.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals
        )
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // A separate SchMatcherFuncList and ArgumentMatcher are created for the second
                // flatmap stage; both wrap the same env.
                return new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new MatchRuleClosure.ArgumentMatcher(env), null
                ), exp.car, @cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(SymbolTable2.Sch, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new MatchRuleClosure.ArgumentMatcher(env), null
                ), exp.car, env)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, exp.cdr, env, globals));
            }
            else 
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals
        )
        {
            if (exp.Length() == 2)
            {
                // Reads ValueColIndex, which the ArgumentMatcher stage binds, and compares its
                // first value with the argument.
                if (! @cframe.getBinding(SymbolTable2.ValueColIndex).firstValue().equalp(exp.car))
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else 
                {
                    exp = exp.cdr;
                    // RunPatternRule reads EventArgs in two places: inside the DotKeyword term and
                    // as FixCurrentValue's third argument.
                    @cframe = @cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.EventArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                    exp = exp.cdr;
                    return @cframe;
                }
            }
            else 
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body of rule 0. It returns FixCurrentValue applied to three arguments: CaretKeyword
        /// applied to (Sch, DotKeyword of Id(EventArgs) and Id(value compound)), then
        /// ValueColIndex, then EventArgs. ValueColIndex and EventArgs come from the match frame;
        /// Sch is the name handed to SchMatcherInternalFunction in MatchPatternArguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunPatternRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals
        )
        {
            // Slot 57 is shared with RunAssertRule; both hold the ValueName compound.
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound @valuename = CachedCompounds.EventCompoundSlot57;
            if (@valuename == null)
            {
                @valuename = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedCompounds.ValueName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                CachedCompounds.EventCompoundSlot57 = @valuename;
            }
            // The FixCurrentValue arguments here follow the same (expression, ValueColIndex, name)
            // order as RunAssertRule's call with (Body, ValueColIndex, EventParamName).
            return env.lookupVariable(SymbolTable2.FixCurrentValue).apply(env.lookupVariable(SymbolTable2.CaretKeyword).apply(env.lookupVariable(SymbolTable2.Sch).crossCons(env.lookupVariable(SymbolTable2.DotKeyword).apply(env.lookupVariable(SymbolTable2.IdKeyword).apply(env.lookupVariable(SymbolTable2.EventArgs).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolTable2.IdKeyword).apply(@valuename, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolTable2.ValueColIndex).crossCons(env.lookupVariable(SymbolTable2.EventArgs).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Resumption point for chained matches: each GenericInternalFunction or GenericPromise
        /// carries a label and saved state, and the label picks the step to continue with. For
        /// labels 0 and 3 to 9, state holds (remaining list, env, globals), and arg is the frame
        /// from the previous step. Label 2 holds five values for MatchStringSegments. Labels 1 and
        /// 10 hold only globals and take the frame from arg.getHead().
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg
        )
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            switch (label)
            {
            // Used by rule 2 on the CallXOperator path: adjoins the frame to the closure's env and
            // runs UpdateResultSet, passing the adjoined environment through the static
            // InternalFunction.addjoinresult.
            case 10:
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                res = UpdateResultSet(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                break;
            // Labels 9, 8 and 7 continue the fourth shape's segment chain, and labels 6, 5 and 4
            // continue the third shape's.
            case 9:
                res = MatchRestTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            case 8:
                res = MatchSingleTerm((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            case 7:
                res = BindOneTerm((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            case 6:
                res = MatchLeadingRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            case 5:
                res = MatchLeadingTerm((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            case 4:
                res = BindLeadingOne((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            // Continues the first shape once the method name has matched.
            case 3:
                res = MatchCaseTerm((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            // Resumes the string scan one character after the previous hit, with the saved iseg
            // and the frame from before Rest1 was added.
            case 2:
                res = MatchStringSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                break;
            // Rule 0 on the CallXOperator path, the counterpart of label 10 for rule 2.
            case 1:
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                res = RunPatternRule(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                break;
            // Checks rule 0's second and third arguments after the ArgumentMatcher stage.
            case 0:
                res = MatchTwoArguments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            }
            return res;
        }
        /// <summary>
        /// Selects which rule apply runs, from 0 to 3; getcopy carries it over unchanged.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// globals is accepted but not stored; only cid is kept here, and env goes to the base
        /// constructor.
        /// </summary>
        public MatchRuleClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            this.closureid = cid;
        }
        /// <summary>
        /// Entry point: runs the argument check for the rule picked by closureid and, on a match,
        /// that rule's body. On the CallXOperator path, rules 0 and 2 map every matched frame
        /// through flatmap; otherwise only the first frame is used. With no match, it returns the
        /// empty stream when exp is CallXOperator, returns exp itself when exp is a SymbolAtom, and
        /// otherwise throws OutOfTheLanguageException.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals
        )
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable @bindres = null;
            bool @reference;
            // An id outside 0 to 3 leaves both result and @bindres null. null is not
            // theEmptyStream, so apply then returns null.
            switch (this.closureid)
            {
            // Rules 3 and 1 use only the first frame on success, whatever exp is.
            case 3:
                @bindres = BindSingleOperand(args, env, globals);
                if ((@reference = @bindres != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                {
                    // adjoin makes Exp visible to RunDefinedPredicate's lookups.
                    result = RunDefinedPredicate(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)@bindres.getHead()), globals);
                }
                break;
            case 2:
                @bindres = MatchFirstTerm(args, env, globals);
                if ((@reference = @bindres != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                {
                    // A reference comparison, so only the exact CallXOperator object selects the
                    // flatmap path.
                    if ((@reference = exp == SymbolTable2.CallXOperator))
                    {
                        // The GenericInternalFunction holds only globals; call(10) adjoins each
                        // frame and builds one rewrite for each.
                        result = @bindres.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, globals));
                    }
                    else 
                    {
                        // Otherwise a single rewrite is built from the first frame only.
                        result = UpdateResultSet(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)@bindres.getHead()), globals);
                    }
                }
                break;
            // Rule 1: the four-argument form, rewritten by EvaluateMainRule.
            case 1:
                @bindres = BindFourFields(args, env, globals);
                if ((@reference = @bindres != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                {
                    result = EvaluateMainRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)@bindres.getHead()), globals);
                }
                break;
            // Rule 0: three arguments, the first checked by ArgumentMatcher and the other two by
            // MatchTwoArguments.
            case 0:
                @bindres = MatchPatternArguments(args, env, globals);
                if ((@reference = @bindres != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                {
                    if ((@reference = exp == SymbolTable2.CallXOperator))
                    {
                        // Label 1 carries globals only; call adjoins each matched frame itself.
                        result = @bindres.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, globals));
                    }
                    else 
                    {
                        result = RunPatternRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)@bindres.getHead()), globals);
                    }
                }
                break;
            }
            // Runs after the switch whatever the rule, so every failed argument check ends up
            // here.
            if ((@reference = @bindres == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                // Under CallXOperator, a failed match yields no results rather than an error.
                if ((@reference = exp == SymbolTable2.CallXOperator))
                {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if ((@reference = exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
                {
                    // A symbol that didn't match is returned as it stands.
                    result = exp;
                }
                else 
                {
                    // Any other unmatched input is reported through OutOfTheLanguageException
                    // carrying exp.
                    throw (new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp));
                }
            }
            return result;
        }
        /// <summary>
        /// Copies the closure for another environment, keeping closureid; passing null for globals
        /// loses nothing, since the constructor doesn't store it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new MatchRuleClosure(this.closureid, @env, null
            );
        }
        /// <summary>
        /// Shape check for rule 0's first argument. It accepts a DotKeyword term of a
        /// ValInArrayKeyword term and Id(ValueName). The ValInArrayKeyword term holds a DotKeyword
        /// of a CallKeyword term and Id(CellsName), followed by an Id term whose single argument is
        /// bound as ValueColIndex. Inside the CallKeyword term is a DotKeyword with any first part
        /// and Id(CurrentRowName). The steps chain through labels 2, 1 and 0 in this class's own
        /// call.
        /// </summary>
        [System.Serializable]
        public class ArgumentMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc
        {
            /// <summary>
            /// Set by the constructor from MatchPatternArguments' env, while the match methods
            /// receive env as a parameter.
            /// </summary>
            private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
            public ArgumentMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e)
            {
                env = e;
            }
            /// <summary>
            /// Outermost check: the term must be headed by DotKeyword, and its arguments go to
            /// MatchRuleArgs.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadEntry(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals
            )
            {
                if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.DotKeyword)) != null)
                {
                    return MatchRuleArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, @cframe, env, globals);
                }
                else 
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// The first DotKeyword argument goes to MatchNestedFunctor; the rest go through label
            /// 2.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals
            )
            {
                if (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                {
                    // Label 2 carries the remaining DotKeyword arguments, which must be just
                    // Id(ValueName).
                    return MatchNestedFunctor(exp.car, @cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 
                    2, exp.cdr, env, globals));
                }
                else 
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Exactly one argument must follow the nested term.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals
            )
            {
                if (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                {
                    return MatchFunctorTail(exp.car, @cframe, env, globals);
                }
                else 
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// That argument must be an Id term, checked further by MatchEmptyTerm.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals
            )
            {
                if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.IdKeyword)) != null)
                {
                    return MatchEmptyTerm(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, @cframe, env, globals);
                }
                else 
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// The Id term must have exactly one argument, equal by equalp to
            /// CachedCompounds.ValueName; nothing is bound here.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyTerm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals
            )
            {
                if (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ! exp.car.equalp(CachedCompounds.ValueName)))
                {
                    return @cframe;
                }
                else 
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// The first DotKeyword argument must be headed by ValInArrayKeyword.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNestedFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals
            )
            {
                if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.ValInArrayKeyword)) != null)
                {
                    return MatchNestedArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, @cframe, env, globals);
                }
                else 
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// MatchSymbolFunctor matches the array part, and the index part goes through label 1
            /// to MatchSecondArgument.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNestedArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals
            )
            {
                if (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                {
                    return MatchSymbolFunctor(exp.car, @cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 
                    1, exp.cdr, env, globals));
                }
                else 
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Exactly one index argument must remain.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals
            )
            {
                if (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                {
                    return MatchBindingTerm(exp.car, @cframe, env, globals);
                }
                else 
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// The index must be an Id term, whose single argument BindMatchedValue binds.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBindingTerm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals
            )
            {
                if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.IdKeyword)) != null)
                {
                    return BindMatchedValue(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, @cframe, env, globals);
                }
                else 
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Binds the Id term's single argument as ValueColIndex, the only binding this matcher
            /// adds. MatchTwoArguments later compares rule 0's second argument with it: for Id(3),
            /// ValueColIndex=3, and that argument must then equalp 3.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMatchedValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals
            )
            {
                if (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                {
                    @cframe = @cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolTable2.ValueColIndex, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                    return @cframe;
                }
                else 
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// The array part must be headed by DotKeyword.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSymbolFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals
            )
            {
                if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.DotKeyword)) != null)
                {
                    return MatchSymbolArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, @cframe, env, globals);
                }
                else 
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Its first argument goes to MatchSecondFunctor, and the rest go through label 0 to
            /// MatchThirdArgument.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSymbolArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals
            )
            {
                if (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                {
                    return MatchSecondFunctor(exp.car, @cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 
                    0, exp.cdr, env, globals));
                }
                else 
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Exactly one argument must follow.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals
            )
            {
                if (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                {
                    return MatchSelfFunctor(exp.car, @cframe, env, globals);
                }
                else 
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// That argument must be an Id term.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSelfFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals
            )
            {
                if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.IdKeyword)) != null)
                {
                    return MatchSelfArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, @cframe, env, globals);
                }
                else 
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// That Id term must hold exactly CachedCompounds.CellsName.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSelfArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals
            )
            {
                if (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ! exp.car.equalp(CachedCompounds.CellsName)))
                {
                    return @cframe;
                }
                else 
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// The row part must be headed by CallKeyword.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals
            )
            {
                if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.CallKeyword)) != null)
                {
                    return MatchSecondArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, @cframe, env, globals);
                }
                else 
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// The CallKeyword term must have exactly one argument.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals
            )
            {
                if (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                {
                    return MatchPairTerm(exp.car, @cframe, env, globals);
                }
                else 
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// That argument must be headed by DotKeyword.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairTerm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals
            )
            {
                if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.DotKeyword)) != null)
                {
                    return MatchPairArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, @cframe, env, globals);
                }
                else 
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Skips the DotKeyword's first argument untested and requires exactly one more. For (o
            /// r) the skip leaves (r), while (o) and (o r s) fail.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals
            )
            {
                bool @reference;
                if ((@reference = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                {
                }
                else 
                {
                    exp = exp.cdr;
                }
                if ((@reference = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                {
                }
                else 
                {
                    return MatchTailTerm(exp.car, @cframe, env, globals);
                }
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            /// <summary>
            /// That argument must be an Id term.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailTerm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals
            )
            {
                if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.IdKeyword)) != null)
                {
                    return MatchTailArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, @cframe, env, globals);
                }
                else 
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// That Id term must hold exactly CachedCompounds.CurrentRowName.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals
            )
            {
                if (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ! exp.car.equalp(CachedCompounds.CurrentRowName)))
                {
                    return @cframe;
                }
                else 
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Label dispatch for this matcher's chain: state holds (remaining list, env, globals),
            /// and arg is the frame from the previous step.
            /// </summary>
            public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg
            )
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
                switch (label)
                {
                case 2:
                    res = MatchFirstArgument((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 1:
                    res = MatchSecondArgument((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 0:
                    res = MatchThirdArgument((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                }
                return res;
            }
            /// <summary>
            /// Override of SchMatcherFunc.match; the check starts at the outer DotKeyword term.
            /// </summary>
            public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame @cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals
            )
            {
                return MatchHeadEntry(exp, @cframe, env, globals);
            }
        }
    }

}
