/*
 * Declares shared symbol and string atoms, plus two pattern-matching rules that decide whether an
 * expression denotes a generic .NET type or a visual form or control type. Each rule binds itself
 * in an environment under its type symbol when it is constructed. Its smatch starts from an empty
 * frame and returns a stream of frames: the same frame for each alternative that succeeds, or the
 * empty stream. GenericTypeProperty accepts a bare (%object) at once and defers a check that the
 * expression is of the generic visual type. VisualTypeProperty tests a %user-type naming Control
 * at once, then UserControl and Form through nested deferred calls. Each deferred alternative is a
 * GenericPromise holding the rule itself as DelayedCallInterface, an integer label and the state
 * array {exp, frame, env, globals}, and the rule's call method switches on that label.
 */
using System;
using System.Linq;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
namespace Zenletia.VBUpgrade.ExtensibilityRules
{
/// <summary>
/// Holds symbol atoms obtained from SymbolTable.getSymbol once, when the class is initialized. The
/// rules below compare against DotNetGenericType, DotNetGenericVisualType, ObjectPattern and
/// UserTypePattern. Every member is static, so an instance made through the public constructor has
/// no state of its own.
/// </summary>
[Serializable]
public class SymbolAtoms
{
	// Constructor 
	public SymbolAtoms()
	{ }
	// Field Declarations 
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotNetGenericType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dotnet-intrinsic-generic-type");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Vb6GenericType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb6-intrinsic-generic-type");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CommandLineArguments = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*command-line-arguments*");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Params = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InvokeFromReflectionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+invoke-from-reflection");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&call");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamListMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&param-list");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Indexes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("indexes");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Obj = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("obj");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsSetPredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-set?");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Value = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom YAtom = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AssignOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":=");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetMemberFromReflection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+set-member-from-reflection");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbExprWithGenericVarPredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-expr-with-generic-var?");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BangMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&bang");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Parts = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("parts");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CastKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":cast");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FieldKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("field");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FuncallKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":funcall");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetMemberFromReflection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+get-member-from-reflection");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateCSharpFlag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*generate-csharp*");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RefKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ref");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolTableVariable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*symbol-table*");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-type");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetInnerTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-inner-type");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CsharpOrTypeIsObjectPredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("csharp-or-type-is-object?");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReflectionHelperActivePredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-reflection-helper-active?");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeDotMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type-dot");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UnresolvedTypeMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&unresolved-type");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjectMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&object");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VariantMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&variant");
	/// <summary>
	/// VisualTypeProperty registers itself under this symbol, and GenericTypeProperty passes it to
	/// AMHelper.isType in its deferred check.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotNetGenericVisualType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dotnet-intrinsic-generic-visual-type");
	/// <summary>
	/// Functor that MatchObjectFunctor requires; an expression qualifies only as (%object) with no
	/// arguments.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjectPattern = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%object");
	/// <summary>
	/// Functor shared by the three VisualTypeProperty alternatives, which differ only in the single
	/// string argument each accepts.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UserTypePattern = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%user-type");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Functor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XAtom = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Eval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Result = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
} // End SymbolAtoms 

/// <summary>
/// Holds string atoms, each field built with its own new StringAtom. The visual rule compares
/// arguments against FormName, UserControlName and ControlName with equalp, not by reference.
/// </summary>
[Serializable]
public class StringAtoms
{
	// Constructor 
	public StringAtoms()
	{ }
	// Field Declarations 
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DynamicString = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dynamic");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ObjectString = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("object");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CTypeString = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CType");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbMdiFormName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB.MDIForm");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MdiFormName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MDIForm");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbFormName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB.Form");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbUserControlName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB.UserControl");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbNamespaceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB.Control");
	/// <summary>
	/// Value that RequireFormType compares against; the qualified "VB.Form" atom above is a
	/// separate atom and plays no part in that check.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Form");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UserControlName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UserControl");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ControlName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Control");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyString = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlotOne = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlotTwo = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlotThree = null;
} // End StringAtoms 

