/*
 * Rewrites the ItemCheck event of a ListView. apply binds its arguments under Kind through
 * MUtils.mmpat, and RaiseItemCheck tests the head of that binding first as an ApplyEventDecl form
 * and then as an ApplyEventCall form. Each form is accepted only when nothing follows its functor;
 * the chosen branch then applies the function bound to ListSymbol to a quoted list. Unlike Click,
 * both branches name ItemCheck-specific correction symbols.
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
  public class MSComctlLib_ListView_ItemCheck : ClosureAtom
  {
     /// <summary>
     /// The captured environment is stored as this.env and is the starting point of every apply.
     /// </summary>
     public MSComctlLib_ListView_ItemCheck(Environment env):base(env)
     {
     }

     public override Flowable apply(Compound args, Flowable exp, Globals globals)
     {
		 Environment env = null;
		// The returned environment must bind Kind, because RaiseItemCheck reads that variable
		// first.
		env = MUtils.mmpat(SymbolCatalog.Kind, args, this.env);
	 return RaiseItemCheck(env, globals);
     }


	 	#region Rule RaiseItemCheck 
	 public Flowable RaiseItemCheck(Environment  env, Globals  globals)
	 {
		// Only the head of the Kind binding is examined.
		Sexp target = env .lookupVariable(SymbolCatalog.Kind) . getHead();

		Flowable result = null;
		// An empty starting frame; a successful Finish step returns it unchanged.
		Frame frame = PairFrame.nil;

		// Order matters: a target that fits the declaration form never reaches the call test, and
		// one that fits neither gets Compound.nil.
		if((result = MatchItemCheckHead( target , frame, env, globals)) != KStream.theEmptyStream)
		{
			// The frame is adjoined before the lookup below, so ListSymbol is resolved in the
			// extended environment.
			env = env .adjoin((Frame)result . getHead());

	 // Declaration case, five items: DefaultRubyEventMigrationFun, "ItemCheck", the
	 // ItemCheckEventArgs type name, the ItemCheckEventHandler type name and
	 // RubyEventListViewItemCheckCorrection.
	 return   env.lookupVariable(SymbolCatalog.ListSymbol)   .apply( new QuotedAtom(SymbolCatalog.DefaultRubyEventMigrationFun) .crossCons( new QuotedAtom( new StringAtom("ItemCheck")) .crossCons( new QuotedAtom( new StringAtom("System.Windows.Forms.ItemCheckEventArgs")) .crossCons( new QuotedAtom( new StringAtom("System.Windows.Forms.ItemCheckEventHandler")) .crossCons( new QuotedAtom(SymbolCatalog.RubyEventListViewItemCheckCorrection) .crossCons(Compound.nil)))))  , null, globals);
	 }

		else  if((result = MatchItemCheckTail( target , frame, env, globals)) != KStream.theEmptyStream)
		{
			env = env .adjoin((Frame)result . getHead());

	 // Call case, three items: DefaultRubyCallEventFun, "ItemCheck" and
	 // RubyCallEventListViewItemCheckCorrection.
	 return   env.lookupVariable(SymbolCatalog.ListSymbol)   .apply( new QuotedAtom(SymbolCatalog.DefaultRubyCallEventFun) .crossCons( new QuotedAtom( new StringAtom("ItemCheck")) .crossCons( new QuotedAtom(SymbolCatalog.RubyCallEventListViewItemCheckCorrection) .crossCons(Compound.nil)))  , null, globals);
	 }

	 else 
		{
	 return   Compound.nil ;
		}

	 }

	#endregion

	 	#region Rule MatchItemCheckTail 
	 public Flowable MatchItemCheckTail(Sexp  exp, Frame  cframe, Environment  env, Globals  globals)
	 {
		// A non-null result is treated as a Compound, and its cdr, the items after the
		// ApplyEventCall functor, is passed on.
		if((exp = WfeHelper .wfeFunctorCheckExpression(exp, SymbolCatalog.ApplyEventCall)) != null)
		{
	 return   FinishItemCheckTail ( ((Compound)exp).cdr  , cframe, env, globals);
	 }
 else 
		{
	 return   KStream. theEmptyStream ;
		}
	 }

	#endregion

	 	#region Rule FinishItemCheckTail 
	 public Flowable FinishItemCheckTail(Compound  exp, Frame  cframe, Environment  env, Globals  globals)
  	{
	// Succeeds only when the cdr is Compound.nil; a call carrying any argument fails.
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

	 	#region Rule MatchItemCheckHead 
	 public Flowable MatchItemCheckHead(Sexp  exp, Frame  cframe, Environment  env, Globals  globals)
	 {
		// Same test as the tail rule, but against ApplyEventDecl.
		if((exp = WfeHelper .wfeFunctorCheckExpression(exp, SymbolCatalog.ApplyEventDecl)) != null)
		{
	 return   FinishItemCheckHead ( ((Compound)exp).cdr  , cframe, env, globals);
	 }
 else 
		{
	 return   KStream. theEmptyStream ;
		}
	 }

	#endregion

	 	#region Rule FinishItemCheckHead 
	 public Flowable FinishItemCheckHead(Compound  exp, Frame  cframe, Environment  env, Globals  globals)
  	{
	// An empty tail returns cframe; any extra item returns the empty stream, so RaiseItemCheck
	// falls through to the call pattern.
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
