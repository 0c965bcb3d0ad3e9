/*
 * Runs one of four match-then-evaluate pairs chosen by closureid, where each matcher returns a
 * stream of frames and the empty stream means no match. When exp is Callxoperator, every matching
 * frame is flatmapped through an internal function holding globals; otherwise only the first frame
 * is adjoined to env and evaluated once. With no match, Callxoperator yields the empty stream, a
 * symbol exp is returned unchanged and anything else throws. getcopy rebinds the same closureid to
 * another environment.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.Closures20 {
	/// <summary>
	/// ExtractedClosure
	/// </summary>
	public partial class ConditionalAtom : ClosureAtom {
		/// <summary>
		/// apply
		/// </summary>
		/// <param name="args">Compound</param>
		/// <param name="exp">Flowable</param>
		/// <param name="globals">Globals</param>
		/// <returns>Flowable</returns>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable result = null;
			// Left null when closureid is outside 0 to 3, so the no-match fallback below is
			// skipped and apply returns null.
			Flowable matches = null;
			switch (closureid) {
				case 3:
				matches = MatchAlternateClause(args, env, globals);
				if(matches != KStream.theEmptyStream) {
					// Any other exp evaluates only the head frame, so later matches in the stream
					// are ignored.
					if(exp != UpgradeSymbols.Callxoperator) {
						result = EvaluateAlternateClause(env.adjoin((Frame) matches.getHead()), globals);
					} else {
						// The integer passed alongside this closure and globals differs per case,
						// pairing each matcher with its own flatmap step.
						result = matches.flatmap(new GenericInternalFunction(this, 44, new object[] { globals }));
					}
				}
				break;
				case 2:
				matches = MatchRuleClause(args, env, globals);
				if(matches != KStream.theEmptyStream) {
					if(exp != UpgradeSymbols.Callxoperator) {
						result = RunRuleBody(env.adjoin((Frame) matches.getHead()), globals);
					} else {
						result = matches.flatmap(new GenericInternalFunction(this, 36, new object[] { globals }));
					}
				}
				break;
				case 1:
				matches = MatchTypedPairPrefix(args, env, globals);
				if(matches != KStream.theEmptyStream) {
					if(exp != UpgradeSymbols.Callxoperator) {
						result = EvaluateHeadSequenceEntry(env.adjoin((Frame) matches.getHead()), globals);
					} else {
						result = matches.flatmap(new GenericInternalFunction(this, 6, new object[] { globals }));
					}
				}
				break;
				case 0:
				matches = MatchExpressionSequence(args, env, globals);
				if(matches != KStream.theEmptyStream) {
					if(exp != UpgradeSymbols.Callxoperator) {
						result = Evaluate(env.adjoin((Frame) matches.getHead()), globals);
					} else {
						result = matches.flatmap(new GenericInternalFunction(this, 3, new object[] { globals }));
					}
				}
				break;
			}
			// Reached only after a case ran its matcher and found nothing.
			if(matches == KStream.theEmptyStream) {
				if(exp == UpgradeSymbols.Callxoperator) {
					result = KStream.theEmptyStream;
				} else {
					if(exp is SymbolAtom) {
						result = exp;
					} else {
						throw(new OutOfTheLanguageException(exp));
					}
				}
			}
			return result;
		}
		/// <summary>
		/// getcopy
		/// </summary>
		/// <param name="env">Environment</param>
		/// <returns>ClosureAtom</returns>
		public override ClosureAtom getcopy(Environment env) {
			// Keeps closureid so the copy dispatches to the same clauses, but under the given
			// environment.
			return new ConditionalAtom(closureid, env, null);
		}
	}
}
