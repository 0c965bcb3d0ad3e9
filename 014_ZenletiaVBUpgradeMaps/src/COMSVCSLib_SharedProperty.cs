/*
 * Defines two closures, each called with exactly one argument, plus the symbol and literal tables
 * they read. Each apply binds its argument in a fresh frame and adjoins that frame to the
 * closure's captured environment. It then looks up interpreter functions such as epair, extend,
 * segment and standard-field-options by symbol and calls them. COMSVCSLib_SharedProperty returns
 * extend applied to three pairs keyed ACTIVEXTOINTRINSIC, INHERITANCE and TYPEMAPS.
 * COMSVCSLib_SharedProperty_Value returns the standard field options for a segment named Value,
 * applied to its argument. Argument lists built from literals are cached in static fields of
 * Literals on first use and shared by later calls.
 */
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// Closure whose call builds a type-map description for the shared property type by calling
	/// extend with three pairs made through epair; the functions it uses are looked up from the
	/// environment passed to the constructor, extended by the argument frame.
	/// </summary>
	[System.Serializable]
	public class COMSVCSLib_SharedProperty : ClosureAtom
	{
		public COMSVCSLib_SharedProperty(Environment env):base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			// Fails unless args holds exactly one element: (A) yields a frame binding x to A,
			// while () or (A B) yield the empty-stream sentinel and the exception below.
			Flowable bindings = BindFirstArg(args, env, globals);
			if(bindings==KStream.theEmptyStream)
				throw new System.Exception("Map out the language");
			// The new frame sits in front of the captured environment, so x resolves to the
			// argument while epair, extend and the keyword functions still resolve through the
			// outer frames.
			env = this.env.adjoin((Frame)bindings.getHead());
			Flowable extendFn = env.lookupVariable(MapTables.Symbols.ExtendSymbol);
			Flowable activeXPairFn = env.lookupVariable(MapTables.Symbols.EPairSymbol);
			// The first call builds the list (ACTIVEXTOINTRINSIC,
			// System.EnterpriseServices.SharedProperty) and stores it in Literals.PropertyArgs;
			// later calls reuse that same list, so any change made to it would carry into every
			// later call.
			Sexp activeXArgs = MapTables.Literals.PropertyArgs==null?MapTables.Literals.PropertyArgs=new Compound(MapTables.Literals.ActiveXToIntrinsicKey,new Compound(MapTables.Literals.SharedPropertyTypeName,Compound.nil)):MapTables.Literals.PropertyArgs;
			Flowable activeXPair = ((Flowable)activeXPairFn.apply((Compound)activeXArgs, null, globals));
			Flowable inheritancePairFn = env.lookupVariable(MapTables.Symbols.EPairSymbol);
			Sexp intrinsicArgs = MapTables.Literals.IntrinsicArgs==null?MapTables.Literals.IntrinsicArgs=new Compound(MapTables.Literals.VbControlExtenderIntrinsicName,Compound.nil):MapTables.Literals.IntrinsicArgs;
			// Builds the pair INHERITANCE with the result of &type applied to
			// (_VbControlExtender_Intrinsic); crossCons prepends the key to a one-element list,
			// giving epair its two arguments.
			Flowable inheritancePair = inheritancePairFn.apply(((Sexp)MapTables.Literals.InheritanceKey).crossCons(env.lookupVariable(MapTables.Symbols.TypeKeyword).apply((Compound)intrinsicArgs, null, globals).crossCons(Compound.nil)), null, globals);
			Flowable typeMapsPairFn = env.lookupVariable(MapTables.Symbols.EPairSymbol);
			Sexp sharedPropertyArgs = MapTables.Literals.SharedPropertyArgs==null?MapTables.Literals.SharedPropertyArgs=new Compound(MapTables.Literals.SharedPropertyTypeName,Compound.nil):MapTables.Literals.SharedPropertyArgs;
			// Same shape as the inheritance pair: TYPEMAPS paired with the result of :constructor
			// applied to the cached list holding the shared property type name.
			Flowable typeMapsPair = typeMapsPairFn.apply(((Sexp)MapTables.Literals.TypeMapsKey).crossCons(env.lookupVariable(MapTables.Symbols.ConstructorKeyword).apply((Compound)sharedPropertyArgs, null, globals).crossCons(Compound.nil)), null, globals);
			// The three pairs are passed to extend as one list in the order activeX, inheritance,
			// type maps, and extend's result becomes the closure's value.
			return ((Flowable)extendFn.apply((Compound)activeXPair.crossCons(inheritancePair.crossCons(typeMapsPair.crossCons(Compound.nil))), null, globals));
		} // End of method COMSVCSLib_SharedProperty.apply
		
		public Flowable BindFirstArg(Compound exp, Environment env,Globals globals)
		{
			Frame frame = PairFrame.nil;
			// The double negation reduces to "exp is not empty and its tail is Compound.nil by
			// reference", i.e. a list of exactly one argument.
			if (!(exp==Compound.nil || !System.Object.ReferenceEquals(exp.cdr,Compound.nil)))
			{
				frame=frame.addBinding(new Binding(MapTables.Symbols.XSymbol, (Flowable)exp.car));
				return frame;
			} else return KStream.theEmptyStream;
		} // End of method BindFirstArg
	} // End of class COMSVCSLib_SharedProperty
	
	/// <summary>
	/// Closure for the Value member: called with one argument, which it binds to e before building
	/// the field options.
	/// </summary>
	[System.Serializable]
	public class COMSVCSLib_SharedProperty_Value : ClosureAtom
	{
		public COMSVCSLib_SharedProperty_Value(Environment env):base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			// Same one-argument rule as the closure above, but the argument is bound to e rather
			// than x, and a wrong count throws the same exception.
			Flowable bindings = BindFirstArgValue(args, env, globals);
			if(bindings==KStream.theEmptyStream)
				throw new System.Exception("Map out the language");
			env = this.env.adjoin((Frame)bindings.getHead());
			Flowable fieldOptionsFn = env.lookupVariable(MapTables.Symbols.StandardFieldOptions);
			Flowable segmentFn = env.lookupVariable(MapTables.Symbols.SegmentSymbol);
			// Cached once in Literals.ValueArgs as the list ("Value") and reused by every later
			// call.
			Sexp valueArgs = MapTables.Literals.ValueArgs==null?MapTables.Literals.ValueArgs=new Compound(MapTables.Literals.ValueName,Compound.nil):MapTables.Literals.ValueArgs;
			Flowable valueSegment = ((Flowable)segmentFn.apply((Compound)valueArgs, null, globals));
			// segment is applied to ("Value"); standard-field-options is called with that segment,
			// combined with nil through crossAppend, as its argument list; whatever it returns is
			// then called with a one-element list holding the value of e, which is the bound
			// argument.
			return ((Flowable)fieldOptionsFn.apply((Compound)valueSegment.crossAppend(Compound.nil), null, globals).apply(env.lookupVariable(MapTables.Symbols.ParamSymbol).crossCons(Compound.nil), null, globals));
		} // End of method COMSVCSLib_SharedProperty_Value.apply
		
		public Flowable BindFirstArgValue(Compound exp, Environment env,Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (!(exp==Compound.nil || !System.Object.ReferenceEquals(exp.cdr,Compound.nil)))
			{
				frame=frame.addBinding(new Binding(MapTables.Symbols.ParamSymbol, (Flowable)exp.car));
				return frame;
			} else return KStream.theEmptyStream;
		} // End of method BindFirstArgValue
	} // End of class COMSVCSLib_SharedProperty_Value
} // End of namespace Zenletia.VBUpgrade.Maps
namespace Zenletia.VBUpgrade.Maps.MapTables
{
	/// <summary>
	/// Symbols fetched once from SymbolTable when the class initializes; the closures hand them to
	/// lookupVariable, so each name they use must be bound in the closure's environment or in a
	/// frame adjoined to it.
	/// </summary>
	[System.Serializable]
	public class Symbols
	{
		
