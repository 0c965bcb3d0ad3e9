/*
 * Holds a shared table of preset string and integer atoms, and sets up one program file by binding
 * symbols in a Kablok environment to closures and values. The setup runs in a fixed order.
 * InitializeDependencies first binds DeffIdentation to an empty string and binds EvalDepthFirst
 * twice. It then returns the result of applying the environment's Segment value to nil. initialize
 * forces that result, creates a fresh DesignerOnlyProperties segment the same way, and binds the
 * remaining symbols to query, special-form, matcher, rule and dispatch closures, each built with a
 * number and the same env and globals.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Environment=Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using expression=Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
using sexpresion=Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svcz_vtfsdpouspmpckfdu_mtq
{
	[Serializable()]
	public partial class CachedCompounds
	{			
		/// <summary>
		/// Every member of CachedCompounds is static, so an instance carries no state and this
		/// empty constructor has nothing to set up.
		/// </summary>
		public CachedCompounds()
		{
		}

		/// <summary>
		/// These atoms are public, static and writable, and every user shares them. Replacing one
		/// changes the value everywhere it is read. Static fields are also left out of
		/// serialization, so the Serializable mark does not carry them.
		/// </summary>
		public static StringAtom SystemEventValue = new StringAtom("System.Event");
		public static StringAtom EventValue = new StringAtom("Event");
		/// <summary>
		/// The tilde is part of the text: the atom holds exactly "~events".
		/// </summary>
		public static StringAtom EventsTableValue = new StringAtom("~events");
		public static StringAtom VbUserControlValue = new StringAtom("VB.UserControl");
		public static StringAtom VbControlExtenderValue = new StringAtom("VB.VBControlExtender");
		/// <summary>
		/// Differs from VbUserControlValue only in the case of its first two letters. Both atoms
		/// exist side by side, so neither stands in for the other.
		/// </summary>
		public static StringAtom LowerVbUserControlValue = new StringAtom("vb.UserControl");
		public static StringAtom ControlsValue = new StringAtom("Controls");
		public static StringAtom LetValue = new StringAtom("let");
		/// <summary>
		/// The text starts with a space, so it can follow other text with no separator added.
		/// </summary>
		public static StringAtom FinishedValue = new StringAtom(" finished");
		/// <summary>
		/// The text ends with a space, so text that follows it is already separated.
		/// </summary>
		public static StringAtom UserControlPrefixValue = new StringAtom("UserControl ");
		public static StringAtom FifthSymbolValue = new StringAtom("System.Windows.Forms.AxHost.State");
		/// <summary>
		/// Starts null, and nothing in this file assigns it. The other Cached*Compound fields below
		/// start the same way.
		/// </summary>
		public static Compound CachedFifthCompound = null;
		public static StringAtom EighthSymbolValue = new StringAtom(".OcxState");
		public static StringAtom FourthSymbolValue = new StringAtom("GetObject");
		public static StringAtom ThirdSymbolValue = new StringAtom("resources");
		public static StringAtom SecondSymbolValue = new StringAtom("CType");
		public static StringAtom FirstSymbolValue = new StringAtom("OcxState");
		/// <summary>
		/// The text ends with a space after "for", so whatever follows it reads as part of the same
		/// sentence.
		/// </summary>
		public static StringAtom SeventhSymbolValue = new StringAtom("Could not save OcxState information for ");
		public static Compound CachedFourthCompound = null;
		public static Compound CachedThirdCompound = null;
		public static Compound CachedSecondCompound = null;
		public static Compound CachedFirstCompound = null;
		/// <summary>
		/// Holds the text "match-case!", exclamation mark included.
		/// </summary>
		public static StringAtom OutOfLanguageValue = new StringAtom("match-case!");
		public static StringAtom ControlArrayValue = new StringAtom("@ControlArray");
		public static StringAtom MsComctlLibTabStripValue = new StringAtom("MSComctlLib.TabStrip");
		public static StringAtom M4TabStripValue = new StringAtom("M4ComCtl.M4TabStrip");
		public static StringAtom ComctlLibTabStripValue = new StringAtom("ComctlLib.TabStrip");
		public static StringAtom VbTimerValue = new StringAtom("vb.Timer");
		public static StringAtom VbMenuValue = new StringAtom("vb.Menu");
		/// <summary>
		/// These three atoms share the "~virtual.@" prefix and differ only in the part after it.
		/// </summary>
		public static StringAtom VirtualTabPageValue = new StringAtom("~virtual.@TabPage");
		public static StringAtom VirtualImageListValue = new StringAtom("~virtual.@ImageList");
		public static StringAtom VirtualMainMenuValue = new StringAtom("~virtual.@MainMenu");
		public static Compound CachedSeventhCompound = null;
		/// <summary>
		/// Two characters, underscore then at-sign. It is a separate atom from UnderscoreValue
		/// below, which holds only the underscore.
		/// </summary>
		public static StringAtom UnderscoreAtValue = new StringAtom("_@");
		public static Compound CachedEighthCompound = null;
		public static StringAtom NameValue = new StringAtom("Name");
		public static StringAtom MainValue = new StringAtom("Main");
		/// <summary>
		/// Built from the long literal 0L, as OneValue is built from 1L, so both atoms hold 64-bit
		/// integer values.
		/// </summary>
		public static IntegerAtom ZeroValue = new IntegerAtom(0L);
		public static StringAtom HasResourcesValue = new StringAtom("@HasResources");
		public static IntegerAtom OneValue = new IntegerAtom(1L);
		public static Compound CachedNinthCompound = null;
		public static StringAtom ControlContainerValue = new StringAtom("ControlContainer");
		public static Compound CachedTenthCompound = null;
		public static StringAtom VbValue = new StringAtom("VB");
		public static StringAtom UserControlAttributeValue = new StringAtom("@UserControl");
		public static StringAtom DotValue = new StringAtom(".");
		public static StringAtom FontValue = new StringAtom("Font");
		public static StringAtom ToolboxBitmapValue = new StringAtom("ToolboxBitmap");
		public static StringAtom NewNamespacesPrefixValue = new StringAtom("NewNamespacesPrefix");
		public static StringAtom UserControlKindValue = new StringAtom("user-control");
		public static Compound CachedEleventhCompound = null;
		public static StringAtom ClassValue = new StringAtom("class");
		public static StringAtom SixthSymbolValue = new StringAtom("UserControl");
		public static Compound CachedTwelfthCompound = null;
		public static Compound CachedSixthCompound = null;
		/// <summary>
		/// Includes the leading dot: ".cls".
		/// </summary>
		public static StringAtom ClassExtensionValue = new StringAtom(".cls");
		public static Compound CachedThirteenthCompound = null;
		/// <summary>
		/// All lower case, so it is a different atom from NameValue or any capitalized "Value".
		/// </summary>
		public static StringAtom PropertyValueName = new StringAtom("value");
		public static Compound CachedFourteenthCompound = null;
		public static StringAtom BrowsableAttributeValue = new StringAtom("System.ComponentModel.Browsable");
		public static Compound CachedFifteenthCompound = null;
		public static StringAtom UnderscoreValue = new StringAtom("_");

		/// <summary>
		/// Zero-length text. InitializeDependencies binds DeffIdentation to this shared atom, so
		/// every environment set up here starts with the same instance.
		/// </summary>
		public static StringAtom EmptyValue = new StringAtom("");
	}

	/// <summary>
	/// Sets up one file's bindings in a given environment. The caller supplies the environment and
	/// globals, and the class keeps no state between calls. initialize is the entry point: it calls
	/// InitializeDependencies itself before making any of its own bindings.
	/// </summary>
	[Serializable()]
	public class UserControlObjectsFile : FileBase
	{
        /**
           Lexically initializes this file; it only requires an
           environment and a globals object.
        */
        public int initialize(Environment env, Globals globals)
        {
            // Explicitly lexically initializes this file's dependencies.
            InitializeDependencies(env,globals).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolRegistry.DesignerOnlyPropertiesSymbol,env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(Compound.nil,null,globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolRegistry.AddDesignerOnlyPropertyToCurrentClassSymbol,new QueryClosure(3,env,globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolRegistry.UserControlAsDimSymbol,new SpecialFormClosure(0,env,globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolRegistry.CheckForUserControlUsedAsVariableNameSymbol,new SpecialFormClosure(1,env,globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolRegistry.CheckForUserControlUsedAsVariableNameSymbol,new SpecialFormClosure(2,env,globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolRegistry.DoRenameUserControlReferenceSymbol,new SpecialFormClosure(3,env,globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolRegistry.DoRenameClassNameReferenceSymbol,new MatcherClosureAtom(0,env,globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolRegistry.RenameUserControlWithEventsTableSymbol,new MatcherClosureAtom(4,env,globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolRegistry.IsAUserControlSymbol,new RuleClosure(0,env,globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolRegistry.GetUserControlNameSymbol,new RuleClosure(1,env,globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolRegistry.FillUserControlEventsSegmentSymbol,new RuleClosure(2,env,globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolRegistry.GetUdeventUserControlSymbol,new RuleClosure(3,env,globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolRegistry.PrepareInformationForUcArrayWrapperSymbol,new ClosureDispatcher(0,env,globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolRegistry.GetUdeventUserControlParamsExternalTypeSymbol,new ClosureDispatcher(2,env,globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolRegistry.GetUdeventUserControlParamsSymbol,new ClosureDispatcher(3,env,globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolRegistry.RemoveControlArrayFromTypeSymbol,new DispatchClosure(0,env,globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolRegistry.RemoveControlArrayFromTypeSymbol,new DispatchClosure(1,env,globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolRegistry.ReduceIfNecessarySymbol,new DispatchClosure(2,env,globals))).forceAllSolutions();
            // initialize returns the constant 1 once every binding has been made. If a lookup,
            // apply or forceAllSolutions call throws, the exception propagates and this line is
            // never reached. In that case the bindings made before the failure stay in the
            // environment.
            return 1;
        }
		
		/// <summary>
		/// Must finish before initialize binds its own symbols, and initialize calls it first for
		/// that reason. Each defineVariable result is cast to Sexp and forced at once, so every
		/// binding is complete before the next line runs. EvalDepthFirst is defined twice in a row,
		/// first with query closure 0 and then with 1. What the environment keeps for a repeated
		/// name is decided by defineVariable.
		/// </summary>
		public Flowable InitializeDependencies(Environment env, Globals globals)
		{
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolRegistry.DeffIdentationSymbol,CachedCompounds.EmptyValue)).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolRegistry.EvalDepthFirstSymbol,new QueryClosure(0,env,globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolRegistry.EvalDepthFirstSymbol,new QueryClosure(1,env,globals))).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			((Sexp)Compound.nil).forceAllSolutions();
			// Looks up the Segment value at call time, so Segment must already be bound in env, or
			// in an environment it reaches, before this runs. The value is applied to nil with a
			// null second argument. The Flowable it returns is forced by initialize, not here.
			// initialize later makes the same call again to produce the value it binds to
			// DesignerOnlyProperties.
			return env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(Compound.nil,null,globals);
		}
		
	}
}
