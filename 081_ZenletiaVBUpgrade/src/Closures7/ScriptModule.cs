/*
 * Loads a set of rule definitions into a shared interpreter environment. initialize first forces
 * the flow returned by EvaluateDefaults. That flow binds two symbols and then applies the function
 * already bound to SegmentSymbol. initialize then builds a long run of form, pattern and matcher
 * objects against the same env and globals, forcing each one as it is made. Between them it binds
 * rule symbols to closure objects, each picked by an index from 0 to 3, and registers one closure
 * with a rules manager looked up in env. Because every step shares env, later steps see the
 * bindings made by earlier ones, so the order of statements is part of the behaviour.
 */
using System;

namespace Zenletia.VBUpgrade.Closures7 {
    /// <summary>
    /// The class declares no fields, so this attribute marks only the type; nothing is carried in
    /// instance state between calls.
    /// </summary>
    [Serializable()]
    public class ScriptModule : Zenletia.Kablok.Runtime.utils.FileBase {
        /// <summary>
        /// Runs the whole load in a fixed order and returns 1 on completion. Failures surface only
        /// as exceptions from the calls inside, never through the return value. env must already
        /// bind SegmentSymbol and SelectiveRulesManagerSymbol, because both are looked up here
        /// without being defined anywhere in this class.
        /// </summary>
        public int initialize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
            // EvaluateDefaults hands back its final flow unforced, so it is forced here before
            // anything else. That way the bindings it makes, and the SegmentSymbol call, are
            // complete before the first form object is built.
            EvaluateDefaults( env, globals).forceAllSolutions();
            ( new PixelsToTwipsRule( env, globals)).forceAllSolutions();
            ( new OptionalMatcher( env, globals)).forceAllSolutions();
            ( new RepeatMatcher( env, globals)).forceAllSolutions();
            ( new TypedSinglePattern( env, globals)).forceAllSolutions();
            ( new SequencePattern2( env, globals)).forceAllSolutions();
            ( new TypedPairPattern( env, globals)).forceAllSolutions();
            ( new EitherKeywordPattern( env, globals)).forceAllSolutions();
            ( new SequenceMatcher( env, globals)).forceAllSolutions();
            ( new ExpansionMatcher( env, globals)).forceAllSolutions();
            ( new TypeCheckForm( env, globals)).forceAllSolutions();
            ( new SequenceForm( env, globals)).forceAllSolutions();
            ( new TypeDeclarationForm( env, globals)).forceAllSolutions();
            // The integer passed to each closure selects which of its variants is built, so
            // RuleClosure(3) here and RuleClosure(0) in EvaluateDefaults are distinct bindings of
            // one class. Every defineVariable result is forced straight away so the binding exists
            // before the next statement runs.
            env.defineVariable(RuleSymbols.FuncallKeywordSymbol, new RuleClosure(3,env, globals)).forceAllSolutions();
            // This binds the same symbol as the line before, and FuncallKeywordSymbol is bound
            // again further down. Whether a repeat binding adds to or replaces the earlier one is
            // decided by defineVariable, so keep these calls in their current order.
            env.defineVariable(RuleSymbols.FuncallKeywordSymbol, new SelectorFlow(0,env, globals)).forceAllSolutions();
            env.defineVariable(RuleSymbols.DistributeTwipsToPixelsSymbol, new SelectorFlow(1,env, globals)).forceAllSolutions();
            env.defineVariable(RuleSymbols.DistributeTwipsToPixelsSymbol, new SelectorFlow(2,env, globals)).forceAllSolutions();
            env.defineVariable(RuleSymbols.DistributeTwipsToPixelsSymbol, new SelectorFlow(3,env, globals)).forceAllSolutions();
            env.defineVariable(RuleSymbols.DistributeTwipsToPixelsSymbol, new LogicQueryClosure(0,env, globals)).forceAllSolutions();
            env.defineVariable(RuleSymbols.DistributeTwipsToPixelsSymbol, new LogicQueryClosure(1,env, globals)).forceAllSolutions();
            env.defineVariable(RuleSymbols.DistributeTwipsToPixelsSymbol, new LogicQueryClosure(2,env, globals)).forceAllSolutions();
            // The target symbol changes here from DistributeTwipsToPixelsSymbol to
            // DistributePixelsToTwipsSymbol, partway through the LogicQueryClosure variants. Index
            // 3 of LogicQueryClosure therefore lands on a different symbol than indices 0 to 2.
            env.defineVariable(RuleSymbols.DistributePixelsToTwipsSymbol, new LogicQueryClosure(3,env, globals)).forceAllSolutions();
            env.defineVariable(RuleSymbols.DistributePixelsToTwipsSymbol, new StreamClosure(0,env, globals)).forceAllSolutions();
            env.defineVariable(RuleSymbols.DistributePixelsToTwipsSymbol, new StreamClosure(1,env, globals)).forceAllSolutions();
            env.defineVariable(RuleSymbols.DistributePixelsToTwipsSymbol, new StreamClosure(3,env, globals)).forceAllSolutions();
            env.defineVariable(RuleSymbols.DistributePixelsToTwipsSymbol, new SpecialFormClosure(0,env, globals)).forceAllSolutions();
            env.defineVariable(RuleSymbols.DistributePixelsToTwipsSymbol, new SpecialFormClosure(1,env, globals)).forceAllSolutions();
            ( new StreamSkipForm( env, globals)).forceAllSolutions();
            ( new StreamMapForm( env, globals)).forceAllSolutions();
            env.defineVariable(RuleSymbols.CallOpSymbol, new SpecialFormClosure(2,env, globals)).forceAllSolutions();
            env.defineVariable(RuleSymbols.CallOpSymbol, new SpecialFormClosure(3,env, globals)).forceAllSolutions();
            // This is the only binding of CastOpSymbol in the module, and it sits among the
            // CallOpSymbol bindings. Moving it changes only where it falls in the sequence, not
            // which symbol receives it.
            env.defineVariable(RuleSymbols.CastOpSymbol, new AggregateFlow(0,env, globals)).forceAllSolutions();
            env.defineVariable(RuleSymbols.CallOpSymbol, new AggregateFlow(1,env, globals)).forceAllSolutions();
            ( new StreamFilterForm( env, globals)).forceAllSolutions();
            ( new InterleaveStreamForm( env, globals)).forceAllSolutions();
            env.defineVariable(RuleSymbols.CallOpSymbol, new AggregateFlow(2,env, globals)).forceAllSolutions();
            // The AggregateFlow variants end here, and MultiplyKeywordSymbol first appears with
            // this index-3 variant, followed by RuleClosure2(0).
            env.defineVariable(RuleSymbols.MultiplyKeywordSymbol, new AggregateFlow(3,env, globals)).forceAllSolutions();
            env.defineVariable(RuleSymbols.MultiplyKeywordSymbol, new RuleClosure2(0,env, globals)).forceAllSolutions();
            env.defineVariable(RuleSymbols.DivideKeywordSymbol, new RuleClosure2(1,env, globals)).forceAllSolutions();
            env.defineVariable(RuleSymbols.DivideKeywordSymbol, new RuleClosure2(2,env, globals)).forceAllSolutions();
            env.defineVariable(RuleSymbols.FuncallKeywordSymbol, new RuleClosure2(3,env, globals)).forceAllSolutions();
            // DivideKeywordSymbol receives RuleClosure2 variants 1 and 2 and then MatchClosure(0).
            // FuncallKeywordSymbol is bound again just before this line.
            env.defineVariable(RuleSymbols.DivideKeywordSymbol, new MatchClosure(0,env, globals)).forceAllSolutions();
            // MatchClosure variants 1 and 2 both go to RestoreTwipsToPixelsXSymbol. Variant 3 is
            // not bound to a symbol; it is handed to the rules manager on the next line.
            env.defineVariable(RuleSymbols.RestoreTwipsToPixelsXSymbol, new MatchClosure(1,env, globals)).forceAllSolutions();
            env.defineVariable(RuleSymbols.RestoreTwipsToPixelsXSymbol, new MatchClosure(2,env, globals)).forceAllSolutions();
            // Looks up the rules manager bound to SelectiveRulesManagerSymbol and gets a callable
            // for RegisterRuleSymbol from it through the_sexecuting. It then applies that callable
            // to a two-element list built with crossCons: TwipDivisionRuleAtom consed onto
            // (MatchClosure(3) consed onto nil) gives (TwipDivisionRuleAtom MatchClosure(3)). The
            // manager must already be bound in env when this line runs.
            Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(RuleSymbols.RegisterRuleSymbol,env.lookupVariable( RuleSymbols.SelectiveRulesManagerSymbol)).apply((RuleStrings.TwipDivisionRuleAtom).crossCons((new MatchClosure(3,env, globals)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,  globals).forceAllSolutions();
            ( new AverageForm( env, globals)).forceAllSolutions();
            ( new FirstForm( env, globals)).forceAllSolutions();
            ( new LastForm( env, globals)).forceAllSolutions();
            ( new SkipForm( env, globals)).forceAllSolutions();
            ( new SingleElementPattern( env, globals)).forceAllSolutions();
            ( new SequencePattern( env, globals)).forceAllSolutions();
            ( new PairTypeRule( env, globals)).forceAllSolutions();
            ( new TypeSignatureRule( env, globals)).forceAllSolutions();
            ( new ListMapRule( env, globals)).forceAllSolutions();
            ( new OptionalItemMatcher( env, globals)).forceAllSolutions();
            ( new SequenceMatcher2( env, globals)).forceAllSolutions();
            ( new SingleTypeProperty( env, globals)).forceAllSolutions();
            ( new TypedPairProperty( env, globals)).forceAllSolutions();
            // RemovePixelsToTwipsExpressionSymbol receives LookupFlow variants 0, 1 and 3 and then
            // JoinClosure(0). The last two JoinClosure variants go to CallOpSymbol.
            env.defineVariable(RuleSymbols.RemovePixelsToTwipsExpressionSymbol, new LookupFlow(0,env, globals)).forceAllSolutions();
            env.defineVariable(RuleSymbols.RemovePixelsToTwipsExpressionSymbol, new LookupFlow(1,env, globals)).forceAllSolutions();
            env.defineVariable(RuleSymbols.RemovePixelsToTwipsExpressionSymbol, new LookupFlow(3,env, globals)).forceAllSolutions();
            env.defineVariable(RuleSymbols.RemovePixelsToTwipsExpressionSymbol, new JoinClosure(0,env, globals)).forceAllSolutions();
            env.defineVariable(RuleSymbols.CallOpSymbol, new JoinClosure(1,env, globals)).forceAllSolutions();
            env.defineVariable(RuleSymbols.CallOpSymbol, new JoinClosure(2,env, globals)).forceAllSolutions();
            // Returned unconditionally once every statement above has been forced.
            return 1;
        }
        /// <summary>
        /// Makes two groups of bindings and then returns, without forcing it, the flow produced by
        /// calling the function bound to SegmentSymbol. The caller must force that flow, as
        /// initialize does, or the call may not be driven to completion.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDefaults( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            // DeffIdentationSymbol is bound to the atom held in RuleStrings.EmptyStringAtom before
            // either EvalDepthFirstSymbol binding or the SegmentSymbol call. Anything those steps
            // read from this symbol therefore sees this value.
            env.defineVariable(RuleSymbols.DeffIdentationSymbol,RuleStrings.EmptyStringAtom).forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            // Variants 0 and 1 of RuleClosure are both bound to EvalDepthFirstSymbol here, while
            // variant 3 goes to FuncallKeywordSymbol in initialize. These two bindings exist
            // before any form object is constructed.
            env.defineVariable(RuleSymbols.EvalDepthFirstSymbol, new RuleClosure(0,env, globals)).forceAllSolutions();
            env.defineVariable(RuleSymbols.EvalDepthFirstSymbol, new RuleClosure(1,env, globals)).forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil.forceAllSolutions();
            // Applies the function bound to SegmentSymbol to the empty list, with null as the
            // second argument, and returns the resulting flow to initialize. If env has no binding
            // for SegmentSymbol, the outcome depends on how lookupVariable handles an unbound
            // symbol.
            return env.lookupVariable(RuleSymbols.SegmentSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,  globals);
        }
    }
}
