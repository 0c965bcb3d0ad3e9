/*
 * Defines two list-box mapping closures for the Kablok evaluator, plus a holder of shared
 * constants. Each closure first checks that it was called with exactly one argument and throws a
 * System.Exception if not. It then adjoins a frame onto the environment it captured and calls
 * functions it looks up there by symbol. ValmeRia_ListBox2 does not read its argument's value: it
 * returns an extend call over two pairs, built from lists that are created once and kept in static
 * slots on ListBoxStringNames. ValmeRia_ListBox2_Appearance binds its argument to ExprSymbol and
 * passes it alone to the standard no-map function. MapConstants holds static StringAtom names and
 * Compound slots that start null.
 */
using System;
namespace Zenletia.VBUpgrade.Maps.WinFormsMappings
{
	using System;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

	/// <summary>
	/// Shared, static-only table of atoms and list slots. No instance state exists, so the
	/// [Serializable] attribute puts none of these fields into a serialized instance.
	/// </summary>
	[Serializable]
	public class MapConstants
	{
		/// <summary>
		/// Every Compound slot starts null. A reader has to test for null and build the list on
		/// first use, as the apply method below does with its ListBoxStringNames slots.
		/// </summary>
		public static Compound CachedCompound01 = null;
		public static Compound CachedCompound02 = null;
		public static Compound CachedCompound03 = null;
		public static Compound CachedCompound04 = null;
		public static Compound CachedCompound05 = null;
		public static Compound CachedCompound06 = null;
		public static Compound CachedCompound07 = null;
		public static Compound CachedCompound08 = null;
		public static Compound CachedCompound09 = null;
		public static Compound CachedCompound10 = null;
		public static Compound CachedCompound11 = null;
		public static Compound CachedCompound12 = null;
		public static Compound CachedCompound13 = null;
		public static Compound CachedCompound14 = null;
		public static Compound CachedCompound15 = null;
		public static Compound CachedCompound16 = null;
		public static Compound CachedCompound17 = null;
		public static Compound CachedCompound18 = null;
		public static Compound CachedCompound19 = null;
		public static Compound CachedCompound20 = null;
		public static Compound CachedCompound21 = null;
		public static Compound CachedCompound22 = null;
		public static Compound CachedCompound23 = null;
		public static Compound CachedCompound24 = null;
		public static Compound CachedCompound25 = null;
		public static Compound CachedCompound26 = null;
		public static Compound CachedCompound27 = null;
		public static Compound CheckedListBoxList = null;
		public static Compound CheckedListBoxTypeList = null;
		public static Compound CachedCompound30 = null;
		public static Compound CachedCompound31 = null;
		public static Compound CachedCompound32 = null;
		public static Compound CachedCompound33 = null;
		public static Compound CachedCompound34 = null;
		public static Compound CachedCompound35 = null;
		public static Compound CachedCompound36 = null;
		public static Compound CachedCompound37 = null;
		public static Compound CachedCompound38 = null;
		public static Compound CachedCompound39 = null;
		public static Compound CachedCompound40 = null;
		public static Compound CachedCompound41 = null;
		public static Compound CachedCompound42 = null;
		public static Compound CachedCompound43 = null;
		public static Compound CachedCompound44 = null;
		public static Compound CachedCompound45 = null;
		public static Compound CachedCompound46 = null;
		public static Compound CachedCompound47 = null;
		public static Compound CachedCompound48 = null;
		public static Compound CachedCompound49 = null;
		public static Compound CachedCompound50 = null;
		public static Compound CachedCompound51 = null;
		public static Compound CachedCompound52 = null;
		public static Compound CachedCompound53 = null;
		public static Compound CachedCompound54 = null;
		public static Compound CachedCompound55 = null;
		public static Compound CachedCompound56 = null;
		public static Compound CachedCompound57 = null;
		public static Compound CachedCompound58 = null;
		public static Compound CachedCompound59 = null;
		public static Compound CachedCompound60 = null;
		public static Compound CachedCompound61 = null;
		public static Compound CachedCompound62 = null;
		public static Compound CachedCompound63 = null;
		public static Compound CachedCompound64 = null;
		public static Compound CachedCompound65 = null;
		public static Compound CachedCompound66 = null;
		public static Compound CachedCompound67 = null;
		public static Compound CachedCompound68 = null;
		public static Compound CachedCompound69 = null;
		public static Compound CachedCompound70 = null;
		public static Compound CachedCompound71 = null;
		/// <summary>
		/// Each StringAtom is created once by the static initializer and shared by every reader.
		/// Replacing one of these fields changes it for all code that reads it afterwards.
		/// </summary>
		public static StringAtom CheckStateName = new StringAtom("CheckState");
		public static StringAtom AppearanceTypeName = new StringAtom("System.Windows.Forms.Appearance");
		public static StringAtom StyleName = new StringAtom("Style");
		public static StringAtom CheckBoxHelperFieldName = new StringAtom("checkBoxHelper1");
		public static StringAtom CheckBoxHelperTypeName = new StringAtom("CheckBoxHelper");
		public static StringAtom ImageName = new StringAtom("Image");
		public static StringAtom CheckAlignName = new StringAtom("CheckAlign");
		public static StringAtom VbControlExtenderIntrinsicName = new StringAtom("_VbControlExtender_Intrinsic");
		public static StringAtom InheritanceTag = new StringAtom("INHERITANCE");
		public static StringAtom CheckBoxTypeName = new StringAtom("System.Windows.Forms.CheckBox");
		public static StringAtom CheckedListBoxTypeName = new StringAtom("System.Windows.Forms.CheckedListBox");
		public static StringAtom RemoveItemName = new StringAtom("RemoveItem");
		public static StringAtom ClearName = new StringAtom("Clear");
		public static StringAtom AddItemName = new StringAtom("AddItem");
		public static StringAtom TopIndexName = new StringAtom("TopIndex");
		public static StringAtom SortedName = new StringAtom("Sorted");
		public static StringAtom SetSelectedName = new StringAtom("SetSelected");
		public static StringAtom GetSelectedName = new StringAtom("GetSelected");
		public static StringAtom FindFormName = new StringAtom("FindForm");
		public static StringAtom GetNewIndexName = new StringAtom("GetNewIndex");
		public static StringAtom ListBoxHelperFieldName = new StringAtom("listBoxHelper1");
		public static StringAtom SelectionModeName = new StringAtom("SelectionMode");
		public static StringAtom SetSelectedIndexName = new StringAtom("SetSelectedIndex");
		public static StringAtom GetSelectedIndexName = new StringAtom("GetSelectedIndex");
		public static StringAtom ListBoxHelperTypeName = new StringAtom("ListBoxHelper");
		public static StringAtom SetItemDataName = new StringAtom("SetItemData");
		public static StringAtom GetItemDataName = new StringAtom("GetItemData");
		public static StringAtom SetListItemName = new StringAtom("SetListItem");
		public static StringAtom GetListItemName = new StringAtom("GetListItem");
		public static StringAtom ListControlExtendersName = new StringAtom("ListControlExtenders");
		public static StringAtom IntegralHeightName = new StringAtom("IntegralHeight");
		public static StringAtom ColorConstantsName = new StringAtom("ColorConstants");
		public static StringAtom ForeColorName = new StringAtom("ForeColor");
		public static StringAtom FontDispTypeName = new StringAtom("IFontDisp");
		public static StringAtom StdoleName = new StringAtom("stdole");
		public static StringAtom FontName = new StringAtom("Font");
		public static StringAtom ColumnWidthName = new StringAtom("ColumnWidth");
		public static StringAtom GetColumnWidthName = new StringAtom("GetColumnWidth");
		public static StringAtom ListBoxTypeName = new StringAtom("System.Windows.Forms.ListBox");
		public static StringAtom PanelTypeName = new StringAtom("System.Windows.Forms.Panel");
		public static StringAtom SetToolTipName = new StringAtom("SetToolTip");
		public static StringAtom GetToolTipName = new StringAtom("GetToolTip");
		public static StringAtom ToolTipMainName = new StringAtom("ToolTipMain");
		public static StringAtom MousePointerConstantsName = new StringAtom("MousePointerConstants");
		public static StringAtom ValmeRiaName = new StringAtom("ValmeRia");
		public static StringAtom CursorName = new StringAtom("Cursor");
		public static StringAtom IndexName = new StringAtom("Index");
		public static StringAtom GetControlIndexName = new StringAtom("GetControlIndex");
		public static StringAtom ControlArrayHelperName = new StringAtom("ControlArrayHelper");
		public static StringAtom TextName = new StringAtom("Text");
		public static StringAtom TypeMapsTag = new StringAtom("TYPEMAPS");
		public static StringAtom GroupBoxTypeName = new StringAtom("System.Windows.Forms.GroupBox");
		public static StringAtom ActiveXToIntrinsicTag = new StringAtom("ACTIVEXTOINTRINSIC");
		public static StringAtom DefaultText = new StringAtom("");
	}
}
namespace Zenletia.VBUpgrade.Maps
{
	using Zenletia.VBUpgrade.Maps.ListBoxMappings;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using System;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

