/*
 * Works as a one-argument closure for the interpreter. It binds its single argument into a fresh
 * frame over the captured environment, then evaluates a nested call whose shape is fixed in code.
 * z1985 does the arity check and the binding. apply adjoins that frame and runs the call through
 * variables looked up in the new environment, caching literal lists in static fields of xxxxx on
 * first use.
 */
using System;
using Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TIEpdWx_ubhSFBEZTUBUF_drarovel;

namespace Zenletia.VBUpgrade.Maps
{
	[Serializable()]
	public class SHDocVw_WebBrowser : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public SHDocVw_WebBrowser(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}
		
		/// <summary>
		/// Throws when the argument list does not hold exactly one item; the exp parameter is never
		/// read.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Null is passed to z1985 only to fill the parameter, because z1985 reads neither its
			// env nor its globals parameter.
			Zenletia.Kablok.Runtime.evaluator.environments.Environment self = null;
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable _binds_ = z1985(args, self, globals);
			if(_binds_ == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				throw new Exception("Map out the language");
			}
			
			// Adjoins the one-binding frame to env, the environment given to the constructor, so
			// the lookups below go through the new frame and the captured environment.
			self = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) _binds_.getHead());
			
			// Builds a four-element list whose elements are each the xxxx.m988 value applied to a
			// literal list: (ACTIVEXTOINTRINSIC m708), (INHERITANCE, m990 result for
			// (_VbControlExtender_Intrinsic)), (TYPEMAPS, m992 result for (m708)) and (m994
			// z1995). That list is then passed to the xxxx.z1987 value. C# evaluates each receiver
			// before its arguments, so these calls run in the order written.
			return self.lookupVariable(xxxx.z1987)
				     .apply(self.lookupVariable(xxxx.m988)
				   	    .apply(xxxxx.z1989 ?? (xxxxx.z1989 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(xxxxx.z141, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(xxxxx.m708, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),
				   	           null,
				   	           globals)
				   	    .crossCons(self.lookupVariable(xxxx.m988)
				   	        .apply(xxxxx.m44
				   	                   .crossCons(self.lookupVariable(xxxx.m990)
				   	                       .apply(xxxxx.z1991 ?? (xxxxx.z1991 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(xxxxx.m46, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
				   	                              null,
				   	                              globals)
				   	                       .crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
				   	               null,
				   	               globals)
				   	        .crossCons(self.lookupVariable(xxxx.m988)
				   	            .apply(xxxxx.m48
				   	                       .crossCons(self.lookupVariable(xxxx.m992)
				   	                           .apply(xxxxx.z1993 ?? (xxxxx.z1993 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(xxxxx.m708, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
				   	                                  null,
				   	                                  globals)
				   	                           .crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
				   	                   null,
				   	                   globals)
				   	            .crossCons(self.lookupVariable(xxxx.m988)
				   	                .apply(xxxxx.m996 ?? (xxxxx.m996 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(xxxxx.m994, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(xxxxx.z1995, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),
				   	                       null,
				   	                       globals)
				   	                .crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),
				   	    null,
				   	    globals);
		}

		/// <summary>
		/// For (a) it returns a frame binding xxxx.m960 to a. For () or (a b) it returns
		/// KStream.theEmptyStream, which apply turns into the exception.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1985(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp
			                                                             , Zenletia.Kablok.Runtime.evaluator.environments.Environment env
			                                                             , Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// The cast throws InvalidCastException if the argument is not a Flowable.
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(xxxx.m960, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return frame;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
	}
}
