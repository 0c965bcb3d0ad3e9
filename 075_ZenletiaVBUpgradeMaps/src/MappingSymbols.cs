/*
 * Holds the shared string and integer atoms that name Windows Forms types, enum members and
 * control properties for mapping a masked edit control, and supplies a closure that emits the
 * mapping entries for its mouse pointer constants. MappingSymbols keeps these atoms as static
 * fields, alongside Compound cache fields that start as null. MsMask_MousePointerConstants.apply
 * accepts exactly one argument and binds it in a new frame on its captured environment. It then
 * looks up the entry, extender, type and combine procedures there and builds three entries: an
 * ActiveX-to-intrinsic mapping to the Cursor type, an inheritance entry from the control extender,
 * and a type-map entry for Cursor. The argument lists it needs are built on first use and kept in
 * static fields of CursorAtoms, so later calls reuse the same Compound objects.
 */
using System;

using environments = Zenletia.Kablok.Runtime.evaluator.environments;
using parser = Zenletia.Kablok.Runtime.parser;
using streams = Zenletia.Kablok.Runtime.evaluator.streams;
using atoms = Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using compounds = Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTNbtl_NpvtfQpjoufsDpotubout_drarovel;
namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// Every member is static and the constructor does nothing, so the atoms are reached through
	/// the class name. The Compound fields hold no list until some code assigns one.
	/// </summary>
	[Serializable()] 
	public class MappingSymbols {	
		public MappingSymbols()
		{
		}
		/// <summary>
		/// Section key that heads the ActiveX-to-intrinsic entry list. The closure below reads a
		/// field with the same name from CursorAtoms.
		/// </summary>
		public static StringAtom ActiveXToIntrinsicKey = new StringAtom("ACTIVEXTOINTRINSIC");
		/// <summary>
		/// Starts as null. A caller that finds it null must build the list before using it, as the
		/// closure below does with its own cache fields.
		/// </summary>
		public static Compound MappingCache59 = null;
		public static Compound MappingCache58 = null;
		public static StringAtom BorderStyleTypeName = new StringAtom("System.Windows.Forms.BorderStyle");
		public static StringAtom ExcludePromptAndLiteralsName = new StringAtom("System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals");
		public static Compound MappingCache55 = null;
		public static Compound MappingCache57 = null;
		public static Compound MappingCache56 = null;
		public static StringAtom IncludeLiteralsName = new StringAtom("System.Windows.Forms.MaskFormat.IncludeLiterals");
		public static StringAtom MaskFormatTypeName = new StringAtom("System.Windows.Forms.MaskFormat");
		public static StringAtom InheritanceKey = new StringAtom("INHERITANCE");
		public static StringAtom VbControlExtenderIntrinsicKey = new StringAtom("_VbControlExtender_Intrinsic");
		public static StringAtom TypeMapsKey = new StringAtom("TYPEMAPS");
		/// <summary>
		/// An atom whose string value is empty, kept separate from BlankString, which holds a
		/// single space.
		/// </summary>
		public static StringAtom EmptyString = new StringAtom("");
		public static Compound MappingCache54 = null;
		public static Compound MappingCache53 = null;
		public static Compound MappingCache52 = null;
		public static StringAtom NoneBorderStyleName = new StringAtom("System.Windows.Forms.BorderStyle.None");
		public static Compound MappingCache51 = null;
		public static StringAtom FixedSingleBorderStyleName = new StringAtom("System.Windows.Forms.BorderStyle.FixedSingle");
		public static Compound MappingCache50 = null;
		public static Compound CursorTypeMapping = null;
		public static Compound ExtenderIntrinsicMapping = null;
		public static StringAtom CursorTypeName = new StringAtom("System.Windows.Forms.Cursor");
		public static Compound CursorMapping = null;
		public static Compound MappingCache46 = null;
		public static StringAtom DefaultCursorName = new StringAtom("System.Windows.Forms.Cursors.Default");
		public static StringAtom ArrowCursorName = new StringAtom("System.Windows.Forms.Cursors.Arrow");
		public static StringAtom AppStartingCursorName = new StringAtom("System.Windows.Forms.Cursors.AppStarting");
		public static StringAtom HelpCursorName = new StringAtom("System.Windows.Forms.Cursors.Help");
		public static StringAtom CrossCursorName = new StringAtom("System.Windows.Forms.Cursors.Cross");
		public static StringAtom WaitCursorName = new StringAtom("System.Windows.Forms.Cursors.WaitCursor");
		public static Compound MappingCache44 = null;
		public static Compound MappingCache45 = null;
		public static Compound MappingCache43 = null;
		public static Compound MappingCache42 = null;
		public static Compound MappingCache41 = null;
		public static Compound MappingCache40 = null;
		public static StringAtom NoCursorName = new StringAtom("System.Windows.Forms.Cursors.No");
		public static Compound MappingCache39 = null;
		public static Compound MappingCache38 = null;
		public static StringAtom SizeAllCursorName = new StringAtom("System.Windows.Forms.Cursors.SizeAll");
		public static StringAtom SizeWeCursorName = new StringAtom("System.Windows.Forms.Cursors.SizeWE");
		public static StringAtom IBeamCursorName = new StringAtom("System.Windows.Forms.Cursors.IBeam");
		public static StringAtom SizeNeswCursorName = new StringAtom("System.Windows.Forms.Cursors.SizeNESW");
		public static StringAtom SizeNsCursorName = new StringAtom("System.Windows.Forms.Cursors.SizeNS");
		public static Compound MappingCache36 = null;
		public static Compound MappingCache35 = null;
		public static Compound MappingCache34 = null;
		public static StringAtom UpArrowCursorName = new StringAtom("System.Windows.Forms.Cursors.UpArrow");
		public static StringAtom SizeNwseCursorName = new StringAtom("System.Windows.Forms.Cursors.SizeNWSE");
		public static Compound MappingCache33 = null;
		public static Compound MappingCache37 = null;
		public static Compound MappingCache32 = null;
		/// <summary>
		/// This key is lowercase, unlike the uppercase section keys such as TYPEMAPS and the
		/// property-name keys such as Mask.
		/// </summary>
		public static StringAtom MappedKey = new StringAtom("mapped");
		public static StringAtom MaskedTextBoxTypeName = new StringAtom("System.Windows.Forms.MaskedTextBox");
		public static Compound MappingCache31 = null;
		public static Compound MappingCache30 = null;
		public static Compound MappingCache29 = null;
		public static StringAtom AboutBoxKey = new StringAtom("AboutBox");
		public static Compound MappingCache28 = null;
		public static StringAtom MaskKey = new StringAtom("Mask");
		public static Compound MappingCache27 = null;
		public static StringAtom AllowPromptAsInputKey = new StringAtom("AllowPromptAsInput");
		public static StringAtom AppearanceKey = new StringAtom("Appearance");
		public static Compound MappingCache25 = null;
		public static Compound MappingCache26 = null;
		public static StringAtom AutoTabKey = new StringAtom("AutoTab");
		public static Compound MappingCache24 = null;
		public static StringAtom BorderStyleKey = new StringAtom("BorderStyle");
		public static StringAtom CausesValidationKey = new StringAtom("CausesValidation");
		public static StringAtom CutCopyMaskFormatKey = new StringAtom("CutCopyMaskFormat");
		public static StringAtom MaskTextBoxExtensionKey = new StringAtom("MaskTextBoxExtension");
		public static StringAtom ClipTextKey = new StringAtom("ClipText");
		public static StringAtom TextKey = new StringAtom("Text");
		public static StringAtom DataBindingsKey = new StringAtom("DataBindings");
		public static Compound MappingCache23 = null;
		public static Compound MappingCache22 = null;
		public static Compound MappingCache21 = null;
		public static Compound MappingCache20 = null;
		public static Compound MappingCache19 = null;
		public static Compound MappingCache18 = null;
		/// <summary>
		/// Zero is passed as the long literal 0L, which is the argument type this IntegerAtom
		/// constructor call uses.
		/// </summary>
		public static IntegerAtom ZeroIntegerAtom = new IntegerAtom(0L);
		public static StringAtom DataFormatKey = new StringAtom("DataFormat");
		public static StringAtom FormatKey = new StringAtom("Format");
		public static Compound MappingCache17 = null;
		public static StringAtom FormattedTextKey = new StringAtom("FormattedText");
		public static StringAtom HelpContextIdKey = new StringAtom("HelpContextID");
		public static Compound MappingCache16 = null;
		public static Compound MappingCache15 = null;
		public static StringAtom HideSelectionKey = new StringAtom("HideSelection");
		public static Compound MappingCache14 = null;
		public static Compound MappingCache13 = null;
		public static Compound MappingCache12 = null;
		public static Compound MappingCache11 = null;
		public static StringAtom MouseIconKey = new StringAtom("MouseIcon");
		public static StringAtom HandleKey = new StringAtom("Handle");
		public static StringAtom ToInt32Key = new StringAtom("ToInt32");
		public static StringAtom OleDragKey = new StringAtom("OLEDrag");
		public static StringAtom CursorKey = new StringAtom("Cursor");
		public static Compound MappingCache10 = null;
		public static Compound MappingCache09 = null;
		public static StringAtom OleDragModeKey = new StringAtom("OLEDragMode");
		public static StringAtom OleDropModeKey = new StringAtom("OLEDropMode");
		public static StringAtom PromptCharKey = new StringAtom("PromptChar");
		public static StringAtom BlankString = new StringAtom(" ");
		public static StringAtom TextMaskFormatKey = new StringAtom("TextMaskFormat");
		public static StringAtom IncludePromptAndLiteralsName = new StringAtom("System.Windows.Forms.MaskFormat.IncludePromptAndLiterals");
		public static Compound MappingCache08 = null;
		public static Compound MappingCache07 = null;
		public static Compound MappingCache06 = null;
		public static Compound MappingCache05 = null;
		public static Compound MappingCache04 = null;
		public static StringAtom PromptIncludeKey = new StringAtom("PromptInclude");
		public static StringAtom SelectionLengthKey = new StringAtom("SelectionLength");
		public static StringAtom SelectionStartKey = new StringAtom("SelectionStart");
		public static Compound MappingCache03 = null;
		public static StringAtom SelectedTextKey = new StringAtom("SelectedText");
		public static StringAtom ShowWhatsThisKey = new StringAtom("ShowWhatsThis");
		public static StringAtom VisibleKey = new StringAtom("Visible");
		public static Compound MappingCache02 = null;
		public static Compound MappingCache01 = null;
		public static StringAtom FocusKey = new StringAtom("Focus");
	}

	/// <summary>
	/// A closure whose call returns whatever combine yields for three entry results. The procedures
	/// it calls come from the environment captured at construction.
	/// </summary>
	[Serializable()] 
	public class MsMask_MousePointerConstants : ClosureAtom{
					
		/// <summary>
		/// Hands the environment to ClosureAtom. apply later extends it, through env, with the
		/// argument frame.
		/// </summary>
		public MsMask_MousePointerConstants(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env){
			}
		/// <summary>
		/// Applies combine to the three entry results in a fixed order: intrinsic, inheritance,
		/// then type maps.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp , Globals globals){
			environments.Environment new_environment = null;
			// new_environment is still null at this point. BindFirstArgument builds its frame from
			// args alone.
			Flowable frame_variables = BindFirstArgument(args, new_environment, globals);
			// An empty stream means args was empty or held more than one element; two arguments,
			// for example, leave exp.cdr not equal to nil. The call then fails before any lookup.
			if (frame_variables == KStream.theEmptyStream){
				throw new Exception("Map out the language");
			}
			// The frame holding the bound argument is adjoined to the captured environment. Every
			// lookup below goes through this extended environment rather than the captured one.
			new_environment = env.adjoin((Frame)frame_variables.getHead());
			// combine is fetched first but applied last, after all three entries exist.
			Flowable combine = new_environment.lookupVariable(MapSymbols.CombineSymbol);
			Flowable intrinsicEntry = new_environment.lookupVariable(MapSymbols.EntrySymbol);
			// Builds the list (ACTIVEXTOINTRINSIC "System.Windows.Forms.Cursor") once. Later calls
			// find the field set and reuse the same Compound.
			if (CursorAtoms.CursorTypeMapping == null){
				CursorAtoms.CursorTypeMapping = new Compound(CursorAtoms.ActiveXToIntrinsicKey, new Compound(CursorAtoms.CursorTypeName, Compound.nil));
			}
			// entry receives the whole cached list as its arguments. The null expression argument
			// matches how every procedure in this method is applied.
			Flowable visited_branch = intrinsicEntry.apply(CursorAtoms.CursorTypeMapping, (Flowable)null, globals);

			// EntrySymbol is looked up again for each of the three entries instead of reusing
			// intrinsicEntry.
			Flowable inheritanceEntry = new_environment.lookupVariable(MapSymbols.EntrySymbol);
			StringAtom inheritanceKey = CursorAtoms.InheritanceKey;
			Flowable extender = new_environment.lookupVariable(MapSymbols.ExtenderSymbol);
			// Cached list holding only _VbControlExtender_Intrinsic, which is the argument given
			// to the extender procedure.
			if (CursorAtoms.ExtenderIntrinsicMapping == null){
				CursorAtoms.ExtenderIntrinsicMapping = new Compound(CursorAtoms.VbControlExtenderIntrinsicKey, Compound.nil);
			}
			// The inner call runs first: extender is applied to the cached list. Its result is
			// then paired with INHERITANCE to form (INHERITANCE <extender result>), and that
			// two-element list is passed to entry.
			Flowable visited_branch2 = inheritanceEntry.apply(inheritanceKey.crossCons(extender.apply(CursorAtoms.ExtenderIntrinsicMapping, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);

			Flowable typeMapsEntry = new_environment.lookupVariable(MapSymbols.EntrySymbol);
			StringAtom typeMapsKey = CursorAtoms.TypeMapsKey;
			Flowable typeLookup = new_environment.lookupVariable(MapSymbols.TypeSymbol);
			// The same build-once pattern: a one-element list holding the Cursor type name, passed
			// to the type procedure.
			if (CursorAtoms.CursorMapping == null){
				CursorAtoms.CursorMapping = new Compound(CursorAtoms.CursorTypeName, Compound.nil);
			}
			// Builds (TYPEMAPS <type result>) and passes it to entry, the same shape as the
			// inheritance call.
			Flowable visited_branch3 = typeMapsEntry.apply(typeMapsKey.crossCons(typeLookup.apply(CursorAtoms.CursorMapping, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);

			// The chained crossCons calls ending in Compound.nil produce a three-element list. Its
			// order fixes the order in which combine sees the entries.
			return combine.apply(visited_branch.crossCons( visited_branch2.crossCons( visited_branch3.crossCons((Flowable)Compound.nil))), (Flowable)null, globals);
		}
		/// <summary>
		/// Returns either a frame that binds the single argument to ArgumentSymbol or the empty
		/// stream, which apply treats as a failed bind.
		/// </summary>
		public Flowable BindFirstArgument(Compound exp, environments.Environment env, Globals globals){
			// Starts from the empty pair frame. The value returned by addBinding is kept, and that
			// returned frame is what the caller receives.
			Frame basicFrame = PairFrame.nil;
			// The nil check comes first so that exp.cdr is only read on a non-empty list. A
			// one-element list has cdr equal to Compound.nil.
			if( exp != Compound.nil && exp.cdr == Compound.nil){
				basicFrame = basicFrame.addBinding(new environments.Binding(MapSymbols.ArgumentSymbol, (Flowable)exp.car));
				return basicFrame;
			}else{
				// Zero arguments, or two or more, end up here.
				return KStream.theEmptyStream;
			}
		}
	}
}
