/*
 * Five closure atoms, one for each of TabIndex, IndexSelected, OptionValue, Enabled and
 * BevelColorFace, each check that they got exactly one argument and pass it through a mapping
 * function found in their environment. Each class's apply calls its Bind method to turn the
 * argument list into a frame that binds ESymbol to the single argument. It then adjoins that frame
 * to the inherited env and calls a mapping function in two curried steps: first with Segment
 * applied to a cached one-atom target list, then with the bound argument. Four classes look up
 * StandardFieldOptions as the mapping function, and BevelColorFace looks up MapColorProp. The
 * target lists live in static fields of UpgradeMappingTable, so they are built on first use and
 * shared by later calls. Any argument count other than one makes apply throw.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.VBUpgrade.Maps;


namespace Zenletia.VBUpgrade.Maps
{
	/// <summary> 
	/// Upgrade time using objects instead of strings.
	/// </summary>
	[Serializable()]
	public class SSDataWidgets_B_SSDBOptSet_TabIndex : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Passes the environment to the ClosureAtom base; apply later adjoins its argument frame
		/// onto the inherited env, not onto anything passed at call time.
		/// </summary>
		public SSDataWidgets_B_SSDBOptSet_TabIndex(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
		{
		}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// newEnv stays null until the argument frame exists, so the env parameter that
			// BindTabIndexArgument receives is null.
			Zenletia.Kablok.Runtime.evaluator.environments.Environment newEnv = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable mapResult = this.BindTabIndexArgument (args, newEnv, globals);
			// The empty stream marks a wrong argument count, e.g. () or (a b); such calls stop
			// here with an exception and never reach the mapping function.
			if (mapResult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				throw new System.Exception("Map out the language");
			// The head of the returned frame is cast to Frame and adjoined to the inherited env.
			// The ESymbol lookup below therefore sees the caller's argument, while
			// StandardFieldOptions and Segment, which that frame does not bind, must resolve
			// through env.
			newEnv = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)mapResult.getHead());
			// Evaluated inside out: TabIndexTargetList is built once as the one-element list
			// (TabIndexTargetAtom) and stored through ??=. Segment is applied to it, and nil is
			// crossAppended to the result. StandardFieldOptions is applied to that list, and the
			// function it returns is applied to a one-element list of ESymbol's value. For args
			// (x), that last call receives (x).
			return newEnv.lookupVariable(SymbolAtomCatalog.StandardFieldOptions).apply(newEnv.lookupVariable(SymbolAtomCatalog.Segment).apply(UpgradeMappingTable.TabIndexTargetList??(UpgradeMappingTable.TabIndexTargetList=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeMappingTable.TabIndexTargetAtom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).apply(newEnv.lookupVariable(SymbolAtomCatalog.ESymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		/// <summary>
		/// Returns a frame binding ESymbol to the sole element of exp when exp has exactly one
		/// element, and the shared empty stream otherwise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTabIndexArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)			
		{
			// Starts from the empty PairFrame, so a successful result holds exactly one binding.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// True only when exp is non-empty and its cdr is nil, that is, exactly one element:
			// (x) passes, () fails the first test, and (x y) fails the second.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// The frame returned by addBinding is the one kept and returned; it goes back as a
				// Flowable, and apply recovers it with getHead and a cast.
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtomCatalog.ESymbol, exp.car));
				return frame;
			}
			else
			{
				// apply compares the result with this same static instance using ==, so this exact
				// object must come back on failure.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	}

	/// <summary> 
	/// Upgrade time using objects instead of strings.
	/// </summary>
	[Serializable()]
	public class SSDataWidgets_B_SSDBOptSet_IndexSelected : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Built the same way as the TabIndex closure; the env given here is the one apply extends.
		/// </summary>
		public SSDataWidgets_B_SSDBOptSet_IndexSelected(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
		{
		}
		/// <summary>
		/// Same steps as the TabIndex apply; only the target list and atom given to Segment differ.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment newEnv = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable mapResult = this.BindIndexSelectedArgument (args, newEnv, globals);
			// Zero arguments or more than one end here with an exception.
			if (mapResult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				throw new System.Exception("Map out the language");
			newEnv = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)mapResult.getHead());
			// IndexSelectedTargetList is created on the first call and reused afterwards. For args
			// (3), ESymbol is bound to 3 and the final call receives (3).
			return newEnv.lookupVariable(SymbolAtomCatalog.StandardFieldOptions).apply(newEnv.lookupVariable(SymbolAtomCatalog.Segment).apply(UpgradeMappingTable.IndexSelectedTargetList??(UpgradeMappingTable.IndexSelectedTargetList=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeMappingTable.IndexSelectedTargetAtom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).apply(newEnv.lookupVariable(SymbolAtomCatalog.ESymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		/// <summary>
		/// Accepts exactly one argument, by the same rule as BindTabIndexArgument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindIndexSelectedArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)			
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// (a) passes; () and (a b) both fall to the empty stream.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtomCatalog.ESymbol, exp.car));
				return frame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	}

	/// <summary> 
	/// Upgrade time using objects instead of strings.
	/// </summary>
	[Serializable()]
	public class SSDataWidgets_B_SSDBOptSet_OptionValue : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Built the same way as the TabIndex closure; apply extends the env given here.
		/// </summary>
		public SSDataWidgets_B_SSDBOptSet_OptionValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
		{
		}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment newEnv = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable mapResult = this.BindOptionValueArgument (args, newEnv, globals);
			// A wrong argument count is reported by throwing, not by returning an empty result.
			if (mapResult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				throw new System.Exception("Map out the language");
			newEnv = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)mapResult.getHead());
			// Uses the OptionValue target list and atom, cached on first use, with
			// StandardFieldOptions as the mapping function; the argument travels as a one-element
			// list.
			return newEnv.lookupVariable(SymbolAtomCatalog.StandardFieldOptions).apply(newEnv.lookupVariable(SymbolAtomCatalog.Segment).apply(UpgradeMappingTable.OptionValueTargetList??(UpgradeMappingTable.OptionValueTargetList=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeMappingTable.OptionValueTargetAtom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).apply(newEnv.lookupVariable(SymbolAtomCatalog.ESymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		/// <summary>
		/// Returns a one-binding frame for a single argument, and the shared empty stream for any
		/// other count.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOptionValueArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)			
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtomCatalog.ESymbol, exp.car));
				return frame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	}

	/// <summary> 
	/// Upgrade time using objects instead of strings.
	/// </summary>
	[Serializable()]
	public class SSDataWidgets_B_SSDBOptSet_Enabled : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Built the same way as the TabIndex closure; apply extends the env given here.
		/// </summary>
		public SSDataWidgets_B_SSDBOptSet_Enabled(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
		{
		}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment newEnv = null;
			// newEnv is still null at this point, so the env parameter of BindEnabledArgument is
			// null.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable mapResult = this.BindEnabledArgument (args, newEnv, globals);
			if (mapResult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				throw new System.Exception("Map out the language");
			newEnv = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)mapResult.getHead());
			// Same two-step call as the other StandardFieldOptions closures, with
			// EnabledTargetList built from EnabledTargetAtom on first use.
			return newEnv.lookupVariable(SymbolAtomCatalog.StandardFieldOptions).apply(newEnv.lookupVariable(SymbolAtomCatalog.Segment).apply(UpgradeMappingTable.EnabledTargetList??(UpgradeMappingTable.EnabledTargetList=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeMappingTable.EnabledTargetAtom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).apply(newEnv.lookupVariable(SymbolAtomCatalog.ESymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindEnabledArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)			
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Requires exactly one argument; its value becomes the ESymbol binding.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtomCatalog.ESymbol, exp.car));
				return frame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	}

	/// <summary> 
	/// Upgrade time using objects instead of strings.
	/// </summary>
	[Serializable()]
	public class SSDataWidgets_B_SSDBOptSet_BevelColorFace : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Built the same way as the other closures; apply extends the env given here.
		/// </summary>
		public SSDataWidgets_B_SSDBOptSet_BevelColorFace(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
		{
		}
		/// <summary>
		/// Same argument check and frame setup as the other four closures; only the mapping
		/// function looked up differs.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment newEnv = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable mapResult = this.BindBevelColorFaceArgument (args, newEnv, globals);
			if (mapResult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				throw new System.Exception("Map out the language");
			newEnv = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)mapResult.getHead());
			// Unlike the other four closures, this one looks up MapColorProp rather than
			// StandardFieldOptions. The Segment step over the cached BevelColorFace target list
			// and the final one-element argument list are built the same way.
			return newEnv.lookupVariable(SymbolAtomCatalog.MapColorProp).apply(newEnv.lookupVariable(SymbolAtomCatalog.Segment).apply(UpgradeMappingTable.BevelColorFaceTargetList??(UpgradeMappingTable.BevelColorFaceTargetList=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeMappingTable.BevelColorFaceTargetAtom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).apply(newEnv.lookupVariable(SymbolAtomCatalog.ESymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		/// <summary>
		/// Same single-argument rule as the other Bind methods: (c) yields a frame binding ESymbol
		/// to c.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBevelColorFaceArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)			
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtomCatalog.ESymbol, exp.car));
				return frame;
			}
			else
			{
				// Returned for () or any list of two or more elements, which apply turns into an
				// exception.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	}
}
