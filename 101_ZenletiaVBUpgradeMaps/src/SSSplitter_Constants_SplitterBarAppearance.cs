/*
 * Supplies three callable closures for splitter-bar appearance settings, which the mapping
 * interpreter runs, plus a class of shared constant atoms. Each closure's apply first checks that
 * it got exactly one argument. It binds that argument in a new frame joined to the captured
 * environment, then looks up functions there and calls them with lists it builds. The main closure
 * returns a map list made from three pairs; the two smaller closures each pass a single
 * border-style name to a looked-up value function. Spec lists are built on the first call and
 * stored in static fields, so later calls reuse the same Compound instances.
 */
namespace Zenletia.VBUpgrade.Maps {
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.primitives;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    /// <summary>
    /// Closure that builds a map list of three key/spec pairs: an ACTIVEXTOINTRINSIC-style border
    /// mapping, an inheritance entry and a type-map entry.
    /// </summary>
    [System.Serializable]
    public  class @SSSplitter_Constants_SplitterBarAppearance : ClosureAtom
    {
    /// <summary>
    /// The environment given here is the scope that apply later extends with the call's argument
    /// frame, instead of using the caller's environment.
    /// </summary>
    public  @SSSplitter_Constants_SplitterBarAppearance (Environment env) :
        base(env) 
    {
    }
    
