/*
 * Rewrites the Click event of a ListView by matching one bound expression against two patterns and
 * passing a quoted argument list to the function bound to ListSymbol. apply binds its arguments
 * under Kind through MUtils.mmpat, then RaiseClick reads that binding and tries the ApplyEventDecl
 * pattern before the ApplyEventCall pattern. Each pattern is a Match method that checks the
 * functor and a Finish method that accepts only an empty argument tail; the first success chooses
 * the list.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.VBUpgrade.Maps.ControlMappings3;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Maps
{
  #region Compound Closure Atom
  [Serializable]		
  public class MSComctlLib_ListView_Click : ClosureAtom
  {
     /// <summary>
     /// The environment given here becomes this.env, the base from which apply builds each call's
     /// bindings.
     /// </summary>
     public MSComctlLib_ListView_Click(Environment env):base(env)
     {
     }

     public override Flowable apply(Compound args, Flowable exp, Globals globals)
     {
		 Environment env = null;
		// The returned environment must bind Kind, because RaiseClick reads that variable first.
		env = MUtils.mmpat(SymbolCatalog.Kind, args, this.env);
	 return RaiseClick(env, globals);
     }


	 	#region Rule RaiseClick 
	 public Flowable RaiseClick(Environment  env, Globals  globals)
	 {
		// Only the head of Kind's value is matched; anything after it is ignored here.
		Sexp target = env .lookupVariable(SymbolCatalog.Kind) . getHead();

		Flowable result = null;
		// The Finish methods hand this same frame back on success, so the match itself records no
		// bindings.
		Frame frame = PairFrame.nil;

		// The declaration pattern is tried first; a target that fits neither pattern gets
		// Compound.nil, not KStream.theEmptyStream.
		if((result = MatchClickHead( target , frame, env, globals)) != KStream.theEmptyStream)
		{
			// The adjoin must come before the ListSymbol lookup so that the lookup sees the
			// extended environment.
			env = env .adjoin((Frame)result . getHead());

	 // Declaration case: crossCons builds, from the right onto Compound.nil, the five-item list
	 // RubyEventListViewEvents, "Click", "System.EventArgs", "System.EventHandler",
	 // DefaultChangeRubyEventParamsToWfcEvent.
	 return   env.lookupVariable(SymbolCatalog.ListSymbol)   .apply( new QuotedAtom(SymbolCatalog.RubyEventListViewEvents) .crossCons( new QuotedAtom( new StringAtom("Click")) .crossCons( new QuotedAtom( new StringAtom("System.EventArgs")) .crossCons( new QuotedAtom( new StringAtom("System.EventHandler")) .crossCons( new QuotedAtom(SymbolCatalog.DefaultChangeRubyEventParamsToWfcEvent) .crossCons(Compound.nil)))))  , null, globals);
	 }

		else  if((result = MatchClickTail( target , frame, env, globals)) != KStream.theEmptyStream)
		{
			env = env .adjoin((Frame)result . getHead());

	 // Call case: a three-item list of DefaultRubyCallEventFun, "Click" and
	 // RubyCallEventDefaultCorrection.
	 return   env.lookupVariable(SymbolCatalog.ListSymbol)   .apply( new QuotedAtom(SymbolCatalog.DefaultRubyCallEventFun) .crossCons( new QuotedAtom( new StringAtom("Click")) .crossCons( new QuotedAtom(SymbolCatalog.RubyCallEventDefaultCorrection) .crossCons(Compound.nil)))  , null, globals);
	 }

	 else 
		{
	 return   Compound.nil ;
		}

	 }

	#endregion

	 	#region Rule MatchClickTail 
	 public Flowable MatchClickTail(Sexp  exp, Frame  cframe, Environment  env, Globals  globals)
	 {
		// A null result means the expression is not an ApplyEventCall form; otherwise its cdr, the
		// part after the functor, goes to the Finish step.
		if((exp = WfeHelper .wfeFunctorCheckExpression(exp, SymbolCatalog.ApplyEventCall)) != null)
		{
	 return   FinishClickTail ( ((Compound)exp).cdr  , cframe, env, globals);
	 }
 else 
		{
	 return   KStream. theEmptyStream ;
		}
	 }

	#endregion

	 	#region Rule FinishClickTail 
	 public Flowable FinishClickTail(Compound  exp, Frame  cframe, Environment  env, Globals  globals)
  	{
	// Only a call with no arguments matches; a tail of one or more items yields the empty stream.
	if(exp == Compound . nil )
	{
	 return   cframe ;
	}
 else 
	{
	 return   KStream. theEmptyStream ;
	}
	 }

	#endregion

	 	#region Rule MatchClickHead 
	 public Flowable MatchClickHead(Sexp  exp, Frame  cframe, Environment  env, Globals  globals)
	 {
		// Same check as the tail rule, but against the ApplyEventDecl functor.
		if((exp = WfeHelper .wfeFunctorCheckExpression(exp, SymbolCatalog.ApplyEventDecl)) != null)
		{
	 return   FinishClickHead ( ((Compound)exp).cdr  , cframe, env, globals);
	 }
 else 
		{
	 return   KStream. theEmptyStream ;
		}
	 }

	#endregion

	 	#region Rule FinishClickHead 
	 public Flowable FinishClickHead(Compound  exp, Frame  cframe, Environment  env, Globals  globals)
  	{
	// A declaration with any extra items after the functor fails here, and RaiseClick then tries
	// the call pattern.
	if(exp == Compound . nil )
	{
	 return   cframe ;
	}
 else 
	{
	 return   KStream. theEmptyStream ;
	}
	 }

	#endregion


   }
  #endregion
}
