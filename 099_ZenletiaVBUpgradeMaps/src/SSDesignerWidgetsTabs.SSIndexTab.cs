/*
 * Maps two tab-control members onto closures for the runtime's evaluator. Each class accepts
 * exactly one argument, binds it in a fresh frame layered over its captured environment, and then
 * calls closures looked up in that environment. SSIndexTab builds three epair results and hands
 * them to extend. ActivePageFont resolves a member mapper and applies it to the bound value. Both
 * build their constant argument lists once and keep them in static fields of TabControlMappings,
 * so later calls share the same compounds.
 */
namespace Zenletia.VBUpgrade.Maps
{
	using System;
	using Zenletia.Kablok.Runtime;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.VBUpgrade.Maps.Literals;
	[Serializable]
	public class SSDesignerWidgetsTabs_SSIndexTab : ClosureAtom
	{
		public SSDesignerWidgetsTabs_SSIndexTab(Environment env) : base(env)
		{
		}

		/// <summary>
		/// Returns what extend gives back for a list of three epair results; an argument count
		/// other than one throws before any lookup happens.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment t_env = null;
			Flowable r_v = BindFirstArgument(args, t_env, globals);
			if (r_v == KStream.theEmptyStream)
			{
				throw new Exception("Map out the language");
			}
			else
			{
				// The binding frame sits over the captured env, so the argument symbol resolves
				// from the frame while extend, epair and the value closures come from the
				// enclosing environment.
				t_env = env.adjoin((Frame) r_v.getHead());
				Flowable omitted_1 = t_env.lookupVariable(TabControlSymbols.ExtendSymbol);
				Flowable omitted_2 = t_env.lookupVariable(TabControlSymbols.EpairSymbol);
				// Built only on the first call and stored back into the static field; every later
				// call reuses that same compound instead of allocating a new one.
				Compound omitted_3 = TabControlMappings.TabMappingCompound66 == null ? TabControlMappings.TabMappingCompound66 = new Compound(TabControlMappings.ActiveXToIntrinsicMarker, new Compound(TabControlMappings.TabControlTypeName, (Compound) Compound.nil)) : TabControlMappings.TabMappingCompound66;
				Flowable omitted_4 = omitted_2.apply(omitted_3, null, globals);
				Flowable omitted_5 = t_env.lookupVariable(TabControlSymbols.EpairSymbol);
				StringAtom omitted_6 = TabControlMappings.InheritanceMarker;
				Flowable omitted_7 = t_env.lookupVariable(TabControlSymbols.InheritanceValueSymbol);
				Compound omitted_8 = TabControlMappings.TabMappingCompound65 == null ? TabControlMappings.TabMappingCompound65 = new Compound(TabControlMappings.VbControlExtenderIntrinsicMarker, (Compound) Compound.nil) : TabControlMappings.TabMappingCompound65;
				// Applies the inheritance-value closure to a one-element list holding the extender
				// marker, then puts InheritanceMarker in front of that result to form the
				// two-element argument list for epair.
				Flowable omitted_9 = omitted_5.apply(omitted_6.crossCons(omitted_7.apply(omitted_8, null, globals).crossCons(Compound.nil)), null, globals);
				Flowable omitted_10 = t_env.lookupVariable(TabControlSymbols.EpairSymbol);
				StringAtom omitted_11 = TabControlMappings.TypeMapsMarker;
				Flowable omitted_12 = t_env.lookupVariable(TabControlSymbols.TypeMapsValueSymbol);
				Compound omitted_13 = TabControlMappings.TabMappingCompound64 == null ? TabControlMappings.TabMappingCompound64 = new Compound(TabControlMappings.TabControlTypeName, (Compound) Compound.nil) : TabControlMappings.TabMappingCompound64;
				// The three epair results are chained with crossCons and end in nil, so extend
				// receives them in the order ACTIVEXTOINTRINSIC mapping, inheritance, type maps.
				return omitted_1.apply(omitted_4.crossCons(omitted_9.crossCons(omitted_10.apply(omitted_11.crossCons(omitted_12.apply(omitted_13, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
			}
		}

		public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals)
		{
			Frame t_frame = PairFrame.nil;
			// Accepts only a one-element list: for (a) it binds a, while () or (a b) fall through
			// to the empty stream, which apply turns into an exception.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				t_frame = t_frame.addBinding(new Binding(TabControlSymbols.ArgumentSymbol, exp.car));
				return t_frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}

	[Serializable]
	public class SSDesignerWidgetsTabs_SSIndexTab_ActivePageFont : ClosureAtom
	{
		public SSDesignerWidgetsTabs_SSIndexTab_ActivePageFont(Environment env) : base(env)
		{
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment t_env = null;
			Flowable r_v = BindFirstArgument(args, t_env, globals);
			if (r_v == KStream.theEmptyStream)
			{
				throw new Exception("Map out the language");
			}
			else
			{
				t_env = env.adjoin((Frame) r_v.getHead());
				Flowable m_closure = t_env.lookupVariable(TabControlSymbols.PropertyMapperSymbol);
				Flowable m_closure_env = t_env.lookupVariable(TabControlSymbols.MemberLookupSymbol);
				Compound m_closure_arguments = TabControlMappings.TabMappingCompound63 == null ? TabControlMappings.TabMappingCompound63 = new Compound(TabControlMappings.ActivePageFontMemberName, (Compound) Compound.nil) : TabControlMappings.TabMappingCompound63;
				// Two-stage call: the member lookup result for the ActivePageFont name goes to the
				// property mapper, and the closure that mapper returns is then applied to a
				// one-element list holding the bound value.
				return m_closure.apply(m_closure_env.apply(m_closure_arguments, null, globals).crossAppend(Compound.nil), null, globals).apply(t_env.lookupVariable(TabControlSymbols.ValueArgumentSymbol).crossCons(Compound.nil), null, globals);
			}
		}

		public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals)
		{
			Frame t_frame = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				// Binds under ValueArgumentSymbol, the same symbol apply reads back when it passes
				// the value to the mapped closure.
				t_frame = t_frame.addBinding(new Binding(TabControlSymbols.ValueArgumentSymbol, exp.car));
				return t_frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
}