		public static SymbolAtom StandardFieldOptions = SymbolTable.getSymbol("standard-field-options");
		/// <summary>
		/// e is the parameter name bound by COMSVCSLib_SharedProperty_Value; XSymbol further down
		/// is the name bound by COMSVCSLib_SharedProperty.
		/// </summary>
		public static SymbolAtom ParamSymbol = SymbolTable.getSymbol("e");
		public static SymbolAtom ConstructorKeyword = SymbolTable.getSymbol(":constructor");
		public static SymbolAtom TypeKeyword = SymbolTable.getSymbol("&type");
		public static SymbolAtom EPairSymbol = SymbolTable.getSymbol("epair");
		public static SymbolAtom ExtendSymbol = SymbolTable.getSymbol("extend");
		public static SymbolAtom SegmentSymbol = SymbolTable.getSymbol("segment");
		public static SymbolAtom CallXOperator = SymbolTable.getSymbol("callxoperator");
		public static SymbolAtom OriginalStructure = SymbolTable.getSymbol("original-structure");
		public static SymbolAtom FunctorSymbol = SymbolTable.getSymbol("functor");
		public static SymbolAtom RestSymbol = SymbolTable.getSymbol("rest");
		public static SymbolAtom MapSegmentSymbol = SymbolTable.getSymbol("map-segment");
		public static SymbolAtom NewRestSymbol = SymbolTable.getSymbol("new-rest");
		public static SymbolAtom XSymbol = SymbolTable.getSymbol("x");
		public static SymbolAtom EvalSymbol = SymbolTable.getSymbol("eval");
		public static SymbolAtom ResultSymbol = SymbolTable.getSymbol("result");
		public static SymbolAtom EvalDepthFirstSymbol = SymbolTable.getSymbol("eval-depth-first");
		public static SymbolAtom DeffIdentationSymbol = SymbolTable.getSymbol("*deff-identation*");
	} // End of class Symbols
	/// <summary>
	/// Static literal atoms and argument lists shared by every closure instance in the process.
	/// </summary>
	[System.Serializable]
	public class Literals
	{
		
