/*
 * A closure that, for a call with exactly one argument, binds that argument to x in a new frame
 * adjoined to its captured environment. It then calls the procedure found under :id with a
 * one-element list of the horizontal line fill name atom. That list is built on first use and
 * cached in FillStyleCache.SpareCompoundCacheA. Any other argument count throws.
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
	public class VBRUN_FillStyleConstants_vbHorizontalLine: ClosureAtom
	{
		public VBRUN_FillStyleConstants_vbHorizontalLine(Environment env):base(env){}
		override public Flowable apply(Compound args,Flowable exp, Globals globals){
			Environment env=null;
			Flowable t=BindArgument(args,env,globals);
			if(t==KStream.theEmptyStream)
			{throw new Exception("Map out the language");}
			else
			{
				// The frame from BindArgument must exist before this lookup, since the
				// empty-stream case has already thrown above.
				env=this.env.adjoin((Frame)t.getHead());
				Flowable applicator=env.lookupVariable(FillStyleStrings.LanguageSymbols.IdSymbol);
				Compound flowed2;
if(FillStyleStrings.FillStyleCache.SpareCompoundCacheA!=null)
					flowed2=FillStyleStrings.FillStyleCache.SpareCompoundCacheA;
				else
				{
					// Built only when SpareCompoundCacheA is null and stored at once, so every
					// later call reuses this list.
					flowed2= (Compound) new Compound(FillStyleStrings.FillStyleCache.HorizontalLineFillName,(Compound)Compound.nil);FillStyleStrings.FillStyleCache.SpareCompoundCacheA=flowed2;
				}
				return applicator.apply(flowed2,null,globals);
}
		}
		public Flowable BindArgument(Compound exp,Environment env, Globals globals){
			Frame alist=PairFrame.nil;
			// For example (a) yields a frame with x bound to a, while () and (a b) yield the empty
			// stream.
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
