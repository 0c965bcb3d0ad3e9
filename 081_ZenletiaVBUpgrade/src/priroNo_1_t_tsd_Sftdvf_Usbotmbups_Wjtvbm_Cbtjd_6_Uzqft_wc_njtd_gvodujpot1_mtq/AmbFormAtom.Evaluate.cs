/*
 * Rewrites the value bound to the alignment symbol as a dotted member-access expression ending in
 * a DockStyle member, and otherwise falls back to constant or enum checks. Evaluate tries five
 * matchers in a fixed order against the head of that value. The first matcher whose result is not
 * the empty stream has its first binding frame adjoined to the environment, and then the
 * expression is built. When no matcher succeeds, EvaluateElse binds two predicate results in the
 * environment and chooses between z159583 and a forced type conversion to AlignConstants.
 * ReduceIfTrue and ReduceIfFalse turn a condition into a constant and throw while it is still
 * symbolic. ReduceIfTrue reads the enum predicate that EvaluateElse binds.
 */
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq
{
	public partial class AmbFormAtom : ClosureAtom
	{
		
		/// <summary>
		/// Returns the expression for the first matcher that succeeds, or the result of
		/// EvaluateElse when none does.
		/// </summary>
		public Flowable Evaluate(Environment env, Globals globals)
		{
			// Only the head of the bound value is handed to the matchers, so any later elements
			// play no part in choosing a branch.
			Sexp priorStep = (Sexp) env.lookupVariable(RuleSymbols.AlignSymbol).getHead();
			
			Flowable firstSolution = null;
			// Every matcher starts from this same empty frame, so a failed attempt leaves no
			// bindings behind for the next one.
			Frame bindings = PairFrame.nil;
			{
				// The call order sets precedence: when more than one matcher could succeed, the
				// earliest one here wins.
				firstSolution = this.m59540(priorStep, bindings, env, globals);
				if ( firstSolution != KStream.theEmptyStream )
				{
					// Only the first solution's frame is used and later solutions in the stream
					// are dropped. Adjoining it makes the matched variables visible to the lookups
					// that build the result.
					env = env.adjoin((Frame) firstSolution.getHead());
					// Each Id call wraps a one-element Compound, and the `??` caches that Compound
					// in a static field on first use so later calls reuse it. Dot then chains the
					// pieces right to left, giving z159001 . WindowsForms . DockStyle . None for
					// this branch.
					return env
						.lookupVariable(RuleSymbols.DotKeywordSymbol).apply(env
							.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule237 ?? (VbConstantMappings.CompoundRule237 = new Compound(VbConstantMappings.z159001, Compound.nil)), null, globals).crossCons(env
							.lookupVariable(RuleSymbols.DotKeywordSymbol).apply(env
								.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule236 ?? (VbConstantMappings.CompoundRule236 = new Compound(VbConstantMappings.WindowsForms, Compound.nil)), null, globals).crossCons(env
								.lookupVariable(RuleSymbols.DotKeywordSymbol).apply(env
									.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule180 ?? (VbConstantMappings.CompoundRule180 = new Compound(VbConstantMappings.DockStyle, Compound.nil)), null, globals).crossCons(env
									.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule234 ?? (VbConstantMappings.CompoundRule234 = new Compound(VbConstantMappings.None, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
				}
				// This branch builds the same chain as the first but ends in Top.
				firstSolution = this.z159549(priorStep, bindings, env, globals);
				if ( firstSolution != KStream.theEmptyStream )
				{
					env = env.adjoin((Frame) firstSolution.getHead());
					return env
						.lookupVariable(RuleSymbols.DotKeywordSymbol).apply(env
							.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule237 ?? (VbConstantMappings.CompoundRule237 = new Compound(VbConstantMappings.z159001, Compound.nil)), null, globals).crossCons(env
							.lookupVariable(RuleSymbols.DotKeywordSymbol).apply(env
								.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule236 ?? (VbConstantMappings.CompoundRule236 = new Compound(VbConstantMappings.WindowsForms, Compound.nil)), null, globals).crossCons(env
								.lookupVariable(RuleSymbols.DotKeywordSymbol).apply(env
									.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule180 ?? (VbConstantMappings.CompoundRule180 = new Compound(VbConstantMappings.DockStyle, Compound.nil)), null, globals).crossCons(env
									.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule179 ?? (VbConstantMappings.CompoundRule179 = new Compound(VbConstantMappings.Top, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
				}
				// This branch builds the same chain but ends in Bottom.
				firstSolution = this.m59558(priorStep, bindings, env, globals);
				if ( firstSolution != KStream.theEmptyStream )
				{
					env = env.adjoin((Frame) firstSolution.getHead());
					return env
						.lookupVariable(RuleSymbols.DotKeywordSymbol).apply(env
							.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule237 ?? (VbConstantMappings.CompoundRule237 = new Compound(VbConstantMappings.z159001, Compound.nil)), null, globals).crossCons(env
							.lookupVariable(RuleSymbols.DotKeywordSymbol).apply(env
								.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule236 ?? (VbConstantMappings.CompoundRule236 = new Compound(VbConstantMappings.WindowsForms, Compound.nil)), null, globals).crossCons(env
								.lookupVariable(RuleSymbols.DotKeywordSymbol).apply(env
									.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule180 ?? (VbConstantMappings.CompoundRule180 = new Compound(VbConstantMappings.DockStyle, Compound.nil)), null, globals).crossCons(env
									.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule178 ?? (VbConstantMappings.CompoundRule178 = new Compound(VbConstantMappings.Bottom, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
				}
				// This branch builds the same chain but ends in Left.
				firstSolution = this.z159567(priorStep, bindings, env, globals);
				if ( firstSolution != KStream.theEmptyStream )
				{
					env = env.adjoin((Frame) firstSolution.getHead());
					return env
						.lookupVariable(RuleSymbols.DotKeywordSymbol).apply(env
							.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule237 ?? (VbConstantMappings.CompoundRule237 = new Compound(VbConstantMappings.z159001, Compound.nil)), null, globals).crossCons(env
							.lookupVariable(RuleSymbols.DotKeywordSymbol).apply(env
								.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule236 ?? (VbConstantMappings.CompoundRule236 = new Compound(VbConstantMappings.WindowsForms, Compound.nil)), null, globals).crossCons(env
								.lookupVariable(RuleSymbols.DotKeywordSymbol).apply(env
									.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule180 ?? (VbConstantMappings.CompoundRule180 = new Compound(VbConstantMappings.DockStyle, Compound.nil)), null, globals).crossCons(env
									.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule177 ?? (VbConstantMappings.CompoundRule177 = new Compound(VbConstantMappings.Left, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
				}
				// This branch builds the same chain but ends in Right.
				firstSolution = this.m59576(priorStep, bindings, env, globals);
				if ( firstSolution != KStream.theEmptyStream )
				{
					env = env.adjoin((Frame) firstSolution.getHead());
					return env
						.lookupVariable(RuleSymbols.DotKeywordSymbol).apply(env
							.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule237 ?? (VbConstantMappings.CompoundRule237 = new Compound(VbConstantMappings.z159001, Compound.nil)), null, globals).crossCons(env
							.lookupVariable(RuleSymbols.DotKeywordSymbol).apply(env
								.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule236 ?? (VbConstantMappings.CompoundRule236 = new Compound(VbConstantMappings.WindowsForms, Compound.nil)), null, globals).crossCons(env
								.lookupVariable(RuleSymbols.DotKeywordSymbol).apply(env
									.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule180 ?? (VbConstantMappings.CompoundRule180 = new Compound(VbConstantMappings.DockStyle, Compound.nil)), null, globals).crossCons(env
									.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(VbConstantMappings.CompoundRule185 ?? (VbConstantMappings.CompoundRule185 = new Compound(VbConstantMappings.Right, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
				}
				// No matcher succeeded. The environment is still adjoined from PairFrame.nil, so
				// EvaluateElse runs in an extended environment just as the matched branches do.
				firstSolution = PairFrame.nil;
				env = env.adjoin((Frame) firstSolution.getHead());
				return this.EvaluateElse(env, globals);
			}
		}
		
		/// <summary>
		/// Binds ConstPredicateSymbol and EnumPredicateSymbol in env, and this has to happen before
		/// anything reads them. The later lookup in this method and the one in ReduceIfTrue both
		/// depend on these bindings.
		/// </summary>
		public Flowable EvaluateElse(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(RuleSymbols.ConstPredicateSymbol, env
				.lookupVariable(RuleSymbols.IsConstSymbol).apply(env
				.lookupVariable(RuleSymbols.AlignSymbol)
				.crossCons(Compound.nil), null, globals))).forceAllSolutions();
			((Sexp) env.defineVariable(RuleSymbols.EnumPredicateSymbol, env
				.lookupVariable(RuleSymbols.IsEnumElementSymbol).apply(env
				.lookupVariable(RuleSymbols.AlignSymbol)
				.crossCons(Compound.nil), null, globals))).forceAllSolutions();
			// The constant predicate is flat-mapped through internal function 6 with env and
			// globals, and the head of that stream decides the branch. Any value other than
			// Globals.FALSE goes to z159583. FALSE instead forces the alignment value to the
			// AlignConstants type.
			return env.lookupVariable(RuleSymbols.ConstPredicateSymbol)
				.flatmap(new GenericInternalFunction(this, 6, new object[]{env, globals})).getHead()
				!= Globals.FALSE ? this.z159583(env, globals) : env
					.lookupVariable(RuleSymbols.ForceTypeSymbol).apply(env
						.lookupVariable(RuleSymbols.TypeSymbol).apply(VbConstantMappings.CompoundRule176 ?? (VbConstantMappings.CompoundRule176 = new Compound(VbConstantMappings.AlignConstants, Compound.nil)), null, globals).crossCons(env
						.lookupVariable(RuleSymbols.AlignSymbol)
						.crossCons(Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Reduces one condition value. A constant true-like value is returned unchanged, while
		/// FALSE passes control on to the enum predicate.
		/// </summary>
		public Flowable ReduceIfTrue(Sexp arg, Environment env, Globals globals)
		{
			// A condition that is still symbolic cannot pick a branch, so evaluation stops with an
			// exception rather than guessing.
			if ( arg.symbolicP() )
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			// The comparison is by reference, so only the Globals.FALSE instance itself takes this
			// path. On FALSE the enum predicate bound by EvaluateElse is flat-mapped through
			// internal function 5, which needs that binding to exist in env.
			if ( arg == Globals.FALSE )
			{
				return env.lookupVariable(RuleSymbols.EnumPredicateSymbol)
					.flatmap(new GenericInternalFunction(this, 5, new object[]{env, globals}));
			}
			else
			{
				// Any other non-symbolic value is returned as it is.
				return arg;
			}
		}
		
		/// <summary>
		/// Works like ReduceIfTrue, but FALSE ends in Globals.FALSE instead of moving on to another
		/// predicate.
		/// </summary>
		public Flowable ReduceIfFalse(Sexp arg, Environment env, Globals globals)
		{
			if ( arg.symbolicP() )
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			// The comparison is by reference, so only the Globals.FALSE instance itself takes this
			// path.
			if ( arg == Globals.FALSE )
			{
				return Globals.FALSE;
			}
			else
			{
				// A non-symbolic value other than FALSE is returned unchanged.
				return arg;
			}
		}
	}
}
