/*
 * Nineteen RequireSymbol methods each compare an expression with one VbNameMappings constant and
 * return the current frame on a match or the empty stream otherwise, so a mismatch yields no
 * solutions. BuildBindingFrame splits a list into Condition, Val and Rest bindings, handing the
 * tail to BindSegmentTail. ApplyCrossAppendRule later reads those same three variables from the
 * environment to build an AmpIif call. ForceAndRecordSolutions stores a computed complete name as
 * Cn and sets SupportedNativeQ to false unless the name's left side equals the message-box style
 * type text.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq {
public partial class AmbClosure : ClosureAtom {
/// <summary>
/// Matching uses equalp against the constant, and the frame is passed through unchanged; env and
/// globals are not read here or in the eighteen methods that follow.
/// </summary>
public Flowable RequireSymbol01(Sexp exp, Frame cframe, Environment env, Globals globals){
	return exp.equalp((Sexp)VbNameMappings.Value64Int) ? cframe : KStream.theEmptyStream;
}
public Flowable RequireSymbol02(Sexp exp, Frame cframe, Environment env, Globals globals){
	return exp.equalp((Sexp)VbNameMappings.Value48Text) ? cframe : KStream.theEmptyStream;
}
public Flowable RequireSymbol03(Sexp exp, Frame cframe, Environment env, Globals globals){
	return exp.equalp((Sexp)VbNameMappings.Value48Int) ? cframe : KStream.theEmptyStream;
}
public Flowable RequireSymbol04(Sexp exp, Frame cframe, Environment env, Globals globals){
	return exp.equalp((Sexp)VbNameMappings.Value32Text) ? cframe : KStream.theEmptyStream;
}
public Flowable RequireSymbol05(Sexp exp, Frame cframe, Environment env, Globals globals){
	return exp.equalp((Sexp)VbNameMappings.Value32Int) ? cframe : KStream.theEmptyStream;
}
public Flowable RequireSymbol06(Sexp exp, Frame cframe, Environment env, Globals globals){
	return exp.equalp((Sexp)VbNameMappings.Value16Text) ? cframe : KStream.theEmptyStream;
}
public Flowable RequireSymbol07(Sexp exp, Frame cframe, Environment env, Globals globals){
	return exp.equalp((Sexp)VbNameMappings.Value16Int) ? cframe : KStream.theEmptyStream;
}
public Flowable RequireSymbol08(Sexp exp, Frame cframe, Environment env, Globals globals){
	return exp.equalp((Sexp)VbNameMappings.FiveText) ? cframe : KStream.theEmptyStream;
}
public Flowable RequireSymbol09(Sexp exp, Frame cframe, Environment env, Globals globals){
	return exp.equalp((Sexp)VbNameMappings.FiveInt) ? cframe : KStream.theEmptyStream;
}
public Flowable RequireSymbol10(Sexp exp, Frame cframe, Environment env, Globals globals){
	return exp.equalp((Sexp)VbNameMappings.FourText) ? cframe : KStream.theEmptyStream;
}
public Flowable RequireSymbol11(Sexp exp, Frame cframe, Environment env, Globals globals){
	return exp.equalp((Sexp)VbNameMappings.FourInt) ? cframe : KStream.theEmptyStream;
}
public Flowable RequireSymbol12(Sexp exp, Frame cframe, Environment env, Globals globals){
	return exp.equalp((Sexp)VbNameMappings.ThreeText) ? cframe : KStream.theEmptyStream;
}
public Flowable RequireSymbol13(Sexp exp, Frame cframe, Environment env, Globals globals){
	return exp.equalp((Sexp)VbNameMappings.ThreeInt) ? cframe : KStream.theEmptyStream;
}
public Flowable RequireSymbol14(Sexp exp, Frame cframe, Environment env, Globals globals){
	return exp.equalp((Sexp)VbNameMappings.TwoText) ? cframe : KStream.theEmptyStream;
}
public Flowable RequireSymbol15(Sexp exp, Frame cframe, Environment env, Globals globals){
	return exp.equalp((Sexp)VbNameMappings.TwoInt) ? cframe : KStream.theEmptyStream;
}
public Flowable RequireSymbol16(Sexp exp, Frame cframe, Environment env, Globals globals){
	return exp.equalp((Sexp)VbNameMappings.OneText) ? cframe : KStream.theEmptyStream;
}
public Flowable RequireSymbol17(Sexp exp, Frame cframe, Environment env, Globals globals){
	return exp.equalp((Sexp)VbNameMappings.OneInt) ? cframe : KStream.theEmptyStream;
}
public Flowable RequireSymbol18(Sexp exp, Frame cframe, Environment env, Globals globals){
	return exp.equalp((Sexp)VbNameMappings.ZeroText) ? cframe : KStream.theEmptyStream;
}
public Flowable RequireSymbol19(Sexp exp, Frame cframe, Environment env, Globals globals){
	return exp.equalp((Sexp)VbNameMappings.ZeroInt) ? cframe : KStream.theEmptyStream;
}
public Flowable ForceAndRecordSolutions(Environment env, Globals globals){
	// GetCompleteName is fetched through the_sexecuting on the symbol table and applied to a
	// one-element argument list holding the value of AStyle.
	Flowable completeName = MUtils.the_sexecuting(SymbolCatalog.GetCompleteName, env.lookupVariable(SymbolCatalog.StarSymbolTable))
		.apply(env.lookupVariable(SymbolCatalog.AStyle).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
	((Sexp)env.defineVariable(SymbolCatalog.Cn, completeName)).forceAllSolutions();
	Flowable leftSide = env.lookupVariable(SymbolCatalog.GetLeftSide)
		.apply(env.lookupVariable(SymbolCatalog.Cn).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
	// EqualQ receives a two-element list: the left side, then the message-box style type text.
	Flowable isMsgBoxStyle = env.lookupVariable(SymbolCatalog.EqualQ)
		.apply(leftSide.crossCons(((Sexp)VbNameMappings.VbMsgBoxStyleTypeText).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
	Flowable notMsgBoxStyle;
	// Any head other than the FALSE object counts as true, so this inverts the comparison result
	// into notMsgBoxStyle.
	if ((object)isMsgBoxStyle.getHead() != (object)Globals.FALSE)
		notMsgBoxStyle = Globals.FALSE;
	else
		notMsgBoxStyle = Globals.TRUE;
	// For example, a matching left side makes notMsgBoxStyle FALSE, so TRUE is returned and
	// SupportedNativeQ is untouched; otherwise SupportedNativeQ is set to FALSE and setVariable's
	// result is returned.
	return (object)notMsgBoxStyle.getHead() == (object)Globals.FALSE
		? Globals.TRUE
		: env.setVariable(SymbolCatalog.SupportedNativeQ, (Flowable)Globals.FALSE);
}
/// <summary>
/// The list needs at least two elements. For (c v a b), Condition is c, Val is v and Rest is a
/// segment over (a b); for (c v), Rest is a segment over the empty list.
/// </summary>
public Flowable BuildBindingFrame(Compound exp, Environment env, Globals globals){
	Frame frame = PairFrame.nil;
	// An empty list cannot supply Condition, so no frame is produced.
	if ((object)exp == (object)Compound.nil)
		return KStream.theEmptyStream;
	frame = frame.addBinding(new Binding(SymbolCatalog.Condition, (Flowable)exp.car));
	exp = exp.cdr;
	// A one-element list has no Val, so no frame is produced.
	if ((object)exp == (object)Compound.nil)
		return KStream.theEmptyStream;
	frame = frame.addBinding(new Binding(SymbolCatalog.Val, (Flowable)exp.car));
	exp = exp.cdr;
	// The remaining tail is passed as both exp and iseg.
	return BindSegmentTail(exp, exp, frame, env, globals);
}
/// <summary>
/// Always succeeds: Rest is bound to a segment spanning the whole of exp up to nil, and iseg is not
/// read.
/// </summary>
public Flowable BindSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
	return cframe.addBinding(new Binding(SymbolCatalog.Rest, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
}
public Flowable ApplyCrossAppendRule(Environment env, Globals globals){
	// The type of Val is looked up in the symbol table through GetType.
	Flowable valueType = MUtils.the_sexecuting(SymbolCatalog.GetType, env.lookupVariable(SymbolCatalog.StarSymbolTable))
		.apply(env.lookupVariable(SymbolCatalog.Val).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
	// crossAppend splices Rest's elements after the type, so CiSwitchTo2 gets the type followed by
	// every element of Rest.
	Flowable switched = env.lookupVariable(SymbolCatalog.CiSwitchTo2)
		.apply(valueType.crossCons(env.lookupVariable(SymbolCatalog.Rest).crossAppend((Flowable)Compound.nil)), (Flowable)null, globals);
	// AmpIif receives Condition, then Val, then the elements of the switched result spliced in.
	return env.lookupVariable(SymbolCatalog.AmpIif).apply(
		env.lookupVariable(SymbolCatalog.Condition).crossCons(
			env.lookupVariable(SymbolCatalog.Val).crossCons(
				switched.crossAppend((Flowable)Compound.nil))),
		(Flowable)null, globals);
}
}
}
