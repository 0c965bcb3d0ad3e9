/*
 * Registers a set of logic rules into an evaluator environment. initialize binds symbols to
 * closures chosen by index from SchemeRuleClosure, SpecialFormClosure and ResolveClosure, all
 * built on the same env and globals. It then passes a text literal and one more resolve closure to
 * the register-rule operation on the value bound to SelectiveRulesManagerSymbol. Every result is
 * forced with forceAllSolutions before the next statement runs.
 */
namespace Zenletia.VBUpgrade.LogicRules
{
    [System.Serializable()]
    public class LogicProgram : Zenletia.Kablok.Runtime.utils.FileBase
    {
        /// <summary>
        /// Some symbols are bound several times with different closures: RemoveHandleDeclSymbol
        /// gets scheme rules 0 and 1, and AddTryForAsAnySymbol gets special forms 1 to 3 and then
        /// resolve closure 0. The statement order is therefore the order in which each symbol
        /// receives its closures, so reordering these lines changes that sequence.
        /// </summary>
        public  int initialize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.RemoveHandleDeclSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new SchemeRuleClosure(0, env, globals)))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.RemoveHandleDeclSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new SchemeRuleClosure(1, env, globals)))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.GetHandleDeclSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new SchemeRuleClosure(2, env, globals)))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.GetHandleDeclSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new SchemeRuleClosure(3, env, globals)))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.BuildTryFinallySymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new SpecialFormClosure(0, env, globals)))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.AddTryForAsAnySymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new SpecialFormClosure(1, env, globals)))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.AddTryForAsAnySymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new SpecialFormClosure(2, env, globals)))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.AddTryForAsAnySymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new SpecialFormClosure(3, env, globals)))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.AddTryForAsAnySymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new ResolveClosure(0, env, globals)))).forceAllSolutions();
			            // crossCons builds a two-element list, WinApiFreeHandleText followed by
			            // ResolveClosure(1), ended by Compound.nil. apply receives that list, null
			            // and the shared globals.
			            Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.RegisterRuleSymbol, env.lookupVariable(Symbols.SelectiveRulesManagerSymbol)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Literals.WinApiFreeHandleText).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(new ResolveClosure(1, env, globals))).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).forceAllSolutions();
			// The constant 1 is returned, and no result from the calls above is inspected.
			return 1;
        }
    }
}
