/*
 * Defines two map closures for the Kablok evaluator, along with static tables of symbols and
 * string atoms, some of which those closures read. Each closure's apply first calls
 * BindFirstArgument, which accepts exactly one argument and binds it in a one-entry frame. If that
 * check fails, apply throws. Otherwise apply adjoins the frame to the captured environment and
 * looks up helper functions by symbol in the result. The helpers are then applied to argument
 * lists built from Compound constants, which are created on first use and kept in static fields
 * shared by every call.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Maps.SymbolTables
{
/// <summary>
/// Symbol atoms obtained once from SymbolTable.getSymbol at type initialization, so code can refer
/// to these symbols through fields instead of looking them up by string each time.
/// </summary>
[Serializable]  public class MapSymbolTable
{
	static public SymbolAtom ServerNameSymbol = SymbolTable.getSymbol("srvname");
	static public SymbolAtom MapCreateObjectSymbol = SymbolTable.getSymbol("map-create-object");
	static public SymbolAtom CallMarkerSymbol = SymbolTable.getSymbol("&call");
	static public SymbolAtom ParamListSymbol = SymbolTable.getSymbol("&param-list");
	static public SymbolAtom ClassSymbol = SymbolTable.getSymbol("cls");
	static public SymbolAtom DefaultValueSymbol = SymbolTable.getSymbol("&default-value");
	static public SymbolAtom NothingSymbol = SymbolTable.getSymbol(":nothing");
	static public SymbolAtom StatementsControlSymbol = SymbolTable.getSymbol("*statements-control*");
	static public SymbolAtom RemoveCurrentStatementSymbol = SymbolTable.getSymbol("remove-current-statement");
	static public SymbolAtom ExpressionSymbol = SymbolTable.getSymbol("expression");
	static public SymbolAtom SegmentSymbol = SymbolTable.getSymbol("segment");
	static public SymbolAtom CallXOperatorSymbol = SymbolTable.getSymbol("callxoperator");
	static public SymbolAtom OriginalStructureSymbol = SymbolTable.getSymbol("original-structure");
	static public SymbolAtom FunctorSymbol = SymbolTable.getSymbol("functor");
	static public SymbolAtom RestSymbol = SymbolTable.getSymbol("rest");
	static public SymbolAtom MapSegmentSymbol = SymbolTable.getSymbol("map-segment");
	static public SymbolAtom NewRestSymbol = SymbolTable.getSymbol("new-rest");
	static public SymbolAtom XSymbol = SymbolTable.getSymbol("x");
	static public SymbolAtom EvalSymbol = SymbolTable.getSymbol("eval");
	static public SymbolAtom ResultSymbol = SymbolTable.getSymbol("result");
	static public SymbolAtom EvalDepthFirstSymbol = SymbolTable.getSymbol("eval-depth-first");
	static public SymbolAtom DeffIdentationSymbol = SymbolTable.getSymbol("*deff-identation*");
}

[Serializable]  public class PropertyLockStrings
{
	/// <summary>
	/// Slots for argument lists built on first use; each stays null until some code assigns it.
	/// </summary>
	static public Compound CachedCompound1 = null;
	static public Compound CachedCompound2 = null;
	static public Compound CachedCompound3 = null;
	static public Compound CachedCompound4 = null;
	static public Compound CachedCompound5 = null;
	static public Compound CachedCompound6 = null;
	static public Compound CachedCompound7 = null;
	static public Compound CachedCompound8 = null;
	static public Compound CachedCompound9 = null;
	static public Compound CachedCompound10 = null;
	static public Compound CachedCompound11 = null;
	static public Compound CachedCompound12 = null;
	static public Compound CachedCompound13 = null;
	static public Compound CachedCompound14 = null;
	/// <summary>
	/// String atoms created once at type initialization and shared by every reader of these fields.
	/// </summary>
	static public StringAtom ReleaseModesName = new StringAtom("ReleaseModes");
	static public StringAtom LockModesName = new StringAtom("LockModes");
	static public StringAtom CreatePropertyGroupName = new StringAtom("CreatePropertyGroup");
	static public StringAtom StandardReleaseModeName = new StringAtom("System.EnterpriseServices.PropertyReleaseMode.Standard");
	static public StringAtom ProcessReleaseModeName = new StringAtom("System.EnterpriseServices.PropertyReleaseMode.Process");
	static public StringAtom PropertyReleaseModeName = new StringAtom("System.EnterpriseServices.PropertyReleaseMode");
	static public StringAtom SetGetLockModeName = new StringAtom("System.EnterpriseServices.PropertyLockMode.SetGet");
	static public StringAtom MethodLockModeName = new StringAtom("System.EnterpriseServices.PropertyLockMode.Method");
	static public StringAtom PropertyLockModeName = new StringAtom("System.EnterpriseServices.PropertyLockMode");
	static public StringAtom TypeMapsName = new StringAtom("TYPEMAPS");
	static public StringAtom VbControlExtenderIntrinsicName = new StringAtom("_VbControlExtender_Intrinsic");
	static public StringAtom InheritanceName = new StringAtom("INHERITANCE");
	static public StringAtom SharedPropertyGroupManagerName = new StringAtom("System.EnterpriseServices.SharedPropertyGroupManager");
	static public StringAtom ActiveXToIntrinsicName = new StringAtom("ACTIVEXTOINTRINSIC");
	static public StringAtom EmptyTextName = new StringAtom("");
}
}


namespace Zenletia.VBUpgrade.Maps
{
/// <summary>
/// A closure taking one argument. It passes a cached list naming GetSecurityCallContext through the
/// helpers bound to segment and log-fun-not-supported-in-wfc-func, then applies the resulting
/// function to the argument.
/// </summary>
[Serializable]
public class COMSVCSLib_GetSecurityCallContextAppObject_GetSecurityCallContext:ClosureAtom
{public COMSVCSLib_GetSecurityCallContextAppObject_GetSecurityCallContext(Environment env):base(env){}
public override Flowable apply(Compound args,Flowable exp,Globals globals)
{
    Zenletia.Kablok.Runtime.evaluator.environments.Environment internalEnv=null;
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable promise = this.BindFirstArgument(args, internalEnv, globals);
	// BindFirstArgument returns the empty stream for zero or several arguments, so a call with any
	// other argument count ends here with an exception.
	if (promise == KStream.theEmptyStream)
	{
		throw new Exception("Map out the language");
	}
    else
    {
	    // Takes the head of the bound value as the frame and adjoins it to the environment this
	    // closure captured. The helpers below are found through this combined environment, and it
	    // also holds e.
	    internalEnv = env.adjoin((Frame)promise.getHead());
	    Flowable getEnvironment0 =  internalEnv.lookupVariable(SymbolTables.SecurityContextSymbols.LogFunNotSupportedSymbol);
		Flowable getExpression0 =  internalEnv.lookupVariable(SymbolTables.SecurityContextSymbols.SegmentSymbol);
		// Builds the list with GetSecurityCallContextName as its only element once, stores it in
		// CachedCompound15 and reuses that same instance on every later call.
		Compound list0= null == SymbolTables.SecurityContextStrings.CachedCompound15 ? SymbolTables.SecurityContextStrings.CachedCompound15 = new Compound(SymbolTables.SecurityContextStrings.GetSecurityCallContextName,Compound.nil) : SymbolTables.SecurityContextStrings.CachedCompound15;
		// Applies the segment helper to the cached list, then crossAppends nil onto the result,
		// which becomes the argument list for the next step.
		Flowable expr0 = getExpression0.apply(list0,(Flowable)null,globals).crossAppend((Flowable)Compound.nil);
		// Two applications in sequence: log-fun-not-supported-in-wfc-func is applied to the
		// segment result, and the value it returns is applied in turn to a one-element list
		// holding the bound argument e. This gives the shape ((log-fun (segment
		// "GetSecurityCallContext")) e).
		return getEnvironment0.apply(expr0,(Flowable)null,globals).apply(
        internalEnv.lookupVariable(SymbolTables.SecurityContextSymbols.ESymbol).crossCons((Flowable)Compound.nil),(Flowable)null,globals);
    }
}
/// <summary>
/// Checks that the argument list has exactly one element and, if so, returns a frame binding that
/// element to e. The env parameter is not read here.
/// </summary>
public Flowable BindFirstArgument(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
{
Frame fr = PairFrame.nil;
// An empty list fails the first test, and a list with two or more elements fails the second
// because its cdr is not nil. For example, (a) passes, while () and (a b) both yield the empty
// stream.
if (exp == Compound.nil || exp.cdr != Compound.nil) return KStream.theEmptyStream;
{
// addBinding returns the frame to keep, so the result is assigned back to fr rather than
// discarded.
fr = fr.addBinding(new Binding(SymbolTables.SecurityContextSymbols.ESymbol,(Flowable)exp.car));
return fr;}
}
}
}

namespace Zenletia.VBUpgrade.Maps.SymbolTables
{
/// <summary>
/// Symbol atoms that the GetSecurityCallContext closure looks up in its adjoined environment,
/// created once at type initialization.
/// </summary>
[Serializable]  public class SecurityContextSymbols
{
	static public SymbolAtom LogFunNotSupportedSymbol = SymbolTable.getSymbol("log-fun-not-supported-in-wfc-func");
	static public SymbolAtom ESymbol = SymbolTable.getSymbol("e");
	static public SymbolAtom SegmentSymbol = SymbolTable.getSymbol("segment");
	static public SymbolAtom CallXOperatorSymbol = SymbolTable.getSymbol("callxoperator");
	static public SymbolAtom OriginalStructureSymbol = SymbolTable.getSymbol("original-structure");
	static public SymbolAtom FunctorSymbol = SymbolTable.getSymbol("functor");
	static public SymbolAtom RestSymbol = SymbolTable.getSymbol("rest");
	static public SymbolAtom MapSegmentSymbol = SymbolTable.getSymbol("map-segment");
	static public SymbolAtom NewRestSymbol = SymbolTable.getSymbol("new-rest");
	static public SymbolAtom XSymbol = SymbolTable.getSymbol("x");
	static public SymbolAtom EvalSymbol = SymbolTable.getSymbol("eval");
	static public SymbolAtom ResultSymbol = SymbolTable.getSymbol("result");
	static public SymbolAtom EvalDepthFirstSymbol = SymbolTable.getSymbol("eval-depth-first");
	static public SymbolAtom DeffIdentationSymbol = SymbolTable.getSymbol("*deff-identation*");
}

}


namespace Zenletia.VBUpgrade.Maps.SymbolTables
{
[Serializable]  public class SecurityContextStrings
{
	/// <summary>
	/// Holds the list built by the GetSecurityCallContext closure on its first call. That same
	/// instance is then passed to the segment helper on every call.
	/// </summary>
	static public Compound CachedCompound15 = null;
	static public Compound CachedCompound1 = null;
	static public Compound CachedCompound2 = null;
	static public Compound CachedCompound3 = null;
	static public Compound CachedCompound4 = null;
	static public Compound CachedCompound5 = null;
	static public Compound CachedCompound6 = null;
	static public Compound CachedCompound7 = null;
	static public Compound CachedCompound8 = null;
	static public Compound CachedCompound9 = null;
	static public Compound CachedCompound10 = null;
	static public Compound CachedCompound11 = null;
	static public Compound CachedCompound12 = null;
	static public Compound CachedCompound13 = null;
	static public Compound CachedCompound14 = null;
	/// <summary>
	/// The only element of the cached argument list passed to the segment helper.
	/// </summary>
	static public StringAtom GetSecurityCallContextName = new StringAtom("GetSecurityCallContext");
	static public StringAtom ReleaseModesName = new StringAtom("ReleaseModes");
	static public StringAtom LockModesName = new StringAtom("LockModes");
	static public StringAtom CreatePropertyGroupName = new StringAtom("CreatePropertyGroup");
	static public StringAtom StandardReleaseModeName = new StringAtom("System.EnterpriseServices.PropertyReleaseMode.Standard");
	static public StringAtom ProcessReleaseModeName = new StringAtom("System.EnterpriseServices.PropertyReleaseMode.Process");
	static public StringAtom PropertyReleaseModeName = new StringAtom("System.EnterpriseServices.PropertyReleaseMode");
	static public StringAtom SetGetLockModeName = new StringAtom("System.EnterpriseServices.PropertyLockMode.SetGet");
	static public StringAtom MethodLockModeName = new StringAtom("System.EnterpriseServices.PropertyLockMode.Method");
	static public StringAtom PropertyLockModeName = new StringAtom("System.EnterpriseServices.PropertyLockMode");
	static public StringAtom TypeMapsName = new StringAtom("TYPEMAPS");
	static public StringAtom VbControlExtenderIntrinsicName = new StringAtom("_VbControlExtender_Intrinsic");
	static public StringAtom InheritanceName = new StringAtom("INHERITANCE");
	static public StringAtom SharedPropertyGroupManagerName = new StringAtom("System.EnterpriseServices.SharedPropertyGroupManager");
	static public StringAtom ActiveXToIntrinsicName = new StringAtom("ACTIVEXTOINTRINSIC");
	static public StringAtom EmptyTextName = new StringAtom("");
}
}


namespace Zenletia.VBUpgrade.Maps
{

/// <summary>
/// A closure taking one argument, bound to SymbolConstants2.TypeSymbol. It returns the extend
/// helper applied to a two-element list of epair results.
/// </summary>
[Serializable]
public class COMSVCSLib_IObjectConstruct:ClosureAtom
{public COMSVCSLib_IObjectConstruct(Environment env):base(env){}
/// <summary>
/// Every intermediate list here is built from the inside out before extend is applied once, at the
/// end.
/// </summary>
public override Flowable apply(Compound args,Flowable exp,Globals globals)
{
    Zenletia.Kablok.Runtime.evaluator.environments.Environment internalEnv=null;
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable promise = this.BindFirstArgument(args, internalEnv, globals);
	if (promise == KStream.theEmptyStream)
	{
		// Reached when the argument list is empty or has more than one element.
		throw new Exception("Map out the language");
	}
    else
    {
	    // The lookups below resolve through the frame returned by BindFirstArgument, adjoined to
	    // the captured environment.
	    internalEnv = env.adjoin((Frame)promise.getHead());
	    Flowable getEnvironment1 =  internalEnv.lookupVariable(SymbolTables.SymbolConstants2.ExtendSymbol);
		Flowable getExpression1 =  internalEnv.lookupVariable(SymbolTables.SymbolConstants2.EpairSymbol);
		// Cached two-element list of ActiveXToIntrinsicKeyword and ServicedComponentTypeName,
		// built once into CachedCompoundEntry04. epair is applied to it to form the first element
		// of the list given to extend.
		Compound list1= null == SymbolTables.ObjectConstructStrings.CachedCompoundEntry04 ? SymbolTables.ObjectConstructStrings.CachedCompoundEntry04 = new Compound(SymbolTables.ObjectConstructStrings.ActiveXToIntrinsicKeyword,new Compound(SymbolTables.ObjectConstructStrings.ServicedComponentTypeName,Compound.nil)) : SymbolTables.ObjectConstructStrings.CachedCompoundEntry04;
		Flowable innerOperation1= getExpression1.apply(list1,(Flowable)null,globals);
		// The epair helper is looked up a second time here for the second pair. This lookup goes
		// through the same environment as the first.
		Flowable expression2 =  internalEnv.lookupVariable(SymbolTables.SymbolConstants2.EpairSymbol);
		StringAtom getStringAtombank21= SymbolTables.ObjectConstructStrings.TypeMapsKeyword;
		Flowable expression3 =  internalEnv.lookupVariable(SymbolTables.SymbolConstants2.ConstructorKeywordSymbol);
		// Cached one-element list holding ServicedComponentTypeName, built once into
		// CachedCompoundEntry03 and passed to the constructor helper.
		Compound list5= null == SymbolTables.ObjectConstructStrings.CachedCompoundEntry03 ? SymbolTables.ObjectConstructStrings.CachedCompoundEntry03 = new Compound(SymbolTables.ObjectConstructStrings.ServicedComponentTypeName,Compound.nil) : SymbolTables.ObjectConstructStrings.CachedCompoundEntry03;
		Flowable innerOperation5= expression3.apply(list5,(Flowable)null,globals);
		// Forms the two-element list (TypeMapsKeyword, constructor result) to serve as arguments
		// for the second epair call.
		Flowable innerOperation4= ((Sexp)getStringAtombank21).crossCons(innerOperation5.crossCons((Flowable)Compound.nil));
		Flowable innerOperation2= expression2.apply(innerOperation4,(Flowable)null,globals);
		// Combines the two epair results, in order, into the argument list for extend: first the
		// ActiveX pair, then the TYPEMAPS pair.
		Flowable expr4 = innerOperation1.crossCons(innerOperation2.crossCons((Flowable)Compound.nil));
		return getEnvironment1.apply(expr4,(Flowable)null,globals);
    }
}
/// <summary>
/// Same one-argument check as the other closure's binder, but the single element is bound to
/// SymbolConstants2.TypeSymbol. It returns the empty stream otherwise, which makes apply throw.
/// </summary>
public Flowable BindFirstArgument(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
{
Frame fr = PairFrame.nil;
// For example, (t) yields a frame binding TypeSymbol to t, while () or (t u) yields the empty
// stream.
if (exp == Compound.nil || exp.cdr != Compound.nil) return KStream.theEmptyStream;
{
fr = fr.addBinding(new Binding(SymbolTables.SymbolConstants2.TypeSymbol,(Flowable)exp.car));
return fr;}
}
}
}
