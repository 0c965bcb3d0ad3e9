/*
 * Implements five callable closures that each accept exactly one argument and build a grid style
 * value by calling functions looked up in their captured environment. Each apply first runs its
 * BindFirstArgument to bind the single argument to XSymbol in a new frame. It then adjoins that
 * frame onto the closure's environment and does its lookups there. The first closure passes three
 * Epair entries to Extend, while the other four each call Id with a fixed style identifier.
 * Argument lists are cached in static GridMappingTable fields, created on first use and reused
 * afterwards.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.VBUpgrade.Maps;
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Maps
{
/// <summary>
/// Closure whose result combines a TargetName pair with type and constructor entries, all handed to
/// Extend.
/// </summary>
[Serializable]
public class SSDataWidgets_B_Constants_Style: ClosureAtom
{
public SSDataWidgets_B_Constants_Style(Environment env) : base(env)  {  }

public override Flowable apply(Compound args, Flowable exp, Globals globals)
{
	Environment env = null;
	Flowable __cmp;
	// BindFirstArgument returns either a Frame or KStream.theEmptyStream, and the reference
	// comparison below tells the two apart.
	__cmp = BindFirstArgument(args, env, globals);
	
	// Reached when the call had zero arguments or more than one, for example (a b), whose cdr is
	// not Compound.nil.
	if(__cmp == KStream.theEmptyStream) {
 throw new System.Exception("Map out the language");
	}
	else {
	// The frame is adjoined onto this.env, the captured environment, because the local env is
	// still null at this point.
	env = this.env.adjoin((Frame) __cmp.getHead());
	
	// Makes three Epair calls: one on the cached (PairKey TargetName) list, one on TypeLabel
	// followed by the Type result for TypeName, and one on ConstructorLabel followed by the
	// Constructor result for TargetName. crossCons chains the three results into a list ending in
	// Compound.nil, which becomes Extend's argument list.
	return env.lookupVariable(Keywords.ExtendSymbol).apply(env.lookupVariable(Keywords.EpairSymbol).apply(GridMappingTable.StylePairArgs ?? (GridMappingTable.StylePairArgs = new Compound(GridMappingTable.PairKey, new Compound(GridMappingTable.TargetName, Compound.nil))), null, globals).crossCons(env.lookupVariable(Keywords.EpairSymbol).apply(((StringAtom)GridMappingTable.TypeLabel).crossCons(env.lookupVariable(Keywords.TypeKeyword).apply(GridMappingTable.TypeArgs ?? (GridMappingTable.TypeArgs = new Compound(GridMappingTable.TypeName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(Keywords.EpairSymbol).apply(((StringAtom)GridMappingTable.ConstructorLabel).crossCons(env.lookupVariable(Keywords.ConstructorKeyword).apply(GridMappingTable.ConstructorArgs ?? (GridMappingTable.ConstructorArgs = new Compound(GridMappingTable.TargetName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
	}
}

/// <summary>
/// Accepts only a one-element list. For (a), exp is not nil and exp.cdr is nil, so a fresh frame
/// binds XSymbol to a. For () or (a b), it returns the empty stream as a failure marker instead of
/// a frame.
/// </summary>
public  Flowable BindFirstArgument(Compound exp, Environment env, Globals globals)
{
	Frame frame = PairFrame.nil;
	if(exp!=Compound.nil && exp.cdr == Compound.nil) 
	{
	frame = frame.addBinding(new Binding(Keywords.XSymbol, exp.car));
	return frame;
	}
	else {
	return KStream.theEmptyStream;
	}
}

}

/// <summary>
/// Closure returning the Id result for the edit style identifier.
/// </summary>
[Serializable]
public class SSDataWidgets_B_Constants_Style_ssStyleEdit: ClosureAtom
{
public SSDataWidgets_B_Constants_Style_ssStyleEdit(Environment env) : base(env)  {  }

public override Flowable apply(Compound args, Flowable exp, Globals globals)
{
	Environment env = null;
	Flowable __cmp;
	__cmp = BindFirstArgument(args, env, globals);
	
	if(__cmp == KStream.theEmptyStream) {
 throw new System.Exception("Map out the language");
	}
	else {
	env = this.env.adjoin((Frame) __cmp.getHead());
	
	// The one-element (EditStyleId) list is built on the first call and stored in
	// GridMappingTable.EditIdArgs, so later calls from any instance pass that same Compound.
	return env.lookupVariable(Keywords.IdKeyword).apply(GridMappingTable.EditIdArgs ?? (GridMappingTable.EditIdArgs = new Compound(GridMappingTable.EditStyleId, Compound.nil)), null, globals);
	}
}

/// <summary>
/// Same rule as the other BindFirstArgument methods: anything other than exactly one element yields
/// KStream.theEmptyStream and makes apply throw.
/// </summary>
public  Flowable BindFirstArgument(Compound exp, Environment env, Globals globals)
{
	Frame frame = PairFrame.nil;
	if(exp!=Compound.nil && exp.cdr == Compound.nil) 
	{
	frame = frame.addBinding(new Binding(Keywords.XSymbol, exp.car));
	return frame;
	}
	else {
	return KStream.theEmptyStream;
	}
}

}

/// <summary>
/// Closure returning the Id result for the edit-button style identifier.
/// </summary>
[Serializable]
public class SSDataWidgets_B_Constants_Style_ssStyleEditButton: ClosureAtom
{
public SSDataWidgets_B_Constants_Style_ssStyleEditButton(Environment env) : base(env)  {  }

public override Flowable apply(Compound args, Flowable exp, Globals globals)
{
	Environment env = null;
	Flowable __cmp;
	__cmp = BindFirstArgument(args, env, globals);
	
	if(__cmp == KStream.theEmptyStream) {
 throw new System.Exception("Map out the language");
	}
	else {
	env = this.env.adjoin((Frame) __cmp.getHead());
	
	// EditButtonIdArgs is filled on first use, like the other GridMappingTable caches.
	return env.lookupVariable(Keywords.IdKeyword).apply(GridMappingTable.EditButtonIdArgs ?? (GridMappingTable.EditButtonIdArgs = new Compound(GridMappingTable.EditButtonStyleId, Compound.nil)), null, globals);
	}
}

public  Flowable BindFirstArgument(Compound exp, Environment env, Globals globals)
{
	Frame frame = PairFrame.nil;
	if(exp!=Compound.nil && exp.cdr == Compound.nil) 
	{
	frame = frame.addBinding(new Binding(Keywords.XSymbol, exp.car));
	return frame;
	}
	else {
	return KStream.theEmptyStream;
	}
}

}

/// <summary>
/// Closure returning the Id result for the check-box style identifier.
/// </summary>
[Serializable]
public class SSDataWidgets_B_Constants_Style_ssStyleCheckBox: ClosureAtom
{
public SSDataWidgets_B_Constants_Style_ssStyleCheckBox(Environment env) : base(env)  {  }

public override Flowable apply(Compound args, Flowable exp, Globals globals)
{
	Environment env = null;
	Flowable __cmp;
	__cmp = BindFirstArgument(args, env, globals);
	
	if(__cmp == KStream.theEmptyStream) {
 throw new System.Exception("Map out the language");
	}
	else {
	env = this.env.adjoin((Frame) __cmp.getHead());
	
	// CheckBoxIdArgs holds the (CheckBoxStyleId) list once the first call has built it.
	return env.lookupVariable(Keywords.IdKeyword).apply(GridMappingTable.CheckBoxIdArgs ?? (GridMappingTable.CheckBoxIdArgs = new Compound(GridMappingTable.CheckBoxStyleId, Compound.nil)), null, globals);
	}
}

public  Flowable BindFirstArgument(Compound exp, Environment env, Globals globals)
{
	Frame frame = PairFrame.nil;
	if(exp!=Compound.nil && exp.cdr == Compound.nil) 
	{
	frame = frame.addBinding(new Binding(Keywords.XSymbol, exp.car));
	return frame;
	}
	else {
	return KStream.theEmptyStream;
	}
}

}

/// <summary>
/// Closure returning the Id result for the combo-box style identifier.
/// </summary>
[Serializable]
public class SSDataWidgets_B_Constants_Style_ssStyleComboBox: ClosureAtom
{
public SSDataWidgets_B_Constants_Style_ssStyleComboBox(Environment env) : base(env)  {  }

public override Flowable apply(Compound args, Flowable exp, Globals globals)
{
	Environment env = null;
	Flowable __cmp;
	__cmp = BindFirstArgument(args, env, globals);
	
	if(__cmp == KStream.theEmptyStream) {
 throw new System.Exception("Map out the language");
	}
	else {
	env = this.env.adjoin((Frame) __cmp.getHead());
	
	// Only the cached list and its identifier differ from the three Id-based siblings above.
	return env.lookupVariable(Keywords.IdKeyword).apply(GridMappingTable.ComboBoxIdArgs ?? (GridMappingTable.ComboBoxIdArgs = new Compound(GridMappingTable.ComboBoxStyleId, Compound.nil)), null, globals);
	}
}

/// <summary>
/// Returns a frame for a single argument and the empty stream otherwise, which apply turns into an
/// exception.
/// </summary>
public  Flowable BindFirstArgument(Compound exp, Environment env, Globals globals)
{
	Frame frame = PairFrame.nil;
	if(exp!=Compound.nil && exp.cdr == Compound.nil) 
	{
	frame = frame.addBinding(new Binding(Keywords.XSymbol, exp.car));
	return frame;
	}
	else {
	return KStream.theEmptyStream;
	}
}

}

}
