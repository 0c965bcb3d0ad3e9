/*
 * Provides statement-pattern constructors and result closures for the Kablok runtime. Each
 * TypeConstructor's match tests an expression list, and on success returns a Frame that binds one
 * symbol; on failure it returns KStream.theEmptyStream. Its execbody installs a closure with id 0
 * as the ResTo method when the environment is not yet initialized. Each closure's Evaluate method
 * reads the same symbol that match bound, and applies a looked-up target function to it.
 * ComposedClosure has no constructor here; it reads Id and Labels and combines two ResultTarget
 * calls.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq
{
/// <summary>
/// Pattern whose match accepts any expression list and binds the whole list as a segment under
/// Parametros.
/// </summary>
[Serializable()]

public class SegmentPatternConstructor3: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
{
/// <summary>
/// Creates an instance, which also binds RStatement to it, and binds functor to that same instance;
/// the result of defineVariable is returned.
/// </summary>
public static Flowable Install(SymbolAtom functor, Environment env, Globals globals)
{
        return env.defineVariable(functor, new SegmentPatternConstructor3(env, globals));}
/// <summary>
/// The IsInitialized guard keeps the ResTo method from being defined again on an environment that
/// is already set up.
/// </summary>
public override void execbody(Environment env, Globals globals)
{if (!env.IsInitialized())
{ env.defineMethod(ParserSymbols.ResTo, new ListClosure(0, env,globals));}
}
/// <summary>
/// Starts from the empty PairFrame, so the returned frame holds only the Parametros binding.
/// </summary>
public override Flowable match(Compound exp, Environment env, Globals globals)
{
        Frame cframe = PairFrame.nil;
        return BindSegment(exp, exp, cframe, env, globals);}
public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
        // Assigns and returns in one expression, so the caller receives the extended frame. The
        // segment is built from exp and Compound.nil, and iseg plays no part in it.
        return
        cframe = cframe.addBinding(new Binding(ParserSymbols.Parametros, new SegmentAtom(exp, Compound.nil)));} public SegmentPatternConstructor3(Environment e, Globals g):base(ParserSymbols.Exit)
{
env = e;
globals = g;
// Every constructor in this file tags its instance with type RStatement and publishes itself under
// that symbol in e.
type = ParserSymbols.RStatement;
e.defineVariable(ParserSymbols.RStatement, this);}

}

/// <summary>
/// Closure installed as ResTo by SingleElementConstructor; it reads ErrorCode, the symbol that
/// constructor's match binds.
/// </summary>
[Serializable()]

public class RestClosure: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
/// <summary>
/// Only id 0 has a case in apply. Any other id leaves both res and result_apply null, so apply
/// returns null.
/// </summary>
public int closureid = 0;

/// <summary>
/// Looks up StopTarget and applies it to ErrorCode combined with Compound.nil by crossCons, with a
/// null expression.
/// </summary>
public Flowable EvaluateRest( Environment env, Globals globals)
{return
env.lookupVariable(ParserSymbols.StopTarget).apply(env.lookupVariable(ParserSymbols.ErrorCode).crossCons(Compound.nil), null, globals);
}
public RestClosure(int cid, Environment env, Globals globals):base(env)
{
closureid = cid;
}

public override Flowable apply(Compound args, Flowable exp, Globals globals)
{ Flowable res = null;
Flowable result_apply = null;switch (this.closureid)
{
    case 0:
    {
            // Only an empty argument list runs the body. A non-empty list takes the fallback path
            // below.
            if (args == Compound.nil)
        {
			result_apply = PairFrame.nil;
			// The environment is extended with the head of the empty PairFrame before evaluation,
			// so the lookups resolve against the closure's captured env.
			res = EvaluateRest(env.adjoin(result_apply.getHead()), globals);
        }
        else
            result_apply = KStream.theEmptyStream;
        break;
}
}
// Fallback for rejected arguments. If exp is CallXOperator the result is the empty stream, if it
// is another SymbolAtom it is returned unchanged, and anything else is rejected.
if (result_apply == KStream.theEmptyStream)
{
if (exp == ParserSymbols.CallXOperator)
{res = KStream.theEmptyStream;
}
else if (exp is SymbolAtom)
{ res = exp; }
else
{
// Reached only when the arguments were non-empty and exp is neither CallXOperator nor a
// SymbolAtom.
throw new OutOfTheLanguageException(exp);
}
}
return res;
}
/// <summary>
/// The copy keeps the closure id but captures the given env. Passing null for globals is harmless
/// because the constructor ignores that parameter.
/// </summary>
public override ClosureAtom getcopy(Environment env)
{ return new RestClosure(closureid,env,null); }
}

[Serializable()]

public class SingleElementConstructor: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
{
public static Flowable Install(SymbolAtom functor, Environment env, Globals globals)
{
        return env.defineVariable(functor, new SingleElementConstructor(env, globals));}
public override void execbody(Environment env, Globals globals)
{if (!env.IsInitialized())
{ env.defineMethod(ParserSymbols.ResTo, new RestClosure(0, env,globals));}
}
/// <summary>
/// Accepts exactly one element with no type check. For example, (x) binds ErrorCode to x, while ()
/// or (x y) fails with the empty stream.
/// </summary>
public override Flowable match(Compound exp, Environment env, Globals globals)
{
        Frame cframe = PairFrame.nil;
        if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
        {
        cframe = cframe.addBinding(new Binding(ParserSymbols.ErrorCode, exp.car));
        return cframe;}
        return KStream.theEmptyStream;}
/// <summary>
/// Registers under Stop. Pairs with RestClosure through ResTo.
/// </summary>
public SingleElementConstructor(Environment e, Globals g):base(ParserSymbols.Stop)
{
env = e;
globals = g;
type = ParserSymbols.RStatement;
e.defineVariable(ParserSymbols.RStatement, this);}

}

[Serializable()]

public class FirstElementClosure: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
public int closureid = 0;

/// <summary>
/// Applies LabelTarget to the LabelItem value that FirstElementConstructor's match bound.
/// </summary>
public Flowable EvaluateFirst( Environment env, Globals globals)
{return
env.lookupVariable(ParserSymbols.LabelTarget).apply(env.lookupVariable(ParserSymbols.LabelItem).crossCons(Compound.nil), null, globals);
}
public FirstElementClosure(int cid, Environment env, Globals globals):base(env)
{
closureid = cid;
}

/// <summary>
/// Same dispatch as RestClosure.apply: an empty argument list evaluates, otherwise the exp-based
/// fallback applies.
/// </summary>
public override Flowable apply(Compound args, Flowable exp, Globals globals)
{ Flowable res = null;
Flowable result_apply = null;switch (this.closureid)
{
    case 0:
    {
            if (args == Compound.nil)
        {
			result_apply = PairFrame.nil;
			res = EvaluateFirst(env.adjoin(result_apply.getHead()), globals);
        }
        else
            result_apply = KStream.theEmptyStream;
        break;
}
}
if (result_apply == KStream.theEmptyStream)
{
if (exp == ParserSymbols.CallXOperator)
{res = KStream.theEmptyStream;
}
else if (exp is SymbolAtom)
{ res = exp; }
else
{
throw new OutOfTheLanguageException(exp);
}
}
return res;
}
public override ClosureAtom getcopy(Environment env)
{ return new FirstElementClosure(closureid,env,null); }
}

[Serializable()]

public class FirstElementConstructor: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
{
public static Flowable Install(SymbolAtom functor, Environment env, Globals globals)
{
        return env.defineVariable(functor, new FirstElementConstructor(env, globals));}
public override void execbody(Environment env, Globals globals)
{if (!env.IsInitialized())
{ env.defineMethod(ParserSymbols.ResTo, new FirstElementClosure(0, env,globals));}
}
public override Flowable match(Compound exp, Environment env, Globals globals)
{
        Frame cframe = PairFrame.nil;
        if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
        {
        // Besides having a single element, the element must satisfy AMHelper.isType for
        // RLabelItem. Otherwise no frame is produced.
        if(AMHelper.isType(ParserSymbols.RLabelItem, exp.car,env, globals)){cframe = cframe.addBinding(new Binding(ParserSymbols.LabelItem, exp.car));}else{return KStream.theEmptyStream;}
        return cframe;}
        return KStream.theEmptyStream;}
/// <summary>
/// Registers under Label. Its match binds LabelItem, which FirstElementClosure reads.
/// </summary>
public FirstElementConstructor(Environment e, Globals g):base(ParserSymbols.Label)
{
env = e;
globals = g;
type = ParserSymbols.RStatement;
e.defineVariable(ParserSymbols.RStatement, this);}

}

[Serializable()]

public class SecondElementClosure: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
public int closureid = 0;

/// <summary>
/// Applies GotoReturnTarget to the GLabel value bound by SecondElementConstructor's match.
/// </summary>
public Flowable EvaluateSecond( Environment env, Globals globals)
{return
env.lookupVariable(ParserSymbols.GotoReturnTarget).apply(env.lookupVariable(ParserSymbols.GLabel).crossCons(Compound.nil), null, globals);
}
public SecondElementClosure(int cid, Environment env, Globals globals):base(env)
{
closureid = cid;
}

/// <summary>
/// Same dispatch as the other closures: evaluate on empty arguments, otherwise fall back on exp.
/// </summary>
public override Flowable apply(Compound args, Flowable exp, Globals globals)
{ Flowable res = null;
Flowable result_apply = null;switch (this.closureid)
{
    case 0:
    {
            if (args == Compound.nil)
        {
			result_apply = PairFrame.nil;
			res = EvaluateSecond(env.adjoin(result_apply.getHead()), globals);
        }
        else
            result_apply = KStream.theEmptyStream;
        break;
}
}
if (result_apply == KStream.theEmptyStream)
{
if (exp == ParserSymbols.CallXOperator)
{res = KStream.theEmptyStream;
}
else if (exp is SymbolAtom)
{ res = exp; }
else
{
throw new OutOfTheLanguageException(exp);
}
}
return res;
}
public override ClosureAtom getcopy(Environment env)
{ return new SecondElementClosure(closureid,env,null); }
}

[Serializable()]

public class SecondElementConstructor: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
{
public static Flowable Install(SymbolAtom functor, Environment env, Globals globals)
{
        return env.defineVariable(functor, new SecondElementConstructor(env, globals));}
public override void execbody(Environment env, Globals globals)
{if (!env.IsInitialized())
{ env.defineMethod(ParserSymbols.ResTo, new SecondElementClosure(0, env,globals));}
}
public override Flowable match(Compound exp, Environment env, Globals globals)
{
        Frame cframe = PairFrame.nil;
        if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
        {
        // Uses the same RLabelItem check as FirstElementConstructor, but binds the element under
        // GLabel instead of LabelItem.
        if(AMHelper.isType(ParserSymbols.RLabelItem, exp.car,env, globals)){cframe = cframe.addBinding(new Binding(ParserSymbols.GLabel, exp.car));}else{return KStream.theEmptyStream;}
        return cframe;}
        return KStream.theEmptyStream;}
/// <summary>
/// Registers under GotoReturn, and its execbody installs SecondElementClosure as ResTo.
/// </summary>
public SecondElementConstructor(Environment e, Globals g):base(ParserSymbols.GotoReturn)
{
env = e;
globals = g;
type = ParserSymbols.RStatement;
e.defineVariable(ParserSymbols.RStatement, this);}

}

[Serializable()]

public class BoundVariableClosure: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
public int closureid = 0;

/// <summary>
/// Reads the same GLabel symbol as SecondElementClosure but applies GotoTarget instead of
/// GotoReturnTarget.
/// </summary>
public Flowable EvaluateBound( Environment env, Globals globals)
{return
env.lookupVariable(ParserSymbols.GotoTarget).apply(env.lookupVariable(ParserSymbols.GLabel).crossCons(Compound.nil), null, globals);
}
public BoundVariableClosure(int cid, Environment env, Globals globals):base(env)
{
closureid = cid;
}

/// <summary>
/// Evaluates only when args is Compound.nil, as the other closures do.
/// </summary>
public override Flowable apply(Compound args, Flowable exp, Globals globals)
{ Flowable res = null;
Flowable result_apply = null;switch (this.closureid)
{
    case 0:
    {
            if (args == Compound.nil)
        {
			result_apply = PairFrame.nil;
			res = EvaluateBound(env.adjoin(result_apply.getHead()), globals);
        }
        else
            result_apply = KStream.theEmptyStream;
        break;
}
}
if (result_apply == KStream.theEmptyStream)
{
if (exp == ParserSymbols.CallXOperator)
{res = KStream.theEmptyStream;
}
else if (exp is SymbolAtom)
{ res = exp; }
else
{
throw new OutOfTheLanguageException(exp);
}
}
return res;
}
public override ClosureAtom getcopy(Environment env)
{ return new BoundVariableClosure(closureid,env,null); }
}

[Serializable()]

public class BoundVariableConstructor: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
{
public static Flowable Install(SymbolAtom functor, Environment env, Globals globals)
{
        return env.defineVariable(functor, new BoundVariableConstructor(env, globals));}
public override void execbody(Environment env, Globals globals)
{if (!env.IsInitialized())
{ env.defineMethod(ParserSymbols.ResTo, new BoundVariableClosure(0, env,globals));}
}
public override Flowable match(Compound exp, Environment env, Globals globals)
{
        Frame cframe = PairFrame.nil;
        if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
        {
        // Match rule is identical to SecondElementConstructor's. The two differ only in functor
        // symbol and paired closure.
        if(AMHelper.isType(ParserSymbols.RLabelItem, exp.car,env, globals)){cframe = cframe.addBinding(new Binding(ParserSymbols.GLabel, exp.car));}else{return KStream.theEmptyStream;}
        return cframe;}
        return KStream.theEmptyStream;}
/// <summary>
/// Registers under Goto, and its execbody installs BoundVariableClosure as ResTo.
/// </summary>
public BoundVariableConstructor(Environment e, Globals g):base(ParserSymbols.Goto)
{
env = e;
globals = g;
type = ParserSymbols.RStatement;
e.defineVariable(ParserSymbols.RStatement, this);}

}

[Serializable()]

public class ComposedClosure: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
public int closureid = 0;

/// <summary>
/// Applies ResultTarget separately to Id and to Labels. The Labels result is crossAppended with
/// Compound.nil, and the Id result is crossConsed onto that. The combined value is passed to
/// PercentOnExpGosub.
/// </summary>
public Flowable EvaluateComposed( Environment env, Globals globals)
{return
env.lookupVariable(ParserSymbols.PercentOnExpGosub).apply(env.lookupVariable(ParserSymbols.ResultTarget).apply(env.lookupVariable(ParserSymbols.Id).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(ParserSymbols.ResultTarget).apply(env.lookupVariable(ParserSymbols.Labels).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil)), null, globals);
}
public ComposedClosure(int cid, Environment env, Globals globals):base(env)
{
closureid = cid;
}

/// <summary>
/// Follows the shared closure pattern: with id 0 and empty arguments it evaluates, otherwise it
/// falls back on exp.
/// </summary>
public override Flowable apply(Compound args, Flowable exp, Globals globals)
{ Flowable res = null;
Flowable result_apply = null;switch (this.closureid)
{
    case 0:
    {
            if (args == Compound.nil)
        {
			result_apply = PairFrame.nil;
			res = EvaluateComposed(env.adjoin(result_apply.getHead()), globals);
        }
        else
            result_apply = KStream.theEmptyStream;
        break;
}
}
if (result_apply == KStream.theEmptyStream)
{
if (exp == ParserSymbols.CallXOperator)
{res = KStream.theEmptyStream;
}
else if (exp is SymbolAtom)
{ res = exp; }
else
{
throw new OutOfTheLanguageException(exp);
}
}
return res;
}
/// <summary>
/// Returns a closure with the same id bound to the given env.
/// </summary>
public override ClosureAtom getcopy(Environment env)
{ return new ComposedClosure(closureid,env,null); }
}
}
