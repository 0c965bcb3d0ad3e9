/*
 * Defines three type constructors, bound to the Greater, Less and Equality functor symbols, and
 * four closure classes, one per constructor plus an or-else closure; each closure class supplies
 * the ExpressionType, SqlPrintl and ResTo methods. A constructor's match splits an argument list
 * into X and Y frame bindings. On an uninitialized environment, execbody registers three closures
 * whose closureid picks the body apply runs. Bodies look up their helpers and X, Y or Parametros
 * at call time, so those names must be bound in the captured environment before a method is
 * applied. Closures accept only an empty argument list; any other call goes to a failure path
 * after the switch.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot1_mtq
{
    /// <summary>
    /// One class serves all three methods of ConversionPrimitives; closureid, fixed at
    /// construction, decides which body apply runs.
    /// </summary>
    [Serializable] public class ConversionPrimitivesClosure:ClosureAtom {
public Flowable ResToBody(Environment env,Globals globals)
{
// Builds a list of X followed by Y's contents and applies GreaterArrow to it. Y is appended rather
// than consed because match binds Y to a segment of the remaining arguments, so for input (a b c)
// the call receives (a b c), not (a (b c)).
return (Flowable)env.lookupVariable(((SymbolAtom)ParserSymbols.GreaterArrow)).apply((Compound)env.lookupVariable(((SymbolAtom)ParserSymbols.X)).crossCons(env.lookupVariable(((SymbolAtom)ParserSymbols.Y)).crossAppend((Flowable)Compound.nil)),(Flowable)null,globals);
}
public Flowable SqlPrintlBody(Environment env,Globals globals)
{
// Applies GreaterBranch to the same X-then-Y list, then passes that result and the
// DatabaseEnvironment value to Eval as a two-element list.
return (Flowable)env.lookupVariable(((SymbolAtom)ParserSymbols.Eval)).apply((Compound)env.lookupVariable(((SymbolAtom)ParserSymbols.GreaterBranch)).apply((Compound)env.lookupVariable(((SymbolAtom)ParserSymbols.X)).crossCons(env.lookupVariable(((SymbolAtom)ParserSymbols.Y)).crossAppend((Flowable)Compound.nil)),(Flowable)null,globals).crossCons(env.lookupVariable(((SymbolAtom)ParserSymbols.DatabaseEnvironment)).crossCons((Flowable)Compound.nil)),(Flowable)null,globals);
}
public Flowable ExpressionTypeBody(Environment env,Globals globals)
{
// Applies Boolean with no arguments, so the result does not depend on X or Y.
return (Flowable)env.lookupVariable(((SymbolAtom)ParserSymbols.Boolean)).apply((Compound)Compound.nil,(Flowable)null,globals);
}
/// <summary>
/// 0 selects ExpressionTypeBody, 1 SqlPrintlBody and 2 ResToBody, matching the method names that
/// execbody registers.
/// </summary>
public int closureid=0;
/// <summary>
/// globals is not stored; each body receives it per call from apply.
/// </summary>
public ConversionPrimitivesClosure(int cid,Environment env,Globals globals) :base(env)
{ closureid=cid;
}
public override Flowable apply(Compound args,Flowable exp,Globals globals)
{
// For an id outside 0 to 2, both locals stay null, so apply returns null without reaching the
// failure path.
Flowable returnTerm=null;Flowable bindings=null;switch (this.closureid)
{
// The methods take no parameters, so only an empty argument list binds.
case 2:if (((Compound)args == Compound.nil))
{
{
bindings=PairFrame.nil;
// Runs the body in the captured environment extended by an empty frame, so X, Y and the helpers
// resolve through what that environment binds.
returnTerm=(Flowable)this.ResToBody(((Environment)env.adjoin((Frame)(object)bindings.getHead())),globals);
}
}
else
{
// A non-empty argument list matches nothing; the empty stream flags the failure that is handled
// after the switch.
bindings=KStream.theEmptyStream;
}
break;
case 1:if (((Compound)args == Compound.nil))
{
{
bindings=PairFrame.nil;
returnTerm=(Flowable)this.SqlPrintlBody(((Environment)env.adjoin((Frame)(object)bindings.getHead())),globals);
}
}
else
{
bindings=KStream.theEmptyStream;
}
break;
case 0:if (((Compound)args == Compound.nil))
{
{
bindings=PairFrame.nil;
returnTerm=(Flowable)this.ExpressionTypeBody(((Environment)env.adjoin((Frame)(object)bindings.getHead())),globals);
}
}
else
{
bindings=KStream.theEmptyStream;
}
break;
}
// Failure path, reached only when arguments were supplied to a known id.
if (((object)bindings == KStream.theEmptyStream))
{
// A call made through CallXOperator reports the failure as an empty stream instead of throwing.
if (((Flowable)exp == (Flowable)ParserSymbols.CallXOperator))
{
returnTerm=(Flowable)KStream.theEmptyStream;
}
else
{
if (((Flowable)exp is SymbolAtom))
{
// A symbol call site is returned unchanged as the result.
returnTerm=exp;
}
else
{
// Any other expression is rejected, carrying the offending expression.
throw new OutOfTheLanguageException((Sexp)exp);
}
}
}
return returnTerm;
}
public override ClosureAtom getcopy(Environment env)
{
// Rebinds to the given environment while keeping the same closureid; passing null globals has no
// effect because the constructor never reads it.
return (ClosureAtom)new ConversionPrimitivesClosure(closureid,env,null);
}}
/// <summary>
/// Type constructor for the Greater functor; instances also register themselves under
/// RLogicExpression in the constructing environment.
/// </summary>
[Serializable] public class ConversionPrimitives:TypeConstructor {
public static Flowable Define(SymbolAtom functor,Environment env,Globals globals)
{
// Binds the functor symbol to a fresh instance and returns what defineVariable returns.
return (Flowable)env.defineVariable(functor,(Flowable)new ConversionPrimitives(env,globals));
}
public override void execbody(Environment env,Globals globals)
{
// Registration happens only while the environment is uninitialized; each closure captures env, so
// its body sees that environment's bindings.
if (!(env.IsInitialized()))
{
env.defineMethod((SymbolAtom)ParserSymbols.ExpressionType,(Flowable)new ConversionPrimitivesClosure(0,env,globals));
env.defineMethod((SymbolAtom)ParserSymbols.SqlPrintl,(Flowable)new ConversionPrimitivesClosure(1,env,globals));
env.defineMethod((SymbolAtom)ParserSymbols.ResTo,(Flowable)new ConversionPrimitivesClosure(2,env,globals));
}
}
public override Flowable match(Compound exp,Environment env,Globals globals)
{
// Binds X to the first argument; an empty list fails with the empty stream.
Frame newFrame=PairFrame.nil;if (!(exp == Compound.nil))
{
newFrame=newFrame.addBinding(new Binding(ParserSymbols.X,(Flowable)exp.car));
exp=exp.cdr;
}
else
{
return KStream.theEmptyStream;
}
// The remaining arguments, possibly none, go to BindRest as Y: (a) gives X=a with an empty Y
// segment, while (a b c) gives X=a with Y covering (b c).
return (Flowable)this.BindRest(exp,exp,newFrame,env,globals);
}
public Flowable BindRest(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
{
// Y becomes a SegmentAtom running from exp to nil, which covers every remaining argument; the
// extended frame is returned as the match result.
return (Flowable)(cframe=cframe.addBinding(new Binding(ParserSymbols.Y,(Flowable)new SegmentAtom(exp,(Compound)Compound.nil))));
}
public ConversionPrimitives(Environment e,Globals g) :base((SymbolAtom)ParserSymbols.Greater)
{
this.env=e;
this.globals=g;
// Sets the expression type and records this instance in e under RLogicExpression, separately from
// the functor binding made by Define.
this.type=ParserSymbols.RLogicExpression;
e.defineVariable(((SymbolAtom)ParserSymbols.RLogicExpression),(Flowable)this);
}}
/// <summary>
/// Same dispatch as ConversionPrimitivesClosure, but the bodies use the Less helpers and cons Y as
/// a single element.
/// </summary>
[Serializable] public class PredicatePrimitivesClosure:ClosureAtom {
public Flowable ResToBody(Environment env,Globals globals)
{
// Y is consed, not appended, because PredicatePrimitives.match binds it to exactly one argument,
// so (a b) reaches LessArrow as (a b).
return (Flowable)env.lookupVariable(((SymbolAtom)ParserSymbols.LessArrow)).apply((Compound)env.lookupVariable(((SymbolAtom)ParserSymbols.X)).crossCons(env.lookupVariable(((SymbolAtom)ParserSymbols.Y)).crossCons((Flowable)Compound.nil)),(Flowable)null,globals);
}
public Flowable SqlPrintlBody(Environment env,Globals globals)
{
return (Flowable)env.lookupVariable(((SymbolAtom)ParserSymbols.Eval)).apply((Compound)env.lookupVariable(((SymbolAtom)ParserSymbols.LessBranch)).apply((Compound)env.lookupVariable(((SymbolAtom)ParserSymbols.X)).crossCons(env.lookupVariable(((SymbolAtom)ParserSymbols.Y)).crossCons((Flowable)Compound.nil)),(Flowable)null,globals).crossCons(env.lookupVariable(((SymbolAtom)ParserSymbols.DatabaseEnvironment)).crossCons((Flowable)Compound.nil)),(Flowable)null,globals);
}
public Flowable ExpressionTypeBody(Environment env,Globals globals)
{
return (Flowable)env.lookupVariable(((SymbolAtom)ParserSymbols.Boolean)).apply((Compound)Compound.nil,(Flowable)null,globals);
}
public int closureid=0;
public PredicatePrimitivesClosure(int cid,Environment env,Globals globals) :base(env)
{ closureid=cid;
}
public override Flowable apply(Compound args,Flowable exp,Globals globals)
{
// Dispatch and failure handling follow the same rules as ConversionPrimitivesClosure.apply.
Flowable returnTerm=null;Flowable bindings=null;switch (this.closureid)
{
case 2:if (((Compound)args == Compound.nil))
{
{
bindings=PairFrame.nil;
returnTerm=(Flowable)this.ResToBody(((Environment)env.adjoin((Frame)(object)bindings.getHead())),globals);
}
}
else
{
bindings=KStream.theEmptyStream;
}
break;
case 1:if (((Compound)args == Compound.nil))
{
{
bindings=PairFrame.nil;
returnTerm=(Flowable)this.SqlPrintlBody(((Environment)env.adjoin((Frame)(object)bindings.getHead())),globals);
}
}
else
{
bindings=KStream.theEmptyStream;
}
break;
case 0:if (((Compound)args == Compound.nil))
{
{
bindings=PairFrame.nil;
returnTerm=(Flowable)this.ExpressionTypeBody(((Environment)env.adjoin((Frame)(object)bindings.getHead())),globals);
}
}
else
{
bindings=KStream.theEmptyStream;
}
break;
}
if (((object)bindings == KStream.theEmptyStream))
{
if (((Flowable)exp == (Flowable)ParserSymbols.CallXOperator))
{
returnTerm=(Flowable)KStream.theEmptyStream;
}
else
{
if (((Flowable)exp is SymbolAtom))
{
returnTerm=exp;
}
else
{
throw new OutOfTheLanguageException((Sexp)exp);
}
}
}
return returnTerm;
}
public override ClosureAtom getcopy(Environment env)
{
return (ClosureAtom)new PredicatePrimitivesClosure(closureid,env,null);
}}
/// <summary>
/// Type constructor for the Less functor; its method registration follows the same guard as
/// ConversionPrimitives.
/// </summary>
[Serializable] public class PredicatePrimitives:TypeConstructor {
public static Flowable Define(SymbolAtom functor,Environment env,Globals globals)
{
return (Flowable)env.defineVariable(functor,(Flowable)new PredicatePrimitives(env,globals));
}
public override void execbody(Environment env,Globals globals)
{
if (!(env.IsInitialized()))
{
env.defineMethod((SymbolAtom)ParserSymbols.ExpressionType,(Flowable)new PredicatePrimitivesClosure(0,env,globals));
env.defineMethod((SymbolAtom)ParserSymbols.SqlPrintl,(Flowable)new PredicatePrimitivesClosure(1,env,globals));
env.defineMethod((SymbolAtom)ParserSymbols.ResTo,(Flowable)new PredicatePrimitivesClosure(2,env,globals));
}
}
public override Flowable match(Compound exp,Environment env,Globals globals)
{
// Requires exactly two arguments: X gets the first and Y the second. Any other length, including
// an empty list, fails with the empty stream.
Frame newFrame=PairFrame.nil;if (exp.Length() == 2)
{
newFrame=newFrame.addBinding(new Binding(ParserSymbols.X,(Flowable)exp.car));
exp=exp.cdr;
newFrame=newFrame.addBinding(new Binding(ParserSymbols.Y,(Flowable)exp.car));
exp=exp.cdr;
return (Flowable)newFrame;
}
else
{
return KStream.theEmptyStream;
}
}
/// <summary>
/// Records this instance in e under RLogicExpression, as the other constructors do.
/// </summary>
public PredicatePrimitives(Environment e,Globals g) :base((SymbolAtom)ParserSymbols.Less)
{
this.env=e;
this.globals=g;
this.type=ParserSymbols.RLogicExpression;
e.defineVariable(((SymbolAtom)ParserSymbols.RLogicExpression),(Flowable)this);
}}
/// <summary>
/// Mirrors PredicatePrimitivesClosure, using EqualArrow and EqualBranch in place of the Less
/// helpers.
/// </summary>
[Serializable] public class TypePrimitivesClosure:ClosureAtom {
public Flowable ResToBody(Environment env,Globals globals)
{
return (Flowable)env.lookupVariable(((SymbolAtom)ParserSymbols.EqualArrow)).apply((Compound)env.lookupVariable(((SymbolAtom)ParserSymbols.X)).crossCons(env.lookupVariable(((SymbolAtom)ParserSymbols.Y)).crossCons((Flowable)Compound.nil)),(Flowable)null,globals);
}
public Flowable SqlPrintlBody(Environment env,Globals globals)
{
return (Flowable)env.lookupVariable(((SymbolAtom)ParserSymbols.Eval)).apply((Compound)env.lookupVariable(((SymbolAtom)ParserSymbols.EqualBranch)).apply((Compound)env.lookupVariable(((SymbolAtom)ParserSymbols.X)).crossCons(env.lookupVariable(((SymbolAtom)ParserSymbols.Y)).crossCons((Flowable)Compound.nil)),(Flowable)null,globals).crossCons(env.lookupVariable(((SymbolAtom)ParserSymbols.DatabaseEnvironment)).crossCons((Flowable)Compound.nil)),(Flowable)null,globals);
}
public Flowable ExpressionTypeBody(Environment env,Globals globals)
{
return (Flowable)env.lookupVariable(((SymbolAtom)ParserSymbols.Boolean)).apply((Compound)Compound.nil,(Flowable)null,globals);
}
public int closureid=0;
public TypePrimitivesClosure(int cid,Environment env,Globals globals) :base(env)
{ closureid=cid;
}
public override Flowable apply(Compound args,Flowable exp,Globals globals)
{
// Dispatch and failure handling follow the same rules as the other closure classes.
Flowable returnTerm=null;Flowable bindings=null;switch (this.closureid)
{
case 2:if (((Compound)args == Compound.nil))
{
{
bindings=PairFrame.nil;
returnTerm=(Flowable)this.ResToBody(((Environment)env.adjoin((Frame)(object)bindings.getHead())),globals);
}
}
else
{
bindings=KStream.theEmptyStream;
}
break;
case 1:if (((Compound)args == Compound.nil))
{
{
bindings=PairFrame.nil;
returnTerm=(Flowable)this.SqlPrintlBody(((Environment)env.adjoin((Frame)(object)bindings.getHead())),globals);
}
}
else
{
bindings=KStream.theEmptyStream;
}
break;
case 0:if (((Compound)args == Compound.nil))
{
{
bindings=PairFrame.nil;
returnTerm=(Flowable)this.ExpressionTypeBody(((Environment)env.adjoin((Frame)(object)bindings.getHead())),globals);
}
}
else
{
bindings=KStream.theEmptyStream;
}
break;
}
if (((object)bindings == KStream.theEmptyStream))
{
if (((Flowable)exp == (Flowable)ParserSymbols.CallXOperator))
{
returnTerm=(Flowable)KStream.theEmptyStream;
}
else
{
if (((Flowable)exp is SymbolAtom))
{
returnTerm=exp;
}
else
{
throw new OutOfTheLanguageException((Sexp)exp);
}
}
}
return returnTerm;
}
public override ClosureAtom getcopy(Environment env)
{
return (ClosureAtom)new TypePrimitivesClosure(closureid,env,null);
}}
/// <summary>
/// Type constructor for the Equality functor; it matches under the same exactly-two-arguments rule
/// as PredicatePrimitives.
/// </summary>
[Serializable] public class TypePrimitives:TypeConstructor {
public static Flowable Define(SymbolAtom functor,Environment env,Globals globals)
{
return (Flowable)env.defineVariable(functor,(Flowable)new TypePrimitives(env,globals));
}
public override void execbody(Environment env,Globals globals)
{
if (!(env.IsInitialized()))
{
env.defineMethod((SymbolAtom)ParserSymbols.ExpressionType,(Flowable)new TypePrimitivesClosure(0,env,globals));
env.defineMethod((SymbolAtom)ParserSymbols.SqlPrintl,(Flowable)new TypePrimitivesClosure(1,env,globals));
env.defineMethod((SymbolAtom)ParserSymbols.ResTo,(Flowable)new TypePrimitivesClosure(2,env,globals));
}
}
public override Flowable match(Compound exp,Environment env,Globals globals)
{
// (a b) binds X=a and Y=b; (a) or (a b c) returns the empty stream.
Frame newFrame=PairFrame.nil;if (exp.Length() == 2)
{
newFrame=newFrame.addBinding(new Binding(ParserSymbols.X,(Flowable)exp.car));
exp=exp.cdr;
newFrame=newFrame.addBinding(new Binding(ParserSymbols.Y,(Flowable)exp.car));
exp=exp.cdr;
return (Flowable)newFrame;
}
else
{
return KStream.theEmptyStream;
}
}
public TypePrimitives(Environment e,Globals g) :base((SymbolAtom)ParserSymbols.Equality)
{
this.env=e;
this.globals=g;
this.type=ParserSymbols.RLogicExpression;
e.defineVariable(((SymbolAtom)ParserSymbols.RLogicExpression),(Flowable)this);
}}
/// <summary>
/// These bodies read Parametros instead of X and Y, so the captured environment must bind it.
/// </summary>
[Serializable] public class OrElseClosure:ClosureAtom {
public Flowable ResToBody(Environment env,Globals globals)
{
// Applies OrElseArrow to a list built from Parametros' contents.
return (Flowable)env.lookupVariable(((SymbolAtom)ParserSymbols.OrElseArrow)).apply((Compound)env.lookupVariable(((SymbolAtom)ParserSymbols.Parametros)).crossAppend((Flowable)Compound.nil),(Flowable)null,globals);
}
public Flowable SqlPrintlBody(Environment env,Globals globals)
{
// Builds OpenParen, then UseSeparator applied to the OrElseOperator token followed by the
// parameters, then CloseParen, and applies Concat to the list; for parameters p and q this is
// Concat of (OpenParen, UseSeparator(OrElseOperator p q), CloseParen).
return (Flowable)env.lookupVariable(((SymbolAtom)ParserSymbols.Concat)).apply((Compound)((Sexp)OperatorTokens.OpenParen).crossCons(env.lookupVariable(((SymbolAtom)ParserSymbols.UseSeparator)).apply((Compound)((Sexp)OperatorTokens.OrElseOperator).crossCons(env.lookupVariable(((SymbolAtom)ParserSymbols.Parametros)).crossAppend((Flowable)Compound.nil)),(Flowable)null,globals).crossCons(((Sexp)OperatorTokens.CloseParen).crossCons((Flowable)Compound.nil))),(Flowable)null,globals);
}
public Flowable ExpressionTypeBody(Environment env,Globals globals)
{
// The type result depends on none of the parameters.
return (Flowable)env.lookupVariable(((SymbolAtom)ParserSymbols.Boolean)).apply((Compound)Compound.nil,(Flowable)null,globals);
}
public int closureid=0;
public OrElseClosure(int cid,Environment env,Globals globals) :base(env)
{ closureid=cid;
}
public override Flowable apply(Compound args,Flowable exp,Globals globals)
{
// Same dispatch and failure path as the other closures, with the same null result for an unknown
// id.
Flowable returnTerm=null;Flowable bindings=null;switch (this.closureid)
{
case 2:if (((Compound)args == Compound.nil))
{
{
bindings=PairFrame.nil;
returnTerm=(Flowable)this.ResToBody(((Environment)env.adjoin((Frame)(object)bindings.getHead())),globals);
}
}
else
{
bindings=KStream.theEmptyStream;
}
break;
case 1:if (((Compound)args == Compound.nil))
{
{
bindings=PairFrame.nil;
returnTerm=(Flowable)this.SqlPrintlBody(((Environment)env.adjoin((Frame)(object)bindings.getHead())),globals);
}
}
else
{
bindings=KStream.theEmptyStream;
}
break;
case 0:if (((Compound)args == Compound.nil))
{
{
bindings=PairFrame.nil;
returnTerm=(Flowable)this.ExpressionTypeBody(((Environment)env.adjoin((Frame)(object)bindings.getHead())),globals);
}
}
else
{
bindings=KStream.theEmptyStream;
}
break;
}
if (((object)bindings == KStream.theEmptyStream))
{
if (((Flowable)exp == (Flowable)ParserSymbols.CallXOperator))
{
returnTerm=(Flowable)KStream.theEmptyStream;
}
else
{
if (((Flowable)exp is SymbolAtom))
{
returnTerm=exp;
}
else
{
throw new OutOfTheLanguageException((Sexp)exp);
}
}
}
return returnTerm;
}
public override ClosureAtom getcopy(Environment env)
{
// Copies keep the closureid and take the new environment.
return (ClosureAtom)new OrElseClosure(closureid,env,null);
}}
}
