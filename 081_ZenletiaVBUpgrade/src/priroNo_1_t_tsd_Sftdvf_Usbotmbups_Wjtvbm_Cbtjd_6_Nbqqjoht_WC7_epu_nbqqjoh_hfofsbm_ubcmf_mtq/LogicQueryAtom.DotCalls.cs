/*
 * Matches parsed expression trees against one fixed nested shape, using a chain of matcher methods
 * that each test one node and then hand its children to the next matcher. Every matcher returns
 * the frame it was given (sometimes with extra bindings) on success, or the shared
 * KStream.theEmptyStream on failure. Functor matchers strip the head with
 * wfeFunctorCheckExpression and pass the argument list on, and list matchers peel car and cdr.
 * Where a list has several elements, the first is matched and a GenericInternalFunction tagged
 * with an index is flatmapped over every resulting frame to match the tail. Frames carry SymbolX,
 * SymbolY and TPredicate between steps, and MatchDotOperandsOnBoundKey reads the SymbolX that
 * BindDotOperands4 sets.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using VbRuntimeNames = Zenletia.VBUpgrade.Mappings.VbRuntimeNames;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq {
public partial class LogicQueryAtom : ClosureAtom {
    /// <summary>
    /// Succeeds only for a Dot node; its operand list goes to BindDotOperands4, and anything else
    /// gives the empty stream.
    /// </summary>
    public Flowable MatchDot(Sexp exp, Frame cframe, Environment env, Globals globals) {
        // wfeFunctorCheckExpression returns the expression when its head is DotType and null
        // otherwise, so the cast below is reached only for a matching compound.
        if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotType)) != null) {
            return BindDotOperands4(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
        } // if
        else {
            return KStream.theEmptyStream;
        } // else
    } //MatchDot
    public Flowable BindDotOperands4(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals) {
        // Requires exactly two operands: (Dot a b) binds SymbolX to a and SymbolY to b, while one
        // or three operands give the empty stream.
        if (exp.Length() == 2) {
            // addBinding's result is assigned back to cframe, so the frame returned below carries
            // both bindings and later steps can read SymbolX from it.
            cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolX, (Flowable)exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolY, (Flowable)exp.car));
            exp = exp.cdr;
            return cframe;
        } // if
        else {
            return KStream.theEmptyStream;
        } // else
    } //BindDotOperands4
    /// <summary>
    /// Matches a Call node and sends its argument list to MatchCallArgs.
    /// </summary>
    public Flowable MatchCall(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallType)) != null) {
            return MatchCallArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
        } // if
        else {
            return KStream.theEmptyStream;
        } // else
    } //MatchCall
    public Flowable MatchCallArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals) {
        if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
            // The first argument is matched by m234124; for each frame it yields, continuation 10
            // matches the remaining arguments. An empty argument list fails.
            return m234124(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 10, exp.cdr, env, globals));
        } // if
        else {
            return KStream.theEmptyStream;
        } // else
    } //MatchCallArgs
    public Flowable MatchParamListGoal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals) {
        if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
            // Same split as MatchCallArgs: the head must be a ParamList, and the tail is left to
            // continuation 9 for each frame the head produces.
            return MatchParamList(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 9, exp.cdr, env, globals));
        } // if
        else {
            return KStream.theEmptyStream;
        } // else
    } //MatchParamListGoal
    public Flowable MatchTrue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals) {
        // Accepts only a one-element list equal to Globals.TRUE: (TRUE) passes with the frame
        // unchanged, while (), (FALSE) or (TRUE x) fail.
        if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE))) {
            return cframe;
        } // if
        else {
            return KStream.theEmptyStream;
        } // else
    } //MatchTrue
    public Flowable MatchParamList(Sexp exp, Frame cframe, Environment env, Globals globals) {
        // The ParamList must hold exactly one element, which MatchParamListSingle then requires to
        // be an Iif node.
        if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListType)) != null) {
            return MatchParamListSingle(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
        } // if
        else {
            return KStream.theEmptyStream;
        } // else
    } //MatchParamList
    public Flowable MatchParamListSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals) {
        // Rejects both an empty list and a list with a second element, so only a single argument
        // reaches MatchIif.
        if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
            return MatchIif(exp.car, cframe, env, globals);
        } // if
        else {
            return KStream.theEmptyStream;
        } // else
    } //MatchParamListSingle
    public Flowable MatchIif(Sexp exp, Frame cframe, Environment env, Globals globals) {
        // Matches an Iif node and passes its arguments on.
        if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IifType)) != null) {
            return MatchIifArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
        } // if
        else {
            return KStream.theEmptyStream;
        } // else
    } //MatchIif
    public Flowable MatchIifArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals) {
        if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
            // The first Iif argument goes to m234156, and continuation 8 takes the rest of the
            // arguments for every frame it yields.
            return m234156(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 8, exp.cdr, env, globals));
        } // if
        else {
            return KStream.theEmptyStream;
        } // else
    } //MatchIifArgs
    public Flowable MatchCallGoal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals) {
        if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
            // The head must itself be a Call whose callee is an Id; continuation 7 handles the
            // remaining elements.
            return MatchNestedCall(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 7, exp.cdr, env, globals));
        } // if
        else {
            return KStream.theEmptyStream;
        } // else
    } //MatchCallGoal
    public Flowable MatchEmptyString(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals) {
        // Succeeds only for the one-element list holding VbRuntimeNames.EmptyString, leaving the
        // frame untouched.
        if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(VbRuntimeNames.EmptyString))) {
            return cframe;
        } // if
        else {
            return KStream.theEmptyStream;
        } // else
    } //MatchEmptyString
    public Flowable MatchNestedCall(Sexp exp, Frame cframe, Environment env, Globals globals) {
        // A Call nested as an argument; its callee is checked by MatchId before continuation 6
        // sees the rest.
        if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallType)) != null) {
            return MatchNestedCallArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
        } // if
        else {
            return KStream.theEmptyStream;
        } // else
    } //MatchNestedCall
    public Flowable MatchNestedCallArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals) {
        if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
            // An empty Call with no callee fails here rather than in MatchId.
            return MatchId(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 6, exp.cdr, env, globals));
        } // if
        else {
            return KStream.theEmptyStream;
        } // else
    } //MatchNestedCallArgs
    /// <summary>
    /// Accepts a one-element list whose element must be a ParamList wrapping a single Call.
    /// </summary>
    public Flowable MatchSingleParamList3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals) {
        if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
            return MatchParamListCall(exp.car, cframe, env, globals);
        } // if
        else {
            return KStream.theEmptyStream;
        } // else
    } //MatchSingleParamList3
    public Flowable MatchParamListCall(Sexp exp, Frame cframe, Environment env, Globals globals) {
        // Same ParamList-with-one-element check as MatchParamList, but the element must be a Call
        // rather than an Iif.
        if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListType)) != null) {
            return MatchParamListCallSingle(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
        } // if
        else {
            return KStream.theEmptyStream;
        } // else
    } //MatchParamListCall
    public Flowable MatchParamListCallSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals) {
        if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
            return MatchInnerCall(exp.car, cframe, env, globals);
        } // if
        else {
            return KStream.theEmptyStream;
        } // else
    } //MatchParamListCallSingle
    public Flowable MatchInnerCall(Sexp exp, Frame cframe, Environment env, Globals globals) {
        // The inner Call's callee must be a Dot on the key bound earlier; continuation 5 then
        // takes the Call's remaining arguments.
        if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallType)) != null) {
            return MatchInnerCallArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
        } // if
        else {
            return KStream.theEmptyStream;
        } // else
    } //MatchInnerCall
    public Flowable MatchInnerCallArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals) {
        if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
            return MatchDotOnBoundKey(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 5, exp.cdr, env, globals));
        } // if
        else {
            return KStream.theEmptyStream;
        } // else
    } //MatchInnerCallArgs
    public Flowable MatchOptionalFormatList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals) {
        // Takes a list of exactly one ParamList, whose contents may be empty or start with the
        // format argument.
        if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
            return MatchOptionalFormatParamList(exp.car, cframe, env, globals);
        } // if
        else {
            return KStream.theEmptyStream;
        } // else
    } //MatchOptionalFormatList
    public Flowable MatchOptionalFormatParamList(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListType)) != null) {
            return MatchOptionalFormat(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
        } // if
        else {
            return KStream.theEmptyStream;
        } // else
    } //MatchOptionalFormatParamList
    public Flowable MatchOptionalFormat(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals) {
        // Pass-through kept so the optional-argument logic has its own entry point.
        return MatchOptionalFormatArgs(exp, cframe, env, globals);
    } //MatchOptionalFormat
    public Flowable MatchOptionalFormatArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals) {
        Flowable matches;
        // Reference comparison with the shared nil list; an empty argument list means the optional
        // format argument is absent.
        bool hasArgs = (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil != exp;
        if (!(hasArgs)) {
            // With no arguments, Compound(FALSE, nil) is the one-element list (FALSE), so
            // BindFormatFlag binds TPredicate to FALSE and succeeds.
            return BindFormatFlag(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals);
        } // if
        // Tries the first argument as (Id VbCFText).
        matches = MatchFormatCandidate(exp.car, cframe, env, globals);
        // Only the shared empty-stream instance counts as failure; any other stream takes the
        // branch below even if it later yields nothing.
        hasArgs = (object)matches != (object)KStream.theEmptyStream;
        if (hasArgs) {
            // Continuation 4 receives the whole list, head included, unlike the other call sites,
            // which pass only the tail. The interleaved skip branch succeeds only when nothing is
            // left: for exp = (x), Compound(FALSE, (x)) has cdr (x), which is not nil, so
            // BindFormatFlag yields the empty stream and only continuation results remain.
            return matches.flatmap(new GenericInternalFunction(this, 4, exp, env, globals)).interleave(BindFormatFlag(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals));
        } // if
        else {
            // Here exp is non-empty, so by the same trace the skip alternative returns the empty
            // stream and an unrecognised first argument fails the whole match.
            return BindFormatFlag(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals);
        } // else
    } //MatchOptionalFormatArgs
    public Flowable MatchFormatCandidate(Sexp exp, Frame cframe, Environment env, Globals globals) {
        // The only accepted format candidate is an Id node.
        return MatchFormatId(exp, cframe, env, globals);
    } //MatchFormatCandidate
    public Flowable BindFormatFlag(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals) {
        // Needs exactly one element, which becomes the value of TPredicate; callers build that
        // list by prepending FALSE to what is left.
        if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
            cframe = cframe.addBinding(new Binding(SymbolCatalog.TPredicate, (Flowable)exp.car));
            return cframe;
        } // if
        else {
            return KStream.theEmptyStream;
        } // else
    } //BindFormatFlag
    public Flowable MatchFormatId(Sexp exp, Frame cframe, Environment env, Globals globals) {
        // Matches an Id node whose name is checked next.
        if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdType)) != null) {
            return MatchTextFormatName(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
        } // if
        else {
            return KStream.theEmptyStream;
        } // else
    } //MatchFormatId
    public Flowable MatchTextFormatName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals) {
        // Succeeds only when the Id holds exactly VbRuntimeNames.VbCFText.
        if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(VbRuntimeNames.VbCFText))) {
            return cframe;
        } // if
        else {
            return KStream.theEmptyStream;
        } // else
    } //MatchTextFormatName
    public Flowable MatchDotOnBoundKey(Sexp exp, Frame cframe, Environment env, Globals globals) {
        // Matches a Dot whose first operand must repeat the bound key and whose second must be
        // GetText.
        if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotType)) != null) {
            return MatchDotOperandsOnBoundKey(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
        } // if
        else {
            return KStream.theEmptyStream;
        } // else
    } //MatchDotOnBoundKey
    /// <summary>
    /// Only the first value bound to SymbolX is compared, so the key must already be bound by
    /// BindDotOperands4 earlier in the same frame. An unbound SymbolX is not guarded here.
    /// </summary>
    public Flowable MatchDotOperandsOnBoundKey(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals) {
        // The nil test short-circuits, so an operand-free Dot fails before SymbolX is looked up;
        // otherwise the first operand is compared with equalp against SymbolX's first value.
        bool mismatch = (object)exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !cframe.getBinding(SymbolCatalog.SymbolX).firstValue().equalp(exp.car);
        if (!(mismatch)) {
            exp = exp.cdr;
        } // if
        else {
            return KStream.theEmptyStream;
        } // else
        // After the key, exactly one operand must remain: (Dot k GetText) passes, while (Dot k) or
        // (Dot k GetText z) fail.
        mismatch = (object)exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object)exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        if (!(mismatch)) {
            // The remaining operand must be the Id GetText.
            return MatchGetTextId(exp.car, cframe, env, globals);
        } // if
        else {
            return KStream.theEmptyStream;
        } // else
    } //MatchDotOperandsOnBoundKey
    public Flowable MatchGetTextId(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdType)) != null) {
            return MatchGetTextName(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
        } // if
        else {
            return KStream.theEmptyStream;
        } // else
    } //MatchGetTextId
    public Flowable MatchGetTextName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals) {
        // Succeeds only when the Id holds exactly VbRuntimeNames.GetText, without adding bindings.
        if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(VbRuntimeNames.GetText))) {
            return cframe;
        } // if
        else {
            return KStream.theEmptyStream;
        } // else
    } //MatchGetTextName
    public Flowable MatchId(Sexp exp, Frame cframe, Environment env, Globals globals) {
        // The Id node's argument list is passed unchanged to m234160.
        if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdType)) != null) {
            return m234160(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
        } // if
        else {
            return KStream.theEmptyStream;
        } // else
    } //MatchId
} //LogicQueryAtom
}
