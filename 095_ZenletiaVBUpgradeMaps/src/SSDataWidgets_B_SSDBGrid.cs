/*
 * Six serializable closures for the Kablok evaluator, each accepting exactly one argument. Every
 * apply call turns its argument list into a one-binding frame with its Build…ArgFrame helper,
 * throws if that helper returns the empty stream to signal the wrong arity, and then evaluates
 * against the closure's own environment extended by that frame. The first closure runs the
 * function bound to SymbolCatalog.AddSsdbGridReferences for its effect, then returns ExtendSymbol
 * applied to three EPair results. The other five pass a one-item segment to LogWasNotUpgradedFunc
 * and apply what it returns to the bound argument. Literal argument lists live in static
 * UpgradeMappings fields, built on first use and reused afterwards.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// Closure whose single argument is bound to SymbolCatalog.XSymbol; it returns the value of
	/// ExtendSymbol over a fixed list of three pairs.
	/// </summary>
	[System.Serializable]
	public class SSDataWidgets_B_SSDBGrid : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// The environment given here is the env that apply extends with the argument frame on
		/// every call, so lookups fall back to it rather than to the caller's scope.
		/// </summary>
		public SSDataWidgets_B_SSDBGrid(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}
		
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// _sym is still null when handed to the frame builder and becomes the extended
			// environment only once the arity check has passed.
			Zenletia.Kablok.Runtime.evaluator.environments.Environment _sym= null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable __ks;
			// For args (g) this yields a frame binding XSymbol to g; for () or (a b) it yields
			// KStream.theEmptyStream.
			__ks = BuildGridArgFrame(args, _sym, globals);
			if (__ks == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Wrong arity surfaces as a plain System.Exception with a fixed message, before
				// any lookup or side effect happens.
				throw new Exception("Map out the language");
			}
			// The frame becomes the innermost scope over env and holds one binding, so every other
			// symbol looked up through _sym must come from env. The cast goes through object, so
			// it is checked only at run time.
			_sym = env.adjoin((Frame)(object) __ks.getHead());
			// Called with the empty list for its effect alone; the result is discarded, and it
			// runs before any of the pairs below are built.
			_sym.lookupVariable(SymbolCatalog.AddSsdbGridReferences).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
			// crossCons builds a three-element list of EPair results: EPair of (GridPairKeyAtom
			// GridTypeAtom); EPair of TypeModifierKeyString followed by TypeModifier applied to
			// (GridModifierAtom); and EPair of ConstructorKeyString followed by ConstructorKeyword
			// applied to (GridTypeAtom). ExtendSymbol applied to that list gives the return value.
			// Each ?? builds its list only while the static field is null, so the first call
			// stores it and later calls reuse the same object.
			return _sym.lookupVariable(SymbolCatalog.ExtendSymbol).apply(_sym.lookupVariable(SymbolCatalog.EPair).apply(UpgradeMappings.GridPairArgs ?? (UpgradeMappings.GridPairArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Sexp) UpgradeMappings.GridPairKeyAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Sexp) UpgradeMappings.GridTypeAtom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(_sym.lookupVariable(SymbolCatalog.EPair).apply(((Sexp) UpgradeMappings.TypeModifierKeyString).crossCons(_sym.lookupVariable(SymbolCatalog.TypeModifier).apply(UpgradeMappings.GridModifierArgs ?? (UpgradeMappings.GridModifierArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Sexp) UpgradeMappings.GridModifierAtom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(_sym.lookupVariable(SymbolCatalog.EPair).apply(((Sexp) UpgradeMappings.ConstructorKeyString).crossCons(_sym.lookupVariable(SymbolCatalog.ConstructorKeyword).apply(UpgradeMappings.GridConstructorArgs ?? (UpgradeMappings.GridConstructorArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Sexp) UpgradeMappings.GridTypeAtom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) , null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}

		/// <summary>
		/// Accepts only a one-element list and binds its car to XSymbol; any other shape returns
		/// the empty stream, which apply treats as failure. The car is cast to Flowable, so a
		/// non-Flowable element throws InvalidCastException here rather than later.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildGridArgFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Starting from PairFrame.nil means the returned frame contains just the binding added
			// below.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame binds = PairFrame.nil;
			// nil is tested first so cdr is read only from a real pair; cdr being nil then proves
			// there is exactly one element.
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// The frame returned by addBinding, not PairFrame.nil, is what apply later adjoins
				// to env.
				binds = binds.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return binds;
			}
			// The shared empty stream doubles as the arity-failure marker that apply compares
			// against.
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// Closure taking one argument, bound to SymbolCatalog.ESymbol, that routes AddItemBookmarkAtom
	/// through LogWasNotUpgradedFunc together with that argument.
	/// </summary>
	[System.Serializable]
	public class SSDataWidgets_B_SSDBGrid_AddItemBookmark : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Stores the environment that apply later extends with the one-binding frame.
		/// </summary>
		public SSDataWidgets_B_SSDBGrid_AddItemBookmark(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}
		
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment _sym= null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable __ks;
			// The null _sym passed here plays no part in the result; the frame depends only on
			// args.
			__ks = BuildBookmarkArgFrame(args, _sym, globals);
			if (__ks == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				throw new Exception("Map out the language");
			}
			// ESymbol now resolves to the argument in _sym, while SegmentSymbol and
			// LogWasNotUpgradedFunc come from env.
			_sym = env.adjoin((Frame)(object) __ks.getHead());
			// Evaluates inside out: SegmentSymbol is applied to (AddItemBookmarkAtom) and its
			// result is crossAppended with nil; LogWasNotUpgradedFunc applied to that yields a
			// callable, which is applied to a one-element list holding ESymbol's value. For args
			// (v), the last call receives (v).
			return _sym.lookupVariable(SymbolCatalog.LogWasNotUpgradedFunc).apply(_sym.lookupVariable(SymbolCatalog.SegmentSymbol).apply(UpgradeMappings.AddItemBookmarkArgs ?? (UpgradeMappings.AddItemBookmarkArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Sexp) UpgradeMappings.AddItemBookmarkAtom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).apply(_sym.lookupVariable(SymbolCatalog.ESymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}

		/// <summary>
		/// Same arity rule as the grid builder, but it binds ESymbol rather than XSymbol, which is
		/// the name the apply above looks up.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildBookmarkArgFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame binds = PairFrame.nil;
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				binds = binds.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ESymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return binds;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// Closure of the same one-argument shape as the bookmark mapping, but its segment is built
	/// from AddItemRowIndexAtom.
	/// </summary>
	[System.Serializable]
	public class SSDataWidgets_B_SSDBGrid_AddItemRowIndex : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public SSDataWidgets_B_SSDBGrid_AddItemRowIndex(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}
		
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment _sym= null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable __ks;
			// Returns a frame for a one-element list and the empty stream otherwise, for example
			// for () or (r c).
			__ks = BuildRowIndexArgFrame(args, _sym, globals);
			if (__ks == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				throw new Exception("Map out the language");
			}
			// Must follow the empty-stream check: the empty stream's head is not a frame to
			// adjoin.
			_sym = env.adjoin((Frame)(object) __ks.getHead());
			// Two chained calls: LogWasNotUpgradedFunc receives the segment for
			// (AddItemRowIndexAtom) and returns a callable that is then given (value of ESymbol).
			// AddItemRowIndexArgs is filled on the first call only.
			return _sym.lookupVariable(SymbolCatalog.LogWasNotUpgradedFunc).apply(_sym.lookupVariable(SymbolCatalog.SegmentSymbol).apply(UpgradeMappings.AddItemRowIndexArgs ?? (UpgradeMappings.AddItemRowIndexArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Sexp) UpgradeMappings.AddItemRowIndexAtom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).apply(_sym.lookupVariable(SymbolCatalog.ESymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}

		/// <summary>
		/// Binds ESymbol to the lone list element, cast to Flowable; the env and globals parameters
		/// do not affect the result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildRowIndexArgFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame binds = PairFrame.nil;
			// Both conditions together accept lists of length one only; nil fails the first,
			// longer lists the second.
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				binds = binds.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ESymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return binds;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// Closure mapping StockPropsAtom through the same segment-and-log chain, with its single
	/// argument bound to ESymbol.
	/// </summary>
	[System.Serializable]
	public class SSDataWidgets_B_SSDBGrid__StockProps : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public SSDataWidgets_B_SSDBGrid__StockProps(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}
		
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment _sym= null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable __ks;
			// Any arity other than one leaves __ks as the empty stream, and the throw below stops
			// apply.
			__ks = BuildStockPropsArgFrame(args, _sym, globals);
			if (__ks == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				throw new Exception("Map out the language");
			}
			_sym = env.adjoin((Frame)(object) __ks.getHead());
			// SegmentSymbol is applied to the cached (StockPropsAtom) list; the function
			// LogWasNotUpgradedFunc returns for that segment is applied to a one-element list of
			// the bound argument, and that result is returned as is.
			return _sym.lookupVariable(SymbolCatalog.LogWasNotUpgradedFunc).apply(_sym.lookupVariable(SymbolCatalog.SegmentSymbol).apply(UpgradeMappings.StockPropsArgs ?? (UpgradeMappings.StockPropsArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Sexp) UpgradeMappings.StockPropsAtom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).apply(_sym.lookupVariable(SymbolCatalog.ESymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}

		/// <summary>
		/// Builds the single-binding frame for StockProps; it returns either a Frame or the empty
		/// stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildStockPropsArgFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame binds = PairFrame.nil;
			// A one-element list such as (p) passes; its car becomes the value of ESymbol.
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				binds = binds.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ESymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return binds;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// Closure mapping BalloonHelpAtom through the segment-and-log chain; arity must be exactly
	/// one.
	/// </summary>
	[System.Serializable]
	public class SSDataWidgets_B_SSDBGrid_BalloonHelp : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public SSDataWidgets_B_SSDBGrid_BalloonHelp(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}
		
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment _sym= null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable __ks;
			__ks = BuildBalloonHelpArgFrame(args, _sym, globals);
			if (__ks == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				throw new Exception("Map out the language");
			}
			// Adjoining creates the scope for this call only; env itself is what later calls start
			// from again.
			_sym = env.adjoin((Frame)(object) __ks.getHead());
			// BalloonHelpArgs is built lazily as (BalloonHelpAtom); LogWasNotUpgradedFunc's result
			// is applied to (value of ESymbol), which for args (b) is (b).
			return _sym.lookupVariable(SymbolCatalog.LogWasNotUpgradedFunc).apply(_sym.lookupVariable(SymbolCatalog.SegmentSymbol).apply(UpgradeMappings.BalloonHelpArgs ?? (UpgradeMappings.BalloonHelpArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Sexp) UpgradeMappings.BalloonHelpAtom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).apply(_sym.lookupVariable(SymbolCatalog.ESymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}

		/// <summary>
		/// Shape check and binding match the other ESymbol builders, so a wrong-length list returns
		/// the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildBalloonHelpArgFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame binds = PairFrame.nil;
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// The cast to Flowable throws if the argument element is not a Flowable.
				binds = binds.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ESymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return binds;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// Closure mapping BevelColorSchemeAtom through the segment-and-log chain, using
	/// BuildBevelSchemeArgFrame for its argument.
	/// </summary>
	[System.Serializable]
	public class SSDataWidgets_B_SSDBGrid_BevelColorScheme : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public SSDataWidgets_B_SSDBGrid_BevelColorScheme(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}
		
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment _sym= null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable __ks;
			__ks = BuildBevelSchemeArgFrame(args, _sym, globals);
			if (__ks == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				throw new Exception("Map out the language");
			}
			_sym = env.adjoin((Frame)(object) __ks.getHead());
			// The segment for (BevelColorSchemeAtom) is crossAppended with nil before
			// LogWasNotUpgradedFunc sees it, and the returned callable receives (value of
			// ESymbol).
			return _sym.lookupVariable(SymbolCatalog.LogWasNotUpgradedFunc).apply(_sym.lookupVariable(SymbolCatalog.SegmentSymbol).apply(UpgradeMappings.BevelColorSchemeArgs ?? (UpgradeMappings.BevelColorSchemeArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Sexp) UpgradeMappings.BevelColorSchemeAtom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).apply(_sym.lookupVariable(SymbolCatalog.ESymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}

		/// <summary>
		/// Returns a frame binding ESymbol for a one-element list; for () or a longer list it
		/// returns the empty stream, and apply throws.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildBevelSchemeArgFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame binds = PairFrame.nil;
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				binds = binds.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ESymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return binds;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
	
	/// <summary>
	/// Closure mapping BevelColorFaceAtom through the segment-and-log chain; its argument is bound
	/// to ESymbol.
	/// </summary>
	[System.Serializable]
	public class SSDataWidgets_B_SSDBGrid_BevelColorFace : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public SSDataWidgets_B_SSDBGrid_BevelColorFace(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}
		
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment _sym= null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable __ks;
			__ks = BuildBevelFaceArgFrame(args, _sym, globals);
			if (__ks == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				throw new Exception("Map out the language");
			}
			// Lookups through _sym see the argument frame first, then env.
			_sym = env.adjoin((Frame)(object) __ks.getHead());
			// BevelColorFaceArgs is created as (BevelColorFaceAtom) on the first call and reused;
			// the final apply passes (value of ESymbol) to the callable returned by
			// LogWasNotUpgradedFunc.
			return _sym.lookupVariable(SymbolCatalog.LogWasNotUpgradedFunc).apply(_sym.lookupVariable(SymbolCatalog.SegmentSymbol).apply(UpgradeMappings.BevelColorFaceArgs ?? (UpgradeMappings.BevelColorFaceArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Sexp) UpgradeMappings.BevelColorFaceAtom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).apply(_sym.lookupVariable(SymbolCatalog.ESymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}

		/// <summary>
		/// Builds the argument frame for BevelColorFace under the same one-element rule as the
		/// other builders.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildBevelFaceArgFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame binds = PairFrame.nil;
			if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// For args (f) this binds ESymbol to f, which the apply above reads back by name.
				binds = binds.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ESymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return binds;
			}
			// The empty stream is returned for every other shape, and apply turns it into an
			// exception.
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
}
