/*
 * Acts as a callable map closure that accepts exactly one argument and binds it in a new frame
 * over its captured environment. It then calls the function bound to symbol m408 with a
 * one-element argument list built from z1409. The matched argument is bound in the frame but is
 * not itself passed to that function.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Maps {
	[Serializable]
	public class MSFlexGridLib_SelectionModeSettings_flexSelectionFree : ClosureAtom {
		public MSFlexGridLib_SelectionModeSettings_flexSelectionFree(Environment env ):base(env) {  }
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Environment e = null;
			Flowable h = MatchPattern(args, e, globals);
			if (h == KStream.theEmptyStream) throw new Exception("Map out the language");
			e = env.adjoin((Frame)h.getHead());
			Flowable function = e.lookupVariable(xxxx.m408);
			Compound functionArgs;
			
			// The argument list is built once and kept in a static field, so every later call on
			// any instance reuses the same Compound.
			if(xxxxx.m410 != null)
				functionArgs = xxxxx.m410;
			else
			{
				functionArgs =(new Compound(xxxxx.z1409, Compound.nil));
				xxxxx.m410 = functionArgs;
			}
			
			return function.apply(functionArgs , null, globals);
			
		}
		
		public Flowable MatchPattern(Compound exp, Environment env, Globals globals) {
			Frame f = PairFrame.nil;
			if(exp != Compound.nil && exp.cdr == Compound.nil) {
				f = f.addBinding(new Binding(xxxx.m370, (Flowable)exp.car));
				return f;
			}
			return KStream.theEmptyStream;
		}
	}
}
