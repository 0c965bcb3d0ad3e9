/*
 * A callable closure that takes exactly one argument and binds it to x over its captured
 * environment. It then returns the result of applying :id from that environment to a one-element
 * list. That list holds xxxxx.m752 and is built on the first call, then cached in xxxxx.z1753.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.primitives;
using Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjc_PMFEspqDpotubout_drarovel;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Maps
{
	[Serializable()]
	public class MSFlexGridLib_OLEDropConstants_flexOLEDropManual:ClosureAtom
	{
		public MSFlexGridLib_OLEDropConstants_flexOLEDropManual(Environment env):base(env)
		{
		}
		public override Flowable  apply(Compound args, Flowable exp, Globals globals)
		{
			Environment lenv = default(Environment);
			
			// bindArguments does not read lenv, which is still null here. A wrong argument count
			// returns the empty stream and triggers the exception.
			Flowable tuple = bindArguments(args, lenv, globals);
			if (tuple == KStream.theEmptyStream)
			{
				throw new Exception("Map out the language");
			}
			lenv = env.adjoin((Frame) tuple.getHead());
			Flowable id = lenv.lookupVariable(Symbols.idSymbol);
			// The first call creates the list (xxxxx.m752) and stores it, and later calls reuse
			// that same Compound.
			Compound idSegment = xxxxx.z1753;
			if (idSegment == null)
			{
				idSegment = new Compound(xxxxx.m752, Compound.nil);
				xxxxx.z1753 = idSegment;
			}
			return id.apply(idSegment, null, globals);
		}
		
		/// <summary>
		/// Only a non-nil list whose cdr is nil passes: (a) binds x to a, while () or (a b) give
		/// theEmptyStream.
		/// </summary>
		public Flowable bindArguments(Compound exp, Environment env, Globals globals)
		{
			Frame augment = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				augment = augment.addBinding(new Binding(Symbols.xSymbol, exp.car));
				return augment;
			}
			return KStream.theEmptyStream;
		}
	}
}
