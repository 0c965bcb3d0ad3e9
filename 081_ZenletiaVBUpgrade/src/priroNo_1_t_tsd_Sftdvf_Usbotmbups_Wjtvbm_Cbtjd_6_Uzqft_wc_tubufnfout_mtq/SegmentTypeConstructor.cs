/*
 * Registers a type constructor in the rule runtime that treats a whole compound expression as one
 * segment of statements. DefineConstructor creates an instance and binds it under the given
 * functor; the instance's constructor has already bound it under VbBlock in the same environment.
 * execbody installs the statement-rewriting methods on an environment only when that environment
 * reports it is not initialized, and it defines the four statement-action constants on every run.
 * match starts from an empty frame and binds Statements to a segment wrapping the entire
 * expression, so the code here never rejects an input.
 */
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq
{
	/// <summary>
	/// Serializable lets instances travel with the environments and frames that hold them, as far
	/// as the base type permits.
	/// </summary>
	[Serializable]
	public class SegmentTypeConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
	{
		/// <summary>
		/// Two bindings result from one call, VbBlock first from the constructor and then functor.
		/// Both point to the same instance, and the value returned is whatever env.defineVariable
		/// yields for the functor binding.
		/// </summary>
		public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineConstructor(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable definition;
			definition = env.defineVariable(functor, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq.SegmentTypeConstructor(env, globals));
			return definition;
		}
		/// <summary>
		/// Every method is built from one of six closure classes, picked by an index from 0 to 3.
		/// All closures capture this env and globals, so they resolve symbols against the
		/// environment being set up and not against the constructor's own env.
		/// </summary>
		public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The guard keeps an already initialized environment from having its method table
			// registered again. The constants after the block still get rebound on every call.
			if ( ! env.IsInitialized())
			{
				// Within each closure class the integer is the only thing that tells instances
				// apart. Keep each index paired with its symbol when reordering these lines.
				env.defineMethod(MigrationSymbols.GetStr, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq.MatchClosure2(0, env, globals));
				env.defineMethod(MigrationSymbols.IsThisEwiAlreadyLogged, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq.MatchClosure2(1, env, globals));
				// IsThisEwiAlreadyLogged gets two closures, indexes 1 and 2. SendDeclarationOut2,
				// SendDeclarationOut and RepeatEwi below are likewise registered more than once,
				// each time with a different index.
				env.defineMethod(MigrationSymbols.IsThisEwiAlreadyLogged, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq.MatchClosure2(2, env, globals));
				env.defineMethod(MigrationSymbols.SendOutInitformStats, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq.MatchClosure2(3, env, globals));
				env.defineMethod(MigrationSymbols.MoveOutInitformCurrentStatement, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq.SegmentExpansionClosure(0, env, globals));
				env.defineMethod(MigrationSymbols.AddPreStatsEmbedded, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq.SegmentExpansionClosure(1, env, globals));
				env.defineMethod(MigrationSymbols.AddPreStats, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq.SegmentExpansionClosure(2, env, globals));
				env.defineMethod(MigrationSymbols.AddPreStatsToBottom, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq.SegmentExpansionClosure(3, env, globals));
				env.defineMethod(MigrationSymbols.AddPostStats, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq.SegmentRewriteClosure(0, env, globals));
				env.defineMethod(MigrationSymbols.CommentCurrentStatement, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq.SegmentRewriteClosure(1, env, globals));
				env.defineMethod(MigrationSymbols.RemoveCurrentStatement, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq.SegmentRewriteClosure(2, env, globals));
				env.defineMethod(MigrationSymbols.DoCustomActionStatOnly, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq.SegmentRewriteClosure(3, env, globals));
				env.defineMethod(MigrationSymbols.DoCustomAction, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq.MatchClosure(0, env, globals));
				env.defineMethod(MigrationSymbols.SendDeclarationOut2, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq.MatchClosure(1, env, globals));
				env.defineMethod(MigrationSymbols.SendDeclarationOut2, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq.MatchClosure(2, env, globals));
				env.defineMethod(MigrationSymbols.SendDeclarationOut2, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq.MatchClosure(3, env, globals));
				env.defineMethod(MigrationSymbols.SendDeclarationOut, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq.TextPrimitive(0, env, globals));
				env.defineMethod(MigrationSymbols.SendDeclarationOut, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq.TextPrimitive(1, env, globals));
				env.defineMethod(MigrationSymbols.LPrint, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq.TextPrimitive(2, env, globals));
				env.defineMethod(MigrationSymbols.GetEvents, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq.TextPrimitive(3, env, globals));
				env.defineMethod(MigrationSymbols.RepeatEwi, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq.QueryClosure4(0, env, globals));
				env.defineMethod(MigrationSymbols.RepeatEwi, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq.QueryClosure4(1, env, globals));
				env.defineMethod(MigrationSymbols.ToRes, new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq.QueryClosure4(2, env, globals));
			}
			// Statement actions are coded as integers: keep is 0, comment is 1, remove is 2 and
			// move out of initialize is 3. Closures and rules that compare against these numbers
			// depend on the mapping staying fixed.
			env.defineVariable(MigrationSymbols.KeepStatement, Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq.SexpressionAtoms.IntZero);
			env.defineVariable(MigrationSymbols.CommentStatement, Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq.SexpressionAtoms.IntOne);
			env.defineVariable(MigrationSymbols.RemoveStatement, Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq.SexpressionAtoms.IntTwo);
			env.defineVariable(MigrationSymbols.MoveStatementOutInitialize, Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq.SexpressionAtoms.IntThree);
		}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// PairFrame.nil is the frame with no bindings, so the frame returned by a match holds
			// only the Statements binding.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return AddSegmentBinding(exp, exp, emptyFrame, env, globals);
		}
		/// <summary>
		/// How the binding is built depends only on exp. Its result is the extended frame, which
		/// this method hands back directly as the Flowable result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The SegmentAtom pairs the matched expression with Compound.nil. Rules reading
			// Statements therefore see the whole input compound as one segment. addBinding's
			// result is assigned back, so the extended frame is the one used from here on.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Statements, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return cframe;
		}
		/// <summary>
		/// The SeqMarker passed to the base is this constructor's marker symbol. The env and
		/// globals assigned here are fields declared on the base type.
		/// </summary>
		public SegmentTypeConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(MigrationSymbols.SeqMarker)
		{
			env = e;
			globals = g;
			// type names the kind this constructor reports, VbBlock.
			type = MigrationSymbols.VbBlock;
			// Binding itself under VbBlock as a constructor side effect makes every new instance
			// replace any earlier VbBlock value in e. Code should not construct one just for
			// inspection.
			e.defineVariable(MigrationSymbols.VbBlock, this);
		}
	}
}
