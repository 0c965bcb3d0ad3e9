/*
 * Generates initialization calls for control arrays and resolves the default property name of a
 * control, all from one pattern-matching closure. The closureid field picks one of four branches
 * in apply. Id 0 maps a copy with id 1 over the control-array index table. Id 1 turns one entry
 * into a call to an initialize routine named after the array, id 2 resolves a control's default
 * property, and id 3 returns its single argument. Each Match method returns either a Frame of
 * bindings or KStream.theEmptyStream; apply adjoins the frame to the closure's environment, and
 * the Eval methods read those bindings back with lookupVariable.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.Closures26 {
[System.Serializable]
public class ControlArrayInitClosure:ClosureAtom {public Flowable MatchIdentityArgs(Compound exp, Environment env, Globals globals) { Frame cframe = PairFrame.nil;
// Accepts exactly one argument. A nil list or a list of two or more elements gives the empty
// stream; otherwise the element is bound under ElseWordSymbol.
if (!(exp==(object)(Compound.nil) || (exp.cdr)!=(object)(Compound.nil))) { cframe=cframe.addBinding(new Binding(WellKnownSymbols.ElseWordSymbol, (Flowable)(exp.car))); return (Flowable)cframe;} else {return KStream.theEmptyStream;}
}

/// <summary>
/// Returns the value bound by MatchIdentityArgs, so closure id 3 passes its single argument through
/// unchanged.
/// </summary>
public Flowable EvalIdentity(Environment env, Globals globals) { return env.lookupVariable(WellKnownSymbols.ElseWordSymbol);
}

public Flowable MatchControlNameArgs(Compound exp, Environment env, Globals globals) { Frame cframe = PairFrame.nil;
// Uses the same one-argument rule as MatchIdentityArgs, binding the argument as ControlName for
// EvalDefaultProperty.
if (!(exp==(object)(Compound.nil) || (exp.cdr)!=(object)(Compound.nil))) { cframe=cframe.addBinding(new Binding(WellKnownSymbols.ControlNameSymbol, (Flowable)(exp.car))); return (Flowable)cframe;} else {return KStream.theEmptyStream;}
}

/// <summary>
/// Defines Type from the symbol table's GetType applied to Id&amp;(ControlName). The next line
/// defines DefaultProp from GetDefaultPropAllSources on the type's complete name, so Type must be
/// defined first.
/// </summary>
public Flowable EvalDefaultProperty(Environment env, Globals globals) { ((Sexp)(env.defineVariable(WellKnownSymbols.TypeSymbol, MUtils.the_sexecuting(WellKnownSymbols.GetTypeSymbol, env.lookupVariable(WellKnownSymbols.SymbolTableSymbol)).apply(env.lookupVariable(WellKnownSymbols.IdAmpSymbol).apply(env.lookupVariable(WellKnownSymbols.ControlNameSymbol).crossCons((Flowable)(Compound.nil)), null, globals).crossCons((Flowable)(Compound.nil)), null, globals)))).forceAllSolutions();
((Sexp)(env.defineVariable(WellKnownSymbols.DefaultPropSymbol, env.lookupVariable(WellKnownSymbols.GetDefaultPropAllSourcesSymbol).apply(MUtils.the_sexecuting(WellKnownSymbols.GetCompleteNameSymbol, env.lookupVariable(WellKnownSymbols.SymbolTableSymbol)).apply(env.lookupVariable(WellKnownSymbols.TypeSymbol).crossCons((Flowable)(Compound.nil)), null, globals).crossCons((Flowable)(Compound.nil)), null, globals)))).forceAllSolutions();
((Sexp)(env.defineVariable(WellKnownSymbols.ResSymbol, (((Flowable)(env.lookupVariable(WellKnownSymbols.NullSymbol).apply(env.lookupVariable(WellKnownSymbols.DefaultPropSymbol).crossCons((Flowable)(Compound.nil)), null, globals)).getHead()!=(object)(Globals.FALSE)?(Flowable)Globals.FALSE:Globals.TRUE).getHead()==(object)Globals.FALSE?env.lookupVariable(WellKnownSymbols.NothingSymbol).apply((Compound)(Compound.nil), null, globals):ResolveUserTypeDefaultProperty(env, globals))))).forceAllSolutions();
// Returns Res unless it tests null, in which case the Text property name is the result.
return ((env.lookupVariable(WellKnownSymbols.NullSymbol).apply(env.lookupVariable(WellKnownSymbols.ResSymbol).crossCons((Flowable)(Compound.nil)), null, globals)).getHead()==(object)(Globals.FALSE)?env.lookupVariable(WellKnownSymbols.ResSymbol):(Flowable)(VbUpgradeNameAtoms.TextPropertyName));
}

/// <summary>
/// Only a Type that AMHelper.isType classifies as VbUserTypeSymbol goes on to ExtractNewParamName;
/// any other type resolves to the Text property name.
/// </summary>
public Flowable ResolveUserTypeDefaultProperty(Environment env, Globals globals) { Sexp exp = env.lookupVariable(WellKnownSymbols.TypeSymbol).getHead();
Flowable maybeframe;
Frame cframe = PairFrame.nil;
if (!((maybeframe=MatchVbUserType(exp, PairFrame.nil, env, globals))==(object)(KStream.theEmptyStream))) { env=env.adjoin(((Frame)(maybeframe.getHead()))); return ExtractNewParamName(env, globals);} else {maybeframe=PairFrame.nil; return VbUpgradeNameAtoms.TextPropertyName;}
}

/// <summary>
/// Builds Dot&amp;(Id&amp;(ControlName), Id&amp;(DefaultProp)), converts it with ToRes and takes
/// the head. The head is then matched against the shape Dot(X, Id(name)) to recover the resulting
/// property name.
/// </summary>
public Flowable ExtractNewParamName(Environment env, Globals globals) { Sexp exp = env.lookupVariable(WellKnownSymbols.ToResSymbol).apply(env.lookupVariable(WellKnownSymbols.DotAmpSymbol).apply(env.lookupVariable(WellKnownSymbols.IdAmpSymbol).apply(env.lookupVariable(WellKnownSymbols.ControlNameSymbol).crossCons((Flowable)(Compound.nil)), null, globals).crossCons(env.lookupVariable(WellKnownSymbols.IdAmpSymbol).apply(env.lookupVariable(WellKnownSymbols.DefaultPropSymbol).crossCons((Flowable)(Compound.nil)), null, globals).crossCons((Flowable)(Compound.nil))), null, globals).crossCons((Flowable)(Compound.nil)), null, globals).getHead();
Flowable maybeframe;
Frame cframe = PairFrame.nil;
// On a match, the name bound by MatchIdKeywordArgs is returned; if ToRes produced any other shape,
// the Text property name is the fallback.
if (!((maybeframe=MatchDotKeyword(exp, cframe, env, globals))==(object)(KStream.theEmptyStream))) { env=env.adjoin(((Frame)(maybeframe.getHead()))); return (Flowable)(env.lookupVariable(WellKnownSymbols.NewParamNameSymbol));} else {maybeframe=PairFrame.nil; return VbUpgradeNameAtoms.TextPropertyName;}
}

/// <summary>
/// wfeFunctorCheckExpression returns null when exp is not headed by DotKeywordSymbol; otherwise its
/// arguments are matched.
/// </summary>
public Flowable MatchDotKeyword(Sexp exp, Frame cframe, Environment env, Globals globals) { if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(WellKnownSymbols.DotKeywordSymbol)))!=null) { return MatchDotKeywordArgs(((Compound)(exp)).cdr, cframe, env, globals);} else {return KStream.theEmptyStream;}
}

/// <summary>
/// Requires exactly two arguments. The first is bound to X and not inspected further, and the
/// second must be an Id form.
/// </summary>
public Flowable MatchDotKeywordArgs(Compound exp, Frame cframe, Environment env, Globals globals) { bool evalCond = (exp==(object)(Compound.nil));
if (!(evalCond)) { cframe=cframe.addBinding(new Binding(WellKnownSymbols.XSymbol, (Flowable)(exp.car))); exp=exp.cdr;}
 else {return KStream.theEmptyStream;}
// After X is taken, exactly one element must remain.
evalCond=exp==(object)(Compound.nil) || (exp.cdr)!=(object)(Compound.nil);
if (!(evalCond)) { return MatchIdKeyword(exp.car, cframe, env, globals);} else {return KStream.theEmptyStream;}
}

public Flowable MatchIdKeyword(Sexp exp, Frame cframe, Environment env, Globals globals) { if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(WellKnownSymbols.IdKeywordSymbol)))!=null) { return MatchIdKeywordArgs(((Compound)(exp)).cdr, cframe, env, globals);} else {return KStream.theEmptyStream;}
}

/// <summary>
/// Binds the single argument of the Id form to NewParamName; zero or several arguments fail.
/// </summary>
public Flowable MatchIdKeywordArgs(Compound exp, Frame cframe, Environment env, Globals globals) { if (!(exp==(object)(Compound.nil) || (exp.cdr)!=(object)(Compound.nil))) { cframe=cframe.addBinding(new Binding(WellKnownSymbols.NewParamNameSymbol, (Flowable)(exp.car))); return (Flowable)cframe;} else {return KStream.theEmptyStream;}
}

/// <summary>
/// On success, binds the type expression as TypeControl and returns the frame.
/// </summary>
public Flowable MatchVbUserType(Sexp expr, Frame cframe, Environment env, Globals globals) { if (AMHelper.isType(WellKnownSymbols.VbUserTypeSymbol, expr, env, globals)) { cframe=cframe.addBinding(new Binding(WellKnownSymbols.TypeControlSymbol, (Flowable)(expr)));;}
 else {return KStream.theEmptyStream;}
return (Flowable)cframe;
}

/// <summary>
/// Converts the ControlArrayIndexes hashtable to a segment with HashtableToSegment and applies
/// MapSegment with a fresh closure of id 1 to it, so entries are handled by apply's case 1.
/// </summary>
public Flowable EvalInitializeControlArrays(Environment env, Globals globals) { return env.lookupVariable(WellKnownSymbols.MapSegmentSymbol).apply((new ControlArrayInitClosure(1, env, globals)).crossCons(env.lookupVariable(WellKnownSymbols.HashtableToSegmentSymbol).apply(env.lookupVariable(WellKnownSymbols.ControlArrayIndexesSymbol).crossCons((Flowable)(Compound.nil)), null, globals).crossCons((Flowable)(Compound.nil))), null, globals);
}

/// <summary>
/// Takes exactly one argument, here the whole index-table entry.
/// </summary>
public Flowable MatchArrayEntryArgs(Compound exp, Environment env, Globals globals) { Frame cframe = PairFrame.nil;
if (!(exp==(object)(Compound.nil) || (exp.cdr)!=(object)(Compound.nil))) { return MatchArrayEntryList(exp.car, cframe, env, globals);} else {return KStream.theEmptyStream;}
}

/// <summary>
/// The entry must be a ListAtom, and its expanded content is what gets matched; anything else
/// fails.
/// </summary>
public Flowable MatchArrayEntryList(Sexp exp, Frame cframe, Environment env, Globals globals) { if ((exp is ListAtom)) { return MatchArrayEntryContent(((ListAtom)(exp)).getExpandedListContent(), cframe, env, globals);} else {return KStream.theEmptyStream;}
}

/// <summary>
/// Needs at least two elements. For (Btn 0 1 2), ArrayName is bound to Btn and the remainder (0 1
/// 2) is passed to BindIndexes.
/// </summary>
public Flowable MatchArrayEntryContent(Compound exp, Frame cframe, Environment env, Globals globals) { bool evalCond = (exp==(object)(Compound.nil));
if (!(evalCond)) { cframe=cframe.addBinding(new Binding(WellKnownSymbols.ArrayNameSymbol, (Flowable)(exp.car))); exp=exp.cdr;}
 else {return KStream.theEmptyStream;}
evalCond=exp==(object)(Compound.nil);
// An entry holding only a name gives the empty stream.
if (!(evalCond)) { return BindIndexes(exp.withEndingAtomToKons(), cframe, env, globals);} else {return KStream.theEmptyStream;}
}

/// <summary>
/// Binds the remaining elements, normalized by withEndingAtomToKons, as Inds; this step never
/// fails.
/// </summary>
public Flowable BindIndexes(Sexp exp, Frame cframe, Environment env, Globals globals) { cframe=cframe.addBinding(new Binding(WellKnownSymbols.IndsSymbol, (Flowable)(exp)));
return (Flowable)cframe;
}

/// <summary>
/// Builds a Call% node whose callee is Id% of InitializeName with ArrayName appended and whose
/// argument list is an empty Param%.
/// </summary>
public Flowable EvalInitializeCall(Environment env, Globals globals) { return env.lookupVariable(WellKnownSymbols.CallPercentSymbol).apply(env.lookupVariable(WellKnownSymbols.IdPercentSymbol).apply(env.lookupVariable(WellKnownSymbols.StringAppendSymbol).apply(((Sexp)(VbUpgradeNameAtoms.InitializeName)).crossCons(env.lookupVariable(WellKnownSymbols.ArrayNameSymbol).crossCons((Flowable)(Compound.nil))), null, globals).crossCons((Flowable)(Compound.nil)), null, globals).crossCons(env.lookupVariable(WellKnownSymbols.ParamPercentSymbol).apply((Compound)(Compound.nil), null, globals).crossCons((Flowable)(Compound.nil))), null, globals);
}

/// <summary>
/// Continuation for apply's case 1 under CallXOperatorSymbol. Label 0 adjoins each matched frame to
/// the closure environment and builds the initialize call, with Globals taken from state[0]; any
/// other label returns null.
/// </summary>
public override Flowable call(int label, object[] state, Sexp arg) { switch (label) { case 0:{ Flowable retVal = null;
InternalFunction.addjoinresult=env.adjoin(((Frame)(arg.getHead()))); retVal=EvalInitializeCall(InternalFunction.addjoinresult, ((Globals)state[0])); return retVal;
}
} return null;
}
/// <summary>
/// Selects the branch taken in apply; getcopy carries it over to the copy.
/// </summary>
public int closureid=0;
/// <summary>
/// Only the id is stored here; env goes to the base closure.
/// </summary>
public ControlArrayInitClosure(int cid, Environment env, Globals globals):base(env) {closureid=cid;}
public override Flowable apply(Compound args, Flowable exp, Globals globals) { Flowable result = null;
Flowable retVal = null;
switch (closureid) {
	// Id 0 takes no arguments; any arguments make the match fail.
	case 0: { if (args==(object)(Compound.nil)) {  retVal=PairFrame.nil; result=EvalInitializeControlArrays(env.adjoin(((Frame)(retVal.getHead()))), globals);} else {retVal=KStream.theEmptyStream;}
break; }

	case 1: { retVal=MatchArrayEntryArgs(args, env, globals);
// Under CallXOperatorSymbol, the match stream is flat-mapped through call label 0, so every frame
// is evaluated; otherwise only the first frame's bindings are used.
if (retVal!=(object)(KStream.theEmptyStream)) { result=(exp==(object)(WellKnownSymbols.CallXOperatorSymbol)?retVal.flatmap(new GenericInternalFunction(this, 0, new object[]{globals})):EvalInitializeCall(env.adjoin(((Frame)(retVal.getHead()))), globals));}
break; }

	case 2: { retVal=MatchControlNameArgs(args, env, globals);
if (retVal!=(object)(KStream.theEmptyStream)) { result=(EvalDefaultProperty(env.adjoin(((Frame)(retVal.getHead()))), globals));}
break; }

	case 3: { retVal=MatchIdentityArgs(args, env, globals);
if (retVal!=(object)(KStream.theEmptyStream)) { result=(EvalIdentity(env.adjoin(((Frame)(retVal.getHead()))), globals));}
break; }
}
// A failed match under CallXOperatorSymbol yields the empty stream, and any other symbol dispatch
// returns the symbol itself. Anything else throws OutOfTheLanguageException. An id outside 0 to 3
// leaves retVal null, so null is returned.
if (retVal==(object)(KStream.theEmptyStream)) { if (exp==(object)(WellKnownSymbols.CallXOperatorSymbol)) { result=KStream.theEmptyStream;} else if((exp is SymbolAtom)) {result=exp;} else {throw new OutOfTheLanguageException(exp);}
}
return result;
}

/// <summary>
/// Rebinds the same behaviour to another environment; passing null globals is harmless because the
/// constructor does not keep them.
/// </summary>
public override ClosureAtom getcopy(Environment env) { return (ClosureAtom)(new ControlArrayInitClosure(closureid, env, null));
}
}}