 public override
Flowable apply( Compound args , Flowable exp , Globals globals ) 
{
// Stays null through argument binding; the binder builds its frame without reading it, and the
// real environment is assigned only after binding succeeds.
Environment env = null;
	Flowable flowable = BindPanelArguments(args,env,globals);
	// The empty stream is the binder's signal that the call did not carry exactly one argument, so
	// zero arguments or two or more end here with an exception.
	if (flowable == KStream.theEmptyStream) {
	throw new Exception("Map out the language");
	}
	// getHead yields the frame the binder returned; joining it to the captured scope makes the
	// argument binding visible to the lookups that follow.
	env = this.env.adjoin((Frame)(flowable.getHead()));
	// Function that receives the three finished pairs at the end and produces the value apply
	// returns.
	Flowable value__1 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTTqmjuufs_Dpotubout_TqmjuufsCbsBqqfbsbodf_drarovel.SplitterLookupKeys.MapListVariable);
	// The pair function is looked up by the same key three times, once for each pair, always in
	// the same joined environment.
	Flowable value__2 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTTqmjuufs_Dpotubout_TqmjuufsCbsBqqfbsbodf_drarovel.SplitterLookupKeys.PairVariable);
	Compound result__3 = priroNo_1_t_tsd_HfofsbmFyufotjpot_TTTqmjuufs_Dpotubout_TqmjuufsCbsBqqfbsbodf_drarovel.SplitterBarAppearanceConstants.ActiveXIntrinsicBorderSpec;
	// Built once: the first call creates the two-element list (ActiveXIntrinsicKey
	// BorderStyleTypeName) and stores it in the static field, and every later call, from any
	// instance, reuses that same list.
	if (result__3 == null) {
	result__3 = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTTqmjuufs_Dpotubout_TqmjuufsCbsBqqfbsbodf_drarovel.SplitterBarAppearanceConstants.ActiveXIntrinsicKey, new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTTqmjuufs_Dpotubout_TqmjuufsCbsBqqfbsbodf_drarovel.SplitterBarAppearanceConstants.BorderStyleTypeName, (Compound)Compound.nil));
	priroNo_1_t_tsd_HfofsbmFyufotjpot_TTTqmjuufs_Dpotubout_TqmjuufsCbsBqqfbsbodf_drarovel.SplitterBarAppearanceConstants.ActiveXIntrinsicBorderSpec = result__3;
	}
	// The pair function gets the two list elements as its arguments, which gives the first pair.
	Flowable value__4 = value__2.apply(result__3, null, globals);
	Flowable value__5 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTTqmjuufs_Dpotubout_TqmjuufsCbsBqqfbsbodf_drarovel.SplitterLookupKeys.PairVariable);
	StringAtom result__6 = priroNo_1_t_tsd_HfofsbmFyufotjpot_TTTqmjuufs_Dpotubout_TqmjuufsCbsBqqfbsbodf_drarovel.SplitterBarAppearanceConstants.InheritanceKey;
	Flowable value__7 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTTqmjuufs_Dpotubout_TqmjuufsCbsBqqfbsbodf_drarovel.SplitterLookupKeys.IntrinsicListVariable);
	Compound result__8 = priroNo_1_t_tsd_HfofsbmFyufotjpot_TTTqmjuufs_Dpotubout_TqmjuufsCbsBqqfbsbodf_drarovel.SplitterBarAppearanceConstants.ControlExtenderIntrinsicSpec;
	// Same build-on-first-use rule, here for a one-element list holding only the control-extender
	// intrinsic name.
	if (result__8 == null) {
	result__8 = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTTqmjuufs_Dpotubout_TqmjuufsCbsBqqfbsbodf_drarovel.SplitterBarAppearanceConstants.ControlExtenderIntrinsicName, (Compound)Compound.nil);
	priroNo_1_t_tsd_HfofsbmFyufotjpot_TTTqmjuufs_Dpotubout_TqmjuufsCbsBqqfbsbodf_drarovel.SplitterBarAppearanceConstants.ControlExtenderIntrinsicSpec = result__8;
	}
	// For the second pair, the intrinsic-list function is applied to the one-element list and its
	// result is wrapped in a one-item list. InheritanceKey is placed before it, so the pair
	// function receives (InheritanceKey, intrinsic-list result).
	Flowable value__9 = value__5.apply(result__6.crossCons(value__7.apply(result__8, null, globals).crossCons(Compound.nil)), null, globals);
	Flowable value__10 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTTqmjuufs_Dpotubout_TqmjuufsCbsBqqfbsbodf_drarovel.SplitterLookupKeys.PairVariable);
	StringAtom result__11 = priroNo_1_t_tsd_HfofsbmFyufotjpot_TTTqmjuufs_Dpotubout_TqmjuufsCbsBqqfbsbodf_drarovel.SplitterBarAppearanceConstants.TypeMapsKey;
	Flowable value__12 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTTqmjuufs_Dpotubout_TqmjuufsCbsBqqfbsbodf_drarovel.SplitterLookupKeys.TypeListVariable);
	Compound result__13 = priroNo_1_t_tsd_HfofsbmFyufotjpot_TTTqmjuufs_Dpotubout_TqmjuufsCbsBqqfbsbodf_drarovel.SplitterBarAppearanceConstants.BorderStyleSpec;
	// A separate one-element list holding BorderStyleTypeName; it is a different instance from the
	// tail of the first pair's list, though both carry the same atom.
	if (result__13 == null) {
	result__13 = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTTqmjuufs_Dpotubout_TqmjuufsCbsBqqfbsbodf_drarovel.SplitterBarAppearanceConstants.BorderStyleTypeName, (Compound)Compound.nil);
	priroNo_1_t_tsd_HfofsbmFyufotjpot_TTTqmjuufs_Dpotubout_TqmjuufsCbsBqqfbsbodf_drarovel.SplitterBarAppearanceConstants.BorderStyleSpec = result__13;
	}
	// The third pair is built like the second, from TypeMapsKey and the type-list result. The
	// three pairs are then chained in order onto Compound.nil and passed as the map-list
	// function's arguments.
	return value__1.apply(value__4.crossCons(value__9.crossCons(value__10.apply(result__11.crossCons(value__12.apply(result__13, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
	
	}

/// <summary>
/// Accepts an argument list of exactly one element. For (x) it returns a frame binding
/// ArgumentsVariable to x. For nil, or for (x y), whose cdr is not nil, it returns
/// KStream.theEmptyStream, which apply treats as an arity error.
/// </summary>
public Flowable BindPanelArguments(Compound @exp,Environment env,Globals globals){

	// Starts from the empty frame, so the returned frame holds only the single argument binding.
	Frame frame = PairFrame.nil;
	if (exp != Compound.nil && exp.cdr == Compound.nil) {
	// The list's car is the only argument and is stored under the arguments key for lookups after
	// the join.
	frame = frame.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTTqmjuufs_Dpotubout_TqmjuufsCbsBqqfbsbodf_drarovel.SplitterLookupKeys.ArgumentsVariable,(Flowable)exp.car));
	return frame;
	
	}
	return KStream.theEmptyStream;
	
}
}
 /// <summary>
 /// Closure that hands the BorderStyle.None name, as a one-element list, to the value function
 /// found in its environment.
 /// </summary>
 [System.Serializable]
 public  class @SSSplitter_Constants_SplitterBarAppearance_ssSplitterBarBorderless : ClosureAtom
    {
    public  @SSSplitter_Constants_SplitterBarAppearance_ssSplitterBarBorderless (Environment env) :
        base(env) 
    {
    }
    
 public override
Flowable apply( Compound args , Flowable exp , Globals globals ) 
{
Environment env = null;
	// Same arity rule as the panel closure: anything other than a single argument makes the binder
	// return the empty stream, and the next check throws.
	Flowable flowable = BindBorderlessArguments(args,env,globals);
	if (flowable == KStream.theEmptyStream) {
	throw new Exception("Map out the language");
	}
	env = this.env.adjoin((Frame)(flowable.getHead()));
	// The value function is looked up after the argument frame is joined, so it resolves through
	// the call's environment.
	Flowable value__14 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTTqmjuufs_Dpotubout_TqmjuufsCbsBqqfbsbodf_drarovel.SplitterLookupKeys.ValueVariable);
	Compound result__15 = priroNo_1_t_tsd_HfofsbmFyufotjpot_TTTqmjuufs_Dpotubout_TqmjuufsCbsBqqfbsbodf_drarovel.SplitterBarAppearanceConstants.BorderlessSpec;
	// On first use, builds and stores the list (NoBorderName); later calls reuse the stored
	// instance.
	if (result__15 == null) {
	result__15 = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTTqmjuufs_Dpotubout_TqmjuufsCbsBqqfbsbodf_drarovel.SplitterBarAppearanceConstants.NoBorderName, (Compound)Compound.nil);
	priroNo_1_t_tsd_HfofsbmFyufotjpot_TTTqmjuufs_Dpotubout_TqmjuufsCbsBqqfbsbodf_drarovel.SplitterBarAppearanceConstants.BorderlessSpec = result__15;
	}
	// Whatever the value function returns for that one argument becomes the closure's result
	// unchanged.
	return value__14.apply(result__15, null, globals);
	
	}

/// <summary>
/// Binds only when the list has exactly one element; otherwise it returns the empty stream that
/// apply turns into an exception.
/// </summary>
public Flowable BindBorderlessArguments(Compound @exp,Environment env,Globals globals){

	Frame frame = PairFrame.nil;
	if (exp != Compound.nil && exp.cdr == Compound.nil) {
	frame = frame.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTTqmjuufs_Dpotubout_TqmjuufsCbsBqqfbsbodf_drarovel.SplitterLookupKeys.ArgumentsVariable,(Flowable)exp.car));
	return frame;
	
	}
	return KStream.theEmptyStream;
	
}
}
 /// <summary>
 /// Closure that hands the BorderStyle.FixedSingle name, as a one-element list, to the value
 /// function found in its environment.
 /// </summary>
 [System.Serializable]
 public  class @SSSplitter_Constants_SplitterBarAppearance_ssSplitterBarFlat : ClosureAtom
    {
    public  @SSSplitter_Constants_SplitterBarAppearance_ssSplitterBarFlat (Environment env) :
        base(env) 
    {
    }
    
 public override
Flowable apply( Compound args , Flowable exp , Globals globals ) 
{
Environment env = null;
	// The binder returns the empty stream for zero arguments or for two or more, and the next
	// check then throws.
	Flowable flowable = BindFlatArguments(args,env,globals);
	if (flowable == KStream.theEmptyStream) {
	throw new Exception("Map out the language");
	}
	env = this.env.adjoin((Frame)(flowable.getHead()));
	Flowable value__20 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTTqmjuufs_Dpotubout_TqmjuufsCbsBqqfbsbodf_drarovel.SplitterLookupKeys.ValueVariable);
	Compound result__21 = priroNo_1_t_tsd_HfofsbmFyufotjpot_TTTqmjuufs_Dpotubout_TqmjuufsCbsBqqfbsbodf_drarovel.SplitterBarAppearanceConstants.FlatBorderSpec;
	// On first use, builds and stores the list (FixedSingleBorderName); every later call reuses
	// it.
	if (result__21 == null) {
	result__21 = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTTqmjuufs_Dpotubout_TqmjuufsCbsBqqfbsbodf_drarovel.SplitterBarAppearanceConstants.FixedSingleBorderName, (Compound)Compound.nil);
	priroNo_1_t_tsd_HfofsbmFyufotjpot_TTTqmjuufs_Dpotubout_TqmjuufsCbsBqqfbsbodf_drarovel.SplitterBarAppearanceConstants.FlatBorderSpec = result__21;
	}
	// The result is the value function's return for the fixed-single name, passed through without
	// change.
	return value__20.apply(result__21, null, globals);
	
	}

