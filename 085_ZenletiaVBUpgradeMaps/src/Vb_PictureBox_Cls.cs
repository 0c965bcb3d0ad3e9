/*
 * Rewrites a call shaped like (&call (&dot x y) (&param-list) . rest) into a new expression built
 * from the bound x and a class map entry. apply binds the incoming arguments under the expression
 * symbol, and Evaluate matches that expression through a chain of methods. Each method returns
 * either a frame of bindings or the empty stream, which means no match. After a partial match, the
 * remaining steps run through flatmap with a GenericInternalFunction that carries a label and a
 * saved state array, and call dispatches on that label. KnownSymbols holds the symbol atoms that
 * the matching and construction code shares.
 */
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.VBUpgrade.Maps;
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Maps {
	[Serializable] 
public class Vb_PictureBox_Cls : ClosureAtom {
	public Vb_PictureBox_Cls(Environment env) : base (env) {
	}

/// <summary>
/// mmpat matches the raw argument list against the Expression pattern and returns an environment
/// extended from the closure's own env, which Evaluate then reads the expression from.
/// </summary>
public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
 Environment env = null;
  
   env = MUtils.mmpat(KnownSymbols.Expression, args, this.env);
return Evaluate(env, globals);
}
public Flowable Evaluate(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
	// Only the head of the bound value is matched.
	Sexp exp = env.lookupVariable(KnownSymbols.Expression).getHead();
		Flowable expansion = null;
		// Matching starts from an empty frame, and each successful step adds bindings to it.
		Frame cframe = PairFrame.nil;
	// On success only the first frame of the resulting stream is used. It is adjoined to env so
	// that x, y and s can be looked up by name.
	if((expansion = EvaluateCall(exp, cframe, env, globals)) != KStream.theEmptyStream)
	{env = env.adjoin((Frame)expansion.getHead());
// The result nests applications from the inside out: ->res on a one-element list holding x, :id on
// the class map, :dot on those two values, and :funcall on the :dot result. ClsMap is built once
// from ClsName and cached in the static field, so later calls reuse the same compound.
return env.lookupVariable(KnownSymbols.Funcall).apply(env.lookupVariable(KnownSymbols.DotKeyword).apply(env.lookupVariable(KnownSymbols.ArrowRes).apply(env.lookupVariable(KnownSymbols.XSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(KnownSymbols.IdKeyword).apply((VbUpgradeMaps.ClsMap != null)?VbUpgradeMaps.ClsMap:(VbUpgradeMaps.ClsMap = new Compound(VbUpgradeMaps.ClsName, (Compound)Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);}
	else { expansion = PairFrame.nil; return Compound.nil; }
}
public Flowable EvaluateCall(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// A non-null result is treated as a compound whose cdr holds the call's arguments.
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, KnownSymbols.CallMarker))!= null){ {
return EvaluateArgs(((Compound)exp).cdr, cframe, env, globals);
}
 } else  {return KStream.theEmptyStream; }
}
/// <summary>
/// The first argument must be a dot form. Each frame it yields continues with label 1, which makes
/// call run EvaluateRest on the remaining arguments. An empty argument list fails, because the dot
/// form is required.
/// </summary>
public Flowable EvaluateArgs(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if(!(exp == Compound.nil))
{return BindDot(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new Object[]{
    	exp.cdr, env, globals}));}
 else { return KStream.theEmptyStream; }
}
/// <summary>
/// The second argument must be an empty param-list, and label 0 then binds everything after it as a
/// segment. For example, (&amp;call (&amp;dot a b) (&amp;param-list) c d) binds x=a, y=b and s to a
/// segment over (c d). If no param-list follows the dot form, the match fails.
/// </summary>
public Flowable EvaluateRest(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if(!(exp == Compound.nil))
{return BindParamList(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new Object[]{
    	exp.cdr, env, globals}));}
 else { return KStream.theEmptyStream; }
}
public Flowable BindSegment(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return AddSegmentBinding(exp, exp, cframe, env, globals);
}
/// <summary>
/// s is bound to a SegmentAtom over exp with a nil tail. The extended frame is itself returned as
/// the Flowable result, so a match that reaches this point always succeeds. When nothing follows
/// the param-list, s is a segment over the empty list.
/// </summary>
public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

return cframe = cframe.addBinding(new Binding(KnownSymbols.SegmentSymbol, new SegmentAtom(exp, (Compound)Compound.nil)));}
public Flowable BindParamList(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, KnownSymbols.ParamListMarker))!= null){ {
return ParamListTail(((Compound)exp).cdr, cframe, env, globals);
}
 } else  {return KStream.theEmptyStream; }
}
/// <summary>
/// Only a param-list with no entries matches. Any parameter inside it makes the whole call fail.
/// </summary>
public Flowable ParamListTail(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if((exp == Compound.nil))
{return cframe;}
 else { return KStream.theEmptyStream; }
}
public Flowable BindDot(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, KnownSymbols.DotMarker))!= null){ {
return BindPointArgs(((Compound)exp).cdr, cframe, env, globals);
}
 } else  {return KStream.theEmptyStream; }
}
public Flowable BindPointArgs(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// The dot form needs exactly two arguments. For example, (&dot a b) binds x=a and then y=b, while
// (&dot a) or (&dot a b c) yields the empty stream.
if(exp.Length() == 2)
{cframe = cframe.addBinding(new Binding(KnownSymbols.XSymbol, exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(KnownSymbols.Y, exp.car));
exp = exp.cdr;
return cframe;}
 else { return KStream.theEmptyStream; }
}
/// <summary>
/// Labels 0 and 1 are the continuations set up in EvaluateRest and EvaluateArgs. state holds the
/// remaining arguments, the environment and the globals in that order, and arg is the frame
/// produced by the previous step. Any other label returns null.
/// </summary>
public override Flowable call (int label, object[] state, Sexp arg) {
 Flowable result = null;
switch (label) {
   case 1: result = EvaluateRest((Compound)state[0],(Frame)arg,(Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]); break;
case 0: result = BindSegment((Compound)state[0],(Frame)arg,(Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]); break;
}return result;
}
}
/// <summary>
/// Each field is a static SymbolAtom fetched from SymbolTable by its printed name when the class
/// initializes.
/// </summary>
[Serializable]
public class KnownSymbols {public KnownSymbols() {
          }
 public static SymbolAtom Aspect = SymbolTable.getSymbol("aspect");
 public static SymbolAtom End = SymbolTable.getSymbol("end");
 public static SymbolAtom Start = SymbolTable.getSymbol("start");
 public static SymbolAtom Radius = SymbolTable.getSymbol("radius");
 public static SymbolAtom PointGs = SymbolTable.getSymbol("&point-gs");
 public static SymbolAtom LastParams = SymbolTable.getSymbol("last-params");
 public static SymbolAtom Color = SymbolTable.getSymbol("color");
 public static SymbolAtom Options = SymbolTable.getSymbol("options");
 public static SymbolAtom StringMarker = SymbolTable.getSymbol("&string");
 public static SymbolAtom Param = SymbolTable.getSymbol("param");
 public static SymbolAtom Height = SymbolTable.getSymbol("height");
 public static SymbolAtom IsEqual = SymbolTable.getSymbol("equal?");
 public static SymbolAtom ConsSegment = SymbolTable.getSymbol("cons-segment");
 public static SymbolAtom ToScale = SymbolTable.getSymbol("to-scale");
 public static SymbolAtom FromScale = SymbolTable.getSymbol("from-scale");
 public static SymbolAtom RefillParamsWithDefaults = SymbolTable.getSymbol("refill-params-with-defaults");
 public static SymbolAtom RestArgs = SymbolTable.getSymbol("rest-args");
 public static SymbolAtom Width = SymbolTable.getSymbol("width");
 public static SymbolAtom RestParams = SymbolTable.getSymbol("rest-params");
 public static SymbolAtom CallMarker = SymbolTable.getSymbol("&call");
 /// <summary>
 /// The trailing arguments after the param-list are bound under this name.
 /// </summary>
 public static SymbolAtom SegmentSymbol = SymbolTable.getSymbol("s");
 public static SymbolAtom ParamListMarker = SymbolTable.getSymbol("&param-list");
 public static SymbolAtom DefaultValueMarker = SymbolTable.getSymbol("&default-value");
 public static SymbolAtom ToGsMarker = SymbolTable.getSymbol("&to-gs");
 public static SymbolAtom Y2 = SymbolTable.getSymbol("y2");
 public static SymbolAtom X2 = SymbolTable.getSymbol("x2");
 public static SymbolAtom PointMarker = SymbolTable.getSymbol("&point");
 public static SymbolAtom Y1 = SymbolTable.getSymbol("y1");
 public static SymbolAtom X1 = SymbolTable.getSymbol("x1");
 public static SymbolAtom BooleanMarker = SymbolTable.getSymbol("&boolean");
 public static SymbolAtom IsDesignMode = SymbolTable.getSymbol("*is-design-mode*");
 public static SymbolAtom Funcall = SymbolTable.getSymbol(":funcall");
 public static SymbolAtom StatementsControl = SymbolTable.getSymbol("*statements-control*");
 public static SymbolAtom AddPostStats = SymbolTable.getSymbol("add-post-stats");
 public static SymbolAtom LongMarker = SymbolTable.getSymbol("&long");
 public static SymbolAtom ForceType = SymbolTable.getSymbol("force-type");
 public static SymbolAtom IdKeyword = SymbolTable.getSymbol(":id");
 public static SymbolAtom ArrowRes = SymbolTable.getSymbol("->res");
 public static SymbolAtom DotKeyword = SymbolTable.getSymbol(":dot");
 public static SymbolAtom Assign = SymbolTable.getSymbol(":=");
 public static SymbolAtom AndAssignMarker = SymbolTable.getSymbol("&=");
 public static SymbolAtom Z = SymbolTable.getSymbol("z");
 public static SymbolAtom DotMarker = SymbolTable.getSymbol("&dot");
 /// <summary>
 /// Bound to the second argument of the dot form.
 /// </summary>
 public static SymbolAtom Y = SymbolTable.getSymbol("y");
 public static SymbolAtom Expression = SymbolTable.getSymbol("expression");
 public static SymbolAtom IdMarker = SymbolTable.getSymbol("&id");
 public static SymbolAtom TypeDotMarker = SymbolTable.getSymbol("&type-dot");
 public static SymbolAtom IntegerMarker = SymbolTable.getSymbol("&integer");
 public static SymbolAtom SingleMarker = SymbolTable.getSymbol("&single");
 public static SymbolAtom StandardFieldOptions = SymbolTable.getSymbol("standard-field-options");
 public static SymbolAtom E = SymbolTable.getSymbol("e");
 public static SymbolAtom ConstructorKeyword = SymbolTable.getSymbol(":constructor");
 public static SymbolAtom TypeMarker = SymbolTable.getSymbol("&type");
 public static SymbolAtom Helpers = SymbolTable.getSymbol("*helpers*");
 public static SymbolAtom ScClassRefStr = SymbolTable.getSymbol("sc+class-ref-str");
 public static SymbolAtom EPair = SymbolTable.getSymbol("epair");
 public static SymbolAtom Extend = SymbolTable.getSymbol("extend");
 public static SymbolAtom Segment = SymbolTable.getSymbol("segment");
 public static SymbolAtom CallXOperator = SymbolTable.getSymbol("callxoperator");
 public static SymbolAtom OriginalStructure = SymbolTable.getSymbol("original-structure");
 public static SymbolAtom Functor = SymbolTable.getSymbol("functor");
 public static SymbolAtom Rest = SymbolTable.getSymbol("rest");
 public static SymbolAtom MapSegment = SymbolTable.getSymbol("map-segment");
 public static SymbolAtom NewRest = SymbolTable.getSymbol("new-rest");
 /// <summary>
 /// Bound to the first argument of the dot form and looked up again when the result is built.
 /// </summary>
 public static SymbolAtom XSymbol = SymbolTable.getSymbol("x");
 public static SymbolAtom Eval = SymbolTable.getSymbol("eval");
 public static SymbolAtom Result = SymbolTable.getSymbol("result");
 public static SymbolAtom EvalDepthFirst = SymbolTable.getSymbol("eval-depth-first");
 public static SymbolAtom DeffIdentation = SymbolTable.getSymbol("*deff-identation*");
}
}
