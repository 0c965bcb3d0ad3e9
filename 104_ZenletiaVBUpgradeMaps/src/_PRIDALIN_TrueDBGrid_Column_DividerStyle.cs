/*
 * Evaluates one of several numbered expression bodies for a closure atom in the Kablok runtime.
 * The label passed to ifmethod picks the body. Each body looks up functions by symbol in the given
 * environment and applies them to argument lists built by chaining crossCons onto Compound.nil.
 * Two labels hand off to helper methods of the same class, and constant one-element lists are
 * built on first use and kept in shared fields.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps
{
	[System.Serializable()]
	public partial class _PRIDALIN_TrueDBGrid_Column_DividerStyle : ClosureAtom
	{
		/// <summary>
		/// Only labels 249 through 254 are handled; any other label leaves result null, which is
		/// returned as is.
		/// </summary>
		public override Flowable ifmethod (int label,Environment env,Globals globals)
			{
			Flowable result = null;
			switch (label)
				{
				case 253 :	
					// Applies z15565 to two arguments: a nested m5566 combination built around
					// z15567 applied to m5444, and the value from z18733. C# evaluates each callee
					// lookup before its arguments, left to right, so inner applications finish
					// before outer ones.
					result=env.lookupVariable(xxxx.z15565).apply(env.lookupVariable(xxxx.m5566).apply(env.lookupVariable(xxxx.m5566).apply(env.lookupVariable(xxxx.z15567).apply(env.lookupVariable(xxxx.m5444).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(xxxx.m5568).apply((xxxxx.z18639 ?? (xxxxx.z18639 = new Compound(xxxxx.m8638,Compound.nil))),null,globals).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(xxxx.m5568).apply((xxxxx.m5626 ?? (xxxxx.m5626 = new Compound(xxxxx.z11129,Compound.nil))),null,globals).crossCons(Compound.nil)),null,globals).crossCons(z18733(env,globals).crossCons(Compound.nil)),null,globals);
					break;
				case 254 :	
					// Calls m5682 with an empty argument list.
					result=env.lookupVariable(xxxx.m5682).apply(Compound.nil,null,globals);
					break;
				case 251 :	
					// Hands this label entirely to m8716 in the same class.
					result=m8716(env,globals);
					break;
				case 252 :	
					// The first argument to z15565 is the same expression that label 250 returns.
					// The second is z15623 applied to a z15723 result combined with m5506.
					result=env.lookupVariable(xxxx.z15565).apply(env.lookupVariable(xxxx.m5566).apply(env.lookupVariable(xxxx.m5566).apply(env.lookupVariable(xxxx.z15621).apply(env.lookupVariable(xxxx.m5566).apply(env.lookupVariable(xxxx.z15643).crossCons(env.lookupVariable(xxxx.m5568).apply((xxxxx.z15625 ?? (xxxxx.z15625 = new Compound(xxxxx.m2330,Compound.nil))),null,globals).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(xxxx.z15623).apply(env.lookupVariable(xxxx.m5624).apply(Compound.nil,null,globals).crossCons(env.lookupVariable(xxxx.m5604).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(xxxx.m5568).apply((xxxxx.z18639 ?? (xxxxx.z18639 = new Compound(xxxxx.m8638,Compound.nil))),null,globals).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(xxxx.m5568).apply((xxxxx.m5626 ?? (xxxxx.m5626 = new Compound(xxxxx.z11129,Compound.nil))),null,globals).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(xxxx.z15623).apply(env.lookupVariable(xxxx.z15723).apply(env.lookupVariable(xxxx.z15587).apply(env.lookupVariable(xxxx.m5720).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(xxxx.z15587).apply((xxxxx.z18693 ?? (xxxxx.z18693 = new Compound(xxxxx.m8692,Compound.nil))),null,globals).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(xxxx.m5506).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals);
					break;
				case 249 :	
					result=z18659(env,globals);
					break;
				case 250 :	
					// Each ?? assignment builds its constant list only while the cache field is
					// null, so later evaluations reuse the same Compound instance.
					result=env.lookupVariable(xxxx.m5566).apply(env.lookupVariable(xxxx.m5566).apply(env.lookupVariable(xxxx.z15621).apply(env.lookupVariable(xxxx.m5566).apply(env.lookupVariable(xxxx.z15643).crossCons(env.lookupVariable(xxxx.m5568).apply((xxxxx.z15625 ?? (xxxxx.z15625 = new Compound(xxxxx.m2330,Compound.nil))),null,globals).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(xxxx.z15623).apply(env.lookupVariable(xxxx.m5624).apply(Compound.nil,null,globals).crossCons(env.lookupVariable(xxxx.m5604).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(xxxx.m5568).apply((xxxxx.z18639 ?? (xxxxx.z18639 = new Compound(xxxxx.m8638,Compound.nil))),null,globals).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(xxxx.m5568).apply((xxxxx.m5626 ?? (xxxxx.m5626 = new Compound(xxxxx.z11129,Compound.nil))),null,globals).crossCons(Compound.nil)),null,globals);
					break;
				}
			return result;
		}
	}
}
