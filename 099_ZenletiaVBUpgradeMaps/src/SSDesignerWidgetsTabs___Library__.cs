/*
 * Defines the library entry closure for the SSDesignerWidgetsTabs map, together with the literal
 * tables it reads. The closure takes exactly one argument and binds it as x over its captured
 * environment. It returns the result of calling extend on a single epair built from the
 * ACTIVEXTOINTRINSIC key and the "mapped" tag. SchemeSymbols holds symbols fetched through
 * SymbolTable, which the closures use to look up runtime functions by name. CachedLiterals holds
 * string atoms, plus static compound slots that start null and can be filled the first time a
 * closure needs a constant list.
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
	public class SSDesignerWidgetsTabs___Library__ : ClosureAtom
	{
		public SSDesignerWidgetsTabs___Library__(Environment env) : base(env)
		{
		}

		/// <summary>
		/// Returns extend applied to a one-element list whose only item is the epair result; any
		/// argument list that is not exactly one element long throws instead.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment t_env = null;
			Flowable r_v = BindFirstArgument(args, t_env, globals);
			// The empty stream is the value BindFirstArgument returns for a wrong argument count,
			// and it is compared here by reference.
			if (r_v == KStream.theEmptyStream)
			{
				throw new Exception("Map out the language");
			}
			else
			{
				// Reads the head of the returned value as the binding frame and layers it over
				// env, the environment captured at construction.
				t_env = env.adjoin((Frame) r_v.getHead());
				Flowable m_closure = t_env.lookupVariable(Literals.SchemeSymbols.ExtendSymbol);
				Flowable m_closure_env = t_env.lookupVariable(Literals.SchemeSymbols.EpairSymbol);
				// On the first call this builds (ACTIVEXTOINTRINSIC "mapped") and stores it in
				// CachedMappedArgs; every later call reads the stored compound.
				Compound m_closure_arguments = Literals.CachedLiterals.CachedMappedArgs == null ? Literals.CachedLiterals.CachedMappedArgs = new Compound(Literals.CachedLiterals.ActiveXToIntrinsicKey, new Compound(Literals.CachedLiterals.MappedTag, (Compound) Compound.nil)) : Literals.CachedLiterals.CachedMappedArgs;
				// crossCons onto nil wraps the single epair result in a list, because extend is
				// called with an argument list rather than a bare value.
				return m_closure.apply(m_closure_env.apply(m_closure_arguments, null, globals).crossCons(Compound.nil), null, globals);
			}
		}

		/// <summary>
		/// The env parameter is not read; the frame starts from PairFrame.nil, so the returned
		/// frame holds just the one binding.
		/// </summary>
		public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals)
		{
			Frame t_frame = PairFrame.nil;
			// Example: args (v) has a nil cdr, so v is bound to x; args () or (v w) return the
			// empty stream.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				t_frame = t_frame.addBinding(new Binding(Literals.SchemeSymbols.ArgumentSymbol, exp.car));
				return t_frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
}

namespace Zenletia.VBUpgrade.Maps.Literals
{
	using Zenletia.Kablok.Runtime;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using System;

	/// <summary>
	/// Each field is assigned through SymbolTable.getSymbol when the class initializes, so every
	/// reference shares the symbol object the table returned for that name.
	/// </summary>
	[Serializable]
	public class SchemeSymbols
	{
		/// <summary>
		/// apply looks this symbol up and calls the closure it names to build the pair that extend
		/// receives.
		/// </summary>
		public static SymbolAtom EpairSymbol = SymbolTable.getSymbol("epair");

		public static SymbolAtom ExtendSymbol = SymbolTable.getSymbol("extend");

		public static SymbolAtom SegmentSymbol = SymbolTable.getSymbol("segment");

		public static SymbolAtom CallXOperatorSymbol = SymbolTable.getSymbol("callxoperator");

		public static SymbolAtom OriginalStructureSymbol = SymbolTable.getSymbol("original-structure");

		public static SymbolAtom FunctorSymbol = SymbolTable.getSymbol("functor");

		public static SymbolAtom RestSymbol = SymbolTable.getSymbol("rest");

		public static SymbolAtom MapSegmentSymbol = SymbolTable.getSymbol("map-segment");

		public static SymbolAtom NewRestSymbol = SymbolTable.getSymbol("new-rest");

		/// <summary>
		/// BindFirstArgument binds the single argument under this symbol, whose name is x.
		/// </summary>
		public static SymbolAtom ArgumentSymbol = SymbolTable.getSymbol("x");

		public static SymbolAtom EvalSymbol = SymbolTable.getSymbol("eval");

		public static SymbolAtom ResultSymbol = SymbolTable.getSymbol("result");

		public static SymbolAtom EvalDepthFirstSymbol = SymbolTable.getSymbol("eval-depth-first");

		public static SymbolAtom DeffIndentationSymbol = SymbolTable.getSymbol("*deff-identation*");
	}

	/// <summary>
	/// Every member is static, so all closures that read these fields share one set of values.
	/// </summary>
	[Serializable]
	public class CachedLiterals
	{
		/// <summary>
		/// Stays null until the library closure first runs; apply then assigns it once and reuses
		/// it afterwards.
		/// </summary>
		public static Compound CachedMappedArgs = null;

		/// <summary>
		/// These numbered slots start null, as CachedMappedArgs does before its first use.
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

		public static Compound CachedCompound28 = null;

		public static Compound CachedCompound29 = null;

		public static Compound CachedCompound30 = null;

		public static StringAtom MappedTag = new StringAtom("mapped");

		public static StringAtom ItemName = new StringAtom("Item");

		public static StringAtom TabPageCollectionTypeName = new StringAtom("System.Windows.Forms.TabControl.TabPageCollection");

		public static StringAtom NotebookTypeName = new StringAtom("SSDesignerWidgetsTabs.SSNotebook");

		public static StringAtom ClassNotSupportedTag = new StringAtom("CLASSNOTSUPPORTED");

		/// <summary>
		/// Each of the four alignment values holds a leading space before the qualified name, and
		/// that space is part of the stored string.
		/// </summary>
		public static StringAtom TabAlignmentTopValue = new StringAtom(" System.Windows.Forms.TabAlignment.Top");

		public static StringAtom TabAlignmentRightValue = new StringAtom(" System.Windows.Forms.TabAlignment.Right");

		public static StringAtom TabAlignmentLeftValue = new StringAtom(" System.Windows.Forms.TabAlignment.Left");

		public static StringAtom TabAlignmentBottomValue = new StringAtom(" System.Windows.Forms.TabAlignment.Bottom");

		public static StringAtom TabAlignmentTypeName = new StringAtom("System.Windows.Forms.TabAlignment");

		public static StringAtom VisibleProperty = new StringAtom("Visible");

		public static StringAtom PictureMetaWidthProperty = new StringAtom("PictureMetaWidth");

		public static StringAtom PictureMetaHeightProperty = new StringAtom("PictureMetaHeight");

		public static StringAtom PictureProperty = new StringAtom("Picture");

		public static StringAtom PagesProperty = new StringAtom("Pages");

		public static StringAtom PageNavigationProperty = new StringAtom("PageNavigation");

		public static StringAtom PageCountProperty = new StringAtom("PageCount");

		public static StringAtom PageProperty = new StringAtom("Page");

		public static StringAtom ForeColorProperty = new StringAtom("ForeColor");

		public static StringAtom EnabledProperty = new StringAtom("Enabled");

		public static StringAtom ControlEnabledProperty = new StringAtom("ControlEnabled");

		public static StringAtom ControlCountProperty = new StringAtom("ControlCount");

		public static StringAtom TextProperty = new StringAtom("Text");

		public static StringAtom BackColorProperty = new StringAtom("BackColor");

		public static StringAtom CaptionProperty = new StringAtom("Caption");

		public static StringAtom DefaultPropertiesKey = new StringAtom("DEFAULTPROPERTIES");

		public static StringAtom TypeMapsKey = new StringAtom("TYPEMAPS");

		public static StringAtom VbControlExtenderIntrinsicName = new StringAtom("_VbControlExtender_Intrinsic");

		public static StringAtom InheritanceKey = new StringAtom("INHERITANCE");

		public static StringAtom TabPageTypeName = new StringAtom("System.Windows.Forms.TabPage");

		/// <summary>
		/// The library closure passes this key as the first item of its epair arguments, with
		/// MappedTag as the second.
		/// </summary>
		public static StringAtom ActiveXToIntrinsicKey = new StringAtom("ACTIVEXTOINTRINSIC");

		public static StringAtom BlankAtom = new StringAtom("");
	}
}
