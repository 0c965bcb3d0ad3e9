/*
 * Matches a two-part expression and binds its pieces into one frame. The first element must be an
 * AmpId form with exactly one argument; that argument is bound as EventName and the whole form as
 * Event. The rest must be exactly one AmpParamList form, whose arguments are bound as a segment
 * under Args. The steps are chained with flatmap through GenericInternalFunction callbacks that
 * come back into call by label: label 0 runs BindValue and label 1 runs MatchHead. execbody
 * registers the stream closures once per environment and then runs SetRaiseEvent on the bound
 * Event value.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using VbKeywordAtoms = Zenletia.VBUpgrade.TransformationAtoms.VbKeywordAtoms;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_mtq {
[Serializable]
public class ConjunctionConstructor : TypeConstructor
{
/// <summary>
/// Binds functor in env to a new instance; the constructor also registers that instance under
/// VbPredefinedStatement.
/// </summary>
public static Flowable DefineConjunction (SymbolAtom functor, Environment env, Globals globals)
{
return env.defineVariable (functor, new ConjunctionConstructor (env, globals));
}
public override void execbody (Environment env, Globals globals)
{
// Defines the closures only on the first run in an environment, so they are not defined again on
// later runs.
if (!env.IsInitialized()) 
{
env.defineMethod (VbSymbols.GetStr, new StreamClosure (0, env, globals));
env.defineMethod (VbSymbols.Lprint, new StreamClosure (1, env, globals));
env.defineMethod (VbSymbols.RenameArgsIfNecessary, new StreamClosure (2, env, globals));
env.defineMethod (VbSymbols.ToRes, new StreamClosure (4, env, globals));
}
// The one-element argument list (TRUE) is built on first use and kept in a shared static slot;
// forceAllSolutions makes every solution evaluate now rather than lazily.
MUtils.the_sexecuting (VbSymbols.SetRaiseEvent, env.lookupVariable (VbSymbols.Event)).apply (VbKeywordAtoms.CompoundSlot15 == null ? VbKeywordAtoms.CompoundSlot15 = new Compound (Globals.TRUE, Compound.nil) : VbKeywordAtoms.CompoundSlot15, null, globals).forceAllSolutions ();
}
public override Flowable match (Compound exp, Environment env, Globals globals)
{
Frame cframe = PairFrame.nil;
// An empty expression yields no matches. Otherwise the frame from the first element flows into
// MatchHead, which handles the rest through callback label 1.
if( !((object)exp == (object)Compound.nil) ) 
{
return EvaluateThenFlatten (exp.car,cframe,env,globals).flatmap (new GenericInternalFunction (this, 1, new object [] {exp.cdr,env,globals})
);
}
return KStream.theEmptyStream;
}
public Flowable MatchHead (Compound exp, Frame cframe, Environment env, Globals globals)
{
// Accepts only a list of exactly one item, so the whole matched expression has two elements.
if( !((object)exp == (object)Compound.nil) && (object)exp.cdr == (object)Compound.nil ) 
{
return MatchFunctorBody (exp.car,cframe,env,globals);
}
return KStream.theEmptyStream;
}
public Flowable MatchFunctorBody (Sexp exp, Frame cframe, Environment env, Globals globals)
{
// A non-null result is treated as a Compound whose cdr holds the AmpParamList arguments.
if( (exp = WfeHelper.wfeFunctorCheckExpression (exp,VbSymbols.AmpParamList)) != null ) 
{
return BindSegment (((Compound)(object)exp).cdr,cframe,env,globals);
}
return KStream.theEmptyStream;
}
public Flowable BindSegment (Compound exp, Frame cframe, Environment env, Globals globals)
{
return AddSegmentBinding (exp,exp,cframe,env,globals);
}
public Flowable AddSegmentBinding (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
// Wraps the whole argument list in a SegmentAtom bound to Args; the frame itself is returned as
// the result stream.
return cframe = cframe.addBinding (new Binding (VbSymbols.Args,new SegmentAtom (exp,Compound.nil)));
}
public Flowable EvaluateThenFlatten (Sexp exp, Frame cframe, Environment env, Globals globals)
{
// MatchSingleItem reassigns only its own parameter, so callback label 0 receives the original
// element and BindValue binds the whole AmpId form as Event.
return MatchSingleItem (exp,cframe,env,globals).flatmap (new GenericInternalFunction (this, 0, new object [] {exp,env,globals}));
}
public Flowable BindValue (Sexp exp, Frame cframe, Environment env, Globals globals)
{
cframe = cframe.addBinding (new Binding (VbSymbols.Event, exp));
return cframe;
}
public Flowable MatchSingleItem (Sexp exp, Frame cframe, Environment env, Globals globals)
{
if( (exp = WfeHelper.wfeFunctorCheckExpression (exp,VbSymbols.AmpId)) != null ) 
{
return BindSingleItem (((Compound)(object)exp).cdr,cframe,env,globals);
}
return KStream.theEmptyStream;
}
public Flowable BindSingleItem (Compound exp, Frame cframe, Environment env, Globals globals)
{
// Requires exactly one argument, e.g. (x) binds EventName to x; an empty list or (x y) yields no
// match.
if( !((object)exp == (object)Compound.nil) && (object)exp.cdr == (object)Compound.nil ) 
{
cframe = cframe.addBinding (new Binding (VbSymbols.EventName,exp.car));
return cframe;
}
return KStream.theEmptyStream;
}
/// <summary>
/// Runs the step named by the label given to GenericInternalFunction. state holds {expression, env,
/// globals} and arg is the frame produced so far.
/// </summary>
public override Flowable call (int label, Object [] state, Sexp arg)
{
Flowable result = null;
switch( label )
{
case 1:
result = MatchHead ((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
break;
case 0:
result = BindValue ((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
break;
}
return result;
}


/// <summary>
/// Sets the functor to AmpRaiseEvent, stores env and globals, and registers this instance under
/// VbPredefinedStatement.
/// </summary>
public ConjunctionConstructor (Environment e, Globals g) : base (VbSymbols.AmpRaiseEvent) {env = e;globals = g;type = VbSymbols.VbPredefinedStatement;e.defineVariable (VbSymbols.VbPredefinedStatement,this);}

}
}