	/// <summary>
	/// Closure whose result does not depend on the value of its one argument: any single argument
	/// yields the same extend call aimed at the CheckedListBox type names.
	/// </summary>
	[Serializable]
	public class ValmeRia_ListBox2 : ClosureAtom
	{
		/// <summary>
		/// The environment goes to the ClosureAtom base. apply later extends it as this.env, so
		/// Extend, Epair and the constructor keyword resolve in the scope the instance was created
		/// with.
		/// </summary>
		public ValmeRia_ListBox2(Environment env) : base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = default(Environment);
			// Arity check only. (x) passes, while () and (x y) both come back as the empty stream,
			// so the throw below fires before any lookup or caching happens.
			Flowable tempQualifier_269 = ValidateArguments(args, env, globals);
			if (tempQualifier_269 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				throw new System.Exception("Map out the language");
			}
			// The frame taken from the validation result binds nothing here. Adjoining it still
			// gives the lookups below an environment rooted in the captured scope.
			env = this.env.adjoin((Frame) tempQualifier_269.getHead());
			// intrinsicMap is the two-element list (ActiveXToIntrinsicName
			// CheckedListBoxTypeName). It is built on the first call and stored in CompoundSlot22,
			// so later calls reuse that same Compound instance.
			Compound intrinsicMap = ListBoxStringNames.CompoundSlot22;
			if (intrinsicMap == null)
			{
				intrinsicMap = new Compound(ListBoxStringNames.ActiveXToIntrinsicName, new Compound(ListBoxStringNames.CheckedListBoxTypeName, Compound.nil));
				ListBoxStringNames.CompoundSlot22 = intrinsicMap;
			}
			// constructorArgs is the one-element list (CheckedListBoxTypeName), cached in
			// CompoundSlot21 the same way as the list above.
			Compound constructorArgs = ListBoxStringNames.CompoundSlot21;
			if (constructorArgs == null)
			{
				constructorArgs = new Compound(ListBoxStringNames.CheckedListBoxTypeName, Compound.nil);
				ListBoxStringNames.CompoundSlot21 = constructorArgs;
			}
			// Builds extend(list(epair(intrinsicMap), epair(list(TypeMapsName,
			// constructor(constructorArgs))))). The constructor-keyword result is consed after
			// TypeMapsName, and that two-item list goes to Epair. The two Epair results form the
			// two-element list handed to Extend, and Extend's result is returned. Every inner
			// apply gets null for its exp parameter.
			return env.lookupVariable(SymbolNames.ExtendSymbol).apply(env.lookupVariable(SymbolNames.EpairSymbol).apply(intrinsicMap, null, globals).crossCons(env.lookupVariable(SymbolNames.EpairSymbol).apply(((Sexp) ListBoxStringNames.TypeMapsName).crossCons(env.lookupVariable(SymbolNames.ConstructorKeywordSymbol).apply(constructorArgs, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Returns the empty PairFrame.nil frame when the call is valid, and KStream.theEmptyStream
		/// otherwise. env and globals are not read.
		/// </summary>
		public Flowable ValidateArguments(Compound exp, Environment env, Globals globals)
		{
			Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The condition holds only when exp is not nil and its cdr is nil, that is, when there
			// is exactly one element. That element is never bound.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ! object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return frame;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
    
	/// <summary>
	/// Closure for the Appearance mapping. It passes its single argument unchanged to the function
	/// bound to StandardNoMapSymbol in the captured environment.
	/// </summary>
	[Serializable]
	public class ValmeRia_ListBox2_Appearance : ClosureAtom
	{
		public ValmeRia_ListBox2_Appearance(Environment env) : base(env)
		{
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = default(Environment);
			// Same one-argument rule as ValmeRia_ListBox2: zero or two or more arguments produce
			// the empty stream, and apply throws.
			Flowable tempQualifier_270 = BindSingleArgument(args, env, globals);
			if (tempQualifier_270 == KStream.theEmptyStream)
			{
				throw new System.Exception("Map out the language");
			}
			env = this.env.adjoin((Frame) tempQualifier_270.getHead());
			// ExprSymbol is resolved through the adjoined environment, whose new frame binds it to
			// the argument. Its value is wrapped as the one-element list the no-map function
			// receives, so a call with (e) ends as a no-map call with (e).
			return env.lookupVariable(SymbolNames.StandardNoMapSymbol).apply(env.lookupVariable(SymbolNames.ExprSymbol).crossCons(Compound.nil), null, globals);
		}
		/// <summary>
		/// Unlike ValidateArguments, this method records the argument in the returned frame, so
		/// apply can read it back by symbol.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ! object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				// The car, the only element, is cast to Flowable. A car that is not a Flowable
				// makes this cast throw InvalidCastException instead of reaching the map.
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.ExprSymbol, (Flowable) exp.car));
				return frame;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
}
