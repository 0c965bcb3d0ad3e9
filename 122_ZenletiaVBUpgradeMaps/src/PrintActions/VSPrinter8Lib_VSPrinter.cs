/*
 * Builds map results for the VSPrinter8Lib printer type and its Action property as closure objects
 * for the Kablok runtime, alongside a table of preset string atoms that name ActionSettings
 * members. Each closure's apply first calls a frame builder that accepts exactly one argument and
 * binds it to a symbol. Any other argument count yields the empty stream, which apply turns into
 * an exception. The frame is then adjoined onto the environment the closure captured, and the
 * helpers apply uses are looked up from that combined environment and applied. The one-element
 * argument lists given to those helpers are built on first use and cached in static PrintConstants
 * fields, so later calls reuse them.
 */
using System;

namespace Zenletia.VBUpgrade.Maps.PrintActions 
{
	
	/// <summary>
	/// Serializable holder of public, static, non-readonly atoms. Each ...Action field is created
	/// at type initialization as a StringAtom holding one ActionSettings member name, and each
	/// ...Args field starts null. Since none are readonly, any code may reassign them, so a reader
	/// of an Args field must allow for null.
	/// </summary>
	[Serializable()]
	public class PrintActionTable
	{
		/// <summary>
		/// All state is static, so an instance carries no data of its own.
		/// </summary>
		public PrintActionTable() {}
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AbortDocArgs = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound StartDocArgs = null;
/// <summary>
/// The atom holds the complete dotted text, type path included, not just the short member name such
/// as paStartDoc.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StartDocAction = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paStartDoc");
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PrintPageArgs = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PrintFileArgs = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PrintPageAction = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paPrintPage");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PrintFileAction = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paPrintFile");
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PrintAllArgs = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PageSetupArgs = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PrintAllAction = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paPrintAll");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PageSetupAction = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paPageSetup");
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound NoneArgs = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound NewPageArgs = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NoneAction = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paNone");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NewPageAction = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paNewPage");
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound NewColumnArgs = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound EndDocArgs = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NewColumnAction = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paNewCol");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EndDocAction = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paEndDoc");
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CopyPageArgs = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ChoosePrintPageArgs = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CopyPageAction = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paCopyPage");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ChoosePrintPageAction = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paChoosePrintPage");
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ChoosePrintFileArgs = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ChoosePrinterArgs = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ChoosePrintFileAction = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paChoosePrintFile");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ChoosePrinterAction = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paChoosePrinter");
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ChoosePrintAllArgs = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ChoosePrintAllAction = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paChoosePrintAll");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AbortDocAction = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings.paAbortDoc");
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SourceArgs = null;
/// <summary>
/// Unlike the Action atoms, this key and ActiveXToIntrinsicKey hold short upper-case text rather
/// than a qualified type path.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound TargetArgs = null;
/// <summary>
/// Holds the qualified type path itself, without any member suffix, unlike the Action atoms above.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActionSettingsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.C1Report.C1PrintDocumentExtension.ActionSettings");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnnamedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
	}
}

namespace Zenletia.VBUpgrade.Maps 
{
	
