/*
 * Defines seven serializable Kablok closure atoms that share one apply path and differ only in
 * their binder method and the static list each one caches. A call first goes to the class's
 * binder. The binder accepts exactly one argument and returns a frame binding it to xxxx.m14. For
 * any other argument count it returns KStream.theEmptyStream, which apply turns into a
 * System.Exception. On success, apply adjoins that frame to the closure's environment, looks up
 * xxxx.z115 there, and applies the result to a one-element Compound holding a value from xxxxx.
 * That Compound is built on the first call and kept in a static field of xxxxx, so later calls and
 * all instances of the same class share it.
 */
using System;

namespace Zenletia.VBUpgrade.Maps
{

	/// <summary>
	/// Closure atom that checks for a single argument and then applies the rule found under
	/// xxxx.z115 to a list around xxxxx.z1377, cached in xxxxx.m378.
	/// </summary>
	[Serializable]
	public class VBScript_Global_VbCompareMethod_vbBinaryCompare : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
		/// <summary>
		/// Only forwards env to ClosureAtom; the env that apply extends comes from the base.
		/// </summary>
		public VBScript_Global_VbCompareMethod_vbBinaryCompare(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
        {
		}
		/// <summary>
		/// The caller's arguments arrive in args. exp is not read, and the rule receives null in
		/// its place. Whatever the looked-up rule returns is passed back unchanged.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)  
        {
// Stays null until the frame from z1375 is adjoined below, so the binder is called with this null
// value.
Zenletia.Kablok.Runtime.evaluator.environments.Environment nenv = null;
// Worked case: args = (x) gives a frame binding xxxx.m14 to x, while args = () or (a b) gives
// theEmptyStream.
Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindingsTest = z1375(args, nenv, globals);
// This is a reference comparison against the single empty-stream object, which is what z1375
// returns for a wrong argument count.
if (bindingsTest == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
    // There is no fallback, so any call with zero arguments or with two or more ends here.
    throw new System.Exception("Map out the language");
}
// The head of the binder's result is cast to Frame and adjoined to the closure's env. The lookup
// below therefore runs in a scope that also holds the argument binding.
nenv = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindingsTest.getHead());
// Because the lookup runs in nenv rather than env, the frame bound from the argument is visible to
// it. The adjoin above must therefore come first.
Zenletia.Kablok.Runtime.evaluator.streams.Flowable rule = nenv.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115);
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ruleArgs;
// Lazy cache: the first call stores the list in the static xxxxx.m378, and later calls from any
// instance of this class reuse that same object instead of allocating a new one.
if (Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m378 != null)
{
   ruleArgs = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m378;
}
else
{
// Builds a one-element list with z1377 as car and Compound.nil as cdr, the same shape the binder
// demands of its own input.
Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m378 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1377, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
ruleArgs = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m378;
}
// The rule gets the cached list, not the caller's argument. The argument sits only in nenv, the
// environment the rule was looked up in.
return rule.apply(ruleArgs, null, globals);
}
/// <summary>
/// Binder that matches the argument list against a one-parameter pattern and returns either a Frame
/// or theEmptyStream, both typed as Flowable.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1375(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// Starts from the empty PairFrame.nil. addBinding's result is reassigned, so the returned frame is
// what gets used.
Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// This is an exactly-one test: the list must be non-nil and its cdr must be nil. For (x) both
// conditions hold, for () the first fails, and for (a b) the cdr is (b), so the second fails.
if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{
// exp.car is cast to Flowable. An element of another type throws InvalidCastException here instead
// of producing the empty stream.
frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m14, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
return frame;
}
// Sentinel for a failed match; apply checks for exactly this object.
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}

	/// <summary>
	/// Same path as the class above, with binder m380 and the list around xxxxx.m382 cached in
	/// xxxxx.z1383.
	/// </summary>
	[Serializable]
	public class VBScript_Global_VbCompareMethod_vbDatabaseCompare : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
		public VBScript_Global_VbCompareMethod_vbDatabaseCompare(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
        {
		}
		/// <summary>
		/// Throws if args is not a one-element list; otherwise it applies the xxxx.z115 rule found
		/// in the extended environment.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)  
        {
Zenletia.Kablok.Runtime.evaluator.environments.Environment nenv = null;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindingsTest = m380(args, nenv, globals);
if (bindingsTest == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
    // Reached for () or for any list of two or more arguments.
    throw new System.Exception("Map out the language");
}
// nenv is built from the closure's env plus the argument frame, and the rule lookup depends on it.
nenv = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindingsTest.getHead());
Zenletia.Kablok.Runtime.evaluator.streams.Flowable rule = nenv.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115);
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ruleArgs;
// Same lazy pattern as above but with its own static field, so each class caches a separate list.
if (Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1383 != null)
{
   ruleArgs = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1383;
}
else
{
Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1383 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m382, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
ruleArgs = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1383;
}
// The rule receives the shared list whose only element is xxxxx.m382.
return rule.apply(ruleArgs, null, globals);
}
/// <summary>
/// Same single-argument matcher as z1375, binding the element to xxxx.m14.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m380(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// Arity check: for () or (a b) this fails, and the empty stream is returned.
if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{
frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m14, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
return frame;
}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}

	/// <summary>
	/// Same apply path again, with binder z1385 and the list around xxxxx.z1387 cached in
	/// xxxxx.m388.
	/// </summary>
	[Serializable]
	public class VBScript_Global_VbCompareMethod_vbTextCompare : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
		public VBScript_Global_VbCompareMethod_vbTextCompare(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
        {
		}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)  
        {
Zenletia.Kablok.Runtime.evaluator.environments.Environment nenv = null;
// A one-argument call yields a frame; any other count yields the empty stream and the throw below.
Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindingsTest = z1385(args, nenv, globals);
if (bindingsTest == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
    throw new System.Exception("Map out the language");
}
// The cast to Frame relies on z1385 having returned a frame, which the empty-stream check above
// guarantees in the shown cases.
nenv = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindingsTest.getHead());
Zenletia.Kablok.Runtime.evaluator.streams.Flowable rule = nenv.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115);
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ruleArgs;
// The first call creates the list and later calls reuse the one stored in the static xxxxx.m388.
if (Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m388 != null)
{
   ruleArgs = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m388;
}
else
{
Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m388 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1387, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
ruleArgs = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m388;
}
// Returns the rule's result for the list holding xxxxx.z1387.
return rule.apply(ruleArgs, null, globals);
}
/// <summary>
/// Returns a single-binding frame for exactly one argument, otherwise theEmptyStream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1385(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{
frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m14, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
return frame;
}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}

	/// <summary>
	/// Same apply path, with binder m390 and the list around xxxxx.m392 cached in xxxxx.z1393.
	/// </summary>
	[Serializable]
	public class VBScript_Global_GlobalObj_vbGeneralDate : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
		public VBScript_Global_GlobalObj_vbGeneralDate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
        {
		}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)  
        {
Zenletia.Kablok.Runtime.evaluator.environments.Environment nenv = null;
// For args = (d), m390 returns a frame binding xxxx.m14 to d.
Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindingsTest = m390(args, nenv, globals);
if (bindingsTest == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
    throw new System.Exception("Map out the language");
}
// The rule is looked up after this adjoin, so its search scope includes the argument binding.
nenv = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindingsTest.getHead());
Zenletia.Kablok.Runtime.evaluator.streams.Flowable rule = nenv.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115);
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ruleArgs;
// After the first call this reads back the cached list, so its car stays xxxxx.m392 for all later
// calls.
if (Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1393 != null)
{
   ruleArgs = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1393;
}
else
{
Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1393 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m392, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
ruleArgs = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1393;
}
return rule.apply(ruleArgs, null, globals);
}
/// <summary>
/// Binder with the same rule as the others: a non-nil list with a nil cdr binds its car, and
/// anything else fails.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m390(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{
frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m14, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
return frame;
}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}

	/// <summary>
	/// Same apply path, with binder z1395 and the list around xxxxx.z1397 cached in xxxxx.m398.
	/// </summary>
	[Serializable]
	public class VBScript_Global_GlobalObj_vbLongDate : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
		public VBScript_Global_GlobalObj_vbLongDate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
        {
		}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)  
        {
Zenletia.Kablok.Runtime.evaluator.environments.Environment nenv = null;
// A wrong argument count makes z1395 return theEmptyStream, which leads to the exception below.
Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindingsTest = z1395(args, nenv, globals);
if (bindingsTest == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
    throw new System.Exception("Map out the language");
}
nenv = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindingsTest.getHead());
// xxxx.z115 is the same name every class looks up, each time in an environment extended by that
// call's argument.
Zenletia.Kablok.Runtime.evaluator.streams.Flowable rule = nenv.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115);
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ruleArgs;
// The static xxxxx.m398 is set once and then reused by every instance of this class.
if (Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m398 != null)
{
   ruleArgs = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m398;
}
else
{
Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m398 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1397, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
ruleArgs = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m398;
}
return rule.apply(ruleArgs, null, globals);
}
/// <summary>
/// Same exactly-one matcher, binding the argument to xxxx.m14.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1395(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{
frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m14, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
return frame;
}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}

	/// <summary>
	/// Same apply path, with binder m400 and the list around xxxxx.m402 cached in xxxxx.z1403.
	/// </summary>
	[Serializable]
	public class VBScript_Global_GlobalObj_vbShortDate : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
		public VBScript_Global_GlobalObj_vbShortDate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
        {
		}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)  
        {
Zenletia.Kablok.Runtime.evaluator.environments.Environment nenv = null;
// m400 decides from the argument count alone whether this call can proceed.
Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindingsTest = m400(args, nenv, globals);
if (bindingsTest == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
    throw new System.Exception("Map out the language");
}
nenv = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindingsTest.getHead());
Zenletia.Kablok.Runtime.evaluator.streams.Flowable rule = nenv.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115);
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ruleArgs;
// The first call fills xxxxx.z1403, and later calls skip the allocation.
if (Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1403 != null)
{
   ruleArgs = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1403;
}
else
{
Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1403 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m402, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
ruleArgs = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1403;
}
// The rule gets the list holding xxxxx.m402 and null for exp.
return rule.apply(ruleArgs, null, globals);
}
/// <summary>
/// Binder returning a one-binding Frame or theEmptyStream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m400(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{
frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m14, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
return frame;
}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}

	/// <summary>
	/// Same apply path, with binder z1405 and the list around xxxxx.z1407 cached in xxxxx.m408.
	/// </summary>
	[Serializable]
	public class VBScript_Global_GlobalObj_vbLongTime : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
		public VBScript_Global_GlobalObj_vbLongTime(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
        {
		}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)  
        {
Zenletia.Kablok.Runtime.evaluator.environments.Environment nenv = null;
// Same arity rule: only a one-element args list gets past the check below.
Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindingsTest = z1405(args, nenv, globals);
if (bindingsTest == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
    throw new System.Exception("Map out the language");
}
nenv = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindingsTest.getHead());
// The lookup runs in nenv so the frame just bound from the argument is part of its scope.
Zenletia.Kablok.Runtime.evaluator.streams.Flowable rule = nenv.lookupVariable(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115);
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ruleArgs;
// The lazy cache in xxxxx.m408 is separate from the other classes' fields.
if (Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m408 != null)
{
   ruleArgs = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m408;
}
else
{
Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m408 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.z1407, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
ruleArgs = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxxx.m408;
}
// Returns the rule's result for the shared list holding xxxxx.z1407.
return rule.apply(ruleArgs, null, globals);
}
/// <summary>
/// Single-argument matcher; elements that are not Flowable throw on the cast instead of failing the
/// match.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1405(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{
frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m14, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
return frame;
}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
}