/// <summary>
/// Rule registered under DotNetGenericType. It succeeds for a bare (%object) expression, or for an
/// expression that AMHelper.isType accepts as DotNetGenericVisualType. The rule is also its own
/// DelayedCallInterface, so the deferred half of the match runs through its call method with label
/// 0.
/// </summary>
[Serializable]
public class GenericTypeProperty : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property
{
	// Constructor 
	public GenericTypeProperty(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
	{
		// Sets the inherited env, globals and type fields. smatch works with the environment and
		// globals passed to it, not with these stored ones.
		this.env = e;
		this.globals = g;
		// The type symbol is set before the binding below, which registers this instance under
		// that same symbol.
		this.type = SymbolAtoms.DotNetGenericType;
		// Binds this instance in the environment under its own type symbol, so constructing it is
		// what makes the rule visible to the matcher. Constructing a second instance with the same
		// environment adds it to the symbol, tried first.
		this.env.defineVariable(SymbolAtoms.DotNetGenericType, this);
	}
	// Method Declarations 
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = null;
		// Matching begins with PairFrame.nil. No step in this rule adds bindings, so every success
		// yields this same frame back.
		Zenletia.Kablok.Runtime.evaluator.environments.Frame b = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		// Only the structural (%object) test runs during this call. AMHelper.isType is reached
		// later, when the promise is forced through call.
		a = InterleaveTypeCheck(exp, b, env, globals);
		return a;
	} // End smatch()
	/// <summary>
	/// Runs the structural test now and wraps the type test in a promise, so the type test is not
	/// evaluated until the merged stream needs it.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveTypeCheck(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame a = cframe;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable b = null;
		// Eager alternative: the frame itself when exp is (%object), otherwise the empty stream.
		b = MatchObjectFunctor(exp, cframe, env, globals);
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable d = b;
		Zenletia.Kablok.Runtime.evaluator.Globals f7 = globals;
		Zenletia.Kablok.Runtime.evaluator.environments.Environment f10 = env;
		GenericTypeProperty f2 = this;
		// call switches on label 0 to reach CheckNotVisualType, so a change to this value needs
		// the same change in call.
		int f3 = 0;
		// The order of the state array matters. call reads state[0] as the expression, state[1] as
		// the frame, state[2] as the environment and state[3] as the globals, casting each one, so
		// reordering the array would make those casts fail.
		object[] f1 = new object[]{exp, a, f10, f7};
		Zenletia.Kablok.Runtime.utils.DelayedCallInterface f = f2;
		Zenletia.Kablok.Runtime.utils.GenericPromise f8 = new Zenletia.Kablok.Runtime.utils.GenericPromise(f, f3, f1);
		// interleave merges the eager result with the deferred one. Each side yields at most the
		// one frame, so the result holds zero, one or two copies of cframe.
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable f4 = d.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) f8);
		return f4;
	} // End InterleaveTypeCheck()
	/// <summary>
	/// Succeeds with the incoming frame when AMHelper.isType accepts exp as
	/// DotNetGenericVisualType, the symbol VisualTypeProperty registers under; otherwise fails with
	/// the empty stream. It is reached only through call with label 0.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNotVisualType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolAtoms.DotNetGenericVisualType, exp, env, globals))
		{
			return cframe;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	} // End CheckNotVisualType()
	/// <summary>
	/// WfeHelper.wfeFunctorCheckExpression returns null when exp lacks the %object functor. On
	/// success its result replaces exp and is cast to Compound, and the cdr of that Compound is the
	/// argument list handed to RequireNoArguments.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchObjectFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolAtoms.ObjectPattern)) != null)
		{
			return RequireNoArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	} // End MatchObjectFunctor()
	/// <summary>
	/// Accepts only an empty argument list, compared by reference with Compound.nil. (%object)
	/// succeeds, while (%object "x") fails with the empty stream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireNoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
			return cframe;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	} // End RequireNoArguments()
	/// <summary>
	/// Target of the GenericPromise built in InterleaveTypeCheck. arg is not read; the expression,
	/// frame, environment and globals come from the state array.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = null;
		int b = label;
		// Label 0 is the only one dispatched; any other label leaves a as null, and null is
		// returned.
		if (b != 0)
		{}
		else
		{
			a = CheckNotVisualType((Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
		}
		return a;
	} // End call()
} // End class GenericTypeProperty

