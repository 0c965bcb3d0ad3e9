/*
 * Defines a type constructor that registers itself in an environment and matches compound
 * expressions by binding their parts into a frame. The constructor stores the instance under its
 * type symbol, and Define also stores it under the given functor. On first execution two setup
 * closures are installed as methods. Matching binds the expression's head to one symbol and its
 * remaining tail, as a segment, to another.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_pofssps_hpup_mtq    
 {
	[Serializable]	
	public class ConditionalTypeConstructor:TypeConstructor
	{
		public static Flowable Define(SymbolAtom functor,Environment env,Globals globals)
	      {
			return env.defineVariable(functor,new ConditionalTypeConstructor(env,globals));
	      }

		public override void execbody(Environment env,Globals globals)
		{
			// Guarding on initialization installs the closures only once per environment.
			if(!env.IsInitialized()) //first time we see this function
			{
				env.defineMethod(Symbols.m91474,new SetupClosure(0,env,globals));
				env.defineMethod(Symbols.m91478,new SetupClosure(1,env,globals));
			}
		}

	   public override Flowable match(Compound exp,Environment env,Globals globals)
	   {
		Frame cframe=PairFrame.nil;
		// An empty expression produces no bindings and yields the empty stream.
		if(!(exp==Compound.nil))
		{
		    cframe=cframe.addBinding(new Binding(Symbols.z191691,
			     exp.car));
		    exp=exp.cdr;
		 }
		else return KStream.theEmptyStream;
		 // For (a b c), a is bound to z191691 and the segment (b c) to m91632.
		 return BindSegment(exp,exp,cframe,env,globals);
	   }

	   public Flowable BindSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
	    {
		 // The extended frame itself is returned as the match result.
		 return cframe=cframe.addBinding(new Binding(Symbols.m91632,
		      new SegmentAtom(exp, Compound.nil)));

	    }

	   public ConditionalTypeConstructor(Environment e,Globals g):base(Symbols.z191709)
	        {
			env=e;
			globals=g;
			type=Symbols.z191769;
			e.defineVariable(Symbols.z191769,this); 
		}

	}
}
