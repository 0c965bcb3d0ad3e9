/*
 * Acts as a rule closure that rewrites s-expression syntax trees. apply picks one of four rules by
 * closureid, matches the argument list against a fixed shape, binds the matched parts into a
 * Frame, adjoins that frame to the closure's environment, and builds a new expression by applying
 * functions looked up in that environment. Rules 0 and 3 pass a single expression to
 * ChangeCallEventParams together with a freshly defined ColArgs. Rule 2 turns a VbSubDecl into a
 * renamed declaration wrapped by ChangeRubyEventParamsToWfcEvents, and rule 1 wraps a body in a
 * bounds-checked row definition when its first argument is a matching VbArg segment. Constant
 * compounds are built on first use and stored in CachedCompounds slots, which all instances share.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments ;
using Zenletia.Kablok.Runtime.evaluator.streams ;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using CachedCompounds = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svcz_vtfsdpouspmpckfdu_mtq.CachedCompounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UsvfECHsje_dpef_mtq {
    [System.Serializable]
    public class RuleClosure6:ClosureAtom {
        /// <summary>
        /// Matches an argument list of exactly one element and binds that element to Exp. Like
        /// every matcher here, it returns either the bound frame or KStream.theEmptyStream, and
        /// callers treat that shared empty-stream instance as "no match".
        /// </summary>
        public Flowable MatchSingleArgument(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            // An empty list and a list of two or more elements both fail here, so (a) matches but
            // () and (a b) do not.
            if (exp == Compound.nil || exp.cdr != Compound.nil)
            { return KStream.theEmptyStream;}
            // addBinding's result is assigned back to cframe, so the returned frame holds the
            // binding.
            cframe = cframe.addBinding(new Binding(SymbolTable2.Exp, (Flowable)(exp.car)));
            return cframe;
        }

        /// <summary>
        /// Runs after MatchSingleArgument has bound Exp. It defines ColArgs as New applied to the
        /// constructor of the row event-args type plus an empty Param list, and then hands Exp and
        /// ColArgs to ChangeCallEventParams.
        /// </summary>
        public Flowable DefineAndQuery(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(SymbolTable2.ColArgs, env.lookupVariable(SymbolTable2.NewKeyword).apply(env.lookupVariable(SymbolTable2.ConstructorKeyword).apply(CachedCompounds.EventCompoundSlot28 ?? (CachedCompounds.EventCompoundSlot28 = new Compound(CachedCompounds.RowEventArgsTypeName, Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolTable2.ParamKeyword).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
            // ColArgs must be defined on the line above before this line runs, because it is read
            // back here through lookupVariable.
            return env.lookupVariable(SymbolTable2.ChangeCallEventParams).apply(env.lookupVariable(SymbolTable2.Exp).crossCons(env.lookupVariable(SymbolTable2.ColArgs).crossCons(Compound.nil)), null, globals);
        }

        /// <summary>
        /// Entry matcher for rule 2: the argument list must hold exactly one element, which is then
        /// checked as a VbSubDecl functor form by MatchFunctorBody.
        /// </summary>
        public Flowable MatchFunctorArgs(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp == Compound.nil || exp.cdr != Compound.nil)
            { return KStream.theEmptyStream;}
            // The empty cframe is passed down so that BindSevenArguments adds every binding of
            // this rule to one frame.
            return MatchFunctorBody(exp.car, cframe, env, globals);
        }

        public Flowable MatchFunctorBody(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression returns a non-null value only when exp is a form headed by
            // VbSubDeclKeyword. The cdr of that form holds the declaration's fields, without the
            // head.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.VbSubDeclKeyword))!=null)
            { return BindSevenArguments((exp as Compound).cdr, cframe, env, globals);}
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds the seven fields of a VbSubDecl, in order: Modifiers, Type, MethodName, Args,
        /// Imps, Body and HandlesName. RunPairQuery later reads them back under these names.
        /// </summary>
        public Flowable BindSevenArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The field count must be exact: a declaration with 6 or 8 fields gives the empty
            // stream, and apply then falls through to its no-match handling.
            if (exp.Length() != 7)
            { return KStream.theEmptyStream;}
            cframe = cframe.addBinding(new Binding(SymbolTable2.Modifiers, (Flowable)(exp.car)));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(SymbolTable2.Type, (Flowable)(exp.car)));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(SymbolTable2.MethodName, (Flowable)(exp.car)));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(SymbolTable2.Args, (Flowable)(exp.car)));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(SymbolTable2.Imps, (Flowable)(exp.car)));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(SymbolTable2.Body, (Flowable)(exp.car)));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(SymbolTable2.HandlesName, (Flowable)(exp.car)));
            exp = exp.cdr;
            return cframe;
        }

        /// <summary>
        /// Builds rule 2's output from the seven bound fields. It first replaces Body with a Seq of
        /// RubyEventDeletedRowParameterCorrection applied to EventArgsName, Args and the old Body.
        /// It then returns a Seq holding ChangeRubyEventParamsToWfcEvents applied to a two-argument
        /// Segment and a rebuilt VbSubDecl.
        /// </summary>
        public Flowable RunPairQuery(Environment env, Globals globals)
        {
            // setVariable overwrites the Body bound by BindSevenArguments, so the declaration
            // built on the next line uses the corrected body, not the matched one.
            env.setVariable(SymbolTable2.Body, env.lookupVariable(SymbolTable2.SeqKeyword).apply(env.lookupVariable(SymbolTable2.RubyEventDeletedRowParameterCorrection).apply(CachedCompounds.EventArgsName.crossCons(env.lookupVariable(SymbolTable2.Args).crossCons(env.lookupVariable(SymbolTable2.Body).crossCons(Compound.nil))), null, globals).crossAppend(Compound.nil), null, globals)).forceAllSolutions();
            // The Segment holds two VbArg entries, each with FALSE, a constructor
            // (NewEventSenderArg or NewEventArgs) and a name (EventSenderName or EventArgsName).
            // The new VbSubDecl keeps six fields as matched, but its method name is MethodName
            // joined with UnboundName by StringAppend.
            return env.lookupVariable(SymbolTable2.SeqKeyword).apply(env.lookupVariable(SymbolTable2.ChangeRubyEventParamsToWfcEvents).apply(env.lookupVariable(SymbolTable2.Segment).apply(env.lookupVariable(SymbolTable2.VbArgKeyword).apply(Globals.FALSE.crossCons(env.lookupVariable(SymbolTable2.ConstructorKeyword).apply(env.lookupVariable(SymbolTable2.NewEventSenderArg).crossCons(Compound.nil), null, globals).crossCons(CachedCompounds.EventSenderName.crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolTable2.VbArgKeyword).apply(Globals.FALSE.crossCons(env.lookupVariable(SymbolTable2.ConstructorKeyword).apply(env.lookupVariable(SymbolTable2.NewEventArgs).crossCons(Compound.nil), null, globals).crossCons(CachedCompounds.EventArgsName.crossCons(Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolTable2.VbSubDeclKeyword).apply(env.lookupVariable(SymbolTable2.Modifiers).crossCons(env.lookupVariable(SymbolTable2.Type).crossCons(env.lookupVariable(SymbolTable2.StringAppend).apply(env.lookupVariable(SymbolTable2.MethodName).crossCons(CachedCompounds.UnboundName.crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolTable2.Args).crossCons(env.lookupVariable(SymbolTable2.Imps).crossCons(env.lookupVariable(SymbolTable2.Body).crossCons(env.lookupVariable(SymbolTable2.HandlesName).crossCons(Compound.nil))))))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
        }

        /// <summary>
        /// Matches rule 1's argument list of exactly three elements, binding EventParamName, Args
        /// and Body in that order.
        /// </summary>
        public Flowable BindThreeArguments(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            // Unlike the single-element matchers, this check goes straight to exp.Length(), so a
            // nil list reaches it directly.
            if (exp.Length() != 3)
            { return KStream.theEmptyStream;}
            cframe = cframe.addBinding(new Binding(SymbolTable2.EventParamName, (Flowable)(exp.car)));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(SymbolTable2.Args, (Flowable)(exp.car)));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(SymbolTable2.Body, (Flowable)(exp.car)));
            exp = exp.cdr;
            return cframe;
        }

        /// <summary>
        /// Forwards to ResolveHeadAndExtend with the same environment and gives back its result
        /// unchanged.
        /// </summary>
        public Flowable ResolveRecursive(Environment env, Globals globals)
        {
            return ResolveHeadAndExtend(env, globals);
        }

        /// <summary>
        /// Picks rule 1's result from the first element of Args. If that element is a SegmentAtom
        /// holding one VbArg with three parts, the frame is adjoined and BuildLongQuery wraps Body.
        /// In every other case Body comes back unchanged.
        /// </summary>
        public Flowable ResolveHeadAndExtend(Environment env, Globals globals)
        {
            // Only the head of Args is examined; any later arguments do not affect which branch is
            // taken.
            Sexp head = env.lookupVariable(SymbolTable2.Args).getHead();
            Flowable res = null;
            Frame cframe = PairFrame.nil;
            // The parts bound by MatchSegmentAtom (F1, Type1, RowBuffer) must be adjoined before
            // BuildLongQuery runs, because it reads RowBuffer from env.
            if ((res = MatchSegmentAtom(head, cframe, env, globals)) != KStream.theEmptyStream)
            { env = env.adjoin((res.getHead() as Frame)); return BuildLongQuery(env, globals);}
            // On no match, an empty frame is adjoined so that Body is looked up in an extended
            // environment, just as on the matching path.
            res = PairFrame.nil;
            env = env.adjoin((res.getHead() as Frame));
            return env.lookupVariable(SymbolTable2.Body);
        }

        /// <summary>
        /// Builds rule 1's guarded output. It first logs a different-behavior notice, then returns
        /// a Segment with one If whose test and Seq read EventParamName, NewEventObjectName,
        /// RowBuffer and Body from env.
        /// </summary>
        public Flowable BuildLongQuery(Environment env, Globals globals)
        {
            // forceAllSolutions runs the logging call right away, since its returned value is not
            // used. It happens before the rewritten tree is built.
            env.lookupVariable(SymbolTable2.LogDifferentBehaviorEwi).apply(CachedCompounds.EventCompoundSlot03 ?? (CachedCompounds.EventCompoundSlot03 = new Compound(CachedCompounds.UnboundDeleteRowName, Compound.nil)), null, globals).forceAllSolutions();
            // Builds: if row index > -1 AndAlso row index < rows.Count, define the row buffer as a
            // DataGridViewRow taken from rows at that index, then run the original body; the body
            // therefore runs only inside the bounds check. For example, with 5 rows, an index of 4
            // passes and an index of 5 skips the body.
            return env.lookupVariable(SymbolTable2.Segment).apply(
                env.lookupVariable(SymbolTable2.IfKeyword).apply(
                    env.lookupVariable(SymbolTable2.AndAlsoKeyword).apply(
                        env.lookupVariable(SymbolTable2.GreaterThanKeyword).apply(
                            env.lookupVariable(SymbolTable2.DotKeyword).apply(
                                env.lookupVariable(SymbolTable2.IdKeyword).apply(env.lookupVariable(SymbolTable2.EventParamName).crossCons(Compound.nil), null, globals)
                                .crossCons(env.lookupVariable(SymbolTable2.IdKeyword).apply(CachedCompounds.EventCompoundSlot31 ?? (CachedCompounds.EventCompoundSlot31 = new Compound(CachedCompounds.RowIndexName, Compound.nil)), null, globals)
                                .crossCons(Compound.nil)), null, globals)
                            .crossCons(CachedCompounds.MinusOneValue.crossCons(Compound.nil)), null, globals)
                        .crossCons(env.lookupVariable(SymbolTable2.LessThanKeyword).apply(
                            env.lookupVariable(SymbolTable2.DotKeyword).apply(
                                env.lookupVariable(SymbolTable2.IdKeyword).apply(env.lookupVariable(SymbolTable2.EventParamName).crossCons(Compound.nil), null, globals)
                                .crossCons(env.lookupVariable(SymbolTable2.IdKeyword).apply(CachedCompounds.EventCompoundSlot31 ?? (CachedCompounds.EventCompoundSlot31 = new Compound(CachedCompounds.RowIndexName, Compound.nil)), null, globals)
                                .crossCons(Compound.nil)), null, globals)
                            .crossCons(env.lookupVariable(SymbolTable2.DotKeyword).apply(
                                env.lookupVariable(SymbolTable2.DotKeyword).apply(
                                    env.lookupVariable(SymbolTable2.IdKeyword).apply(env.lookupVariable(SymbolTable2.NewEventObjectName).crossCons(Compound.nil), null, globals)
                                    .crossCons(env.lookupVariable(SymbolTable2.IdKeyword).apply(CachedCompounds.EventCompoundSlot33 ?? (CachedCompounds.EventCompoundSlot33 = new Compound(CachedCompounds.RowsName, Compound.nil)), null, globals)
                                    .crossCons(Compound.nil)), null, globals)
                                .crossCons(env.lookupVariable(SymbolTable2.IdKeyword).apply(CachedCompounds.EventCompoundSlot12 ?? (CachedCompounds.EventCompoundSlot12 = new Compound(CachedCompounds.CountName, Compound.nil)), null, globals)
                                .crossCons(Compound.nil)), null, globals)
                            .crossCons(Compound.nil)), null, globals)
                        .crossCons(Compound.nil)), null, globals)
                    .crossCons(env.lookupVariable(SymbolTable2.SeqKeyword).apply(
                        env.lookupVariable(SymbolTable2.DefKeyword).apply(
                            env.lookupVariable(SymbolTable2.RowBuffer)
                            .crossCons(env.lookupVariable(SymbolTable2.ConstructorKeyword).apply(CachedCompounds.EventCompoundSlot14 ?? (CachedCompounds.EventCompoundSlot14 = new Compound(CachedCompounds.DataGridViewRowTypeName, Compound.nil)), null, globals)
                            .crossCons(env.lookupVariable(SymbolTable2.ValInArrayKeyword).apply(
                                env.lookupVariable(SymbolTable2.DotKeyword).apply(
                                    env.lookupVariable(SymbolTable2.IdKeyword).apply(env.lookupVariable(SymbolTable2.NewEventObjectName).crossCons(Compound.nil), null, globals)
                                    .crossCons(env.lookupVariable(SymbolTable2.IdKeyword).apply(CachedCompounds.EventCompoundSlot33 ?? (CachedCompounds.EventCompoundSlot33 = new Compound(CachedCompounds.RowsName, Compound.nil)), null, globals)
                                    .crossCons(Compound.nil)), null, globals)
                                .crossCons(env.lookupVariable(SymbolTable2.DotKeyword).apply(
                                    env.lookupVariable(SymbolTable2.IdKeyword).apply(env.lookupVariable(SymbolTable2.EventParamName).crossCons(Compound.nil), null, globals)
                                    .crossCons(env.lookupVariable(SymbolTable2.IdKeyword).apply(CachedCompounds.EventCompoundSlot31 ?? (CachedCompounds.EventCompoundSlot31 = new Compound(CachedCompounds.RowIndexName, Compound.nil)), null, globals)
                                    .crossCons(Compound.nil)), null, globals)
                                .crossCons(Compound.nil)), null, globals)
                            .crossCons(Compound.nil))), null, globals)
                        .crossCons(env.lookupVariable(SymbolTable2.Body).crossCons(Compound.nil)), null, globals)
                    .crossCons(Compound.nil)), null, globals)
                .crossCons(Compound.nil), null, globals);
        }

        /// <summary>
        /// Accepts only a SegmentAtom; any other atom or compound yields the empty stream, and
        /// ResolveHeadAndExtend then keeps the body as it is.
        /// </summary>
        public Flowable MatchSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // segmentValue() gives the segment's elements as a Compound, and MatchSegmentElements
            // requires exactly one of them.
            return (exp is SegmentAtom) ? MatchSegmentElements((exp as SegmentAtom).segmentValue(), cframe, env, globals) : KStream.theEmptyStream;
        }

        public Flowable MatchSegmentElements(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp == Compound.nil || exp.cdr != Compound.nil)
            { return KStream.theEmptyStream;}
            // The single segment element must itself be a VbArg form for the match to go on.
            return MatchSegmentFunctor(exp.car, cframe, env, globals);
        }

        public Flowable MatchSegmentFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // As in MatchFunctorBody, a non-null check result means a VbArgKeyword-headed form,
            // and only its cdr (the arguments) is bound.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.VbArgKeyword))!=null)
            { return BindThreeParts((exp as Compound).cdr, cframe, env, globals);}
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds the three VbArg parts as F1, Type1 and RowBuffer. BuildLongQuery uses RowBuffer as
        /// the name of the variable it defines; F1 and Type1 are bound but not read there.
        /// </summary>
        public Flowable BindThreeParts(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // A VbArg with any count other than three parts fails the whole segment match.
            if (exp.Length() != 3)
            { return KStream.theEmptyStream;}
            cframe = cframe.addBinding(new Binding(SymbolTable2.F1, (Flowable)(exp.car)));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(SymbolTable2.Type1, (Flowable)(exp.car)));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(SymbolTable2.RowBuffer, (Flowable)(exp.car)));
            exp = exp.cdr;
            return cframe;
        }

        /// <summary>
        /// Matcher for rule 0, with the same shape as MatchSingleArgument: exactly one element,
        /// bound to Exp.
        /// </summary>
        public Flowable BindSingleVariable(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp == Compound.nil || exp.cdr != Compound.nil)
            { return KStream.theEmptyStream;}
            cframe = cframe.addBinding(new Binding(SymbolTable2.Exp, (Flowable)(exp.car)));
            return cframe;
        }

        /// <summary>
        /// Rule 0's counterpart of DefineAndQuery; the only difference is that the constructor is
        /// given the data-error event-args type compound (cache slot 22) instead of the row one.
        /// </summary>
        public Flowable DefineVariableBinding(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(SymbolTable2.ColArgs, env.lookupVariable(SymbolTable2.NewKeyword).apply(env.lookupVariable(SymbolTable2.ConstructorKeyword).apply(CachedCompounds.EventCompoundSlot22 ?? (CachedCompounds.EventCompoundSlot22 = new Compound(CachedCompounds.DataErrorEventArgsTypeName, Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolTable2.ParamKeyword).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
            return env.lookupVariable(SymbolTable2.ChangeCallEventParams).apply(env.lookupVariable(SymbolTable2.Exp).crossCons(env.lookupVariable(SymbolTable2.ColArgs).crossCons(Compound.nil)), null, globals);
        }

        /// <summary>
        /// Called back through GenericInternalFunction with label 0 for each frame produced by a
        /// rule-2 match, with state[0] carrying the globals. Any other label returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
case 0:
// Each solution's frame is adjoined to this closure's own env, and the result is stored in the
// shared InternalFunction.addjoinresult before RunPairQuery reads it.
InternalFunction.addjoinresult = env.adjoin(arg.getHead() as Frame);
result = RunPairQuery(InternalFunction.addjoinresult, (Globals)state[0]);
break;
            } return result;
        }

        /// <summary>
        /// Selects the rule in apply; getcopy passes it on to the copy.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The globals argument is not stored; apply and call receive globals on every call
        /// instead.
        /// </summary>
        public  RuleClosure6(int cid, Environment env, Globals globals) : base (env) {
            closureid = cid;
        }

        /// <summary>
        /// Runs the rule chosen by closureid on args. exp says how the result is used:
        /// CallXOperator asks for a stream of results, a SymbolAtom is returned as it is when
        /// nothing matches, and anything else with no match raises an exception.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable mresult = null;
            switch (closureid) {
            // Rule 3: one argument rewritten with the row event-args type.
            case 3:
mresult = MatchSingleArgument(args, env, globals);
if (mresult != KStream.theEmptyStream)
{ result = DefineAndQuery(env.adjoin(mresult.getHead() as Frame), globals);}
break;
case 2:
// Rule 2 is the only rule that streams its solutions when exp is CallXOperator. flatmap calls back
// into call(0, ...) for each frame instead of using just the first head.
mresult = MatchFunctorArgs(args, env, globals);
if (mresult != KStream.theEmptyStream)
{ if (exp == SymbolTable2.CallXOperator)
{ return mresult.flatmap(new GenericInternalFunction(this, 0, new object[]{globals}));
 } else { result = RunPairQuery(env.adjoin(mresult.getHead() as Frame), globals);}}
break;
// Rule 1: a three-part match whose Body is either returned or wrapped in a row-index guard.
case 1:
mresult = BindThreeArguments(args, env, globals);
if (mresult != KStream.theEmptyStream)
{ result = ResolveRecursive(env.adjoin(mresult.getHead() as Frame), globals);}
break;
// Rule 0: one argument rewritten with the data-error event-args type.
case 0:
mresult = BindSingleVariable(args, env, globals);
if (mresult != KStream.theEmptyStream)
{ result = DefineVariableBinding(env.adjoin(mresult.getHead() as Frame), globals);}
break;
}
// Reached after any rule whose matcher failed. For example, apply with closureid 2 on a list of
// two elements and exp set to a symbol returns that symbol.
if (mresult == KStream.theEmptyStream)
{if (exp == SymbolTable2.CallXOperator)
{ result = KStream.theEmptyStream;}
else if (exp is SymbolAtom)
{ result = exp;}
else { throw new OutOfTheLanguageException(exp);}}
return result;
        }

        /// <summary>
        /// The copy keeps the rule id but is bound to the new environment and gets null globals,
        /// which the constructor ignores anyway.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new RuleClosure6(closureid, env, null);
        }
    }
}
