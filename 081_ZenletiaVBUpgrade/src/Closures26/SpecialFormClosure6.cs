/*
 * Rewrites a call's argument list according to which of four patterns this closure was built with.
 * Each pattern method checks that the arguments are exactly one element, and sometimes that the
 * element equals a fixed name atom. On a match it returns a frame; apply adjoins that frame to the
 * environment and computes the result from it. On a miss it returns the empty stream, and apply
 * falls back on the expression.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;using Zenletia.Kablok.Runtime.parser.sexpressions;using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;using Zenletia.Kablok.Runtime.evaluator;using Zenletia.Kablok.Runtime.evaluator.environments;using Zenletia.Kablok.Runtime.exceptions;using System;using System.Collections;using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;namespace Zenletia.VBUpgrade.Closures26
{
	 /// <summary>
	 /// Closure atom whose behaviour is picked by an integer id; getcopy carries that id over to a
	 /// copy bound to a new environment.
	 /// </summary>
	 [Serializable] public class SpecialFormClosure6:ClosureAtom
	{
		/// <summary>
		/// closureid selects the switch case in apply: 3, 2, 1 and 0 each pair one match method
		/// with one result method.
		/// </summary>
		public int closureid=0;public SpecialFormClosure6(int cid, Environment env,Globals globals):base(env)
{closureid=cid;}public override Flowable apply
(Compound args, Flowable exp, Globals globals)
	 {Flowable k=null;Flowable aux=null;bool control;switch(closureid)
{case 3: aux=MatchFirstConstant(args,env,globals);control=aux!=KStream.theEmptyStream;if
(control) {k=LookupFirstSymbol(env.adjoin((Frame)aux.getHead()),globals);}break;
// Case 2 accepts any single argument and binds it to ElseWordSymbol, so LookupBoundSymbol returns
// that argument: for args (x) the result is x.
case 2: aux=BindSymbolToArg(args,env,globals);control=aux!=KStream.theEmptyStream;if
(control) {k=LookupBoundSymbol(env.adjoin((Frame)aux.getHead()),globals);}break;
// Case 1 returns MeName only when the sole argument equals MdiFormName.
case 1: aux=MatchSecondConstant(args,env,globals);control=aux!=KStream.theEmptyStream;if
(control) {k=ReturnSecondLiteral(env.adjoin((Frame)aux.getHead()),globals);}break;
// On a failed match the result comes from exp: CallXOperatorSymbol gives the empty stream, any
// other symbol is returned unchanged, and a non-symbol throws OutOfTheLanguageException.
case 0: aux=MatchThirdConstant(args,env,globals);control=aux!=KStream.theEmptyStream;if
(control) {k=ReturnThirdLiteral(env.adjoin((Frame)aux.getHead()),globals);}break;}control=aux!=KStream.theEmptyStream;if
(!control) {control=exp!=WellKnownSymbols.CallXOperatorSymbol;if(!control){k=KStream.theEmptyStream;}else
{control=exp is SymbolAtom;if(control){k=exp;}else
{throw new OutOfTheLanguageException(exp);}}}return k;}public
 Flowable MatchFirstConstant(Compound exp, Environment env, Globals globals){Frame
 result=PairFrame.nil;if(!(exp==Compound.nil||exp.cdr!=
Compound.nil || !exp.car.equalp(VbUpgradeNameAtoms.FormName)))  { return 
(Flowable) result; } else  { return 
KStream.theEmptyStream; } } public Zenletia.Kablok.Runtime.evaluator.streams.
Flowable LookupFirstSymbol(Environment env, Globals globals) { return 
env.lookupVariable(WellKnownSymbols.CurrentModuleNameSymbol); } public Flowable BindSymbolToArg
(Compound exp, Environment env, Globals globals)
	{Frame result=PairFrame.nil;if(!(
exp==Compound.nil||(!(exp.cdr==Compound.nil))))
{result=result.addBinding(new Binding(WellKnownSymbols.ElseWordSymbol,
(Flowable)exp.car));return (Flowable)result;}else
{return (Flowable)KStream.theEmptyStream;}}public Flowable
 LookupBoundSymbol(Environment env, Globals globals)
	{return env.lookupVariable(WellKnownSymbols.ElseWordSymbol);}public Zenletia.
Kablok.Runtime.evaluator.streams.
Flowable MatchSecondConstant(Compound exp, Environment env, Globals globals) { 
// Matches only a one-element list whose element equals MdiFormName; the frame it returns holds no
// bindings.
Frame result=PairFrame.nil;if(!(exp==Compound.nil||exp.
cdr!=Compound.nil || !exp.car.equalp
(VbUpgradeNameAtoms.MdiFormName))) { return (Flowable) result; } else  { return 
KStream.theEmptyStream; } } public Zenletia.Kablok.Runtime.evaluator.streams.
Flowable ReturnSecondLiteral(Environment env, Globals globals) { return 
VbUpgradeNameAtoms.MeName; } public Zenletia.Kablok.Runtime.evaluator.streams.
Flowable MatchThirdConstant(Compound exp, Environment env, Globals globals) { 
// Tests the same FormName as MatchFirstConstant, but case 0 returns MeName where case 3 returns
// the current module name.
Frame result=PairFrame.nil;if(!(exp==Compound.nil||exp.
cdr!=Compound.nil || !exp.car.equalp
(VbUpgradeNameAtoms.FormName))) { return (Flowable) result; } else  { return 
KStream.theEmptyStream; } } public Flowable ReturnThirdLiteral(Environment env,
 Globals globals) { return VbUpgradeNameAtoms.MeName; } public
 override ClosureAtom getcopy(Environment env)
	{return new SpecialFormClosure6(closureid,env,null);}}}
