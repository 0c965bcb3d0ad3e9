/*
 * Implements a one-argument closure for the interpreter runtime, plus a class holding shared
 * static atoms. When applied, the closure binds its single argument to the symbol xxxx.m552 in a
 * new frame joined onto its captured environment. It then looks up two procedures in that
 * environment, xxxx.m558 and xxxx.m524. The inner procedure is called with a one-element list
 * holding the "DisplayMoreToolsButton" string atom, and the outer procedure is called with that
 * result. Whatever the outer call returns is then applied to the bound argument. The inner call's
 * argument list is built once and kept in MapConstants.ArgsCompound, so later calls in the same
 * process reuse that instance.
 */
namespace Zenletia.VBUpgrade.Maps
{
	using System;
			using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;


			/// <summary>
			/// Static fields are not part of instance serialization, so MapConstants.ArgsCompound
			/// is not carried with a serialized closure. In a new process it stays null until the
			/// first apply there rebuilds it.
			/// </summary>
			[System.Serializable]
	public class ActiveBar2Library_fakeType_MenuBand_DisplayMoreToolsButton: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		/// <summary>
		/// Hands the defining environment to the base class; apply reads it back as env and joins
		/// the argument frame onto it. Every name the body resolves must therefore be reachable
		/// from this environment or from that new frame: the two procedures and the bound argument.
		/// </summary>
		public ActiveBar2Library_fakeType_MenuBand_DisplayMoreToolsButton(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env)
		{
		}
		