/// <summary>
/// Rule registered under DotNetGenericVisualType. It succeeds when exp is a %user-type with exactly
/// one argument equal to "Control", "UserControl" or "Form". The three tests are chained through
/// two promises, labelled 1 and 0, so each later name is tested only when the stream is forced that
/// far.
/// </summary>
[Serializable]
public class VisualTypeProperty : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property
{
	// Constructor 
	public VisualTypeProperty(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
	{
		this.env = e;
		this.globals = g;
		this.type = SymbolAtoms.DotNetGenericVisualType;
		// Same registration step as GenericTypeProperty, here under the visual type symbol that
		// GenericTypeProperty's deferred check asks AMHelper.isType about.
		this.env.defineVariable(SymbolAtoms.DotNetGenericVisualType, this);
	}
	// Method Declarations 
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = null;
		// Starts from the empty frame PairFrame.nil, as GenericTypeProperty.smatch does.
		Zenletia.Kablok.Runtime.evaluator.environments.Frame b = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		a = InterleaveVisualType(exp, b, env, globals);
		return a;
	} // End smatch()
	/// <summary>
	/// First stage of the chain: Control is tested now, and a label-1 promise over the same state
	/// defers the UserControl and Form tests.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveVisualType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		Zenletia.Kablok.Runtime.evaluator.environments.Frame a = cframe;
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable b = null;
		b = MatchControlType(exp, cframe, env, globals);
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable d = b;
		Zenletia.Kablok.Runtime.evaluator.Globals f7 = globals;
		Zenletia.Kablok.Runtime.evaluator.environments.Environment f10 = env;
		VisualTypeProperty f2 = this;
		// Label 1 selects the branch in call that in turn schedules the label-0 Form test, so both
		// labels must stay in step with call's switch.
		int f3 = 1;
		object[] f1 = new object[]{exp, a, f10, f7};
		Zenletia.Kablok.Runtime.utils.DelayedCallInterface f = f2;
		Zenletia.Kablok.Runtime.utils.GenericPromise f8 = new Zenletia.Kablok.Runtime.utils.GenericPromise(f, f3, f1);
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable f4 = d.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) f8);
		return f4;
	} // End InterleaveVisualType()
	/// <summary>
	/// Reached through label 0 in call; forwards to MatchFormUserType unchanged.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUserTypeEntry(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return MatchFormUserType(exp, cframe, env, globals);
	} // End MatchUserTypeEntry()
	/// <summary>
	/// Reached through label 1 in call; forwards to MatchUserControlType unchanged, and call then
	/// queues the deferred Form test behind it.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVisualTypeEntry(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		return MatchUserControlType(exp, cframe, env, globals);
	} // End MatchVisualTypeEntry()
	/// <summary>
	/// Same functor test as the other two matchers: a non-null result means exp has the %user-type
	/// functor, and that result's cdr is the argument list RequireFormType checks.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFormUserType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolAtoms.UserTypePattern)) != null)
		{
			return RequireFormType(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	} // End MatchFormUserType()
	/// <summary>
	/// Succeeds for exactly one argument equalp to "Form". (%user-type "Form") returns the frame,
	/// while (%user-type) and (%user-type "Form" "x") both fail with the empty stream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireFormType(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// The nil test comes first in the short-circuiting ||, so exp.cdr and exp.car are never
		// read on an empty list. The whole negated disjunction is true only for a one-element list
		// whose element is equalp to FormName.
		if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Sexp) StringAtoms.FormName)))
		{
			return cframe;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	} // End RequireFormType()
	/// <summary>
	/// Stage reached through label 1. It is the same as MatchControlType except that its argument
	/// check is RequireUserControlType.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUserControlType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolAtoms.UserTypePattern)) != null)
		{
			return RequireUserControlType(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	} // End MatchUserControlType()
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireUserControlType(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Same shape as RequireFormType: one argument, equalp to "UserControl". The nil test runs
		// first, so car and cdr are not touched on an empty list.
		if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Sexp) StringAtoms.UserControlName)))
		{
			return cframe;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	} // End RequireUserControlType()
	/// <summary>
	/// Eager first stage, called directly from InterleaveVisualType; no promise has to be forced to
	/// get this result.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchControlType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolAtoms.UserTypePattern)) != null)
		{
			return RequireControlType(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	} // End MatchControlType()
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireControlType(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// Accepts exactly one argument equalp to "Control". (%user-type "Control") returns the
		// frame, while (%user-type "Control" "Form") fails on the cdr test.
		if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp((Sexp) StringAtoms.ControlName)))
		{
			return cframe;
		}
		else
		{
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	} // End RequireControlType()
	/// <summary>
	/// Dispatch point for both promises this rule creates. arg is not read, and in both labels
	/// state holds the expression, frame, environment and globals in that order.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
	{
		Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = null;
		// Labels other than 0 and 1 match no case, so a stays null and null is returned.
		switch (label)
		{
			case 1:
				// Label 1 runs the UserControl test now and chains a label-0 promise for the Form
				// test. Forcing the stream step by step therefore walks Control, then UserControl,
				// then Form.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable d = MatchVisualTypeEntry((Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
				Zenletia.Kablok.Runtime.evaluator.Globals f7 = (Zenletia.Kablok.Runtime.evaluator.Globals) state[3];
				Zenletia.Kablok.Runtime.evaluator.environments.Environment f10 = (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2];
				VisualTypeProperty f2 = this;
				int f3 = 0;
				// The state goes into a fresh array with the same four entries in the same order,
				// which the label-0 branch reads back by index.
				object[] f1 = new object[]{(Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], f10, f7};
				Zenletia.Kablok.Runtime.utils.DelayedCallInterface f = f2;
				Zenletia.Kablok.Runtime.utils.GenericPromise f8 = new Zenletia.Kablok.Runtime.utils.GenericPromise(f, f3, f1);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable f4 = d.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) f8);
				a = f4;
				break;
			// Label 0 is the last stage and creates no further promise. Its result is either the
			// frame or the empty stream.
			case 0:
				a = MatchUserTypeEntry((Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
				break;
		}
		return a;
	} // End call()
} // End class VisualTypeProperty
} // End namespace
// End of File 
