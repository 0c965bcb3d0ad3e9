/*
 * Implements a one-argument callable that binds its argument and builds a count request from a
 * cached constant expression. It then applies a looked-up function in two steps: first to the
 * count result, then to the bound argument. A wrong number of arguments raises an exception.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using GroupsCollectionMaps = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTMjtuCbs_JTTHspvqtDpmmfdujpo_drarovel;

namespace Zenletia.VBUpgrade.Maps
{
	[System.Serializable]
	public class ListBar_ISSGroupsCollection_Count : ClosureAtom
	{
		public ListBar_ISSGroupsCollection_Count(Environment env) : 
				base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			Flowable environment_results = this.BuildArgumentFrame(args, env, globals);
			if (environment_results == KStream.theEmptyStream)
			{
				throw new Exception("Map out the language");
			}
			else
			{
				env = this.env.adjoin((Frame) environment_results.getHead());
				Flowable resultFunction = env.lookupVariable(GroupsCollectionMaps.xxxx.m424);
				Flowable countLookup = env.lookupVariable(GroupsCollectionMaps.xxxx.m408);
				Compound countExpression = GroupsCollectionMaps.xxxxx.m426;
				// This expression is created on the first call and kept in the shared static slot
				// for reuse.
				if (countExpression == null)
				{
					countExpression = new Compound(GroupsCollectionMaps.xxxxx.z1425, (Compound) Compound.nil);
					GroupsCollectionMaps.xxxxx.m426 = countExpression;
				}
				// The first apply returns a value that is itself applied. The second call's
				// argument list holds the value that BuildArgumentFrame bound, read back through
				// the same symbol.
				return resultFunction.apply(countLookup.apply(countExpression, (Flowable) null, globals).crossAppend((Flowable) Compound.nil), (Flowable) null, globals).apply(env.lookupVariable(GroupsCollectionMaps.xxxx.z1423).crossCons((Flowable) Compound.nil), (Flowable) null, globals);
			}
		}
		
		public Flowable BuildArgumentFrame(Compound exp, Environment env, Globals globals)
		{
			Frame keysym28 = PairFrame.nil;
			// Exactly one argument is required; any other count returns the empty stream, which
			// tells apply to throw.
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				keysym28 = keysym28.addBinding(new Binding(GroupsCollectionMaps.xxxx.z1423, (Flowable) exp.car));
				return keysym28;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
}
