/*
 * Builds and evaluates expressions for a ClosureAtom subclass by looking up functions in a Kablok
 * Environment and applying them to cons lists made with crossCons. EvaluateClosure first stores in
 * z1229313 the result of m229106 for the one-element list (SbKey). It then nests many applications
 * into a two-item argument list for z1228505, and the second item reads z1229313 back.
 * EvaluateDefinition takes the head of z1229289 and tries m229380, then m229382, against it. The
 * first matcher that yields a non-empty stream extends the environment with its first frame and
 * decides what is returned. Both methods share the variables held in env and the lazily filled
 * ReservedCompound fields on VbPropertyNames.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_3_mtq {
public partial class SolveClosure :ClosureAtom
{
/// <summary>
/// The result is z1228505 applied to two arguments. The first is m228476 applied to a list that
/// holds, in order: m228400 over the m228402 results for z1229105 and for DrawRectangleMemberName;
/// then m228402 over m229310; then the result of m228388, joined on as the tail through crossAppend
/// so its elements follow directly. The second is z1229119 applied to z1229313, the m228623 result
/// for SolidBrushTypeName, and z1229315. Each GetCurrentX or GetCurrentY call is rebuilt wherever
/// it appears. In the non-FALSE layout, z1228401 of z1228365 is therefore evaluated four times, and
/// in the other layout z1229129 also runs four times.
/// </summary>
public Flowable EvaluateClosure(Environment env, Globals globals)
{
// z1229313 must be set before the return expression is built, because the second argument of
// z1228505 reads it back; if this step came later, that argument would get whatever z1229313 held
// before. forceAllSolutions runs on the Flowable that setVariable returns, not on the stored
// value, and its result is discarded.
env.setVariable(SymbolRegistry.z1229313, env.lookupVariable(SymbolRegistry.m229106).apply((VbPropertyNames.ReservedCompound35 != null? VbPropertyNames.ReservedCompound35 : (VbPropertyNames.ReservedCompound35 = new Compound(VbPropertyNames.SbKey, Compound.nil))), null, globals)).forceAllSolutions();
// The head of m229132 picks the layout of the coordinate list. When it is not Globals.FALSE, the
// list has four entries: GetCurrentX, GetCurrentY, and TwipsToPixelsX and Y conversions, each added
// to the matching current coordinate. Otherwise each of the same four entries is also passed to
// m228622 together with the result of z1229129. The ReservedCompound fields are built the first
// time they are needed and reused after that. No lock guards this, so two threads arriving
// together may each build their own copy.
return env.lookupVariable(SymbolRegistry.z1228505).apply(env.lookupVariable(SymbolRegistry.m228476).apply(env.lookupVariable(SymbolRegistry.m228400).apply(env.lookupVariable(SymbolRegistry.m228402).apply(env.lookupVariable(SymbolRegistry.z1229105).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228402).apply((VbPropertyNames.ReservedCompound34 != null? VbPropertyNames.ReservedCompound34 : (VbPropertyNames.ReservedCompound34 = new Compound(VbPropertyNames.DrawRectangleMemberName, Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228402).apply(env.lookupVariable(SymbolRegistry.m229310).crossCons(Compound.nil), null, globals).crossCons(((((env.lookupVariable(SymbolRegistry.m229132).getHead()) != Globals.FALSE)?
(env.lookupVariable(SymbolRegistry.m228388).apply(
MUtils.the_sexecuting(SymbolRegistry.m229162, env.lookupVariable(SymbolRegistry.z1228561)).apply(VbPropertyNames.ControlHelperTypeName.crossCons(VbPropertyNames.GetCurrentXName.crossCons(env.lookupVariable(SymbolRegistry.z1228401).apply(env.lookupVariable(SymbolRegistry.z1228365).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals).crossCons(
MUtils.the_sexecuting(SymbolRegistry.m229162, env.lookupVariable(SymbolRegistry.z1228561)).apply(VbPropertyNames.ControlHelperTypeName.crossCons(VbPropertyNames.GetCurrentYName.crossCons(env.lookupVariable(SymbolRegistry.z1228401).apply(env.lookupVariable(SymbolRegistry.z1228365).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals).crossCons(
env.lookupVariable(SymbolRegistry.m229346).apply(env.lookupVariable(SymbolRegistry.z1229347).apply(env.lookupVariable(SymbolRegistry.m228476).apply(env.lookupVariable(SymbolRegistry.m228402).apply((VbPropertyNames.ReservedCompound50 != null? VbPropertyNames.ReservedCompound50 : (VbPropertyNames.ReservedCompound50 = new Compound(VbPropertyNames.TwipsToPixelsXName, Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1228501).apply(env.lookupVariable(SymbolRegistry.m229128).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolRegistry.m229278).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(MUtils.the_sexecuting(SymbolRegistry.m229162, env.lookupVariable(SymbolRegistry.z1228561)).apply(VbPropertyNames.ControlHelperTypeName.crossCons(VbPropertyNames.GetCurrentXName.crossCons(env.lookupVariable(SymbolRegistry.z1228401).apply(env.lookupVariable(SymbolRegistry.z1228365).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(
env.lookupVariable(SymbolRegistry.m229346).apply(env.lookupVariable(SymbolRegistry.z1229347).apply(env.lookupVariable(SymbolRegistry.m228476).apply(env.lookupVariable(SymbolRegistry.m228402).apply((VbPropertyNames.ReservedCompound49 != null? VbPropertyNames.ReservedCompound49 : (VbPropertyNames.ReservedCompound49 = new Compound(VbPropertyNames.TwipsToPixelsYName, Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1228501).apply(env.lookupVariable(SymbolRegistry.m229128).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1229279).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(MUtils.the_sexecuting(SymbolRegistry.m229162, env.lookupVariable(SymbolRegistry.z1228561)).apply(VbPropertyNames.ControlHelperTypeName.crossCons(VbPropertyNames.GetCurrentYName.crossCons(env.lookupVariable(SymbolRegistry.z1228401).apply(env.lookupVariable(SymbolRegistry.z1228365).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)))), null, globals))
:(env.lookupVariable(SymbolRegistry.m228388).apply(
env.lookupVariable(SymbolRegistry.m228622).apply(MUtils.the_sexecuting(SymbolRegistry.m229162, env.lookupVariable(SymbolRegistry.z1228561)).apply(VbPropertyNames.ControlHelperTypeName.crossCons(VbPropertyNames.GetCurrentXName.crossCons(env.lookupVariable(SymbolRegistry.z1228401).apply(env.lookupVariable(SymbolRegistry.z1228365).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1229129).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(
env.lookupVariable(SymbolRegistry.m228622).apply(MUtils.the_sexecuting(SymbolRegistry.m229162, env.lookupVariable(SymbolRegistry.z1228561)).apply(VbPropertyNames.ControlHelperTypeName.crossCons(VbPropertyNames.GetCurrentYName.crossCons(env.lookupVariable(SymbolRegistry.z1228401).apply(env.lookupVariable(SymbolRegistry.z1228365).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1229129).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(
env.lookupVariable(SymbolRegistry.m228622).apply(env.lookupVariable(SymbolRegistry.m229346).apply(env.lookupVariable(SymbolRegistry.z1229347).apply(env.lookupVariable(SymbolRegistry.m228476).apply(env.lookupVariable(SymbolRegistry.m228402).apply((VbPropertyNames.ReservedCompound50 != null? VbPropertyNames.ReservedCompound50 : (VbPropertyNames.ReservedCompound50 = new Compound(VbPropertyNames.TwipsToPixelsXName, Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1228501).apply(env.lookupVariable(SymbolRegistry.m229128).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolRegistry.m229278).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(MUtils.the_sexecuting(SymbolRegistry.m229162, env.lookupVariable(SymbolRegistry.z1228561)).apply(VbPropertyNames.ControlHelperTypeName.crossCons(VbPropertyNames.GetCurrentXName.crossCons(env.lookupVariable(SymbolRegistry.z1228401).apply(env.lookupVariable(SymbolRegistry.z1228365).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1229129).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(
env.lookupVariable(SymbolRegistry.m228622).apply(env.lookupVariable(SymbolRegistry.m229346).apply(env.lookupVariable(SymbolRegistry.z1229347).apply(env.lookupVariable(SymbolRegistry.m228476).apply(env.lookupVariable(SymbolRegistry.m228402).apply((VbPropertyNames.ReservedCompound49 != null? VbPropertyNames.ReservedCompound49 : (VbPropertyNames.ReservedCompound49 = new Compound(VbPropertyNames.TwipsToPixelsYName, Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1228501).apply(env.lookupVariable(SymbolRegistry.m229128).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1229279).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(MUtils.the_sexecuting(SymbolRegistry.m229162, env.lookupVariable(SymbolRegistry.z1228561)).apply(VbPropertyNames.ControlHelperTypeName.crossCons(VbPropertyNames.GetCurrentYName.crossCons(env.lookupVariable(SymbolRegistry.z1228401).apply(env.lookupVariable(SymbolRegistry.z1228365).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1229129).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)))), null, globals))).crossAppend(Compound.nil)))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1229119).apply(env.lookupVariable(SymbolRegistry.z1229313).crossCons(env.lookupVariable(SymbolRegistry.z1228623).apply((VbPropertyNames.ReservedCompound56 != null? VbPropertyNames.ReservedCompound56 : (VbPropertyNames.ReservedCompound56 = new Compound(VbPropertyNames.SolidBrushTypeName, Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1229315).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals);
}
/// <summary>
/// Returns the outcome of the first of two matchers that accepts the head of z1229289, or
/// Compound.nil when neither does. m229382 is tried only when m229380 yields
/// KStream.theEmptyStream, so a head that both would accept always takes the first path.
/// </summary>
public Flowable EvaluateDefinition(Environment env, Globals globals)
{
// Only the head of z1229289 is matched here; its remaining elements are not read by this method.
Sexp head = env.lookupVariable(SymbolRegistry.z1229289).getHead();
// Holds each matcher's stream in turn; the null start is overwritten by the first call before it
// is ever read.
Flowable result = null;
// Both matchers receive this same empty frame; the first attempt's result stream is not passed on
// to the second attempt.
Frame frame = PairFrame.nil;
// The test is a reference comparison with the KStream.theEmptyStream instance, so a matcher
// signals failure only by returning that exact object.
if((result = m229380(head, frame, env, globals)) != KStream.theEmptyStream)
{
// Only the first solution is used: its head is cast to Frame and adjoined, and any further
// solutions are ignored. The reassignment changes only this method's env parameter, not the
// caller's variable.
env=env.adjoin(result.getHead() as Frame);
// Binds m229308 to the DrawRectangleMemberName atom in the extended environment and returns
// whatever setVariable returns.
return env.setVariable(SymbolRegistry.m229308, VbPropertyNames.DrawRectangleMemberName);
}
// Reached only after m229380 produced the empty stream for this head.
if((result = m229382(head, frame, env, globals)) != KStream.theEmptyStream)
{
// Extends the environment the same way, with the first frame from m229382.
env=env.adjoin(result.getHead() as Frame);
// The rest of this case is handed to z1229383, which receives the environment holding the matched
// bindings.
return z1229383(env, globals);
}
// Reached when both matchers return the empty stream; the caller then gets the empty list rather
// than null.
return Compound.nil;
}
}
}
