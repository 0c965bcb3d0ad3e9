/*
 * Follows the same path as SHDocVw_WebBrowser_AddressBar, but with its own binder z11005 and its
 * own cached list xxxxx.m1008 holding z11007. The single argument is bound to xxxx.m1000 in a
 * frame adjoined to the captured environment. The xxxx.z11001 value is applied to the xxxx.z1983
 * result for that list, and the function so obtained is applied to a list holding the argument.
 */
using System;
using Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TIEpdWx_ubhSFBEZTUBUF_drarovel;

namespace Zenletia.VBUpgrade.Maps
{
	[Serializable()]
	public class SHDocVw_WebBrowser_AlignLeft : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public SHDocVw_WebBrowser_AlignLeft(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}
		
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment self = null;
			
			// self is still null here, but z11005 ignores it, so the binding depends only on args.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable _binds_ = z11005(args, self, globals);
			if(_binds_ == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				throw new Exception("Map out the language");
			}
			
			// From here on, lookups of xxxx.m1000 go through the new frame, which is how the
			// argument reaches the second apply.
			self = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) _binds_.getHead());
			
			// The first apply returns a callable Flowable that is applied again. m1008 is filled
			// by ?? on the first call and, being static, is shared by all instances.
			return self.lookupVariable(xxxx.z11001)
				     .apply(self.lookupVariable(xxxx.z1983)
				   	    .apply(xxxxx.m1008 ?? (xxxxx.m1008 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(xxxxx.z11007, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
				   	    .crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
				   	    null,
				   	    globals)
				     .apply(self.lookupVariable(xxxx.m1000)
				   	    .crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
				   	    null,
				   	    globals);
		}

		/// <summary>
		/// Exactly one element is required, meaning exp.cdr must be nil. A null exp passes the
		/// first test and then throws NullReferenceException at exp.cdr.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z11005(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp
			                                                              , Zenletia.Kablok.Runtime.evaluator.environments.Environment env
			                                                              , Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(xxxx.m1000, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return frame;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
	}
}
