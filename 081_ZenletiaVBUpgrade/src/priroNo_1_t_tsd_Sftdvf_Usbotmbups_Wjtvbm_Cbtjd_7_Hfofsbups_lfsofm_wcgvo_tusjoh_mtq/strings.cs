/*
 * Implements a rule-style evaluator closure, apparently for translating Visual Basic string
 * expressions, plus the interned symbols and constant atoms it uses. EvalClosure.apply picks a
 * rule body by closureid, matches the argument list into a binding frame, and, if the match
 * succeeds, runs that body in the environment extended with the frame. The rule with id 1 also
 * collects frames lazily through flatmap, and the stream calls back into call(label, ...) to
 * finish each frame. Symbols and Constants are static tables read by every rule body; some
 * Constants fields fill in lazily on first use.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_wcgvo_tusjoh_mtq
{
/// <summary>
/// A closure whose behaviour is chosen by closureid, which is one of 0 to 3 in apply; any other id
/// leaves first null, so apply returns the null stream.
/// </summary>
[Serializable]
public class EvalClosure : ClosureAtom
{
public int closureid = 0;

public EvalClosure(int cid, Environment env, Globals globals) : base(env){
closureid = cid;

}
/// <summary>
/// Continuation entry used by GenericInternalFunction: label 0 adds the original-structure binding
/// to a matched frame, and label 1 runs the map-segment body for a frame produced by that stream.
/// </summary>
public override Flowable call(int label, object[] state, Sexp arg)
{Flowable result = null;
switch (label) {
case 1: 
// The adjoined environment goes through the shared static InternalFunction.addjoinresult before
// use, so that field holds the environment of the most recent label-1 call.
InternalFunction.addjoinresult = env.adjoin((Frame)(arg.getHead()));
result = MapSegmentEval(InternalFunction.addjoinresult, (Globals) state[0]);
break;
case 0: 
result = AddOriginalStructure((Sexp) state[0], (Frame)(arg), (Environment) state[1], (Globals) state[2]);
break;
}
return result;
}
/// <summary>
/// Matches exactly two arguments, binding string to the first and length to the second; for example
/// ("abc" 2) gives string="abc", length=2, while one or three arguments give the empty stream.
/// </summary>
public Flowable BindStringLength(Compound exp, Environment env, Globals globals)
{Frame cframe = PairFrame.nil;
if (exp.Length() == 2)
{cframe = cframe.addBinding(new Binding(Symbols.StringSymbol, (Flowable)exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(Symbols.LengthSymbol, (Flowable)exp.car));
exp = exp.cdr;
return cframe;
}
return KStream.theEmptyStream;
}

/// <summary>
/// Builds and applies (%call (%dot (res-&gt; string) (%id (substring))) (%param 0 (res-&gt;
/// length))), a substring call from index 0 over length characters; the (substring) list is built
/// once and kept in Constants.SubstringCallCache.
/// </summary>
public Flowable BuildSubstringCall(Environment env, Globals globals)
{return env.lookupVariable(Symbols.CallSymbol).apply(env.lookupVariable(Symbols.DotSymbol).apply(env.lookupVariable(Symbols.ResSymbol).apply(env.lookupVariable(Symbols.StringSymbol).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(Symbols.IdSymbol).apply((Constants.SubstringCallCache != null ? Constants.SubstringCallCache : Constants.SubstringCallCache = new Compound((Sexp)Constants.SubstringText, Compound.nil))/*(substring)*/, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(Symbols.ParamSymbol).apply(((Sexp)Constants.ZeroInteger).crossCons(env.lookupVariable(Symbols.ResSymbol).apply(env.lookupVariable(Symbols.LengthSymbol).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
}

public Flowable ResolveSingleArgument(Compound exp, Environment env, Globals globals)
{Frame cframe = PairFrame.nil;
// The test passes only for a list of exactly one element: nil fails, and so does any list with a
// second element.
if (!(exp == Compound.nil || exp.cdr != Compound.nil))
{return ExpandResults(exp.car, cframe, env, globals);
}
return KStream.theEmptyStream;
}

/// <summary>
/// Checks and splits the single argument into frames, then extends every resulting frame with
/// original-structure bound to the argument itself, through call label 0.
/// </summary>
public Flowable ExpandResults(Sexp exp, Frame cframe, Environment env, Globals globals)
{Flowable res = null;
res = CheckAndEvaluate(exp, cframe, env, globals);
return res.flatmap((InternalFunction) new GenericInternalFunction(this,0,new object[] {exp, env, globals}));
}

public Flowable AddOriginalStructure(Sexp exp, Frame cframe, Environment env, Globals globals)
{cframe = cframe.addBinding(new Binding(Symbols.OriginalStructureSymbol, (Flowable)exp));
return cframe;
}

/// <summary>
/// wfeCheckExpression returning null means the expression is rejected, which yields the empty
/// stream; otherwise its result is treated as a Compound.
/// </summary>
public Flowable CheckAndEvaluate(Sexp exp, Frame cframe, Environment env, Globals globals)
{if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
{return BindFunctor((Compound)exp, cframe, env, globals);
}
return KStream.theEmptyStream;
}

/// <summary>
/// Binds functor to the head of the list, then hands the tail on; an empty list yields the empty
/// stream.
/// </summary>
public Flowable BindFunctor(Compound exp, Frame cframe, Environment env, Globals globals)
{if (exp != Compound.nil)
{cframe = cframe.addBinding(new Binding(Symbols.FunctorSymbol, (Flowable)exp.car));
exp = exp.cdr;
}
else {
return KStream.theEmptyStream;
}
return BindRest(exp, exp, cframe, env, globals);
}

/// <summary>
/// Binds rest to a segment over the remaining elements, so later code can splice them as a sequence
/// rather than as one list; iseg is not used here.
/// </summary>
public Flowable BindRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{return cframe = cframe.addBinding(new Binding(Symbols.RestSymbol, (Flowable)new SegmentAtom(exp, Compound.nil)));
}

/// <summary>
/// Two steps in order: first new-rest is set to map-segment of a fresh id-2 closure over rest, so
/// each rest element goes through eval-depth-first; then eval is applied to functor with the
/// optimized environment, and the result is applied to new-rest. forceAllSolutions makes each
/// definition complete before the next lookup reads it.
/// </summary>
public Flowable MapSegmentEval(Environment env, Globals globals)
{((Sexp)env.defineVariable(Symbols.NewRestSymbol, env.lookupVariable(Symbols.MapSegmentSymbol).apply(new EvalClosure(2, env, globals).crossCons(env.lookupVariable(Symbols.RestSymbol).crossCons((Flowable)Compound.nil)), (Flowable) null, globals))).forceAllSolutions();
((Sexp)env.defineVariable(Symbols.ResultSymbol, env.lookupVariable(Symbols.EvalSymbol).apply(env.lookupVariable(Symbols.FunctorSymbol).crossCons(((Sexp)env.optimize()).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).apply(env.lookupVariable(Symbols.NewRestSymbol).crossAppend((Flowable)Compound.nil), (Flowable)null, globals))).forceAllSolutions();
return env.lookupVariable(Symbols.ResultSymbol);
}

/// <summary>
/// Same one-element test as ResolveSingleArgument; binds x to the sole argument.
/// </summary>
public Flowable BindXArgument(Compound exp, Environment env, Globals globals)
{Frame cframe = PairFrame.nil;
if (!(exp == Compound.nil || exp.cdr != Compound.nil))
{cframe = cframe.addBinding(new Binding(Symbols.XSymbol, (Flowable)exp.car));
return cframe;
}
return KStream.theEmptyStream;
}

/// <summary>
/// Body of rule 2: applies eval-depth-first to the single value bound to x.
/// </summary>
public Flowable EvalDepthFirst(Environment env, Globals globals)
{return env.lookupVariable(Symbols.EvalDepthFirstSymbol).apply(env.lookupVariable(Symbols.XSymbol).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
}

public Flowable BindXOperand(Compound exp, Environment env, Globals globals)
{Frame cframe = PairFrame.nil;
if (!(exp == Compound.nil || exp.cdr != Compound.nil))
{cframe = cframe.addBinding(new Binding(Symbols.XSymbol, (Flowable)exp.car));
return cframe;
}
return KStream.theEmptyStream;
}

/// <summary>
/// Body of rule 0: result is eval of x paired with the optimized environment, fully forced before
/// being read back.
/// </summary>
public Flowable EvalWithX(Environment env, Globals globals)
{((Sexp)env.defineVariable(Symbols.ResultSymbol, env.lookupVariable(Symbols.EvalSymbol).apply(env.lookupVariable(Symbols.XSymbol).crossCons(((Sexp)env.optimize()).crossCons((Flowable)Compound.nil)), (Flowable)null, globals))).forceAllSolutions();
return env.lookupVariable(Symbols.ResultSymbol);
}

/// <summary>
/// Each case matches args into a frame first, and runs its body only when the match is not the
/// empty stream; only the head frame of the match is used, except in rule 1 under callxoperator.
/// </summary>
public override Flowable apply(Compound args, Flowable exp, Globals globals)
{Flowable stream = null;
Flowable first = null;
switch(closureid) {case 2: 
first = BindXArgument(args, env, globals);
if(first != KStream.theEmptyStream) {stream = EvalDepthFirst(env.adjoin((Frame)(first.getHead())), globals); }
break;case 3: 
first = BindStringLength(args, env, globals);
if(first != KStream.theEmptyStream) {stream = BuildSubstringCall(env.adjoin((Frame)(first.getHead())), globals); }
break;case 1: 
first = ResolveSingleArgument(args, env, globals);
if(first != KStream.theEmptyStream) 
{if (exp != Symbols.CallXOperatorSymbol)
{stream = MapSegmentEval(env.adjoin((Frame)(first.getHead())), globals); }
else {
stream = first.flatmap((InternalFunction) new GenericInternalFunction(this,1, new object[] {globals}));
}
}
break;case 0: 
first = BindXOperand(args, env, globals);
if(first != KStream.theEmptyStream) {stream = EvalWithX(env.adjoin((Frame)(first.getHead())), globals); }
break;
}
// On a failed match, callxoperator gets the empty stream so the caller can try something else, and
// a symbol exp is returned unchanged; any other exp raises OutOfTheLanguageException.
if(first == KStream.theEmptyStream)
{if (exp == Symbols.CallXOperatorSymbol)
{return KStream.theEmptyStream;
}
else if (exp is SymbolAtom)
{return exp;
}
else
{throw new OutOfTheLanguageException(exp);
}
}
return stream;
}

/// <summary>
/// The copy keeps the rule id and takes the given environment; globals is not stored by the
/// constructor, so passing null loses nothing.
/// </summary>
public override ClosureAtom getcopy(Environment env)
{return new EvalClosure(closureid,env, null);
}
}
/// <summary>
/// Shared symbol atoms obtained once from SymbolTable.getSymbol at type initialisation; rule bodies
/// compare and look up by these instances.
/// </summary>
[Serializable]
public class Symbols
{
public Symbols()
{
}
public static SymbolAtom CstrConversionSymbol = SymbolTable.getSymbol(":vb+cstr->");
public static SymbolAtom SizeSymbol = SymbolTable.getSymbol("size");
public static SymbolAtom CharSymbol = SymbolTable.getSymbol("char");
public static SymbolAtom StringFunctionSymbol = SymbolTable.getSymbol(":vb+string$->");
public static SymbolAtom VbUpperCaseSymbol = SymbolTable.getSymbol(":vbid+vbuppercase");
public static SymbolAtom VbProperCaseSymbol = SymbolTable.getSymbol(":vbid+vbpropercase");
public static SymbolAtom VbLowerCaseSymbol = SymbolTable.getSymbol(":vbid+vblowercase");
public static SymbolAtom StrSymbol = SymbolTable.getSymbol("str");
public static SymbolAtom StrConvSymbol = SymbolTable.getSymbol(":vb+strconv->");
public static SymbolAtom ExpSymbol = SymbolTable.getSymbol("exp");
public static SymbolAtom SpaceSymbol = SymbolTable.getSymbol(":vb+space->");
public static SymbolAtom LeftAlignSymbol = SymbolTable.getSymbol("%-");
public static SymbolAtom RightSymbol = SymbolTable.getSymbol(":vb+right->");
public static SymbolAtom ParamsSymbol = SymbolTable.getSymbol("params");
public static SymbolAtom AssignSymbol = SymbolTable.getSymbol("%=");
public static SymbolAtom MidAssignSymbol = SymbolTable.getSymbol(":vb+mid=->");
public static SymbolAtom StringLengthSymbol = SymbolTable.getSymbol(":lang+string+length");
public static SymbolAtom LenSymbol = SymbolTable.getSymbol(":vb+len->");
public static SymbolAtom LengthSymbol = SymbolTable.getSymbol("length");
public static SymbolAtom ParamSymbol = SymbolTable.getSymbol("%param");
public static SymbolAtom IdSymbol = SymbolTable.getSymbol("%id");
public static SymbolAtom StringSymbol = SymbolTable.getSymbol("string");
public static SymbolAtom ResSymbol = SymbolTable.getSymbol("res->");
public static SymbolAtom DotSymbol = SymbolTable.getSymbol("%dot");
public static SymbolAtom CallSymbol = SymbolTable.getSymbol("%call");
public static SymbolAtom LeftSymbol = SymbolTable.getSymbol(":vb+left->");
public static SymbolAtom SegmentSymbol = SymbolTable.getSymbol("segment");
public static SymbolAtom CallXOperatorSymbol = SymbolTable.getSymbol("callxoperator");
public static SymbolAtom OriginalStructureSymbol = SymbolTable.getSymbol("original-structure");
public static SymbolAtom FunctorSymbol = SymbolTable.getSymbol("functor");
public static SymbolAtom RestSymbol = SymbolTable.getSymbol("rest");
public static SymbolAtom MapSegmentSymbol = SymbolTable.getSymbol("map-segment");
public static SymbolAtom NewRestSymbol = SymbolTable.getSymbol("new-rest");
public static SymbolAtom XSymbol = SymbolTable.getSymbol("x");
public static SymbolAtom EvalSymbol = SymbolTable.getSymbol("eval");
public static SymbolAtom ResultSymbol = SymbolTable.getSymbol("result");
public static SymbolAtom EvalDepthFirstSymbol = SymbolTable.getSymbol("eval-depth-first");
public static SymbolAtom DeffIdentationSymbol = SymbolTable.getSymbol("*deff-identation*");
}
/// <summary>
/// Constant atoms used to build output forms; the Compound fields start null and act as caches
/// filled the first time a form is needed.
/// </summary>
[Serializable]
public class Constants
{
public Constants()
{
}
public static StringAtom CstrNotTranslatedMessage = new StringAtom("Cstr not translated");
public static StringAtom PadText = new StringAtom("pad");
public static StringAtom ToUpperCaseText = new StringAtom("toUpperCase");
public static StringAtom ProperCaseText = new StringAtom("properCase");
public static StringAtom StringUtilText = new StringAtom("VBStringUtil");
public static StringAtom ToLowerCaseText = new StringAtom("toLowerCase");
public static StringAtom SpaceNotTranslatedMessage = new StringAtom("Space not translated");
public static StringAtom LengthText = new StringAtom("length");
public static Compound CachedCompound6 = null;
public static StringAtom MidText = new StringAtom("Mid");
public static IntegerAtom ZeroInteger = new IntegerAtom(0);
public static StringAtom SubstringText = new StringAtom("substring");
public static StringAtom EmptyText = new StringAtom("");
public static Compound CachedCompound7 = null;
/// <summary>
/// Set by BuildSubstringCall on first use and reused on every later call.
/// </summary>
public static Compound SubstringCallCache = null;
public static Compound CachedCompound1 = null;
public static Compound CachedCompound2 = null;
public static Compound CachedCompound3 = null;
public static Compound CachedCompound4 = null;
public static Compound CachedCompound5 = null;
}
}