	using System;
	
	
	/// <summary>
	/// Closure for the printer type. Applied to exactly one argument, it issues two
	/// AddProjectReference calls and then returns Extend over three EPair results built from helper
	/// outputs.
	/// </summary>
	[Serializable()]
	public class VSPrinter8Lib_VSPrinter:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// The environment given here is stored by the ClosureAtom base and is what apply later
		/// reads as this.env.
		/// </summary>
		public VSPrinter8Lib_VSPrinter(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
		{
		}
		
		/// <summary>
		/// Returns whatever Extend yields. Only args and globals are passed on to the steps below.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			// Stays null until the frame is built, so the frame builder cannot depend on the
			// combined environment.
			Zenletia.Kablok.Runtime.evaluator.environments.Environment _evalEnv=null;
			// Example: args (e) gives a frame binding X to e, while args () or (a b) give
			// KStream.theEmptyStream.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable __env = BuildPrinterFrame(args, _evalEnv, globals);
			// Reference comparison against the single shared empty-stream instance returned by the
			// builder on a wrong argument count.
			if (__env == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				throw new System.Exception("Map out the language");
			}
			// The builder's result is a Frame, and its head is cast back to Frame and adjoined
			// onto the captured environment. Every lookup below therefore goes through an
			// environment that includes the argument binding.
			_evalEnv = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) __env.getHead());

            // Looked up from _evalEnv on each call rather than cached. The call's result is
            // discarded, so it is made for its effect alone.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable rand_operator = _evalEnv.lookupVariable(Zenletia.VBUpgrade.Maps.GrammarSymbols.SymbolCatalog.AddProjectReference);
            // Compound(x, Compound.nil) is the one-element list (x). It is built only on the first
            // call and then kept in the static field for every later call.
            if (Zenletia.VBUpgrade.Maps.GrammarSymbols.PrintConstants.PrintMap25 == null)
			    Zenletia.VBUpgrade.Maps.GrammarSymbols.PrintConstants.PrintMap25 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Maps.GrammarSymbols.PrintConstants.C1ReportVersionName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            rand_operator.apply(Zenletia.VBUpgrade.Maps.GrammarSymbols.PrintConstants.PrintMap25, null, globals);

            // The second reference is requested with the C1WinReportVersionName list. Both
            // reference calls finish before any pair below is built.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable rand_operator2 = _evalEnv.lookupVariable(Zenletia.VBUpgrade.Maps.GrammarSymbols.SymbolCatalog.AddProjectReference);
            if (Zenletia.VBUpgrade.Maps.GrammarSymbols.PrintConstants.PrintMap24 == null)
                Zenletia.VBUpgrade.Maps.GrammarSymbols.PrintConstants.PrintMap24 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Maps.GrammarSymbols.PrintConstants.C1WinReportVersionName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            rand_operator2.apply(Zenletia.VBUpgrade.Maps.GrammarSymbols.PrintConstants.PrintMap24, null, globals);

            // Extend is looked up now but applied only in the return, after all three pairs exist.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable extend = _evalEnv.lookupVariable(Zenletia.VBUpgrade.Maps.GrammarSymbols.SymbolCatalog.Extend);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ePair = _evalEnv.lookupVariable(Zenletia.VBUpgrade.Maps.GrammarSymbols.SymbolCatalog.EPair);
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom activeXToIntrinsic = Zenletia.VBUpgrade.Maps.GrammarSymbols.PrintConstants.ActiveXToIntrinsicName;
            // The class-reference helper is not taken from the environment directly. It is
            // obtained through MUtils.the_sexecuting from the value bound to Helpers.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable classRefStr = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Zenletia.VBUpgrade.Maps.GrammarSymbols.SymbolCatalog.ScClassRefStr, _evalEnv.lookupVariable(Zenletia.VBUpgrade.Maps.GrammarSymbols.SymbolCatalog.Helpers));
            if (Zenletia.VBUpgrade.Maps.GrammarSymbols.PrintConstants.PrintMap23 == null)
                Zenletia.VBUpgrade.Maps.GrammarSymbols.PrintConstants.PrintMap23 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Maps.GrammarSymbols.PrintConstants.C1PrintPreviewControlExtensionName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            // The first pair has the key ActiveXToIntrinsicName and, as its value, the
            // class-reference helper's result for (C1PrintPreviewControlExtensionName). The nested
            // crossCons calls build the two-element list (key value).
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable i = ePair.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)activeXToIntrinsic).crossCons(classRefStr.apply(Zenletia.VBUpgrade.Maps.GrammarSymbols.PrintConstants.PrintMap23, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);

            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ePair2 = _evalEnv.lookupVariable(Zenletia.VBUpgrade.Maps.GrammarSymbols.SymbolCatalog.EPair);
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom inheritance = Zenletia.VBUpgrade.Maps.GrammarSymbols.PrintConstants.InheritanceName;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ampType = _evalEnv.lookupVariable(Zenletia.VBUpgrade.Maps.GrammarSymbols.SymbolCatalog.AmpType);
            if (Zenletia.VBUpgrade.Maps.GrammarSymbols.PrintConstants.PrintMap22 == null)
                Zenletia.VBUpgrade.Maps.GrammarSymbols.PrintConstants.PrintMap22 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Maps.GrammarSymbols.PrintConstants.VbControlExtenderIntrinsicName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            // The second pair has the key InheritanceName and, as its value, AmpType applied to
            // the one-element list holding VbControlExtenderIntrinsicName.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable r = ePair2.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)inheritance).crossCons(ampType.apply(Zenletia.VBUpgrade.Maps.GrammarSymbols.PrintConstants.PrintMap22, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);

            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ePair3 = _evalEnv.lookupVariable(Zenletia.VBUpgrade.Maps.GrammarSymbols.SymbolCatalog.EPair);
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom typeMaps = Zenletia.VBUpgrade.Maps.GrammarSymbols.PrintConstants.TypeMapsName;
            // The constructor helper also comes through the Helpers value, in the same way as the
            // class-reference helper.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable scConstructor = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Zenletia.VBUpgrade.Maps.GrammarSymbols.SymbolCatalog.ScConstructor, _evalEnv.lookupVariable(Zenletia.VBUpgrade.Maps.GrammarSymbols.SymbolCatalog.Helpers));
            // Checks the same cache filled earlier in this call. As a result, the class-reference
            // and constructor helpers both receive the identical
            // (C1PrintPreviewControlExtensionName) list.
            if (Zenletia.VBUpgrade.Maps.GrammarSymbols.PrintConstants.PrintMap23 == null)
                Zenletia.VBUpgrade.Maps.GrammarSymbols.PrintConstants.PrintMap23 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Maps.GrammarSymbols.PrintConstants.C1PrintPreviewControlExtensionName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            // Extend receives the three-element list (i r p), where p is the TypeMapsName pair
            // built inline from the constructor helper. The order is ActiveXToIntrinsic,
            // Inheritance, then TypeMaps.
            return extend.apply(i.crossCons(r.crossCons(ePair3.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)typeMaps).crossCons(scConstructor.apply(Zenletia.VBUpgrade.Maps.GrammarSymbols.PrintConstants.PrintMap23, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// Only exp is read. It must be a proper one-element list for a binding to be produced.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildPrinterFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Starts from the empty frame, so the returned frame holds one binding at most.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame bindings=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			
			
			// The first test rejects zero arguments. The second rejects two or more, because a
			// one-element list has Compound.nil as its cdr.
			if (exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// Signals a wrong argument count to apply, which throws in response.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				// The explicit cast of car to Flowable throws InvalidCastException if the argument
				// is not a Flowable.
				bindings = bindings.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.GrammarSymbols.SymbolCatalog.X, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
				// The frame is returned as a Flowable, which lets apply compare it with the empty
				// stream before casting its head back.
				return bindings;
			}
		}
	}
	/// <summary>
	/// This map translates an ActionSettings-typed expression. Applied to exactly one argument, it
	/// maps it through StandardMap against the Action property on the legacy library's
	/// ActionSettings type.
	/// </summary>
	[Serializable()]
	public class VSPrinter8Lib_VSPrinter_Action:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Stores the environment in the ClosureAtom base for apply to adjoin to later.
		/// </summary>
		public VSPrinter8Lib_VSPrinter_Action(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
		{
		}
		
		/// <summary>
		/// Follows the same frame-then-lookup sequence as the printer closure, but binds DashExpr
		/// instead of X and returns a single StandardMap result.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			Zenletia.Kablok.Runtime.evaluator.environments.Environment _evalEnv=null;
			// Example: args (e) binds DashExpr to e, while () or (e f) give the empty stream and
			// the throw below.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable __env = BuildActionFrame(args, _evalEnv, globals);
			if (__env == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				throw new System.Exception("Map out the language");
			}
			// After adjoining, a lookup of DashExpr finds the argument bound by BuildActionFrame.
			_evalEnv = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) __env.getHead());
            
            
            // Every helper is looked up on each call, so a change to the environment's bindings
            // takes effect on the next apply.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable standardMap = _evalEnv.lookupVariable(Zenletia.VBUpgrade.Maps.GrammarSymbols.SymbolCatalog.StandardMap);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable dashExpr = _evalEnv.lookupVariable(Zenletia.VBUpgrade.Maps.GrammarSymbols.SymbolCatalog.DashExpr);
            // A fresh atom is made on each call. Its text is the property name placed second in
            // the StandardMap argument list.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom currentX = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Action");
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ampTypeDot = _evalEnv.lookupVariable(Zenletia.VBUpgrade.Maps.GrammarSymbols.SymbolCatalog.AmpTypeDot);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ampId = _evalEnv.lookupVariable(Zenletia.VBUpgrade.Maps.GrammarSymbols.SymbolCatalog.AmpId);
            // Caches the one-element list holding VsPrinter8LibName for AmpId. Later calls reuse
            // the same static instance.
            if (Zenletia.VBUpgrade.Maps.GrammarSymbols.PrintConstants.PrintMap21 == null)
                Zenletia.VBUpgrade.Maps.GrammarSymbols.PrintConstants.PrintMap21 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Maps.GrammarSymbols.PrintConstants.VsPrinter8LibName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            // i is the identifier result for the library name. It becomes the first element of the
            // list passed to AmpTypeDot.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable i = ampId.apply(Zenletia.VBUpgrade.Maps.GrammarSymbols.PrintConstants.PrintMap21, null, globals);
            // AmpId is looked up a second time rather than reusing ampId. The second lookup yields
            // the identifier for ActionSettingsName.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ampId2 = _evalEnv.lookupVariable(Zenletia.VBUpgrade.Maps.GrammarSymbols.SymbolCatalog.AmpId);
            // Caches the one-element list holding ActionSettingsName. Together with i, it forms
            // the two-element list (libraryId, typeId) for AmpTypeDot.
            if (Zenletia.VBUpgrade.Maps.GrammarSymbols.PrintConstants.PrintMap20 == null)
                Zenletia.VBUpgrade.Maps.GrammarSymbols.PrintConstants.PrintMap20 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Maps.GrammarSymbols.PrintConstants.ActionSettingsName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            // The result has the shape (StandardMap DashExpr Action <type-dot of VsPrinter8Lib
            // and ActionSettings>). dashExpr here is the value bound from the single argument, not
            // the DashExpr symbol itself.
            return standardMap.apply(dashExpr.crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)currentX).crossCons(ampTypeDot.apply(i.crossCons(ampId2.apply(Zenletia.VBUpgrade.Maps.GrammarSymbols.PrintConstants.PrintMap20, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}
        /// <summary>
        /// Mirrors BuildPrinterFrame but binds DashExpr. Only exp is read.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildActionFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Starts from the empty frame, so at most one binding is returned.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;



            // nil means no arguments, and a non-nil cdr means two or more. Either case gives the
            // empty stream.
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                // The cast of the sole argument to Flowable throws InvalidCastException if it is
                // not a Flowable.
                bindings = bindings.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.GrammarSymbols.SymbolCatalog.DashExpr, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                // Returned as a Flowable, which lets apply test it against theEmptyStream before
                // taking its head.
                return bindings;
            }
        }	}
}
