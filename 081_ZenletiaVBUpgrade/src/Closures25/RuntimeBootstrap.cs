/*
 * Fills a Kablok environment with the symbols the VB upgrade needs, in one fixed order. initialize
 * first runs ResolveStartupFlowable, which binds an empty indentation string and EvalDepthFirst
 * and then applies the existing Segment binding. After that, initialize binds ModifiedArgs, a
 * renaming hash table, the property and item-accessor matchers, the OLE color rules and the
 * user-control extension. Each step is forced with forceAllSolutions before the next one runs, so
 * a later binding can rely on every earlier one being in place.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime;
using Microsoft.VisualBasic;
using System.Windows.Forms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using OrdinalFlowable = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_JnqSTPckfdut_jnqpsut_mtq.OrdinalFlowable;

namespace Zenletia.VBUpgrade.Closures25 
{
	/// <summary>
	/// The class declares no fields of its own, so all state it creates lives in the environment
	/// passed in.
	/// </summary>
	[Serializable()]
	public class RuntimeBootstrap : Zenletia.Kablok.Runtime.utils.FileBase
	{
		public int initialize( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			// Segment is looked up but never defined in this class, so env must already bind it
			// before initialize is called.
			ResolveStartupFlowable( env, globals).forceAllSolutions();
			// Segment is applied a second time here, with the same empty argument list and null
			// middle argument as in ResolveStartupFlowable, and the result is stored in
			// ModifiedArgs.
			env.setVariable( SymbolRegistry.ModifiedArgs, env.lookupVariable( SymbolRegistry.Segment).apply( Compound.nil, null, globals)).forceAllSolutions();
			(new EnvironmentInitializer (env, globals) as Sexp).forceAllSolutions();
			((env.defineVariable( SymbolRegistry.VbpropsRenamingCacheForCustomMaps, env.lookupVariable( SymbolRegistry.MakehashEqual).apply( Compound.nil, null, globals))) as Sexp).forceAllSolutions();
			((env.defineVariable( SymbolRegistry.CustommapsPropsRenaming, new RelationalClosure( 3, env, globals)))).forceAllSolutions();
			// The four property markers (Get, Set, Let and interface) are each bound through a
			// different helper's static define method. Like every other step, each helper's result
			// is forced before the next line runs.
			SegmentMatcher.DefineInstance( SymbolRegistry.PropGetMarker, env, globals).forceAllSolutions();
			PatternMatchConstructor.DefineConstructor( SymbolRegistry.PropSetMarker, env, globals).forceAllSolutions();
			ColorBinder.Define( SymbolRegistry.PropLetMarker, env, globals).forceAllSolutions();
			SegmentMatcherType.DefineInEnvironment( SymbolRegistry.VbInterfacePropMarker, env, globals).forceAllSolutions();
			(new ItemAccessorBinder (env, globals) as Sexp).forceAllSolutions();
			(env.defineVariable( SymbolRegistry.GenerateOleColorMapping, new RuleClosure( 0, env, globals))).forceAllSolutions();
			(env.defineVariable( SymbolRegistry.MappingOleColor1, new RuleClosure( 1, env, globals))).forceAllSolutions();
			(env.defineVariable( SymbolRegistry.MappingOleColor2, new RuleClosure( 3, env, globals))).forceAllSolutions();
			(env.defineVariable( SymbolRegistry.PropExtendsUsercontrol, new OrdinalFlowable( 0, env, globals))).forceAllSolutions();
			// Returns the constant 1 once every step has completed. None of the step results feed
			// into the return value.
			return 0x0001;
		}

		/// <summary>
		/// Binds the startup variables and returns the flowable from applying Segment with no
		/// arguments. This method does not force that flowable; initialize forces it at once.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveStartupFlowable( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			(env.defineVariable( SymbolRegistry.DeffIdentation, InteropAtoms.EmptyString)).forceAllSolutions();
			Compound.nil.forceAllSolutions();
			(env.defineVariable( SymbolRegistry.EvalDepthFirst, new RelationalClosure( 0, env, globals))).forceAllSolutions();
			(env.defineVariable( SymbolRegistry.EvalDepthFirst, new RelationalClosure( 1, env, globals))).forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			Compound.nil.forceAllSolutions();
			// Segment is read only here at the end, after DeffIdentation and EvalDepthFirst have
			// been bound in env, so both bindings already exist when Segment is applied.
			return env.lookupVariable( SymbolRegistry.Segment).apply( Compound.nil, null, globals);
		}
	}
}
