/*
 * Three closures map ListBar picture background style names to interpreter values, and a constants
 * class holds string atoms and lazily filled compound slots. Each closure's apply takes exactly
 * one argument and binds it to ListbarSymbols.XSymbol in a new frame. It adjoins that frame to the
 * environment given to its constructor, then looks up helper functions there by symbol. Argument
 * lists it builds are cached in static ListbarCache fields on first use and reused afterwards. A
 * wrong argument count makes apply throw.
 */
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
using Zenletia.VBUpgrade;
using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
using EnvironmentFrame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
using Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTMjtuCbs_Dpotubout_QjduvsfCbdlhspvoeTuzmf_drarovel;
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTMjtuCbs_Dpotubout_CpsefsTuzmf_drarovel
{
	/// <summary>
	/// Static string atoms for border style, image list and map key names, next to Compound slots
	/// that start as null.
	/// </summary>
	[Serializable]
	public class MapConstants
	{
		/// <summary>
		/// Each CachedCompoundNN slot starts as null, so nothing is built when the class loads;
		/// only the atoms are created eagerly.
		/// </summary>
		public static Compound CachedCompound01 = null;
		public static StringAtom BorderStyleDefaultAtom = new StringAtom("Infragistics.Win.UIElementBorderStyle.Default");
		public static Compound CachedCompound02 = null;
		public static StringAtom BorderStyleRaisedAtom = new StringAtom("Infragistics.Win.UIElementBorderStyle.Raised");
		public static StringAtom BorderStyleNoneAtom = new StringAtom("Infragistics.Win.UIElementBorderStyle.None");
		public static Compound CachedCompound03 = null;
		public static StringAtom BorderStyleInsetAtom = new StringAtom("Infragistics.Win.UIElementBorderStyle.Inset");
		public static Compound CachedCompound04 = null;
		public static StringAtom BorderStyleTypeNameAtom = new StringAtom("Infragistics.Win.UIElementBorderStyle");
		public static Compound CachedCompound05 = null;
		public static Compound CachedCompound06 = null;
		public static Compound CachedCompound07 = null;
		public static StringAtom CountNameAtom = new StringAtom("Count");
		public static StringAtom ListBarGroupsCollectionAtom = new StringAtom("Infragistics.Win.UltraWinListBar.GroupsCollection");
		public static Compound CachedCompound08 = null;
		public static Compound CachedCompound09 = null;
		public static Compound CachedCompound10 = null;
		public static Compound CachedCompound11 = null;
		public static StringAtom LargeImageListAddAtom = new StringAtom("LargeImageList.Images.Add");
		public static StringAtom IconsLargeAtom = new StringAtom("IconsLarge");
		public static StringAtom PictureDispTypeAtom = new StringAtom("IPictureDisp");
		public static StringAtom SmallImageListAddAtom = new StringAtom("SmallImageList.Images.Add");
		public static Compound CachedCompound12 = null;
		public static Compound CachedCompound13 = null;
		public static Compound CachedCompound14 = null;
		public static StringAtom AddNameAtom = new StringAtom("Add");
		public static StringAtom IconsSmallAtom = new StringAtom("IconsSmall");
		public static Compound CachedCompound15 = null;
		public static Compound CachedCompound16 = null;
		public static Compound CachedCompound17 = null;
		public static Compound CachedCompound18 = null;
		public static Compound CachedCompound19 = null;
		public static StringAtom ImagesNameAtom = new StringAtom("Images");
		public static StringAtom ImagesCountNameAtom = new StringAtom("Images.Count");
		public static Compound CachedCompound20 = null;
		public static StringAtom TypeMapsKeyAtom = new StringAtom("TYPEMAPS");
		public static StringAtom VbControlExtenderIntrinsicKeyAtom = new StringAtom("_VbControlExtender_Intrinsic");
		public static StringAtom InheritanceKeyAtom = new StringAtom("INHERITANCE");
		public static StringAtom ImageListTypeNameAtom = new StringAtom("System.Windows.Forms.ImageList");
		public static Compound CachedCompound21 = null;
		public static StringAtom ActiveXToIntrinsicKeyAtom = new StringAtom("ACTIVEXTOINTRINSIC");
		public static Compound CachedCompound22 = null;
		public static StringAtom DefaultBlankAtom = new StringAtom("");
	}
}
namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// Closure for the style type as a whole: it returns a description built from extend and epair
	/// calls, not a single value.
	/// </summary>
	[Serializable]
	public class Listbar_Constants_PictureBackgroundStyle : ClosureAtom
	{
		/// <summary>
		/// Runs the bind, adjoin, look-up sequence described above and returns the result of the
		/// extend function applied to three epair results.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment closureEnv = null;
			Flowable _temp;
			// closureEnv is still null here; the bind step reads only args.
			_temp = BindFirstArgument(args, closureEnv, globals);
			// An empty stream means the argument list did not have exactly one element, so no
			// frame exists to adjoin.
			if (_temp == KStream.theEmptyStream)
			{
				throw new Exception("Map out the language");
			}
			// The new frame sits in front of the captured env, so lookups below see the bound
			// argument before outer bindings.
			closureEnv = env.adjoin((Frame) _temp.getHead());
			// Both helpers come from closureEnv, so their meaning depends on the environment given
			// to the constructor.
			Flowable extendFunction = closureEnv.lookupVariable(ListbarSymbols.ExtendSymbol);
			Flowable epairFunction = closureEnv.lookupVariable(ListbarSymbols.EpairSymbol);
			// Three epair calls are combined with crossCons and passed to extend. The first gets
			// the cached pair (ActiveXIntrinsicKeyName, ImageBackgroundStyleTypeName). The second
			// gets InheritanceKeyName consed onto what TypeKeyword returns for
			// (ControlExtenderIntrinsicName). The third gets TypeMapsKeyName consed onto what
			// ConstructorKeyword returns for (ImageBackgroundStyleTypeName). Each cached list is
			// built only when its ListbarCache field is null, so later calls reuse the same
			// instance.
			return extendFunction.apply(epairFunction.apply((ListbarCache.CompoundCache05 != null) ? ListbarCache.CompoundCache05 : ListbarCache.CompoundCache05 = ((Compound) new Compound((Sexp) ListbarCache.ActiveXIntrinsicKeyName, new Compound((Sexp) ListbarCache.ImageBackgroundStyleTypeName, (Compound) Compound.nil))), null, globals).crossCons(closureEnv.lookupVariable(ListbarSymbols.EpairSymbol).apply(((Sexp) ListbarCache.InheritanceKeyName).crossCons(closureEnv.lookupVariable(ListbarSymbols.TypeKeyword).apply((ListbarCache.CompoundCache04 != null) ? ListbarCache.CompoundCache04 : ListbarCache.CompoundCache04 = ((Compound) new Compound((Sexp) ListbarCache.ControlExtenderIntrinsicName, (Compound) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons(closureEnv.lookupVariable(ListbarSymbols.EpairSymbol).apply(((Sexp) ListbarCache.TypeMapsKeyName).crossCons(closureEnv.lookupVariable(ListbarSymbols.ConstructorKeyword).apply((ListbarCache.CompoundCache03 != null) ? ListbarCache.CompoundCache03 : ListbarCache.CompoundCache03 = ((Compound) new Compound((Sexp) ListbarCache.ImageBackgroundStyleTypeName, (Compound) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil))), null, globals);
		}

		/// <summary>
		/// Returns a frame with one binding when exp has exactly one element, or
		/// KStream.theEmptyStream otherwise.
		/// </summary>
		public Flowable BindFirstArgument(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			EnvironmentFrame frame = PairFrame.nil;
			// Accepts only a non-nil list whose cdr is nil. For (a), XSymbol is bound to a. For ()
			// or (a b), the empty stream is returned and apply throws "Map out the language".
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				frame = frame.addBinding(new Binding(ListbarSymbols.XSymbol, (Flowable) exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The environment is handed to the ClosureAtom base; apply later adjoins each argument
		/// frame onto it.
		/// </summary>
		public Listbar_Constants_PictureBackgroundStyle(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}
	}
}
namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// Closure for the centered picture style; it needs the same one-argument call as the other
	/// closures.
	/// </summary>
	[Serializable]
	public class Listbar_Constants_PictureBackgroundStyle_ssPictureCentered : ClosureAtom
	{
		/// <summary>
		/// The bound argument is not read; the result depends only on IdKeyword and the cached name
		/// list.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment closureEnv = null;
			Flowable _temp;
			_temp = BindFirstArgument(args, closureEnv, globals);
			if (_temp == KStream.theEmptyStream)
			{
				throw new Exception("Map out the language");
			}
			closureEnv = env.adjoin((Frame) _temp.getHead());
			// Applies the function bound to IdKeyword to the one-element list
			// (CenteredBackgroundStyleName), built once into ListbarCache.CompoundCache02.
			return closureEnv.lookupVariable(ListbarSymbols.IdKeyword).apply((ListbarCache.CompoundCache02 != null) ? ListbarCache.CompoundCache02 : ListbarCache.CompoundCache02 = ((Compound) new Compound((Sexp) ListbarCache.CenteredBackgroundStyleName, (Compound) Compound.nil)), null, globals);
		}

		/// <summary>
		/// Same rule as the other bind steps: exactly one argument gives a frame, any other count
		/// gives the empty stream.
		/// </summary>
		public Flowable BindFirstArgument(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			EnvironmentFrame frame = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				frame = frame.addBinding(new Binding(ListbarSymbols.XSymbol, (Flowable) exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}

		public Listbar_Constants_PictureBackgroundStyle_ssPictureCentered(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}
	}
}
namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// Closure for the stretched picture style; apart from the name it passes and its cache slot,
	/// it mirrors the centered closure.
	/// </summary>
	[Serializable]
	public class Listbar_Constants_PictureBackgroundStyle_ssPictureStretched : ClosureAtom
	{
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment closureEnv = null;
			Flowable _temp;
			_temp = BindFirstArgument(args, closureEnv, globals);
			if (_temp == KStream.theEmptyStream)
			{
				throw new Exception("Map out the language");
			}
			closureEnv = env.adjoin((Frame) _temp.getHead());
			// Passes (StretchedBackgroundStyleName) through IdKeyword. The list is cached in
			// CompoundCache01, a different slot from the centered closure, so the two results
			// never share a list.
			return closureEnv.lookupVariable(ListbarSymbols.IdKeyword).apply((ListbarCache.CompoundCache01 != null) ? ListbarCache.CompoundCache01 : ListbarCache.CompoundCache01 = ((Compound) new Compound((Sexp) ListbarCache.StretchedBackgroundStyleName, (Compound) Compound.nil)), null, globals);
		}

		public Flowable BindFirstArgument(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
		{
			EnvironmentFrame frame = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				frame = frame.addBinding(new Binding(ListbarSymbols.XSymbol, (Flowable) exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// As with the other closures, the given environment is what apply extends with the
		/// argument frame.
		/// </summary>
		public Listbar_Constants_PictureBackgroundStyle_ssPictureStretched(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}
	}
}
