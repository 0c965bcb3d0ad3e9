/*
 * Implements a one-argument callable for the evaluator. The argument is bound in a new frame on
 * top of the closure's environment, and the same environment variable is looked up and applied
 * three times in turn. The three results are then passed as one list to a result function. A call
 * with the wrong number of arguments throws before any lookup runs, and the constant expressions
 * are built once and kept in shared static slots.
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
	public class ListBar_ISSGroupsCollection : ClosureAtom
	{
		public ListBar_ISSGroupsCollection(Environment env) : 
				base(env)
		{
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			Flowable environment_results = this.BuildArgumentFrame(args, env, globals);
			// An empty stream from BuildArgumentFrame means the call did not have exactly one
			// argument.
			if (environment_results == KStream.theEmptyStream)
			{
				throw new Exception("Map out the language");
			}
			else
			{
				// The lookups below go through this extended environment, not through the
				// closure's original one.
				env = this.env.adjoin((Frame) environment_results.getHead());
				Flowable resultFunction = env.lookupVariable(GroupsCollectionMaps.xxxx.m412);
				Flowable intrinsicLookup = env.lookupVariable(GroupsCollectionMaps.xxxx.z1413);
				Compound intrinsicGroups = GroupsCollectionMaps.xxxxx.z1415;
				// This expression is built on the first call and stored back, so later calls reuse
				// the same two-element expression.
				if (intrinsicGroups == null)
				{
					intrinsicGroups = new Compound(GroupsCollectionMaps.xxxxx.z141, new Compound(GroupsCollectionMaps.xxxxx.m414, (Compound) Compound.nil));
					GroupsCollectionMaps.xxxxx.z1415 = intrinsicGroups;
				}
				Flowable intrinsicResult = intrinsicLookup.apply(intrinsicGroups, (Flowable) null, globals);
				Flowable inheritanceLookup = env.lookupVariable(GroupsCollectionMaps.xxxx.z1413);
				StringAtom inheritanceKey = GroupsCollectionMaps.xxxxx.m44;
				Flowable extenderFunction = env.lookupVariable(GroupsCollectionMaps.xxxx.m416);
				Compound extenderExpression = GroupsCollectionMaps.xxxxx.z1417;
				if (extenderExpression == null)
				{
					extenderExpression = new Compound(GroupsCollectionMaps.xxxxx.m46, (Compound) Compound.nil);
					GroupsCollectionMaps.xxxxx.z1417 = extenderExpression;
				}
				// This call runs before the type-map call on the final line, because C# evaluates
				// operands left to right. The inner extender call runs first, and its result
				// follows the key.
				Flowable inheritanceResult = inheritanceLookup.apply(inheritanceKey.crossCons(extenderFunction.apply(extenderExpression, (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
				Flowable typeMapsLookup = env.lookupVariable(GroupsCollectionMaps.xxxx.z1413);
				StringAtom typeMapsKey = GroupsCollectionMaps.xxxxx.m48;
				Flowable groupsFunction = env.lookupVariable(GroupsCollectionMaps.xxxx.m418);
				Compound groupsExpression = GroupsCollectionMaps.xxxxx.z1419;
				if (groupsExpression == null)
				{
					groupsExpression = new Compound(GroupsCollectionMaps.xxxxx.m414, (Compound) Compound.nil);
					GroupsCollectionMaps.xxxxx.z1419 = groupsExpression;
				}
				// The nested crossCons calls order the arguments as intrinsic result, inheritance
				// result, then type-map result.
				return resultFunction.apply(intrinsicResult.crossCons(inheritanceResult.crossCons(typeMapsLookup.apply(typeMapsKey.crossCons(groupsFunction.apply(groupsExpression, (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons((Flowable) Compound.nil))), (Flowable) null, globals);
			}
		}
		
		/// <summary>
		/// Only a one-element list is accepted. For args (a) it returns a frame binding the symbol
		/// to a; for () or (a b) it returns the empty stream.
		/// </summary>
		public Flowable BuildArgumentFrame(Compound exp, Environment env, Globals globals)
		{
			Frame keysym27 = PairFrame.nil;
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				keysym27 = keysym27.addBinding(new Binding(GroupsCollectionMaps.xxxx.z1385, (Flowable) exp.car));
				return keysym27;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
}
