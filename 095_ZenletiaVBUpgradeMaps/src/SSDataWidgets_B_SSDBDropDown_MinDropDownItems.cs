/*
 * Four closures of the same shape each take one argument and turn it into an expression built from
 * grid mapping procedures. Each apply first calls its class's Bind method. That method checks that
 * the argument list holds exactly one element and returns a frame binding that element to
 * EMarkerSymbol, or the empty stream otherwise. apply then adjoins the frame to the closure's
 * environment, looks up the procedures bound to SegmentSymbol and StandardFieldOptionsSymbol
 * there, and chains them. The classes differ only in which UltraGridSexpressionLibrary constant
 * they wrap and which static Compound field caches that wrapping.
 */
using System;

namespace Zenletia.VBUpgrade.Maps
{
	// VB SSDataWidgets_B.SSDBDropDown.MinDropDownItems
	[Serializable()]public class SSDataWidgets_B_SSDBDropDown_MinDropDownItems : Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Returns a one-binding Frame on success and KStream.theEmptyStream on failure; apply
		/// tells the two apart by comparing the result with the empty stream instance.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMinDropDownItemsArg( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			// Starts from the empty frame, so the returned frame holds only the single binding
			// added below.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Accepts only a list of exactly one element. An empty list fails the first test, and
			// a list such as (a b) fails because its cdr is not nil. For (a) the condition holds
			// and a is bound.
			if ( ! ( ( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) || ( exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) )
			{
				// EMarkerSymbol is the name apply later looks up to hand the argument on. The
				// result of addBinding is kept, so the binding reaches the returned frame whether
				// or not addBinding changes frame in place.
				frame = frame.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Zenletia.VBUpgrade.Maps.SymbolCatalog.EMarkerSymbol, exp.car ) );
				return frame;
			}
			else
			{
				// The empty stream stands for a wrong argument count; apply turns it into an
				// exception.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The environment given here goes to the base ClosureAtom, and apply extends that
		/// inherited env rather than anything supplied by the caller.
		/// </summary>
		public SSDataWidgets_B_SSDBDropDown_MinDropDownItems(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
			: base( env ) {}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
		Zenletia.Kablok.Runtime.evaluator.environments.Environment boundEnv = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = BindMinDropDownItemsArg( args, boundEnv, globals );

			// This reference comparison is the only check on the argument list, so any count other
			// than one ends up here.
			if ( bindings == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
			{
				// Calls with zero, two or more arguments throw a plain System.Exception carrying
				// this fixed message.
				throw new System.Exception( "Map out the language" );
			}
			// Adjoins the argument frame to the closure's own environment, so the lookups below
			// see EMarkerSymbol bound to the argument and resolve every other symbol through env.
			boundEnv = env.adjoin( bindings.getHead() as Zenletia.Kablok.Runtime.evaluator.environments.Frame );

			 
			// Segment is applied to a one-element list holding MinDropDownItems, and its result is
			// crossAppended with nil. That value goes to the StandardFieldOptions procedure, and
			// the procedure it returns is applied to a one-element list holding the bound
			// argument, built by crossCons with nil. For args (x) the last call receives (x). The
			// list is built only while GridMappingCompound14 is null, stored there, and reused on
			// later calls.
			return 
				boundEnv.lookupVariable(Zenletia.VBUpgrade.Maps.SymbolCatalog.StandardFieldOptionsSymbol).apply(
				boundEnv.lookupVariable(Zenletia.VBUpgrade.Maps.SymbolCatalog.SegmentSymbol).apply(
					((Zenletia.VBUpgrade.Maps.UltraGridSexpressionLibrary.GridMappingCompound14==null)? (Zenletia.VBUpgrade.Maps.UltraGridSexpressionLibrary.GridMappingCompound14 = ( new Kablok.Runtime.parser.sexpressions.compounds.Compound( Zenletia.VBUpgrade.Maps.UltraGridSexpressionLibrary.MinDropDownItems, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ))) : ( Zenletia.VBUpgrade.Maps.UltraGridSexpressionLibrary.GridMappingCompound14 )),
					null, globals ).crossAppend( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ), null, globals ).apply(
				boundEnv.lookupVariable(Zenletia.VBUpgrade.Maps.SymbolCatalog.EMarkerSymbol).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ),
				null, globals );
		}
	}

	// VB SSDataWidgets_B.SSDBDropDown.Name
	[Serializable()]public class SSDataWidgets_B_SSDBDropDown_Name : Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Follows the same one-argument rule as the other Bind methods: (a) binds a to
		/// EMarkerSymbol, while () or (a b) yield the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNameArg( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ( ! ( ( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) || ( exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) )
			{
				// The argument is stored unevaluated, exactly as it appears at the head of the
				// list.
				frame = frame.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Zenletia.VBUpgrade.Maps.SymbolCatalog.EMarkerSymbol, exp.car ) );
				return frame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public SSDataWidgets_B_SSDBDropDown_Name(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
			: base( env ) {}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
		Zenletia.Kablok.Runtime.evaluator.environments.Environment boundEnv = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = BindNameArg( args, boundEnv, globals );

			if ( bindings == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
			{
				// Carries the same message as the other closures, so the text alone does not show
				// which member was called with the wrong count.
				throw new System.Exception( "Map out the language" );
			}
			boundEnv = env.adjoin( bindings.getHead() as Zenletia.Kablok.Runtime.evaluator.environments.Frame );

			 
			// Builds the same chain as the MinDropDownItems closure but wraps NameProperty, cached
			// in GridMappingCompound13. The cache is a static field of
			// UltraGridSexpressionLibrary, so all code reading that field shares one Compound
			// instance.
			return 
				boundEnv.lookupVariable(Zenletia.VBUpgrade.Maps.SymbolCatalog.StandardFieldOptionsSymbol).apply(
				boundEnv.lookupVariable(Zenletia.VBUpgrade.Maps.SymbolCatalog.SegmentSymbol).apply(
					((Zenletia.VBUpgrade.Maps.UltraGridSexpressionLibrary.GridMappingCompound13==null)? (Zenletia.VBUpgrade.Maps.UltraGridSexpressionLibrary.GridMappingCompound13 = ( new Kablok.Runtime.parser.sexpressions.compounds.Compound( Zenletia.VBUpgrade.Maps.UltraGridSexpressionLibrary.NameProperty, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ))) : ( Zenletia.VBUpgrade.Maps.UltraGridSexpressionLibrary.GridMappingCompound13 )),
					null, globals ).crossAppend( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ), null, globals ).apply(
				boundEnv.lookupVariable(Zenletia.VBUpgrade.Maps.SymbolCatalog.EMarkerSymbol).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ),
				null, globals );
		}
	}

	// VB SSDataWidgets_B.SSDBDropDown.Row
	[Serializable()]public class SSDataWidgets_B_SSDBDropDown_Row : Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Shares the binding logic of the other closures; only the method name differs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRowArg( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ( ! ( ( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) || ( exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) )
			{
				frame = frame.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Zenletia.VBUpgrade.Maps.SymbolCatalog.EMarkerSymbol, exp.car ) );
				return frame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public SSDataWidgets_B_SSDBDropDown_Row(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
			: base( env ) {}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
		Zenletia.Kablok.Runtime.evaluator.environments.Environment boundEnv = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = BindRowArg( args, boundEnv, globals );

			if ( bindings == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
			{
				throw new System.Exception( "Map out the language" );
			}
			// Only EMarkerSymbol is added here. SegmentSymbol and StandardFieldOptionsSymbol must
			// already be bound in env for the lookups below to succeed.
			boundEnv = env.adjoin( bindings.getHead() as Zenletia.Kablok.Runtime.evaluator.environments.Frame );

			 
			// The cached list holds UltraGridSexpressionLibrary.ActiveRow and is kept in
			// GridMappingCompound25; the rest of the chain is the same as in the other closures.
			return 
				boundEnv.lookupVariable(Zenletia.VBUpgrade.Maps.SymbolCatalog.StandardFieldOptionsSymbol).apply(
				boundEnv.lookupVariable(Zenletia.VBUpgrade.Maps.SymbolCatalog.SegmentSymbol).apply(
					((Zenletia.VBUpgrade.Maps.UltraGridSexpressionLibrary.GridMappingCompound25==null)? (Zenletia.VBUpgrade.Maps.UltraGridSexpressionLibrary.GridMappingCompound25 = ( new Kablok.Runtime.parser.sexpressions.compounds.Compound( Zenletia.VBUpgrade.Maps.UltraGridSexpressionLibrary.ActiveRow, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ))) : ( Zenletia.VBUpgrade.Maps.UltraGridSexpressionLibrary.GridMappingCompound25 )),
					null, globals ).crossAppend( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ), null, globals ).apply(
				boundEnv.lookupVariable(Zenletia.VBUpgrade.Maps.SymbolCatalog.EMarkerSymbol).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ),
				null, globals );
		}
	}

	// VB SSDataWidgets_B.SSDBDropDown.Visible
	[Serializable()]public class SSDataWidgets_B_SSDBDropDown_Visible : Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// The env and globals arguments have no effect on the result; the outcome depends only on
		/// how many elements exp holds.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindVisibleArg( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ( ! ( ( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) || ( exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) )
			{
				frame = frame.addBinding( new Zenletia.Kablok.Runtime.evaluator.environments.Binding( Zenletia.VBUpgrade.Maps.SymbolCatalog.EMarkerSymbol, exp.car ) );
				return frame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public SSDataWidgets_B_SSDBDropDown_Visible(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
			: base( env ) {}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
		Zenletia.Kablok.Runtime.evaluator.environments.Environment boundEnv = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = BindVisibleArg( args, boundEnv, globals );

			if ( bindings == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
			{
				throw new System.Exception( "Map out the language" );
			}
			// The head of bindings is cast with as, so the adjoined value is whatever Frame
			// BindVisibleArg produced.
			boundEnv = env.adjoin( bindings.getHead() as Zenletia.Kablok.Runtime.evaluator.environments.Frame );

			 
			// Wraps VisibleName in a one-element list cached in GridMappingCompound12, then runs
			// the same Segment and StandardFieldOptions chain with the bound argument as the final
			// one-element list.
			return 
				boundEnv.lookupVariable(Zenletia.VBUpgrade.Maps.SymbolCatalog.StandardFieldOptionsSymbol).apply(
				boundEnv.lookupVariable(Zenletia.VBUpgrade.Maps.SymbolCatalog.SegmentSymbol).apply(
					((Zenletia.VBUpgrade.Maps.UltraGridSexpressionLibrary.GridMappingCompound12==null)? (Zenletia.VBUpgrade.Maps.UltraGridSexpressionLibrary.GridMappingCompound12 = ( new Kablok.Runtime.parser.sexpressions.compounds.Compound( Zenletia.VBUpgrade.Maps.UltraGridSexpressionLibrary.VisibleName, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ))) : ( Zenletia.VBUpgrade.Maps.UltraGridSexpressionLibrary.GridMappingCompound12 )),
					null, globals ).crossAppend( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ), null, globals ).apply(
				boundEnv.lookupVariable(Zenletia.VBUpgrade.Maps.SymbolCatalog.EMarkerSymbol).crossCons( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ),
				null, globals );
		}
	}
}