		/// <summary>
		/// Evaluates one call of the closure. args is the argument list, and each nested apply
		/// receives null in the exp position together with the same globals. The result is whatever
		/// the final application returns, so the value is decided entirely by the procedures found
		/// under xxxx.m558 and xxxx.m524 and by the argument.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Passing null is enough here because CreateArgFrame builds its frame from
			// PairFrame.nil. The real environment is only assigned after the arity check has
			// passed.
			Zenletia.Kablok.Runtime.evaluator.environments.Environment frameEnv = null;
			// Yields a one-binding frame when args holds exactly one element, and
			// KStream.theEmptyStream for any other count.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable argFrames = CreateArgFrame(args, frameEnv, globals);
			// Arity check: the empty stream is the only signal CreateArgFrame gives for a wrong
			// argument count. For example, no arguments (args is nil) or two arguments both land
			// here. They raise a plain System.Exception before any lookup or call happens.
			if (argFrames == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				throw new System.Exception("Map out the language");
			}
			// The head of CreateArgFrame's result is cast to Frame and joined onto the captured
			// environment. The result is kept in frameEnv, and all three lookups in this method go
			// through it. That makes the binding under xxxx.m552 visible to the lookup in the
			// return expression.
			frameEnv = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) argFrames.getHead());
			// Both procedures are fetched before either is applied. The outer one is fetched first
			// even though it runs second in the call chain.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable outerProc = frameEnv.lookupVariable(DisplayMoreToolsCache.xxxx.m558);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable innerProc = frameEnv.lookupVariable(DisplayMoreToolsCache.xxxx.m524);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound argsList;
			// Lazy one-time setup: the first call builds the list and stores it, and later calls
			// read the stored instance. The list depends on no argument, so one instance can serve
			// every call and every closure of this type.
			if (DisplayMoreToolsCache.MapConstants.ArgsCompound != null)
				argsList = DisplayMoreToolsCache.MapConstants.ArgsCompound;
			else
			{
				// Conses the DisplayMoreToolsButtonName atom onto Compound.nil, giving a proper
				// list with that single string atom as its only element.
				argsList = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(DisplayMoreToolsCache.MapConstants.DisplayMoreToolsButtonName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				DisplayMoreToolsCache.MapConstants.ArgsCompound = argsList;
			}
			// Call chain, innermost first. innerProc receives the cached list, and its result is
			// crossAppended with nil to form outerProc's argument list. The value outerProc
			// returns is then applied again, taking the xxxx.m552 value (looked up through
			// frameEnv and crossConsed with nil) as its argument list. For example, a call with
			// the single argument X runs innerProc on the list holding the button-name atom. It
			// passes that result to outerProc, then applies outerProc's result to the list built
			// from X.
			return outerProc.apply(innerProc.apply(argsList, null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).apply(frameEnv.lookupVariable(DisplayMoreToolsCache.xxxx.m552).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		
		}
		
	/// <summary>
	/// Builds the argument frame for apply. Only a list of exactly one element is accepted: exp
	/// must not be nil, and its cdr must be nil. In that case the first element is bound to the
	/// symbol xxxx.m552 and the frame itself is returned as the Flowable. Any other shape yields
	/// KStream.theEmptyStream, which apply turns into an exception.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CreateArgFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// The frame is grown from the empty PairFrame by taking addBinding's return value. The
		// assignment below is what keeps the new binding.
		Zenletia.Kablok.Runtime.evaluator.environments.Frame sourceFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// With one element, exp is non-nil and exp.cdr is nil, so the branch is taken. With nil (no
// arguments) the first test fails. With two elements, exp.cdr is the remaining pair. Both of those
// cases fall through to the empty stream.
if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && ((exp.cdr) == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
{
// The key is cast to SymbolAtom and the value, exp.car, to Flowable. An argument whose runtime
// type is not a Flowable makes that cast throw InvalidCastException instead of reaching the arity
// error. This key is the same symbol that apply looks up for the last call.
sourceFrame = sourceFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)Zenletia.VBUpgrade.Maps.DisplayMoreToolsCache.xxxx.m552, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
return sourceFrame;
}
// apply compares this result against the same static instance by reference, so it must be exactly
// KStream.theEmptyStream and not some other empty stream.
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	}	
	
	}
}
namespace Zenletia.VBUpgrade.Maps.DisplayMoreToolsCache
{
	/// <summary>
	/// Every field is static, so the class serves only as a container for shared atoms. Creating an
	/// instance adds no state, and the Serializable mark has no effect on the field values.
	/// </summary>
	[System.Serializable]
	public class MapConstants
	{
		/// <summary>
		/// Does nothing; the static fields are set by their own initializers before the type's
		/// statics are first used, whether or not an instance is ever created.
		/// </summary>
		public MapConstants()
		{
		}
		/// <summary>
		/// Cache for the closure's argument list: null until the first apply, then the one-element
		/// list built from DisplayMoreToolsButtonName. It is public and writable, so any assignment
		/// to it changes what apply passes to its inner procedure. Setting it back to null makes
		/// the next call rebuild the list.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ArgsCompound = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot01 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot02 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot03 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot04 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot05 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot06 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot07 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot08 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot09 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot10 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot11 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot12 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot13 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot14 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot16 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot17 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot18 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot19 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot20 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot21 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot22 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot23 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot24 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot25 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot26 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot27 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot28 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot29 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot30 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot31 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot32 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot33 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot34 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot35 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot36 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot37 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot38 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot39 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot40 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot41 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot42 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot43 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot44 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot45 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot46 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot47 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot48 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot49 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot50 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot51 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot52 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot53 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot54 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot55 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot56 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot57 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot58 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot59 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot60 = null;
		/// <summary>
		/// Each name atom wraps a fixed member or property name in a StringAtom created once by its
		/// static initializer. Code that uses these fields therefore shares one instance per name
		/// instead of allocating a new atom per call. This first one is the atom apply places into
		/// its cached argument list.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DisplayMoreToolsButtonName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayMoreToolsButton");
		/// <summary>
		/// Fully qualified type names are stored as string atoms in the same way as the plain
		/// member names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MenuBarTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.fakeType_MenuBar");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SizeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Size");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RefreshName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Refresh");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("picture");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocationName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Location");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Caption");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VisibleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Visible");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Tools");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemLinksName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ItemLinks");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TagName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Tag");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DropDownControlName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DropDownControl");
		/// <summary>
		/// Integer atoms for the values one and zero. OneAtom is built from a long literal and
		/// ZeroAtom from an int literal.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom OneAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockRowName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DockRow");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OffsetName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Offset");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockingAreaTypesName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DockingAreaTypes");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DockStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowQuickCustomizationName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowQuickCustomization");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom ZeroAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockColName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DockCol");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UseWholeRowName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UseWholeRow");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OptionsBarName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OptionsBar");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BarTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.Bar");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Add");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BandsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Bands");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FirstName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("First");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnderscoreName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EndsWithName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EndsWith");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BarNameKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BarName");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WhereName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Where");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BarLowerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("bar");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemLinqNamespace = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Linq");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClearName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Clear");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CountName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtenderIntrinsicName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
		/// <summary>
		/// Upper-case keyword strings such as this one and CLASSNOTSUPPORTED, TYPEMAPS and
		/// ACTIVEXTOINTRINSIC are kept as atoms alongside the names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InheritanceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BarsTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.Bars");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClassNotSupportedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CLASSNOTSUPPORTED");
		/// <summary>
		/// Enumeration members are kept as complete dotted strings, one atom per member, while the
		/// enumeration type name itself sits in its own atom, here AnimationTypeName.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnfoldAnimationName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.AnimationType.Unfold");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SlideAnimationName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.AnimationType.Slide");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RandomAnimationName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.AnimationType.Random");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NoneAnimationName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.AnimationType.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AnimationTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.AnimationType");
		/// <summary>
		/// The same scheme applies to dock-style members, with BarDockStyleName holding their
		/// enumeration type name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StandaloneDockStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarDockStyle.Standalone");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NoneDockStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarDockStyle.None");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RightDockStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarDockStyle.Right");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LeftDockStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarDockStyle.Left");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BottomDockStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarDockStyle.Bottom");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TopDockStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarDockStyle.Top");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BarDockStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarDockStyle");
		/// <summary>
		/// The same scheme applies to paint-style members, with BarItemPaintStyleName holding their
		/// enumeration type name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionGlyphPaintName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StandardPaintName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarItemPaintStyle.Standard");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionPaintName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarItemPaintStyle.Caption");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionInMenuPaintName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BarItemPaintStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarItemPaintStyle");
		/// <summary>
		/// The same scheme applies to link-alignment members, with BarItemLinkAlignmentName holding
		/// their enumeration type name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RightLinkAlignmentName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarItemLinkAlignment.Right");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LeftLinkAlignmentName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarItemLinkAlignment.Left");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefaultLinkAlignmentName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarItemLinkAlignment.Default");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BarItemLinkAlignmentName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DevExpress.XtraBars.BarItemLinkAlignment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
	}
}
