/*
 * Builds one chained sequence that starts with fifty name-to-closure pairings and ends with
 * whatever BuildStartupCalls returns. CreateClosureBindings creates every pairing eagerly through
 * Bind. It then folds them from the last to the first onto the startup tail. Each pairing is made
 * by looking up the list* variable in the supplied environment and applying it to a two-element
 * argument chain. So env must already define that symbol before this method runs. The same env and
 * globals instance is passed to every closure constructor and to every Bind call.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq
{
	public partial class MatrixExpressionBuilder : FileBase
	{
		#region Public methods

		/// <summary>
		/// Builds the list of bindings that pair each rule name with its
		/// closure, followed by the remaining bindings.
		/// </summary>
		public Flowable CreateClosureBindings(Environment env, Globals globals)
		{
			// The array initializer runs all fifty Bind calls in source order before
			// BuildStartupCalls is reached. That is twelve closure kinds with indices 0 to 3 each
			// (48), plus two Forcing entries (indices 0 and 1). Each closure kind has its own run
			// of SerializableMarker symbols, and each entry pairs the symbol numbered N with the
			// closure built with index N. Adding an entry means extending this array; its position
			// here fixes its position in the returned chain.
			Flowable[] bindings =
			{
				Bind(env, globals, SerializableMarker.FirstRuleSymbol0, new FirstRuleClosure(0, env, globals)),
				Bind(env, globals, SerializableMarker.FirstRuleSymbol1, new FirstRuleClosure(1, env, globals)),
				Bind(env, globals, SerializableMarker.FirstRuleSymbol2, new FirstRuleClosure(2, env, globals)),
				Bind(env, globals, SerializableMarker.FirstRuleSymbol3, new FirstRuleClosure(3, env, globals)),
				Bind(env, globals, SerializableMarker.ArgumentCursorSymbol0, new ArgumentCursor(0, env, globals)),
				Bind(env, globals, SerializableMarker.ArgumentCursorSymbol1, new ArgumentCursor(1, env, globals)),
				Bind(env, globals, SerializableMarker.ArgumentCursorSymbol2, new ArgumentCursor(2, env, globals)),
				Bind(env, globals, SerializableMarker.ArgumentCursorSymbol3, new ArgumentCursor(3, env, globals)),
				Bind(env, globals, SerializableMarker.ArgumentSlotSymbol0, new ArgumentSlot(0, env, globals)),
				Bind(env, globals, SerializableMarker.ArgumentSlotSymbol1, new ArgumentSlot(1, env, globals)),
				Bind(env, globals, SerializableMarker.ArgumentSlotSymbol2, new ArgumentSlot(2, env, globals)),
				Bind(env, globals, SerializableMarker.ArgumentSlotSymbol3, new ArgumentSlot(3, env, globals)),
				Bind(env, globals, SerializableMarker.RuleSymbol0, new RuleClosure(0, env, globals)),
				Bind(env, globals, SerializableMarker.RuleSymbol1, new RuleClosure(1, env, globals)),
				Bind(env, globals, SerializableMarker.RuleSymbol2, new RuleClosure(2, env, globals)),
				Bind(env, globals, SerializableMarker.RuleSymbol3, new RuleClosure(3, env, globals)),
				Bind(env, globals, SerializableMarker.AllSolutions2Symbol0, new AllSolutionsClosure2(0, env, globals)),
				Bind(env, globals, SerializableMarker.AllSolutions2Symbol1, new AllSolutionsClosure2(1, env, globals)),
				Bind(env, globals, SerializableMarker.AllSolutions2Symbol2, new AllSolutionsClosure2(2, env, globals)),
				Bind(env, globals, SerializableMarker.AllSolutions2Symbol3, new AllSolutionsClosure2(3, env, globals)),
				Bind(env, globals, SerializableMarker.SearchSymbol0, new SearchClosure(0, env, globals)),
				Bind(env, globals, SerializableMarker.SearchSymbol1, new SearchClosure(1, env, globals)),
				Bind(env, globals, SerializableMarker.SearchSymbol2, new SearchClosure(2, env, globals)),
				Bind(env, globals, SerializableMarker.SearchSymbol3, new SearchClosure(3, env, globals)),
				Bind(env, globals, SerializableMarker.RelationSymbol0, new RelationClosure(0, env, globals)),
				Bind(env, globals, SerializableMarker.RelationSymbol1, new RelationClosure(1, env, globals)),
				Bind(env, globals, SerializableMarker.RelationSymbol2, new RelationClosure(2, env, globals)),
				Bind(env, globals, SerializableMarker.RelationSymbol3, new RelationClosure(3, env, globals)),
				Bind(env, globals, SerializableMarker.QuerySymbol0, new QueryClosure(0, env, globals)),
				Bind(env, globals, SerializableMarker.QuerySymbol1, new QueryClosure(1, env, globals)),
				Bind(env, globals, SerializableMarker.QuerySymbol2, new QueryClosure(2, env, globals)),
				Bind(env, globals, SerializableMarker.QuerySymbol3, new QueryClosure(3, env, globals)),
				Bind(env, globals, SerializableMarker.Rule2Symbol0, new RuleClosure2(0, env, globals)),
				Bind(env, globals, SerializableMarker.Rule2Symbol1, new RuleClosure2(1, env, globals)),
				Bind(env, globals, SerializableMarker.Rule2Symbol2, new RuleClosure2(2, env, globals)),
				Bind(env, globals, SerializableMarker.Rule2Symbol3, new RuleClosure2(3, env, globals)),
				Bind(env, globals, SerializableMarker.AmbRetrySymbol0, new AmbRetryClosure(0, env, globals)),
				Bind(env, globals, SerializableMarker.AmbRetrySymbol1, new AmbRetryClosure(1, env, globals)),
				Bind(env, globals, SerializableMarker.AmbRetrySymbol2, new AmbRetryClosure(2, env, globals)),
				Bind(env, globals, SerializableMarker.AmbRetrySymbol3, new AmbRetryClosure(3, env, globals)),
				Bind(env, globals, SerializableMarker.AmbFirstSymbol0, new AmbFirstClosure(0, env, globals)),
				Bind(env, globals, SerializableMarker.AmbFirstSymbol1, new AmbFirstClosure(1, env, globals)),
				Bind(env, globals, SerializableMarker.AmbFirstSymbol2, new AmbFirstClosure(2, env, globals)),
				Bind(env, globals, SerializableMarker.AmbFirstSymbol3, new AmbFirstClosure(3, env, globals)),
				Bind(env, globals, SerializableMarker.ResolvingSymbol0, new ResolvingClosure(0, env, globals)),
				Bind(env, globals, SerializableMarker.ResolvingSymbol1, new ResolvingClosure(1, env, globals)),
				Bind(env, globals, SerializableMarker.ResolvingSymbol2, new ResolvingClosure(2, env, globals)),
				Bind(env, globals, SerializableMarker.ResolvingSymbol3, new ResolvingClosure(3, env, globals)),
				Bind(env, globals, SerializableMarker.ForcingSymbol0, new ForcingClosure(0, env, globals)),
				Bind(env, globals, SerializableMarker.ForcingSymbol1, new ForcingClosure(1, env, globals))
			};

			// The startup calls become the tail of the chain, so they follow every binding in the
			// result.
			Flowable result = BuildStartupCalls(env, globals);
			// Walking backwards is what preserves the array order in the output. Each crossCons
			// puts its element in front of what has been built so far. For example, with bindings
			// [a, b] and startup tail S, i = 1 gives b,S and i = 0 gives a,b,S. A forward loop
			// would reverse the fifty bindings.
			for (int i = bindings.Length - 1; i >= 0; i--)
			{
				// result always holds the part of the chain from bindings[i] to the end. That
				// makes bindings[i] the new head.
				result = bindings[i].crossCons(result);
			}
			// The array is never empty, so the returned head is always the pairing for
			// FirstRuleSymbol0.
			return result;
		}

		#endregion

		#region Private methods

		/// <summary>
		/// Pairs a rule name with its closure by applying list* to them.
		/// </summary>
		private static Flowable Bind(Environment env, Globals globals, Sexp name, Sexp closure)
		{
			// The argument chain is built inside out, so it reads name then closure and ends in
			// Compound.nil. Swapping the two crossCons targets would change the argument order
			// passed to list*.
			Flowable arguments = name.crossCons(closure.crossCons((Flowable)Compound.nil));
			// The list* variable is looked up again on each call rather than cached, so fifty
			// calls mean fifty lookups. Whatever env binds to ListStarSymbol at that moment is
			// what runs. A null second argument and the shared globals are passed straight through
			// to apply.
			return env.lookupVariable(SymbolCatalog.ListStarSymbol).apply(arguments, (Flowable)null, globals);
		}

		#endregion
	}
}
