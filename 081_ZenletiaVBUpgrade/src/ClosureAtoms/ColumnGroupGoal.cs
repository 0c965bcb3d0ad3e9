/*
 * Two closure classes run a one-argument procedure body chosen by the closure id each instance
 * holds. apply first checks that the argument list has exactly one element and binds that element
 * to z1239907 in a new frame. It then adjoins the frame to the captured environment, looks up
 * m239938 there and calls it with a one-element list of a constant. These lists are built lazily
 * and cached in static fields of VbConstantMappings, so every instance shares them. When the
 * argument count does not match, the result depends on exp: the z1239929 symbol gives the empty
 * stream, another symbol atom is returned as is, and anything else throws.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.ClosureAtoms {
/// <summary>
/// The closureid set at construction selects which BindArgFrame/ApplyArgs pair apply uses; values
/// outside 0 to 3 match no case.
/// </summary>
[Serializable]
public class ColumnGroupGoal:ClosureAtom
{

/// <summary>
/// Succeeds only for a one-element list, binding its sole element to z1239907 in a frame started
/// from PairFrame.nil. For example, (a) yields a frame binding a, while () or (a b) return
/// KStream.theEmptyStream, which apply treats as a failed match. BindArgFrame2, 1 and 0 repeat this
/// test and binding unchanged.
/// </summary>
public Flowable BindArgFrame3(Compound exp, Environment env, Globals globals)
{
	Frame frame1 = PairFrame.nil;
	if (exp != Compound.nil && exp.cdr == Compound.nil)
	{
		frame1 = frame1.addBinding(new Binding(SymbolNames.z1239907, exp.car));

		// apply passes getHead() of this returned value to env.adjoin, so the bound frame reaches
		// the ApplyArgs call.
		return frame1;

	}

	return KStream.theEmptyStream;
}

/// <summary>
/// env here is the captured environment already extended with the z1239907 binding, so the lookup
/// of m239938 and the procedure it finds can see the argument.
/// </summary>
public Flowable ApplyArgs3(Environment env, Globals globals)
{
Flowable procedure1 = env.lookupVariable(SymbolNames.m239938);
Compound compound1;
// The list is built on the first call and stored in the static ReservedCompound147, so later calls
// from any instance reuse the same instance; each ApplyArgs method owns a separate slot (147 to
// 150 in this class).
if (VbConstantMappings.ReservedCompound147 != null) compound1 =  VbConstantMappings.ReservedCompound147; else {compound1 = new Compound(VbConstantMappings.FirstDayOfWeekSundayEnum,(Compound)(Compound.nil )); VbConstantMappings.ReservedCompound147 = compound1;} 
// exp is passed as null, so the callee's own mismatch fallback cannot match the z1239929 symbol or
// a SymbolAtom.
return procedure1.apply(compound1, null, globals);
}
public Flowable BindArgFrame2(Compound exp, Environment env, Globals globals)
{
	Frame frame1 = PairFrame.nil;
	if (exp != Compound.nil && exp.cdr == Compound.nil)
	{
		frame1 = frame1.addBinding(new Binding(SymbolNames.z1239907, exp.car));

		return frame1;

	}

	return KStream.theEmptyStream;
}

public Flowable ApplyArgs2(Environment env, Globals globals)
{
Flowable procedure1 = env.lookupVariable(SymbolNames.m239938);
Compound compound1;
// Slot 148 holds the list for closure id 2, built from FirstDayOfWeekSystemEnum.
if (VbConstantMappings.ReservedCompound148 != null) compound1 =  VbConstantMappings.ReservedCompound148; else {compound1 = new Compound(VbConstantMappings.FirstDayOfWeekSystemEnum,(Compound)(Compound.nil )); VbConstantMappings.ReservedCompound148 = compound1;} 
return procedure1.apply(compound1, null, globals);
}
public Flowable BindArgFrame1(Compound exp, Environment env, Globals globals)
{
	Frame frame1 = PairFrame.nil;
	if (exp != Compound.nil && exp.cdr == Compound.nil)
	{
		frame1 = frame1.addBinding(new Binding(SymbolNames.z1239907, exp.car));

		return frame1;

	}

	return KStream.theEmptyStream;
}

public Flowable ApplyArgs1(Environment env, Globals globals)
{
Flowable procedure1 = env.lookupVariable(SymbolNames.m239938);
Compound compound1;
// Slot 149 holds the list for closure id 1, built from DateFormatShortTimeEnum.
if (VbConstantMappings.ReservedCompound149 != null) compound1 =  VbConstantMappings.ReservedCompound149; else {compound1 = new Compound(VbConstantMappings.DateFormatShortTimeEnum,(Compound)(Compound.nil )); VbConstantMappings.ReservedCompound149 = compound1;} 
return procedure1.apply(compound1, null, globals);
}
public Flowable BindArgFrame0(Compound exp, Environment env, Globals globals)
{
	Frame frame1 = PairFrame.nil;
	if (exp != Compound.nil && exp.cdr == Compound.nil)
	{
		frame1 = frame1.addBinding(new Binding(SymbolNames.z1239907, exp.car));

		return frame1;

	}

	return KStream.theEmptyStream;
}

public Flowable ApplyArgs0(Environment env, Globals globals)
{
Flowable procedure1 = env.lookupVariable(SymbolNames.m239938);
Compound compound1;
// Slot 150 holds the list for closure id 0, built from DateFormatShortDateEnum.
if (VbConstantMappings.ReservedCompound150 != null) compound1 =  VbConstantMappings.ReservedCompound150; else {compound1 = new Compound(VbConstantMappings.DateFormatShortDateEnum,(Compound)(Compound.nil )); VbConstantMappings.ReservedCompound150 = compound1;} 
return procedure1.apply(compound1, null, globals);
}
/// <summary>
/// Read only by apply's switch and by getcopy, which carries it into the copy.
/// </summary>
public int closureid=0;



/// <summary>
/// env goes to the ClosureAtom base, and apply reads it back through the inherited env; globals is
/// not stored.
/// </summary>
public ColumnGroupGoal(int cid, Environment env, Globals globals):base(env)
{
	this.closureid=cid;

}

/// <summary>
/// Binding happens first, and only a successful bind leads to a call. exp is consulted only when
/// binding fails, and the result of the called procedure is returned unchanged.
/// </summary>
public override Flowable apply(Compound args, Flowable exp, Globals globals)
{
Flowable flowable1=null;
Flowable flowable2=null;
bool flag1;
switch(closureid)
{
  // Trace: closureid 3 with args (x) binds x, adjoins the frame to env and returns whatever
  // ApplyArgs3 produces.
  case 3: 
flowable2=BindArgFrame3(args, env, globals);
flag1= flowable2==KStream.theEmptyStream ;
if (!(flag1))
{
flowable1=ApplyArgs3(env.adjoin(flowable2.getHead()), globals);
}break;
  case 2: 
flowable2=BindArgFrame2(args, env, globals);
flag1= flowable2==KStream.theEmptyStream ;
if (!(flag1))
{
flowable1=ApplyArgs2(env.adjoin(flowable2.getHead()), globals);
}break;
  case 1: 
flowable2=BindArgFrame1(args, env, globals);
flag1= flowable2==KStream.theEmptyStream ;
if (!(flag1))
{
flowable1=ApplyArgs1(env.adjoin(flowable2.getHead()), globals);
}break;
  case 0: 
flowable2=BindArgFrame0(args, env, globals);
flag1= flowable2==KStream.theEmptyStream ;
if (!(flag1))
{
flowable1=ApplyArgs0(env.adjoin(flowable2.getHead()), globals);
}break;

}
// If closureid matched no case, flowable2 is still null, which differs from the empty stream, so
// the fallback is skipped and null is returned.
flag1= !(flowable2==KStream.theEmptyStream) ;
if (!(flag1))
{
// The comparison is by reference, so only that exact z1239929 object turns a failed bind into the
// empty stream.
flag1= !(exp==SymbolNames.z1239929) ;
if (!(flag1))
{
flowable1=KStream.theEmptyStream;
}
else
{
// Any other symbol atom becomes the result itself; a compound, a non-symbol atom or a null exp
// reaches the throw.
flag1= !(exp is SymbolAtom) ;
if (!(flag1))
{
flowable1=exp;
}
else
{
	throw new OutOfTheLanguageException(exp);
}
}
}
return flowable1;
}
/// <summary>
/// The copy keeps closureid but captures the new env; null globals is harmless because the
/// constructor ignores it.
/// </summary>
public override ClosureAtom getcopy(Environment env)
	{
	return new ColumnGroupGoal(this.closureid, env, null);
	}
}
/// <summary>
/// Same control flow as ColumnGroupGoal through Alt-prefixed methods, whose cached lists sit in
/// slots 151 to 154.
/// </summary>
[Serializable]
public class RowGroupGoal:ClosureAtom
{

public Flowable AltBindArgFrame3(Compound exp, Environment env, Globals globals)
{
	Frame frame1 = PairFrame.nil;
	if (exp != Compound.nil && exp.cdr == Compound.nil)
	{
		frame1 = frame1.addBinding(new Binding(SymbolNames.z1239907, exp.car));

		return frame1;

	}

	return KStream.theEmptyStream;
}

public Flowable AltApplyArgs3(Environment env, Globals globals)
{
Flowable procedure1 = env.lookupVariable(SymbolNames.m239938);
Compound compound1;
// Closure id 3 uses DateFormatLongTimeEnum, cached in slot 151.
if (VbConstantMappings.ReservedCompound151 != null) compound1 =  VbConstantMappings.ReservedCompound151; else {compound1 = new Compound(VbConstantMappings.DateFormatLongTimeEnum,(Compound)(Compound.nil )); VbConstantMappings.ReservedCompound151 = compound1;} 
return procedure1.apply(compound1, null, globals);
}
public Flowable AltBindArgFrame2(Compound exp, Environment env, Globals globals)
{
	Frame frame1 = PairFrame.nil;
	if (exp != Compound.nil && exp.cdr == Compound.nil)
	{
		frame1 = frame1.addBinding(new Binding(SymbolNames.z1239907, exp.car));

		return frame1;

	}

	return KStream.theEmptyStream;
}

public Flowable AltApplyArgs2(Environment env, Globals globals)
{
Flowable procedure1 = env.lookupVariable(SymbolNames.m239938);
Compound compound1;
// Closure id 2 uses DateFormatLongDateEnum, cached in slot 152.
if (VbConstantMappings.ReservedCompound152 != null) compound1 =  VbConstantMappings.ReservedCompound152; else {compound1 = new Compound(VbConstantMappings.DateFormatLongDateEnum,(Compound)(Compound.nil )); VbConstantMappings.ReservedCompound152 = compound1;} 
return procedure1.apply(compound1, null, globals);
}
public Flowable AltBindArgFrame1(Compound exp, Environment env, Globals globals)
{
	Frame frame1 = PairFrame.nil;
	if (exp != Compound.nil && exp.cdr == Compound.nil)
	{
		frame1 = frame1.addBinding(new Binding(SymbolNames.z1239907, exp.car));

		return frame1;

	}

	return KStream.theEmptyStream;
}

public Flowable AltApplyArgs1(Environment env, Globals globals)
{
Flowable procedure1 = env.lookupVariable(SymbolNames.m239938);
Compound compound1;
// Closure id 1 uses DateFormatGeneralDateEnum, cached in slot 153.
if (VbConstantMappings.ReservedCompound153 != null) compound1 =  VbConstantMappings.ReservedCompound153; else {compound1 = new Compound(VbConstantMappings.DateFormatGeneralDateEnum,(Compound)(Compound.nil )); VbConstantMappings.ReservedCompound153 = compound1;} 
return procedure1.apply(compound1, null, globals);
}
public Flowable AltBindArgFrame0(Compound exp, Environment env, Globals globals)
{
	Frame frame1 = PairFrame.nil;
	if (exp != Compound.nil && exp.cdr == Compound.nil)
	{
		frame1 = frame1.addBinding(new Binding(SymbolNames.z1239907, exp.car));

		return frame1;

	}

	return KStream.theEmptyStream;
}

public Flowable AltApplyArgs0(Environment env, Globals globals)
{
Flowable procedure1 = env.lookupVariable(SymbolNames.m239938);
Compound compound1;
// Closure id 0 uses CompareMethodTextEnum, cached in slot 154.
if (VbConstantMappings.ReservedCompound154 != null) compound1 =  VbConstantMappings.ReservedCompound154; else {compound1 = new Compound(VbConstantMappings.CompareMethodTextEnum,(Compound)(Compound.nil )); VbConstantMappings.ReservedCompound154 = compound1;} 
return procedure1.apply(compound1, null, globals);
}
public int closureid=0;



public RowGroupGoal(int cid, Environment env, Globals globals):base(env)
{
	this.closureid=cid;

}

/// <summary>
/// The flow matches ColumnGroupGoal.apply: bind, adjoin, call, then the exp-based fallback when the
/// bind fails.
/// </summary>
public override Flowable apply(Compound args, Flowable exp, Globals globals)
{
Flowable flowable1=null;
Flowable flowable2=null;
bool flag1;
switch(closureid)
{
  case 3: 
flowable2=AltBindArgFrame3(args, env, globals);
flag1= flowable2==KStream.theEmptyStream ;
if (!(flag1))
{
flowable1=AltApplyArgs3(env.adjoin(flowable2.getHead()), globals);
}break;
  case 2: 
flowable2=AltBindArgFrame2(args, env, globals);
flag1= flowable2==KStream.theEmptyStream ;
if (!(flag1))
{
flowable1=AltApplyArgs2(env.adjoin(flowable2.getHead()), globals);
}break;
  case 1: 
flowable2=AltBindArgFrame1(args, env, globals);
flag1= flowable2==KStream.theEmptyStream ;
if (!(flag1))
{
flowable1=AltApplyArgs1(env.adjoin(flowable2.getHead()), globals);
}break;
  case 0: 
flowable2=AltBindArgFrame0(args, env, globals);
flag1= flowable2==KStream.theEmptyStream ;
if (!(flag1))
{
flowable1=AltApplyArgs0(env.adjoin(flowable2.getHead()), globals);
}break;

}
// An unmatched closureid leaves flowable2 null here too, so the method returns null without
// consulting exp.
flag1= !(flowable2==KStream.theEmptyStream) ;
if (!(flag1))
{
flag1= !(exp==SymbolNames.z1239929) ;
if (!(flag1))
{
flowable1=KStream.theEmptyStream;
}
else
{
flag1= !(exp is SymbolAtom) ;
if (!(flag1))
{
flowable1=exp;
}
else
{
	// This throws for any exp that is neither the z1239929 symbol nor a SymbolAtom, null included.
	throw new OutOfTheLanguageException(exp);
}
}
}
return flowable1;
}
public override ClosureAtom getcopy(Environment env)
	{
	// The copy keeps this closure's id but captures the given env.
	return new RowGroupGoal(this.closureid, env, null);
	}
}
}
