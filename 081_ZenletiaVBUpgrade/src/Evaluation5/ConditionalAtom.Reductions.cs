/*
 * Holds the steps of a conditional that checks the object's complete type name and fills in
 * default properties. The two assignment methods each look up two property names in the Properties
 * variable. For each name that is not present, they rebuild Properties by appending a
 * VbPropKeyword entry for that name with a fixed integer and passing the result through Segment.
 * The reduce methods take the value of an earlier test: a symbolic value throws, FALSE starts an
 * IsEqual test of ObjectTypeCompleteName against another name that continues through a
 * GenericInternalFunction on this object, and any other value is returned unchanged. State is read
 * and written through env variables, and the name-value pairs are built on first use and then
 * reused.
 */
using MigrationSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq.MigrationSymbols;
namespace Zenletia.VBUpgrade.Evaluation5
{
	public partial class ConditionalAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// The first update is forced before the second name is checked, so the display-style
		/// lookup sees any image-scaling entry already added. The second update is returned without
		/// forcing, so running it is left to the caller. Example: if Properties holds neither name,
		/// both entries with 0 are appended, image scaling first.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunPairedAssignments ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// IsPropertyPresent is applied to the list (ImageScalingName Properties), and the head
			// of its result is inverted, so imageScalingMissing is TRUE only when that head is
			// FALSE.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable imageScalingMissing = env.lookupVariable (MigrationSymbols.IsPropertyPresent).apply (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SExpressionAtoms.ImageScalingName).crossCons (env.lookupVariable (MigrationSymbols.Properties).crossCons ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead () != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			// When the name is missing, Properties becomes Segment applied to the old list with
			// one VbPropKeyword result for (ImageScalingName 0) appended; otherwise the step
			// yields TRUE and Properties is not touched. The pair is built once and kept in
			// SExpressionAtoms.CachedCompound14 for later calls.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable imageScalingSet = imageScalingMissing.getHead () != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.setVariable (MigrationSymbols.Properties, env.lookupVariable (MigrationSymbols.Segment).apply (env.lookupVariable (MigrationSymbols.Properties).crossAppend (env.lookupVariable (MigrationSymbols.VbPropKeyword).apply ((SExpressionAtoms.CachedCompound14 != null ? SExpressionAtoms.CachedCompound14 : SExpressionAtoms.CachedCompound14 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound (SExpressionAtoms.ImageScalingName, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound (SExpressionAtoms.IntegerAtom0,  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)) : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			// Running every solution of the update here writes the new Properties before the next
			// presence check reads it.
			imageScalingSet.forceAllSolutions ();
			// This check reads Properties as left by the image-scaling step.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable displayStyleMissing = env.lookupVariable (MigrationSymbols.IsPropertyPresent).apply (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SExpressionAtoms.DisplayStyleName).crossCons (env.lookupVariable (MigrationSymbols.Properties).crossCons ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead () != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			// Same update for the pair (DisplayStyleName 0), cached in CachedCompound13.
			return displayStyleMissing.getHead () != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.setVariable (MigrationSymbols.Properties, env.lookupVariable (MigrationSymbols.Segment).apply (env.lookupVariable (MigrationSymbols.Properties).crossAppend (env.lookupVariable (MigrationSymbols.VbPropKeyword).apply ((SExpressionAtoms.CachedCompound13 != null ? SExpressionAtoms.CachedCompound13 : SExpressionAtoms.CachedCompound13 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound (SExpressionAtoms.DisplayStyleName, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound (SExpressionAtoms.IntegerAtom0,  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)) : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
		}
		/// <summary>
		/// Receives the value of an earlier test. A non-FALSE value ends the chain and is returned
		/// as is. FALSE leads to testing ObjectTypeCompleteName against M4ToolbarComponentName, and
		/// each result is handed to a GenericInternalFunction built over this object with selector
		/// 3 and the captured env and globals.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConjunct ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A symbolic value has no fixed truth value, so no branch can be chosen and the chain
			// stops with UnknownErrorException.
			if ( (arg.symbolicP ())) 
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException ("Condition not reducible to constant");
			} 
			if ( (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) 
			{
				// flatmap passes every solution of the IsEqual test through the continuation, not
				// only the first.
				return  env.lookupVariable (MigrationSymbols.IsEqual).apply (env.lookupVariable (MigrationSymbols.ObjectTypeCompleteName).crossCons (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SExpressionAtoms.M4ToolbarComponentName).crossCons ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap ((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction ( this, 3, new System.Object[]{ env, globals} ));
			} 
			else
			{
				// Any value other than FALSE, including TRUE, passes through unchanged.
				return arg;
			}
		}
		/// <summary>
		/// Same shape as ReduceConjunct, but on FALSE it compares ObjectTypeCompleteName to
		/// ComctlToolbarName and continues with selector 2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceDisjunct ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (arg.symbolicP ())) 
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException ("Condition not reducible to constant");
			} 
			if ( (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) 
			{
				return  env.lookupVariable (MigrationSymbols.IsEqual).apply (env.lookupVariable (MigrationSymbols.ObjectTypeCompleteName).crossCons (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SExpressionAtoms.ComctlToolbarName).crossCons ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap ((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction ( this, 2, new System.Object[]{ env, globals} ));
			} 
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Final step of a chain: it makes no further comparison and only checks that the value is
		/// concrete. Example: TRUE comes back as TRUE, FALSE as Globals.FALSE, and a symbolic value
		/// throws.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ShortCircuitFalse ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (arg.symbolicP ())) 
			{
				// Same guard as the other reduce methods, so a non-constant condition fails here
				// too instead of being returned.
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException ("Condition not reducible to constant");
			} 
			if ( (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) 
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			} 
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// On FALSE, compares ObjectTypeCompleteName to ComctlPanelName and continues with selector
		/// 0; other concrete values are returned as they came.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConjunctChecked ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (arg.symbolicP ())) 
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException ("Condition not reducible to constant");
			} 
			if ( (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) 
			{
				return  env.lookupVariable (MigrationSymbols.IsEqual).apply (env.lookupVariable (MigrationSymbols.ObjectTypeCompleteName).crossCons (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SExpressionAtoms.ComctlPanelName).crossCons ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap ((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction ( this, 0, new System.Object[]{ env, globals} ));
			} 
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Same behaviour as ShortCircuitFalse: a symbolic value throws, and a concrete value is
		/// returned without another test.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ShortCircuitFalseChecked ( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ( (arg.symbolicP ())) 
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException ("Condition not reducible to constant");
			} 
			if ( (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) 
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			} 
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Works like RunPairedAssignments for AlignmentName and BevelName. Alignment defaults to
		/// IntegerAtom0 and is forced first; bevel defaults to IntegerAtom1 and is returned
		/// unforced. Example: with Alignment already present and Bevel absent, the alignment step
		/// yields TRUE and only the bevel entry is appended.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunPairedAssignmentsChecked ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable alignmentMissing = env.lookupVariable (MigrationSymbols.IsPropertyPresent).apply (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SExpressionAtoms.AlignmentName).crossCons (env.lookupVariable (MigrationSymbols.Properties).crossCons ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead () != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			// The (AlignmentName IntegerAtom0) pair is cached in CachedCompound17 and shared by
			// every later call.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable alignmentSet = alignmentMissing.getHead () != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.setVariable (MigrationSymbols.Properties, env.lookupVariable (MigrationSymbols.Segment).apply (env.lookupVariable (MigrationSymbols.Properties).crossAppend (env.lookupVariable (MigrationSymbols.VbPropKeyword).apply ((SExpressionAtoms.CachedCompound17 != null ? SExpressionAtoms.CachedCompound17 : SExpressionAtoms.CachedCompound17 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound (SExpressionAtoms.AlignmentName, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound (SExpressionAtoms.IntegerAtom0,  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)) : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			// Forced now so the bevel presence check reads Properties after any alignment entry is
			// added.
			alignmentSet.forceAllSolutions ();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable bevelMissing = env.lookupVariable (MigrationSymbols.IsPropertyPresent).apply (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SExpressionAtoms.BevelName).crossCons (env.lookupVariable (MigrationSymbols.Properties).crossCons ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead () != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			// Unlike the other three defaults in this file, the bevel pair uses IntegerAtom1; it
			// is cached in CachedCompound16.
			return bevelMissing.getHead () != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.setVariable (MigrationSymbols.Properties, env.lookupVariable (MigrationSymbols.Segment).apply (env.lookupVariable (MigrationSymbols.Properties).crossAppend (env.lookupVariable (MigrationSymbols.VbPropKeyword).apply ((SExpressionAtoms.CachedCompound16 != null ? SExpressionAtoms.CachedCompound16 : SExpressionAtoms.CachedCompound16 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound (SExpressionAtoms.BevelName, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound (SExpressionAtoms.IntegerAtom1,  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)) : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
		}
	}
}