		/// <summary>
		/// Stays null until the first apply that needs it builds and stores the list; the
		/// check-then-assign expressions in the apply methods fill ValueArgs, SharedPropertyArgs,
		/// IntrinsicArgs and PropertyArgs.
		/// </summary>
		public static Compound ValueArgs = null;
		public static Compound SharedPropertyArgs = null;
		public static Compound IntrinsicArgs = null;
		public static Compound PropertyArgs = null;
		public static Compound ArgListSlot01 = null;
		public static Compound ArgListSlot02 = null;
		public static Compound ArgListSlot03 = null;
		public static Compound ArgListSlot04 = null;
		public static Compound ArgListSlot05 = null;
		public static Compound ArgListSlot06 = null;
		public static Compound ArgListSlot07 = null;
		public static Compound ArgListSlot08 = null;
		public static Compound ArgListSlot09 = null;
		public static Compound ArgListSlot10 = null;
		public static Compound ArgListSlot11 = null;
		public static Compound ArgListSlot12 = null;
		public static Compound ArgListSlot13 = null;
		public static Compound ArgListSlot14 = null;
		public static Compound ArgListSlot15 = null;
		public static Compound ArgListSlot16 = null;
		public static Compound ArgListSlot17 = null;
		public static Compound ArgListSlot18 = null;
		public static Compound ArgListSlot19 = null;
		public static Compound ArgListSlot20 = null;
		public static Compound ArgListSlot21 = null;
		public static Compound ArgListSlot22 = null;
		/// <summary>
		/// String atoms used as pair keys (TYPEMAPS, INHERITANCE, ACTIVEXTOINTRINSIC) and as
		/// arguments naming .NET types and members for the map functions.
		/// </summary>
		public static StringAtom ValueName = new StringAtom("Value");
		public static StringAtom SharedPropertyTypeName = new StringAtom("System.EnterpriseServices.SharedProperty");
		public static StringAtom GetOriginalCreatorNameMethod = new StringAtom("GetOriginalCreatorName");
		public static StringAtom OriginalCallerAccountName = new StringAtom("System.EnterpriseServices.SecurityCallContext.CurrentCall.OriginalCaller.AccountName");
		public static StringAtom GetDirectCreatorNameMethod = new StringAtom("GetDirectCreatorName");
		public static StringAtom DirectCallerAccountName = new StringAtom("System.EnterpriseServices.SecurityCallContext.CurrentCall.DirectCaller.AccountName");
		public static StringAtom SecurityCallContextTypeName = new StringAtom("System.EnterpriseServices.SecurityCallContext");
		public static StringAtom GetSecurityCallContextMethod = new StringAtom("GetSecurityCallContext");
		public static StringAtom ReleaseModesName = new StringAtom("ReleaseModes");
		public static StringAtom LockModesName = new StringAtom("LockModes");
		public static StringAtom CreatePropertyGroupMethod = new StringAtom("CreatePropertyGroup");
		public static StringAtom StandardReleaseModeName = new StringAtom("System.EnterpriseServices.PropertyReleaseMode.Standard");
		public static StringAtom ProcessReleaseModeName = new StringAtom("System.EnterpriseServices.PropertyReleaseMode.Process");
		public static StringAtom PropertyReleaseModeTypeName = new StringAtom("System.EnterpriseServices.PropertyReleaseMode");
		public static StringAtom SetGetLockModeName = new StringAtom("System.EnterpriseServices.PropertyLockMode.SetGet");
		public static StringAtom MethodLockModeName = new StringAtom("System.EnterpriseServices.PropertyLockMode.Method");
		public static StringAtom PropertyLockModeTypeName = new StringAtom("System.EnterpriseServices.PropertyLockMode");
		public static StringAtom TypeMapsKey = new StringAtom("TYPEMAPS");
		public static StringAtom VbControlExtenderIntrinsicName = new StringAtom("_VbControlExtender_Intrinsic");
		public static StringAtom InheritanceKey = new StringAtom("INHERITANCE");
		public static StringAtom SharedPropertyGroupManagerTypeName = new StringAtom("System.EnterpriseServices.SharedPropertyGroupManager");
		public static StringAtom ActiveXToIntrinsicKey = new StringAtom("ACTIVEXTOINTRINSIC");
		public static StringAtom TextPlaceholder = new StringAtom("");
	} // End of class Literals
}
