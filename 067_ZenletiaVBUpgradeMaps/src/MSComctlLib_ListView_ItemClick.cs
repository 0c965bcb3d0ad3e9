/*
 * Rewrites the ItemClick event of a ListView. apply binds its arguments under Kind through
 * MUtils.mmpat, and RaiseItemClick matches the head of that binding first as an ApplyEventDecl
 * form and then as an ApplyEventCall form. Each form must have nothing after its functor. A
 * declaration passes only the single symbol RubyEventListViewItemClick, while a call passes the
 * generic call function with the event name and a no-argument correction.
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
  public class MSComctlLib_ListView_ItemClick : ClosureAtom
  {
     /// <summary>
     /// The environment given here is kept as this.env and is extended on every apply.
     /// </summary>
     public MSComctlLib_ListView_ItemClick(Environment env):base(env)
     {
     }

     public override Flowable apply(Compound args, Flowable exp, Globals globals)
     {
		 Environment env = null;
		// The returned environment must bind Kind, because RaiseItemClick reads that variable
		// first.
		env = MUtils.mmpat(SymbolCatalog.Kind, args, this.env);
	 return RaiseItemClick(env, globals);
     }


	 	#region Rule RaiseItemClick 
	 public Flowable RaiseItemClick(Environment  env, Globals  globals)
	 {
		// Only the head of the Kind binding is matched.
		Sexp target = env .lookupVariable(SymbolCatalog.Kind) . getHead();

		Flowable result = null;
		// Stays empty; a successful Finish step returns this same frame.
		Frame frame = PairFrame.nil;

		// The declaration form is checked before the call form; a target that fits neither gets
		// Compound.nil.
		if((result = MatchItemClickHead( target , frame, env, globals)) != KStream.theEmptyStream)
		{
			// This adjoin has to come before ListSymbol is looked up.
			env = env .adjoin((Frame)result . getHead());

	 // Unlike Click and ItemCheck, this list has a single item, with no event name or type names.
	 return   env.lookupVariable(SymbolCatalog.ListSymbol)   .apply( new QuotedAtom(SymbolCatalog.RubyEventListViewItemClick) .crossCons(Compound.nil)  , null, globals);
	 }

		else  if((result = MatchItemClickTail( target , frame, env, globals)) != KStream.theEmptyStream)
		{
			env = env .adjoin((Frame)result . getHead());

	 // Call case: DefaultRubyCallEventFun, "ItemClick" and RubyCallEventNoArgsCorrection.
	 return   env.lookupVariable(SymbolCatalog.ListSymbol)   .apply( new QuotedAtom(SymbolCatalog.DefaultRubyCallEventFun) .crossCons( new QuotedAtom( new StringAtom("ItemClick")) .crossCons( new QuotedAtom(SymbolCatalog.RubyCallEventNoArgsCorrection) .crossCons(Compound.nil)))  , null, globals);
	 }

	 else 
		{
	 return   Compound.nil ;
		}

	 }

	#endregion

	 	#region Rule MatchItemClickTail 
	 public Flowable MatchItemClickTail(Sexp  exp, Frame  cframe, Environment  env, Globals  globals)
	 {
		// A null result means the expression is not an ApplyEventCall form; otherwise the items
		// after the functor go to the Finish step.
		if((exp = WfeHelper .wfeFunctorCheckExpression(exp, SymbolCatalog.ApplyEventCall)) != null)
		{
	 return   FinishItemClickTail ( ((Compound)exp).cdr  , cframe, env, globals);
	 }
 else 
		{
	 return   KStream. theEmptyStream ;
		}
	 }

	#endregion

	 	#region Rule FinishItemClickTail 
	 public Flowable FinishItemClickTail(Compound  exp, Frame  cframe, Environment  env, Globals  globals)
  	{
	// Only an empty tail matches; an ItemClick call written with arguments yields the empty
	// stream.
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

	 	#region Rule MatchItemClickHead 
	 public Flowable MatchItemClickHead(Sexp  exp, Frame  cframe, Environment  env, Globals  globals)
	 {
		// Same test, against ApplyEventDecl.
		if((exp = WfeHelper .wfeFunctorCheckExpression(exp, SymbolCatalog.ApplyEventDecl)) != null)
		{
	 return   FinishItemClickHead ( ((Compound)exp).cdr  , cframe, env, globals);
	 }
 else 
		{
	 return   KStream. theEmptyStream ;
		}
	 }

	#endregion

	 	#region Rule FinishItemClickHead 
	 public Flowable FinishItemClickHead(Compound  exp, Frame  cframe, Environment  env, Globals  globals)
  	{
	// An extra item after the functor fails here, and RaiseItemClick then tries the call form.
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
