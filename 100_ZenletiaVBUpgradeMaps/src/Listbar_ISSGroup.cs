/*
 * Maps the list-bar group interface by combining three entries into one call. After checking for a
 * single argument and binding it under m576, apply calls the function bound to m604 three times:
 * with an ActiveX-to-intrinsic pair, with an inheritance pair built from z1607's result, and with
 * a type-maps pair built from z1609's result. The three results are passed in that order as a
 * three-element list to the function bound to z1603, whose result is returned. Argument lists that
 * do not depend on call results are cached in static fields of ListBarSymbols3.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser;

namespace Zenletia.VBUpgrade.Maps
{
	
	[System.Serializable()]
	public class Listbar_ISSGroup : ClosureAtom
	{
		public Listbar_ISSGroup(Environment env) : base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment new_environment = null;
			Flowable main_Flowable = this.BindSingleArgument(args, new_environment, globals);
			if (main_Flowable == KStream.theEmptyStream)
			{
				//No match found
				throw new System.Exception("Map out the language");
			}
			else
			{
				new_environment = this.env.adjoin((Frame) main_Flowable.getHead());
			}
			// Resolved before the entries are built, but applied only at the end, once all three
			// entries exist.
			Flowable outer_function = new_environment.lookupVariable(ListBarSexpressions.xxxx.z1603);
			Flowable intrinsic_function = new_environment.lookupVariable(ListBarSexpressions.xxxx.m604);
			if (ListBarSexpressions.ListBarSymbols3.CachedExpression06 == null)
			{
				// The list (ActiveXToIntrinsicAtom ListBarGroupTypeAtom), built once and reused by
				// later calls.
				ListBarSexpressions.ListBarSymbols3.CachedExpression06 = new Compound(ListBarSexpressions.ListBarSymbols3.ActiveXToIntrinsicAtom, new Compound(ListBarSexpressions.ListBarSymbols3.ListBarGroupTypeAtom, (Compound) Compound.nil));
			}
			Flowable intrinsic_entry = intrinsic_function.apply(ListBarSexpressions.ListBarSymbols3.CachedExpression06, (Flowable) null, globals);
			// Same symbol as intrinsic_function, looked up again in the same environment.
			Flowable inheritance_function = new_environment.lookupVariable(ListBarSexpressions.xxxx.m604);
			Flowable extender_function = new_environment.lookupVariable(ListBarSexpressions.xxxx.z1607);
			if (ListBarSexpressions.ListBarSymbols3.CachedExpression05 == null)
			{
				ListBarSexpressions.ListBarSymbols3.CachedExpression05 = new Compound(ListBarSexpressions.ListBarSymbols3.VbControlExtenderAtom, (Compound) Compound.nil);
			}
			// extender_function's result is wrapped as a one-element list with InheritanceAtom
			// consed in front, so m604 receives (InheritanceAtom extender-result).
			Flowable inheritance_entry = inheritance_function.apply(ListBarSexpressions.ListBarSymbols3.InheritanceAtom.crossCons(extender_function.apply(ListBarSexpressions.ListBarSymbols3.CachedExpression05, (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
			Flowable typemaps_function = new_environment.lookupVariable(ListBarSexpressions.xxxx.m604);
			Flowable group_function = new_environment.lookupVariable(ListBarSexpressions.xxxx.z1609);
			if (ListBarSexpressions.ListBarSymbols3.CachedExpression04 == null)
			{
				ListBarSexpressions.ListBarSymbols3.CachedExpression04 = new Compound(ListBarSexpressions.ListBarSymbols3.ListBarGroupTypeAtom, (Compound) Compound.nil);
			}
			// Same pattern as the inheritance entry: m604 receives (TypeMapsAtom group-result),
			// where group_function was given the list (ListBarGroupTypeAtom).
			Flowable typemaps_entry = typemaps_function.apply(ListBarSexpressions.ListBarSymbols3.TypeMapsAtom.crossCons(group_function.apply(ListBarSexpressions.ListBarSymbols3.CachedExpression04, (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
			// Builds (intrinsic_entry inheritance_entry typemaps_entry) from right to left with
			// crossCons. The entries were computed earlier in intrinsic, inheritance, type-maps
			// order, so any side effects of those calls happen in that order.
			return outer_function.apply(intrinsic_entry.crossCons(inheritance_entry.crossCons(typemaps_entry.crossCons((Flowable) Compound.nil))), (Flowable) null, globals);
		}
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame last_frame = PairFrame.nil;
			//This pattern can parse the given expression!
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				// Binds the only argument under m576, where the style constants use x.
				last_frame = last_frame.addBinding(new Binding(ListBarSexpressions.xxxx.m576, (Flowable) exp.car));
				return last_frame;
			}
			//No more patterns, to match the given expression!
			return KStream.theEmptyStream;
		}
	}
}
