/*
 * Defines runtime type constructors for interval, date-time, decimal, double and integer
 * expressions, plus the closure classes that four of them install as methods. When built, each
 * constructor registers itself in its environment under its expression-type symbol. Its match
 * splits an argument list into a frame: three elements for interval and date-time, exactly one for
 * the numeric types. On an environment that is not yet initialized, execbody installs
 * ExpressionTypeSymbol and ResToSymbol methods, backed by closures with ids 0 and 1. Id 1 passes
 * the value bound to RescueExpSymbol to the type's list-to arrow function, and id 0 calls the
 * type's own symbol with no arguments.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot2_mtq {
	/// <summary>
	/// Same shape as DateTimeConstructor, except that its two methods are AltDispatchClosure
	/// instances with ids 0 and 1 rather than a closure class defined here.
	/// </summary>
	[Serializable]
public class IntervalConstructor: TypeConstructor
{	
	/// <summary>
	/// The constructor has already bound the new instance under IntervalExpressionSymbol, so after
	/// this call env holds it under both that symbol and functor; the result is whatever
	/// defineVariable returns.
	/// </summary>
	public static Flowable Define(SymbolAtom functor,Environment env,Globals globals)
	{
		return env.defineVariable(functor,new IntervalConstructor(env,globals));
	}
	public override void execbody(Environment env,Globals globals)
	{
		// The IsInitialized check keeps a repeated execbody call from redefining the two methods
		// on the same environment.
		if(!env.IsInitialized())
		{
			env.defineMethod(ReservedSymbols.ExpressionTypeSymbol,new AltDispatchClosure(0,env,globals));
			env.defineMethod(ReservedSymbols.ResToSymbol,new AltDispatchClosure(1,env,globals));
		}
	}
	public override Flowable match(Compound exp,Environment env,Globals globals)
	{
		Frame resul
					=PairFrame.nil;
		// For a list (a b c) this yields RescueExpSymbol→a, FirstQualifierSymbol→b and
		// LastQualifierSymbol→c; lists of length 0, 1, 2 or 4 fall through to the empty stream.
		if(exp.Length() == 3)
		{
			resul
				=resul.addBinding(new Binding(ReservedSymbols.RescueExpSymbol,exp.car));
			exp = exp.cdr;
			resul
				=resul.addBinding(new Binding(ReservedSymbols.FirstQualifierSymbol,exp.car));
			exp = exp.cdr;
			resul
				=resul.addBinding(new Binding(ReservedSymbols.LastQualifierSymbol,exp.car));
			exp = exp.cdr;
			return resul;
		}
		// A failed match returns the empty stream, not a frame, so callers must compare against
		// KStream.theEmptyStream.
		return KStream.theEmptyStream;
	}
    /// <summary>
    /// Constructing an instance mutates e by defining IntervalExpressionSymbol, so building a
    /// second one in the same environment rebinds that symbol.
    /// </summary>
    public IntervalConstructor(Environment e, Globals g) :
		base(ReservedSymbols.ListToIntervalSymbol)
	{
        env = e;
        globals = g;
        type = ReservedSymbols.IntervalExpressionSymbol;
        e.defineVariable(ReservedSymbols.IntervalExpressionSymbol, this);
	}
}

/// <summary>
/// One class serves both installed methods; closureid picks the behaviour inside apply.
/// </summary>
[Serializable]
public class DateTimeClosure: ClosureAtom
{

	/// <summary>
	/// Takes the value bound to RescueExpSymbol, which match binds to the first list element, joins
	/// it with Compound.nil via crossCons, and applies the ListToDateTimeArrowSymbol function to it
	/// with a null expression.
	/// </summary>
	public Flowable ResToDateTime(Environment env,Globals globals)
{
	return env.lookupVariable(ReservedSymbols.ListToDateTimeArrowSymbol).apply(env.lookupVariable(ReservedSymbols.RescueExpSymbol).crossCons(Compound.nil),null,globals);
}
/// <summary>
/// Calls whatever DateTimeSymbol is bound to with an empty argument list.
/// </summary>
public Flowable DateTimeType(Environment env,Globals globals)
{
	return env.lookupVariable(ReservedSymbols.DateTimeSymbol).apply(Compound.nil,null,globals);
}
 
	/// <summary>
	/// apply handles only the values 0 (type query) and 1 (conversion).
	/// </summary>
	public int closureid = 0;
	public DateTimeClosure(int cid, Environment env,Globals globals)
		: base(env)
	{
		closureid =cid;
	}
	/// <summary>
	/// The closure only accepts an empty argument list; rtb records whether it was accepted (a
	/// frame) or rejected (the empty stream).
	/// </summary>
	public override Flowable apply(Compound args,Flowable exp,Globals globals)
	{
		Flowable rta = null;
		Flowable rtb = null;
		switch(closureid)
		{
			case 1:
						if (args == Compound.nil)
						{
							rtb = PairFrame.nil;
							// env is the environment captured by ClosureAtom, extended through
							// adjoin with the head of PairFrame.nil before the lookup runs.
							rta = ResToDateTime(env.adjoin((Frame)rtb.getHead()),globals);
						} else {
							rtb = KStream.theEmptyStream;
						}
					
					break;
			case 0:
						if (args == Compound.nil)
						{
							rtb = PairFrame.nil;
							rta = DateTimeType(env.adjoin((Frame)rtb.getHead()),globals);
						} else {
							rtb = KStream.theEmptyStream;
						}
					
					break;
		}
		// Rejected calls are resolved from exp: CallXOperatorSymbol yields the empty stream, any
		// other symbol is returned unchanged, and any non-symbol throws OutOfTheLanguageException.
		if (rtb == KStream.theEmptyStream)
		{
			if (exp == ReservedSymbols.CallXOperatorSymbol)
			{
				rta = KStream.theEmptyStream;
			} else {
				if (exp is SymbolAtom)
				{
					rta = exp;
				} else {
					throw new OutOfTheLanguageException(exp);
				}
			}
		}
		return rta;
	}
	/// <summary>
	/// Keeps closureid but rebinds to the given environment; null globals is harmless because the
	/// constructor does not store it.
	/// </summary>
	public override ClosureAtom getcopy(Environment env)
	{
		return new DateTimeClosure(closureid, env,null);
	}
}

/// <summary>
/// Same pattern as IntervalConstructor, with DateTimeClosure backing the two methods and
/// ListToDateTimeSymbol passed to the base.
/// </summary>
[Serializable]
public class DateTimeConstructor: TypeConstructor
{	
	public static Flowable Define(SymbolAtom functor,Environment env,Globals globals)
	{
		return env.defineVariable(functor,new DateTimeConstructor(env,globals));
	}
	public override void execbody(Environment env,Globals globals)
	{
		if(!env.IsInitialized())
		{
			env.defineMethod(ReservedSymbols.ExpressionTypeSymbol,new DateTimeClosure(0,env,globals));
			env.defineMethod(ReservedSymbols.ResToSymbol,new DateTimeClosure(1,env,globals));
		}
	}
	public override Flowable match(Compound exp,Environment env,Globals globals)
	{
		Frame resul
					=PairFrame.nil;
		// Requires exactly three elements, bound in order to RescueExp, FirstQualifier and
		// LastQualifier.
		if(exp.Length() == 3)
		{
			resul
				=resul.addBinding(new Binding(ReservedSymbols.RescueExpSymbol,exp.car));
			exp = exp.cdr;
			resul
				=resul.addBinding(new Binding(ReservedSymbols.FirstQualifierSymbol,exp.car));
			exp = exp.cdr;
			resul
				=resul.addBinding(new Binding(ReservedSymbols.LastQualifierSymbol,exp.car));
			exp = exp.cdr;
			return resul;
		}
		return KStream.theEmptyStream;
	}
    /// <summary>
    /// Registers itself in e under DateTimeExpressionSymbol as a side effect of construction.
    /// </summary>
    public DateTimeConstructor(Environment e, Globals g) :
		base(ReservedSymbols.ListToDateTimeSymbol)
	{
        env = e;
        globals = g;
        type = ReservedSymbols.DateTimeExpressionSymbol;
        e.defineVariable(ReservedSymbols.DateTimeExpressionSymbol, this);
	}
}

/// <summary>
/// Mirrors DateTimeClosure but targets ListToDecimalArrowSymbol and DecimalSymbol.
/// </summary>
[Serializable]
public class DecimalClosure: ClosureAtom
{

	public Flowable ResToDecimal(Environment env,Globals globals)
{
	return env.lookupVariable(ReservedSymbols.ListToDecimalArrowSymbol).apply(env.lookupVariable(ReservedSymbols.RescueExpSymbol).crossCons(Compound.nil),null,globals);
}
public Flowable DecimalType(Environment env,Globals globals)
{
	return env.lookupVariable(ReservedSymbols.DecimalSymbol).apply(Compound.nil,null,globals);
}
 
	public int closureid = 0;
	public DecimalClosure(int cid, Environment env,Globals globals)
		: base(env)
	{
		closureid =cid;
	}
	/// <summary>
	/// Any non-empty argument list is rejected and resolved from exp, as in the other closure
	/// classes.
	/// </summary>
	public override Flowable apply(Compound args,Flowable exp,Globals globals)
	{
		Flowable rta = null;
		Flowable rtb = null;
		switch(closureid)
		{
			case 1:
						if (args == Compound.nil)
						{
							rtb = PairFrame.nil;
							rta = ResToDecimal(env.adjoin((Frame)rtb.getHead()),globals);
						} else {
							rtb = KStream.theEmptyStream;
						}
					
					break;
			case 0:
						if (args == Compound.nil)
						{
							rtb = PairFrame.nil;
							rta = DecimalType(env.adjoin((Frame)rtb.getHead()),globals);
						} else {
							rtb = KStream.theEmptyStream;
						}
					
					break;
		}
		if (rtb == KStream.theEmptyStream)
		{
			if (exp == ReservedSymbols.CallXOperatorSymbol)
			{
				rta = KStream.theEmptyStream;
			} else {
				if (exp is SymbolAtom)
				{
					rta = exp;
				} else {
					throw new OutOfTheLanguageException(exp);
				}
			}
		}
		return rta;
	}
	public override ClosureAtom getcopy(Environment env)
	{
		return new DecimalClosure(closureid, env,null);
	}
}

/// <summary>
/// Numeric constructor: its match takes a single element instead of three.
/// </summary>
[Serializable]
public class DecimalConstructor: TypeConstructor
{	
	public static Flowable Define(SymbolAtom functor,Environment env,Globals globals)
	{
		return env.defineVariable(functor,new DecimalConstructor(env,globals));
	}
	public override void execbody(Environment env,Globals globals)
	{
		if(!env.IsInitialized())
		{
			env.defineMethod(ReservedSymbols.ExpressionTypeSymbol,new DecimalClosure(0,env,globals));
			env.defineMethod(ReservedSymbols.ResToSymbol,new DecimalClosure(1,env,globals));
		}
	}
	public override Flowable match(Compound exp,Environment env,Globals globals)
	{
		Frame resul
					=PairFrame.nil;
		// Accepts exactly one element: for (x) it binds RescueExpSymbol→x; for nil or (x y) it
		// returns the empty stream.
		if(exp != Compound.nil && exp.cdr == Compound.nil)
		{
			resul
				=resul.addBinding(new Binding(ReservedSymbols.RescueExpSymbol,exp.car));
			return resul;
		}
		return KStream.theEmptyStream;
	}
    /// <summary>
    /// ListToDecimalSymbol goes to the base, while DecimalExpressionSymbol becomes both the type
    /// and the environment binding.
    /// </summary>
    public DecimalConstructor(Environment e, Globals g) :
		base(ReservedSymbols.ListToDecimalSymbol)
	{
        env = e;
        globals = g;
        type = ReservedSymbols.DecimalExpressionSymbol;
        e.defineVariable(ReservedSymbols.DecimalExpressionSymbol, this);
	}
}

/// <summary>
/// Mirrors DecimalClosure, using ListToDoubleArrowSymbol for conversion and DoubleSymbol for the
/// type query.
/// </summary>
[Serializable]
public class DoubleClosure: ClosureAtom
{

	public Flowable ResToDouble(Environment env,Globals globals)
{
	return env.lookupVariable(ReservedSymbols.ListToDoubleArrowSymbol).apply(env.lookupVariable(ReservedSymbols.RescueExpSymbol).crossCons(Compound.nil),null,globals);
}
public Flowable DoubleType(Environment env,Globals globals)
{
	return env.lookupVariable(ReservedSymbols.DoubleSymbol).apply(Compound.nil,null,globals);
}
 
	public int closureid = 0;
	public DoubleClosure(int cid, Environment env,Globals globals)
		: base(env)
	{
		closureid =cid;
	}
	public override Flowable apply(Compound args,Flowable exp,Globals globals)
	{
		Flowable rta = null;
		Flowable rtb = null;
		switch(closureid)
		{
			case 1:
						if (args == Compound.nil)
						{
							rtb = PairFrame.nil;
							rta = ResToDouble(env.adjoin((Frame)rtb.getHead()),globals);
						} else {
							rtb = KStream.theEmptyStream;
						}
					
					break;
			case 0:
						if (args == Compound.nil)
						{
							rtb = PairFrame.nil;
							rta = DoubleType(env.adjoin((Frame)rtb.getHead()),globals);
						} else {
							rtb = KStream.theEmptyStream;
						}
					
					break;
		}
		if (rtb == KStream.theEmptyStream)
		{
			if (exp == ReservedSymbols.CallXOperatorSymbol)
			{
				rta = KStream.theEmptyStream;
			} else {
				if (exp is SymbolAtom)
				{
					rta = exp;
				} else {
					throw new OutOfTheLanguageException(exp);
				}
			}
		}
		return rta;
	}
	public override ClosureAtom getcopy(Environment env)
	{
		return new DoubleClosure(closureid, env,null);
	}
}

/// <summary>
/// Same single-element pattern as DecimalConstructor, installing DoubleClosure methods.
/// </summary>
[Serializable]
public class DoubleConstructor: TypeConstructor
{	
	public static Flowable Define(SymbolAtom functor,Environment env,Globals globals)
	{
		return env.defineVariable(functor,new DoubleConstructor(env,globals));
	}
	public override void execbody(Environment env,Globals globals)
	{
		if(!env.IsInitialized())
		{
			env.defineMethod(ReservedSymbols.ExpressionTypeSymbol,new DoubleClosure(0,env,globals));
			env.defineMethod(ReservedSymbols.ResToSymbol,new DoubleClosure(1,env,globals));
		}
	}
	public override Flowable match(Compound exp,Environment env,Globals globals)
	{
		Frame resul
					=PairFrame.nil;
		// A one-element list binds RescueExpSymbol to its only item; any other length fails the
		// match.
		if(exp != Compound.nil && exp.cdr == Compound.nil)
		{
			resul
				=resul.addBinding(new Binding(ReservedSymbols.RescueExpSymbol,exp.car));
			return resul;
		}
		return KStream.theEmptyStream;
	}
    public DoubleConstructor(Environment e, Globals g) :
		base(ReservedSymbols.ListToDoubleSymbol)
	{
        env = e;
        globals = g;
        type = ReservedSymbols.DoubleExpressionSymbol;
        e.defineVariable(ReservedSymbols.DoubleExpressionSymbol, this);
	}
}

/// <summary>
/// Mirrors DecimalClosure, using ListToIntegerArrowSymbol and IntegerSymbol.
/// </summary>
[Serializable]
public class IntegerClosure: ClosureAtom
{

	public Flowable ResToInteger(Environment env,Globals globals)
{
	return env.lookupVariable(ReservedSymbols.ListToIntegerArrowSymbol).apply(env.lookupVariable(ReservedSymbols.RescueExpSymbol).crossCons(Compound.nil),null,globals);
}
public Flowable IntegerType(Environment env,Globals globals)
{
	return env.lookupVariable(ReservedSymbols.IntegerSymbol).apply(Compound.nil,null,globals);
}
 
	public int closureid = 0;
	public IntegerClosure(int cid, Environment env,Globals globals)
		: base(env)
	{
		closureid =cid;
	}
	/// <summary>
	/// Ids 0 and 1 run only for an empty argument list; otherwise the result depends on exp.
	/// </summary>
	public override Flowable apply(Compound args,Flowable exp,Globals globals)
	{
		Flowable rta = null;
		Flowable rtb = null;
		switch(closureid)
		{
			case 1:
						if (args == Compound.nil)
						{
							rtb = PairFrame.nil;
							rta = ResToInteger(env.adjoin((Frame)rtb.getHead()),globals);
						} else {
							rtb = KStream.theEmptyStream;
						}
					
					break;
			case 0:
						if (args == Compound.nil)
						{
							rtb = PairFrame.nil;
							rta = IntegerType(env.adjoin((Frame)rtb.getHead()),globals);
						} else {
							rtb = KStream.theEmptyStream;
						}
					
					break;
		}
		if (rtb == KStream.theEmptyStream)
		{
			if (exp == ReservedSymbols.CallXOperatorSymbol)
			{
				rta = KStream.theEmptyStream;
			} else {
				if (exp is SymbolAtom)
				{
					rta = exp;
				} else {
					throw new OutOfTheLanguageException(exp);
				}
			}
		}
		return rta;
	}
	public override ClosureAtom getcopy(Environment env)
	{
		return new IntegerClosure(closureid, env,null);
	}
}

/// <summary>
/// Same single-element pattern, installing IntegerClosure methods on first execution.
/// </summary>
[Serializable]
public class IntegerConstructor: TypeConstructor
{	
	public static Flowable Define(SymbolAtom functor,Environment env,Globals globals)
	{
		return env.defineVariable(functor,new IntegerConstructor(env,globals));
	}
	public override void execbody(Environment env,Globals globals)
	{
		if(!env.IsInitialized())
		{
			env.defineMethod(ReservedSymbols.ExpressionTypeSymbol,new IntegerClosure(0,env,globals));
			env.defineMethod(ReservedSymbols.ResToSymbol,new IntegerClosure(1,env,globals));
		}
	}
	public override Flowable match(Compound exp,Environment env,Globals globals)
	{
		Frame resul
					=PairFrame.nil;
		// The exp != Compound.nil test comes first, so exp.cdr is never read on the empty list.
		if(exp != Compound.nil && exp.cdr == Compound.nil)
		{
			resul
				=resul.addBinding(new Binding(ReservedSymbols.RescueExpSymbol,exp.car));
			return resul;
		}
		return KStream.theEmptyStream;
	}
    /// <summary>
    /// Binds IntegerExpressionSymbol in e to this instance during construction.
    /// </summary>
    public IntegerConstructor(Environment e, Globals g) :
		base(ReservedSymbols.ListToIntegerSymbol)
	{
        env = e;
        globals = g;
        type = ReservedSymbols.IntegerExpressionSymbol;
        e.defineVariable(ReservedSymbols.IntegerExpressionSymbol, this);
	}
}
}
