/*
 * Matches s-expressions against fixed constant patterns. A match yields the incoming frame as its
 * single result, and a failed match yields KStream.theEmptyStream. For NoDrop, HourGlass, UpArrow,
 * SizeEw and SizeNwse, a top-level matcher tests the whole expression against a numeric-named
 * constant. It then interleaves that result with a promise that carries the same expression,
 * frame, env and globals. Vb and Cc Form methods delegate to Id methods, which take an expression
 * headed by the id functor and pass its argument list to a one-element check against a Vb or Cc
 * constant. No bindings are ever added, so matching only filters frames.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;

using Zenletia.Kablok.Runtime.utils;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq {
public partial class AmbFormAtom : ClosureAtom{
/// <summary>
/// Takes an argument list, a Compound chain ending in Compound.nil, rather than a whole expression,
/// and applies the same one-element rule as the other Tail checks.
/// </summary>
public Flowable MatchCcArrowHourGlassTail(Compound exp,Frame cframe,Environment env,Globals globals){{

// The nil test must come first, because short-circuiting keeps exp.cdr and exp.car from being read
// on an empty list. For (CcArrowHourGlass) the cdr is nil and the car matches, so the frame is
// returned. For (CcArrowHourGlass x) the cdr test fails.
if(exp == Compound.nil || !(exp.cdr == Compound.nil) || (!exp.car.equalp ( VbConstantMappings.CcArrowHourGlass))) {

// Failure returns the shared empty stream rather than null, so callers that combine streams simply
// see zero results.
return KStream.theEmptyStream;}
else {

// The frame itself serves as the one-result stream and is returned unchanged.
return cframe;}
}}
public Flowable MatchNoDrop(Sexp exp,Frame cframe,Environment env,Globals globals){{

// The incoming frame is saved so that the deferred alternative starts from the same frame as the
// immediate one.
Frame redP = cframe;
Flowable nestedP1 = null;
// First alternative: an equality test of the whole expression against TwelveValue, not an id form.
nestedP1 = MatchTwelveValue(exp,cframe,env,globals);
// The second alternative is not evaluated here. It is packaged as a GenericPromise on this atom
// with index 51 and the saved arguments, then interleaved with the first result stream.
return nestedP1.interleave((Forzable)new GenericPromise(this, 51, new object[]{exp,redP,env,globals}));
}}
public Flowable MatchVbNoDropForm(Sexp exp,Frame cframe,Environment env,Globals globals){{

// Pure delegation: the Vb NoDrop form is recognized only as an id expression, with no extra check
// at this level.
return MatchVbNoDropId(exp,cframe,env,globals);}}
public Flowable MatchCcNoDropForm(Sexp exp,Frame cframe,Environment env,Globals globals){{

return MatchCcNoDropId(exp,cframe,env,globals);}}
public Flowable MatchTwelveValue(Sexp exp,Frame cframe,Environment env,Globals globals){{

// Succeeds only when exp as a whole equals the constant, and returns the frame with no bindings
// added.
if(!(exp.equalp ( VbConstantMappings.TwelveValue))) {

return KStream.theEmptyStream;}
else {

return cframe;}
}}
public Flowable MatchVbNoDropId(Sexp exp,Frame cframe,Environment env,Globals globals){{

// A null result from wfeFunctorCheckExpression means no match. A non-null result is assigned back
// to exp inside the condition, so the cast below applies to the returned value.
if((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null) {

// Only the cdr, the arguments after the head, reaches the tail check. Because the cast goes
// through object, a result that is not a Compound would throw InvalidCastException at run time.
return MatchVbNoDropTail(((Compound)(object)exp).cdr,cframe,env,globals);}
else {

return KStream.theEmptyStream;}
}}
public Flowable MatchVbNoDropTail(Compound exp,Frame cframe,Environment env,Globals globals){{

// Example: for (id VbNoDrop) the tail is (VbNoDrop), which is non-nil, has a nil cdr and an equal
// car, so cframe comes back. For (id) the tail is nil, and for (id VbNoDrop VbNoDrop) the tail has
// two elements, so both give the empty stream.
if(exp == Compound.nil || !(exp.cdr == Compound.nil) || (!exp.car.equalp ( VbConstantMappings.VbNoDrop))) {

return KStream.theEmptyStream;}
else {

return cframe;}
}}
public Flowable MatchCcNoDropId(Sexp exp,Frame cframe,Environment env,Globals globals){{

if((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null) {

// The Cc variant mirrors the Vb one and differs only in the constant checked by its tail.
return MatchCcNoDropTail(((Compound)(object)exp).cdr,cframe,env,globals);}
else {

return KStream.theEmptyStream;}
}}
public Flowable MatchCcNoDropTail(Compound exp,Frame cframe,Environment env,Globals globals){{

// Same one-argument rule as the Vb tail, with CcNoDrop as the only accepted element.
if(exp == Compound.nil || !(exp.cdr == Compound.nil) || (!exp.car.equalp ( VbConstantMappings.CcNoDrop))) {

return KStream.theEmptyStream;}
else {

return cframe;}
}}
public Flowable MatchHourGlass(Sexp exp,Frame cframe,Environment env,Globals globals){{

Frame redP = cframe;
Flowable nestedP1 = null;
nestedP1 = MatchElevenValue(exp,cframe,env,globals);
// Same shape as MatchNoDrop: ElevenValue is tested now, and promise index 49 holds the deferred
// alternative.
return nestedP1.interleave((Forzable)new GenericPromise(this, 49, new object[]{exp,redP,env,globals}));
}}
public Flowable MatchVbHourGlassForm(Sexp exp,Frame cframe,Environment env,Globals globals){{

return MatchVbHourGlassId(exp,cframe,env,globals);}}
public Flowable MatchCcHourGlassForm(Sexp exp,Frame cframe,Environment env,Globals globals){{

return MatchCcHourGlassId(exp,cframe,env,globals);}}
public Flowable MatchElevenValue(Sexp exp,Frame cframe,Environment env,Globals globals){{

if(!(exp.equalp ( VbConstantMappings.ElevenValue))) {

return KStream.theEmptyStream;}
else {

return cframe;}
}}
public Flowable MatchVbHourGlassId(Sexp exp,Frame cframe,Environment env,Globals globals){{

if((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null) {

return MatchVbHourGlassTail(((Compound)(object)exp).cdr,cframe,env,globals);}
else {

return KStream.theEmptyStream;}
}}
public Flowable MatchVbHourGlassTail(Compound exp,Frame cframe,Environment env,Globals globals){{

// Accepts exactly one argument equal to VbHourGlass. An empty list or any extra argument gives no
// match.
if(exp == Compound.nil || !(exp.cdr == Compound.nil) || (!exp.car.equalp ( VbConstantMappings.VbHourGlass))) {

return KStream.theEmptyStream;}
else {

return cframe;}
}}
public Flowable MatchCcHourGlassId(Sexp exp,Frame cframe,Environment env,Globals globals){{

if((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null) {

return MatchCcHourGlassTail(((Compound)(object)exp).cdr,cframe,env,globals);}
else {

return KStream.theEmptyStream;}
}}
public Flowable MatchCcHourGlassTail(Compound exp,Frame cframe,Environment env,Globals globals){{

if(exp == Compound.nil || !(exp.cdr == Compound.nil) || (!exp.car.equalp ( VbConstantMappings.CcHourGlass))) {

return KStream.theEmptyStream;}
else {

return cframe;}
}}
public Flowable MatchUpArrow(Sexp exp,Frame cframe,Environment env,Globals globals){{

Frame redP = cframe;
Flowable nestedP1 = null;
nestedP1 = MatchTenValue(exp,cframe,env,globals);
// TenValue is tested immediately, and promise index 47 defers the alternative with the unchanged
// frame.
return nestedP1.interleave((Forzable)new GenericPromise(this, 47, new object[]{exp,redP,env,globals}));
}}
public Flowable MatchVbUpArrowForm(Sexp exp,Frame cframe,Environment env,Globals globals){{

return MatchVbUpArrowId(exp,cframe,env,globals);}}
public Flowable MatchCcUpArrowForm(Sexp exp,Frame cframe,Environment env,Globals globals){{

return MatchCcUpArrowId(exp,cframe,env,globals);}}
public Flowable MatchTenValue(Sexp exp,Frame cframe,Environment env,Globals globals){{

if(!(exp.equalp ( VbConstantMappings.TenValue))) {

return KStream.theEmptyStream;}
else {

return cframe;}
}}
public Flowable MatchVbUpArrowId(Sexp exp,Frame cframe,Environment env,Globals globals){{

if((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null) {

return MatchVbUpArrowTail(((Compound)(object)exp).cdr,cframe,env,globals);}
else {

return KStream.theEmptyStream;}
}}
public Flowable MatchVbUpArrowTail(Compound exp,Frame cframe,Environment env,Globals globals){{

// A single VbUpArrow argument is required. The nil check guards the cdr and car reads that follow.
if(exp == Compound.nil || !(exp.cdr == Compound.nil) || (!exp.car.equalp ( VbConstantMappings.VbUpArrow))) {

return KStream.theEmptyStream;}
else {

return cframe;}
}}
public Flowable MatchCcUpArrowId(Sexp exp,Frame cframe,Environment env,Globals globals){{

if((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null) {

return MatchCcUpArrowTail(((Compound)(object)exp).cdr,cframe,env,globals);}
else {

return KStream.theEmptyStream;}
}}
public Flowable MatchCcUpArrowTail(Compound exp,Frame cframe,Environment env,Globals globals){{

if(exp == Compound.nil || !(exp.cdr == Compound.nil) || (!exp.car.equalp ( VbConstantMappings.CcUpArrow))) {

return KStream.theEmptyStream;}
else {

return cframe;}
}}
public Flowable MatchSizeEw(Sexp exp,Frame cframe,Environment env,Globals globals){{

Frame redP = cframe;
Flowable nestedP1 = null;
nestedP1 = MatchNineValue(exp,cframe,env,globals);
// NineValue is tested immediately, and promise index 45 carries the same four arguments for later.
return nestedP1.interleave((Forzable)new GenericPromise(this, 45, new object[]{exp,redP,env,globals}));
}}
public Flowable MatchVbSizeEwForm(Sexp exp,Frame cframe,Environment env,Globals globals){{

return MatchVbSizeEwId(exp,cframe,env,globals);}}
public Flowable MatchCcSizeEwForm(Sexp exp,Frame cframe,Environment env,Globals globals){{

return MatchCcSizeEwId(exp,cframe,env,globals);}}
public Flowable MatchNineValue(Sexp exp,Frame cframe,Environment env,Globals globals){{

if(!(exp.equalp ( VbConstantMappings.NineValue))) {

return KStream.theEmptyStream;}
else {

return cframe;}
}}
public Flowable MatchVbSizeEwId(Sexp exp,Frame cframe,Environment env,Globals globals){{

if((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null) {

return MatchVbSizeEwTail(((Compound)(object)exp).cdr,cframe,env,globals);}
else {

return KStream.theEmptyStream;}
}}
public Flowable MatchVbSizeEwTail(Compound exp,Frame cframe,Environment env,Globals globals){{

// Matches only the one-element list (VbSizeEw).
if(exp == Compound.nil || !(exp.cdr == Compound.nil) || (!exp.car.equalp ( VbConstantMappings.VbSizeEw))) {

return KStream.theEmptyStream;}
else {

return cframe;}
}}
public Flowable MatchCcSizeEwId(Sexp exp,Frame cframe,Environment env,Globals globals){{

if((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null) {

return MatchCcSizeEwTail(((Compound)(object)exp).cdr,cframe,env,globals);}
else {

return KStream.theEmptyStream;}
}}
public Flowable MatchCcSizeEwTail(Compound exp,Frame cframe,Environment env,Globals globals){{

if(exp == Compound.nil || !(exp.cdr == Compound.nil) || (!exp.car.equalp ( VbConstantMappings.CcSizeEw))) {

return KStream.theEmptyStream;}
else {

return cframe;}
}}
public Flowable MatchSizeNwse(Sexp exp,Frame cframe,Environment env,Globals globals){{

Frame redP = cframe;
Flowable nestedP1 = null;
nestedP1 = MatchEightValue(exp,cframe,env,globals);
// EightValue is tested immediately, and promise index 43 defers the alternative.
return nestedP1.interleave((Forzable)new GenericPromise(this, 43, new object[]{exp,redP,env,globals}));
}}
public Flowable MatchVbSizeNwseForm(Sexp exp,Frame cframe,Environment env,Globals globals){{

return MatchVbSizeNwseId(exp,cframe,env,globals);}}
public Flowable MatchCcSizeNwseForm(Sexp exp,Frame cframe,Environment env,Globals globals){{

return MatchCcSizeNwseId(exp,cframe,env,globals);}}
public Flowable MatchEightValue(Sexp exp,Frame cframe,Environment env,Globals globals){{

if(!(exp.equalp ( VbConstantMappings.EightValue))) {

return KStream.theEmptyStream;}
else {

return cframe;}
}}
public Flowable MatchVbSizeNwseId(Sexp exp,Frame cframe,Environment env,Globals globals){{

if((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null) {

return MatchVbSizeNwseTail(((Compound)(object)exp).cdr,cframe,env,globals);}
else {

return KStream.theEmptyStream;}
}}
public Flowable MatchVbSizeNwseTail(Compound exp,Frame cframe,Environment env,Globals globals){{

// Same three-part test, with VbSizeNwse as the expected sole argument.
if(exp == Compound.nil || !(exp.cdr == Compound.nil) || (!exp.car.equalp ( VbConstantMappings.VbSizeNwse))) {

return KStream.theEmptyStream;}
else {

return cframe;}
}}
public Flowable MatchCcSizeNwseId(Sexp exp,Frame cframe,Environment env,Globals globals){{

if((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null) {

// The arguments of the id are checked here against the CcSizeNwse constant.
Compound tail = ((Compound)(object)exp).cdr;
// Same conditions as the separate Tail methods, applied to the local tail. The nil test still
// comes first so that tail.cdr is never read on an empty list.
if(tail == Compound.nil || !(tail.cdr == Compound.nil) || (!tail.car.equalp ( VbConstantMappings.CcSizeNwse))) {

return KStream.theEmptyStream;}
// Reached only when the inline test passes. As with the other Id matchers, the frame is returned
// unchanged.
return cframe;}
else {

return KStream.theEmptyStream;}
}}
}}
