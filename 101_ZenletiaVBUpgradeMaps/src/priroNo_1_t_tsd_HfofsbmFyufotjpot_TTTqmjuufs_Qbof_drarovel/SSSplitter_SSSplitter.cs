/*
 * Holds two parts. SplitterMaps is a serializable holder of shared static s-expression values:
 * Compound slots that start null, and fixed string and integer atoms naming WinForms members such
 * as DockStyle, SplitterPanel, BorderStyle and FixedPanel. The second namespace holds two
 * ClosureAtom subclasses that the Kablok runtime evaluates. SSSplitter_SSSplitter.apply takes
 * exactly one argument, binds it to the parameter symbol, and uses the make-map and make-entry
 * functions found in its environment to build a three-entry map. ControlAddClosure.apply, for id
 * 0, accepts only an empty argument list; it combines the parameter's value with a BackColor
 * property lookup, and otherwise falls back on the passed expression. Both closures build their
 * constant argument lists only while the matching static field of SplitContainerMaps is null,
 * store them there, and reuse those same Compound instances on later calls.
 */
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTTqmjuufs_Qbof_drarovel
{
	using System;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	
	/// <summary>
	/// SplitterMaps has only static fields and no methods or instance state. Its Compound fields
	/// start as null. Its atoms are created once when the type is initialized and are shared by
	/// every reader.
	/// </summary>
	[Serializable()]
	public class SplitterMaps
	{
		/// <summary>
		/// This and each Compound field below start as null. Any code that reads one must cope with
		/// null, or build a list and store it first, the way the closures below fill the
		/// SplitContainerMaps fields.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SplitPanelDockExpression = null;
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SplitPanelUndockExpression = null;
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound DockStyleLookupExpression = null;
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound DockFillSetExpression = null;
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound DockFillNameExpression = null;
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlAddExpression = null;
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Panel2AddExpression = null;
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Panel1AddExpression = null;
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SplitterDistanceExpression = null;
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound WidthExpression = null;
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound LockWidthExpression = null;
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound FixedPanel2Expression = null;
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound FixedPanel1Expression = null;
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound FixedPanelExpression = null;
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AddCallExpression = null;
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PanelsExpression = null;
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CountExpression = null;
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PanelOneExpression = null;
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Panel1ControlsExpression = null;
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Panel2ControlsExpression = null;
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlTypeExpression = null;
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SplitterDistancePropertyExpression = null;
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound WidthPropertyExpression = null;
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound LockWidthPropertyExpression = null;
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound FixedPanelPropertyExpression = null;
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound LockHeightExpression = null;
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PanesExpression = null;
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound NamePropertyExpression = null;
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlNameExpression = null;
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SplitterPanelTypeExpression = null;
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BorderStyleExpression = null;
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BorderFixed3DExpression = null;
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BorderFixedSingleExpression = null;
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BorderNoneExpression = null;
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound TypeMapsExpression = null;
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ExtenderIntrinsicExpression = null;
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound InheritanceExpression = null;
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BorderStyleTypeExpression = null;
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ActiveXIntrinsicExpression = null;
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound EmptyStringExpression = null;
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound OneExpression = null;
		
		/// <summary>
		/// DockStyle members are held as fully qualified names in string atoms. They carry the enum
		/// path as text, not as enum values.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockFillName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.DockStyle.Fill");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockNoneName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.DockStyle.None");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockStyleTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.DockStyle");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Add");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Panel2Name = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Panel2");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Panel1Name = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Panel1");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CountName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count");
		
		/// <summary>
		/// These atoms hold dotted member paths as one string, e.g. "Panel1.Controls.Add", not as
		/// separate atoms for Panel1, Controls and Add.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Panel1AddControlName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Panel1.Controls.Add");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Panel2AddControlName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Panel2.Controls.Add");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ControlTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Control");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SplitterDistanceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SplitterDistance");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WidthName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Width");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockWidthName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LockWidth");
		
		/// <summary>
		/// The FixedPanel atoms hold the short path "FixedPanel.Panel2", unlike the DockStyle and
		/// BorderStyle atoms, which include the System.Windows.Forms prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FixedPanel2Name = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FixedPanel.Panel2");
		
		/// <summary>
		/// This is an integer atom, not a string atom, so it carries the numeric value 1.
		/// IntegerZeroAtom below carries 0 the same way.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom IntegerOneAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1);
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FixedPanel1Name = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FixedPanel.Panel1");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FixedPanelName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FixedPanel");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom IntegerZeroAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0);
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockHeightName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LockHeight");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PanesName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Panes");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NameProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Name");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ControlNameKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ControlName");
		
		/// <summary>
		/// The full type name of SplitterPanel is kept as a string atom, in the same form as the
		/// DockStyle and BorderStyle type names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SplitterPanelTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.SplitterPanel");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderFixed3DName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle.Fixed3D");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderFixedSingleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle.FixedSingle");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderNoneName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle.None");
		
		/// <summary>
		/// Upper-case keys. SSSplitter_SSSplitter.apply labels its map entries with keys of the
		/// same field names (TypeMapsKey, InheritanceKey, ActiveXToIntrinsicKey), but reads them
		/// from SplitContainerMaps.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtenderIntrinsicName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InheritanceKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
		
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyStringAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
	}
}
namespace Zenletia.VBUpgrade.Maps
{
	using System;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	
	/// <summary>
	/// A closure whose apply returns a map value. Each call works in the environment captured at
	/// construction (this.env) plus a fresh one-binding frame for that call.
	/// </summary>
	[Serializable()]
	public class SSSplitter_SSSplitter : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Passes the captured environment to ClosureAtom, where it becomes this.env. apply later
		/// adjoins each call's parameter frame to it.
		/// </summary>
		public SSSplitter_SSSplitter(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : 
				base(env)
		{
		}
		
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The environment is still null here. It is passed to BuildSingleBinding, which never
			// reads its env parameter. The real environment is built only after the argument has
			// been bound.
			Zenletia.Kablok.Runtime.evaluator.environments.Environment environment = null;
			// Yields a frame binding ParameterSymbol to the sole argument when args has exactly
			// one element, and theEmptyStream otherwise. For example, (x) binds x, while () and (x
			// y) both give the empty stream.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = BuildSingleBinding(args, environment, globals);
			// A reference comparison against the shared empty-stream instance. Any arity other
			// than one ends here with a plain System.Exception, not the OutOfTheLanguageException
			// that ControlAddClosure throws.
			if (bindings == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				throw new System.Exception("Map out the language");
			}
			// The head of bindings is cast to Frame and adjoined to the captured environment.
			// Every lookup below, including MakeMapSymbol and MakeEntrySymbol, resolves through
			// this combined environment.
			environment = this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (bindings.getHead())));
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable makeMap = environment.lookupVariable(MapSymbols.MakeMapSymbol);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable makeEntry = environment.lookupVariable(MapSymbols.MakeEntrySymbol);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound intrinsicArgs;
			// The first call, or any call that finds the field null, builds the list
			// (ActiveXToIntrinsicKey SplitContainerTypeName) and stores it in SplitContainerMap22.
			// Later calls reuse that same instance.
			if ((SplitContainerMaps.SplitContainerMap22 != null))
			{
				intrinsicArgs = SplitContainerMaps.SplitContainerMap22;
			}
			else
			{
				intrinsicArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (SplitContainerMaps.ActiveXToIntrinsicKey)), new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (SplitContainerMaps.SplitContainerTypeName)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
				SplitContainerMaps.SplitContainerMap22 = intrinsicArgs;
			}
			// The ACTIVEXTOINTRINSIC entry is evaluated first, before the other two entries. Each
			// apply in this method passes null as its exp argument.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable intrinsicEntry = makeEntry.apply(intrinsicArgs, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals);
			// Looks up make-entry again, through the same environment and symbol as makeEntry
			// above.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable inheritanceMakeEntry = environment.lookupVariable(MapSymbols.MakeEntrySymbol);
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom inheritanceKey = SplitContainerMaps.InheritanceKey;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable classLookup = environment.lookupVariable(MapSymbols.ClassLookupSymbol);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound extenderArgs;
			// extenderArgs is the one-element list (VbControlExtenderIntrinsicKey). It is cached
			// in SplitContainerMap21 under the same null-check pattern.
			if ((SplitContainerMaps.SplitContainerMap21 != null))
			{
				extenderArgs = SplitContainerMaps.SplitContainerMap21;
			}
			else
			{
				extenderArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (SplitContainerMaps.VbControlExtenderIntrinsicKey)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
				SplitContainerMaps.SplitContainerMap21 = extenderArgs;
			}
			// Runs class-lookup on extenderArgs, then conses InheritanceKey in front of the
			// result, ending the chain with Compound.nil. make-entry therefore receives the
			// two-element list (InheritanceKey classLookupResult). This entry is built second.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable inheritanceEntry = inheritanceMakeEntry.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (inheritanceKey)).crossCons(classLookup.apply(extenderArgs, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable typeMapsMakeEntry = environment.lookupVariable(MapSymbols.MakeEntrySymbol);
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom typeMapsKey = SplitContainerMaps.TypeMapsKey;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable typeMapsLookup = environment.lookupVariable(MapSymbols.TypeMapsLookupSymbol);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound typeArgs;
			// typeArgs is the one-element list (SplitContainerTypeName), cached in
			// SplitContainerMap20. It is the argument for the type-maps lookup, not the list given
			// to make-entry.
			if ((SplitContainerMaps.SplitContainerMap20 != null))
			{
				typeArgs = SplitContainerMaps.SplitContainerMap20;
			}
			else
			{
				typeArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (SplitContainerMaps.SplitContainerTypeName)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
				SplitContainerMaps.SplitContainerMap20 = typeArgs;
			}
			// The type-maps lookup and its make-entry run inside this expression, after the other
			// two entries. make-map gets the three-element list (intrinsicEntry inheritanceEntry
			// typeMapsEntry) in that order. The exp parameter of apply is never read.
			return makeMap.apply(intrinsicEntry.crossCons(inheritanceEntry.crossCons(typeMapsMakeEntry.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (typeMapsKey)).crossCons(typeMapsLookup.apply(typeArgs, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals);
		}
		
		/// <summary>
		/// Accepts only a list of exactly one element. The env and globals parameters are not read.
		/// On success it returns the frame itself as a Flowable, so the caller can compare the
		/// result with theEmptyStream before using it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSingleBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The ternary is true for nil and for any list with a second element. Negated, it
			// leaves one case: a non-empty exp whose cdr is nil. Trace: (a) takes this branch; ()
			// and (a b) go to the else.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				// Starts from the empty PairFrame and adds one binding, ParameterSymbol to exp.car
				// cast to Flowable. No other name is bound.
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MapSymbols.ParameterSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car))));
				return frame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	}
	
	/// <summary>
	/// A closure whose closureid selects the clause apply runs. Only id 0 has a clause. Its
	/// constant argument list is cached in SplitContainerMaps, as in SSSplitter_SSSplitter.
	/// </summary>
	[Serializable()]
	public class ControlAddClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Looks up combine, value-of, the parameter and property in env. It evaluates value-of on
		/// the parameter first, then property on (BackColorKey), then combine on those two results.
		/// apply passes an empty frame, so ParameterSymbol must resolve through the captured
		/// environment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildControlAddExpression(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable combine = env.lookupVariable(MapSymbols.CombineSymbol);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable value = env.lookupVariable(MapSymbols.ValueOfSymbol).apply(env.lookupVariable(MapSymbols.ParameterSymbol).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable property = env.lookupVariable(MapSymbols.PropertySymbol);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound propertyArgs;
			// propertyArgs is the one-element list (BackColorKey). It is built only while
			// SplitContainerMap19 is null and is reused afterward.
			if ((SplitContainerMaps.SplitContainerMap19 != null))
			{
				propertyArgs = SplitContainerMaps.SplitContainerMap19;
			}
			else
			{
				propertyArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) (SplitContainerMaps.BackColorKey)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
				SplitContainerMaps.SplitContainerMap19 = propertyArgs;
			}
			// combine receives the two-element list (value propertyResult). Its result is returned
			// unchanged to apply.
			return combine.apply(value.crossCons(property.apply(propertyArgs, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)), globals);
		}
		
		/// <summary>
		/// Chooses the clause in apply. getcopy carries it over, so a copied closure behaves the
		/// same way in its new environment.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// The globals argument is not stored or used here, which is why getcopy can pass null for
		/// it.
		/// </summary>
		public ControlAddClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
				base(env)
		{
			this.closureid = cid;
		}
		
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = null;
			// For any id other than 0, bindings stays null. The null-versus-empty-stream test
			// below is then true, so the fallback is skipped and null is returned.
			int id = this.closureid;
			bool test;
			if ((id == 0))
			{
				// test is true when arguments are present, which counts as a failed match for this
				// clause. The clause matches only an empty argument list.
				test = (args != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				if ((test == false))
				{
					bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					// The empty PairFrame's head is adjoined to the captured environment, and the
					// combine expression is evaluated at once. bindings stays non-null, so the
					// fallback below runs only if this frame is the empty stream.
					result = BuildControlAddExpression(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (bindings.getHead()))), globals);
				}
				else
				{
					// Non-empty args mark a failed match by setting bindings to the shared empty
					// stream. That sends control into the fallback below.
					bindings = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			// The fallback runs only when bindings is the empty stream. It decides from exp alone
			// and never looks at args.
			test = (bindings != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			if ((test == false))
			{
				// An exp equal to DefaultSymbol yields theEmptyStream instead of an error.
				test = (exp == MapSymbols.DefaultSymbol);
				if ((test == false))
				{
					// Any other SymbolAtom is returned unchanged as the result. Anything else,
					// including a null exp (for which the is test is false), raises
					// OutOfTheLanguageException carrying exp.
					test = (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
					if ((test == false))
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
					else
					{
						result = exp;
					}
				}
				else
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			return result;
		}
		
		/// <summary>
		/// Makes a copy bound to the given environment, keeping closureid. globals is passed as
		/// null because the constructor ignores it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new Zenletia.VBUpgrade.Maps.ControlAddClosure(this.closureid, env, null);
		}
	}
}