/// <summary>
/// Same single-argument check as the other binders: (x) binds x under the arguments key, and any
/// other shape yields the empty stream.
/// </summary>
public Flowable BindFlatArguments(Compound @exp,Environment env,Globals globals){

	Frame frame = PairFrame.nil;
	if (exp != Compound.nil && exp.cdr == Compound.nil) {
	frame = frame.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTTqmjuufs_Dpotubout_TqmjuufsCbsBqqfbsbodf_drarovel.SplitterLookupKeys.ArgumentsVariable,(Flowable)exp.car));
	return frame;
	
	}
	return KStream.theEmptyStream;
	
}
}
namespace priroNo_1_t_tsd_HfofsbmFyufotjpot_TTTqmjuufs_Dpotubout_BvupTj_f_drarovel
{
   /// <summary>
   /// Holds shared atoms as public static fields, so all users in the process see the same
   /// instances; because they are static, they are not part of any serialized instance state.
   /// </summary>
   [System.Serializable]
    public class SplitterConstants
    {
	/// <summary>
	/// These spec slots start null and nothing in this class fills them, so any reader has to
	/// handle the null case.
	/// </summary>
	public static Compound CachedSpec1 = null;
	public static Compound CachedSpec2 = null;
	public static Compound CachedSpec3 = null;
	public static Compound CachedSpec4 = null;
	public static Compound CachedSpec5 = null;
	public static Compound CachedSpec6 = null;
	public static Compound CachedSpec7 = null;
	public static Compound CachedSpec8 = null;
	public static Compound CachedSpec9 = null;
	public static Compound CachedSpec10 = null;
	public static Compound CachedSpec11 = null;
	public static Compound CachedSpec12 = null;
	public static Compound CachedSpec13 = null;
	public static Compound CachedSpec14 = null;
	public static Compound CachedSpec15 = null;
	public static Compound CachedSpec16 = null;
	public static Compound CachedSpec17 = null;
	public static Compound CachedSpec18 = null;
	public static Compound CachedSpec19 = null;
	public static Compound CachedSpec20 = null;
	public static Compound CachedSpec21 = null;
	public static Compound CachedSpec22 = null;
	public static Compound CachedSpec23 = null;
	public static Compound CachedSpec24 = null;
	public static Compound CachedSpec25 = null;
	public static Compound CachedSpec26 = null;
	public static Compound CachedSpec27 = null;
	public static Compound CachedSpec28 = null;
	public static Compound CachedSpec29 = null;
	public static Compound CachedSpec30 = null;
	public static Compound CachedSpec31 = null;
	public static Compound CachedSpec32 = null;
	public static Compound CachedSpec33 = null;
	/// <summary>
	/// Named spec slots start null as well; a reader that finds one null must build the list itself
	/// before use.
	/// </summary>
	public static Compound FlatBorderSpec = null;
	public static Compound BorderlessSpec = null;
	public static Compound BorderStyleSpec = null;
	public static Compound ControlExtenderIntrinsicSpec = null;
	public static Compound ActiveXIntrinsicBorderSpec = null;
	/// <summary>
	/// Atoms naming Windows Forms types, enum members and member paths. They are not readonly, so
	/// an assignment anywhere replaces the atom for every reader.
	/// </summary>
	public static StringAtom DockFillName = new StringAtom("System.Windows.Forms.DockStyle.Fill");
	public static StringAtom DockNoneName = new StringAtom("System.Windows.Forms.DockStyle.None");
	public static StringAtom DockStyleTypeName = new StringAtom("System.Windows.Forms.DockStyle");
	public static StringAtom AddMethodName = new StringAtom("Add");
	public static StringAtom Panel2Name = new StringAtom("Panel2");
	public static StringAtom Panel1Name = new StringAtom("Panel1");
	public static StringAtom CountName = new StringAtom("Count");
	public static StringAtom Panel1ControlsAddName = new StringAtom("Panel1.Controls.Add");
	public static StringAtom Panel2ControlsAddName = new StringAtom("Panel2.Controls.Add");
	public static StringAtom ControlTypeName = new StringAtom("Control");
	public static StringAtom SplitterDistanceName = new StringAtom("SplitterDistance");
	public static StringAtom WidthName = new StringAtom("Width");
	public static StringAtom LockWidthName = new StringAtom("LockWidth");
	public static StringAtom FixedPanel2Name = new StringAtom("FixedPanel.Panel2");
	/// <summary>
	/// Integer atoms for one and zero, shared like the string atoms.
	/// </summary>
	public static IntegerAtom OneValue = new IntegerAtom(1);
	public static StringAtom FixedPanel1Name = new StringAtom("FixedPanel.Panel1");
	public static StringAtom FixedPanelName = new StringAtom("FixedPanel");
	public static IntegerAtom ZeroValue = new IntegerAtom(0);
	public static StringAtom LockHeightName = new StringAtom("LockHeight");
	public static StringAtom PanesName = new StringAtom("Panes");
	public static StringAtom NameKey = new StringAtom("Name");
	public static StringAtom ControlNameKey = new StringAtom("ControlName");
	public static StringAtom SplitterPanelTypeName = new StringAtom("System.Windows.Forms.SplitterPanel");
	public static StringAtom Fixed3DBorderName = new StringAtom("System.Windows.Forms.BorderStyle.Fixed3D");
	public static StringAtom FixedSingleBorderName = new StringAtom("System.Windows.Forms.BorderStyle.FixedSingle");
	public static StringAtom NoBorderName = new StringAtom("System.Windows.Forms.BorderStyle.None");
	/// <summary>
	/// Uppercase atoms alongside the type and member names, used as keys rather than as type or
	/// member names.
	/// </summary>
	public static StringAtom TypeMapsKey = new StringAtom("TYPEMAPS");
	public static StringAtom ControlExtenderIntrinsicName = new StringAtom("_VbControlExtender_Intrinsic");
	public static StringAtom InheritanceKey = new StringAtom("INHERITANCE");
	public static StringAtom BorderStyleTypeName = new StringAtom("System.Windows.Forms.BorderStyle");
	public static StringAtom ActiveXIntrinsicKey = new StringAtom("ACTIVEXTOINTRINSIC");
	public static StringAtom DefaultTextAtom = new StringAtom("");
    
    }
}
}
