/*
 * A closure that, called with exactly one argument, binds it as x, extends its captured
 * environment with that frame and calls the :id procedure. It passes that procedure a one-element
 * list of the solid fill name atom. Its symbols and atoms come from FillStyleStrings rather than
 * DrawingStyleTables. The list is built once and cached, and any other argument count throws.
 */
namespace Zenletia.VBUpgrade.Maps{
	using System;
	
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	[Serializable()]
	public class VBRUN_FillStyleConstants_vbFsSolid: ClosureAtom
	{
		public VBRUN_FillStyleConstants_vbFsSolid(Environment env):base(env){}
		override public Flowable apply(Compound args,Flowable exp, Globals globals){
			Environment env=null;
			Flowable t=BindArgument(args,env,globals);
			if(t==KStream.theEmptyStream)
			{throw new Exception("Map out the language");}
			else
			{
				env=this.env.adjoin((Frame)t.getHead());
				Flowable applicator=env.lookupVariable(FillStyleStrings.LanguageSymbols.IdSymbol);
				Compound flowed2;
// The SpareCompoundCacheC slot holds this list alone; the transparent and horizontal-line closures
// use slots B and A, so the slots never overwrite each other.
if(FillStyleStrings.FillStyleCache.SpareCompoundCacheC!=null)
					flowed2=FillStyleStrings.FillStyleCache.SpareCompoundCacheC;
				else
				{
					flowed2= (Compound) new Compound(FillStyleStrings.FillStyleCache.SolidFillName,(Compound)Compound.nil);FillStyleStrings.FillStyleCache.SpareCompoundCacheC=flowed2;
				}
				return applicator.apply(flowed2,null,globals);
}
		}
		public Flowable BindArgument(Compound exp,Environment env, Globals globals){
			Frame alist=PairFrame.nil;
			// Exactly one argument passes: (7) binds x to 7, while () or (7 8) return the empty
			// stream and make apply throw.
			if(!(exp==Compound.nil || exp.cdr!=Compound.nil))
			{alist=alist.addBinding(
				new Binding(FillStyleStrings.LanguageSymbols.XSymbol,
				(Flowable)exp.car));
				return alist;
			}
				else
				{
				return KStream.theEmptyStream;
			}
		}
	}
}
