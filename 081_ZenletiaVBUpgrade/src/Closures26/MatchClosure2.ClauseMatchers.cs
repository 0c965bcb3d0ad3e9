/*
 * Tests whether a syntax expression names one of a fixed set of control type names, and queries
 * grid-library feature switches, returning every answer as a lazy stream for the rule evaluator.
 * Feature queries call IsFeatureOn on the feature manager bound in the environment and pass each
 * result to a numbered GenericInternalFunction continuation that carries env and globals.
 * Condition reducers reject symbolic values; two of them query a second switch when the first
 * reads false. Each chain method takes the stream from one clause matcher and interleaves it with
 * a numbered deferred promise holding the same expression, frame, env and globals. Clause matchers
 * compare the expression with one name atom by equalp and return either the empty stream or the
 * incoming frame unchanged.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;


namespace Zenletia.VBUpgrade.Closures26 {
public partial class MatchClosure2 : ClosureAtom {
    
    //Closure Body
    
    public Flowable ApplyClosure(Environment env, Globals globals) {
        // IsFeatureOn is resolved against the manager object bound to
        // SwitchableFeatureManagerSymbol in env. Its only argument is the value bound to the
        // TrueDbGridLib feature symbol, made into a one-element list by consing it onto nil.
        Flowable retval = MUtils.the_sexecuting(WellKnownSymbols.IsFeatureOnSymbol, env.lookupVariable(WellKnownSymbols.SwitchableFeatureManagerSymbol)).apply(env.lookupVariable(WellKnownSymbols.SwFeatureTrueDbGridLibSymbol).crossCons(Compound.nil), null, globals);
        // flatmap hands each value of the query stream to continuation 32, with env and globals
        // passed in the captured array. Later steps therefore run only once the feature query has
        // produced a value.
        return retval.flatmap(
              new GenericInternalFunction(this, 32, new object[] { env, globals }));
    }
    
    //Anonymous internal function
    
    public Flowable EvaluateChainThirtyEntry(Sexp exp, Frame cframe, Environment env, Globals globals) {
        // Forwards its arguments unchanged to EvaluateChainThirty and returns the interleaved
        // stream built there.
        return EvaluateChainThirty(exp, cframe, env, globals);
    }
    
    //Anonymous internal function
    
    public Flowable ReduceConditionThirtyOne(Sexp arg, Environment env, Globals globals) {
        // A condition that is still symbolic cannot be decided at this point, so evaluation stops
        // with an exception rather than picking a truth value.
        if (arg.symbolicP()) {
            throw new UnknownErrorException("Condition not reducible to constant");
        }
        // Only a value equal by == to Globals.FALSE takes the fallback branch. Any other constant
        // is passed back as the result.
        if ((arg == Globals.FALSE)) {
            // The first switch read false, so the same query runs again with the TrueDbGridLibDb
            // feature symbol. The second switch is therefore consulted only when the first is off.
            Flowable retval = MUtils.the_sexecuting(WellKnownSymbols.IsFeatureOnSymbol, env.lookupVariable(WellKnownSymbols.SwitchableFeatureManagerSymbol)).apply(env.lookupVariable(WellKnownSymbols.SwFeatureTrueDbGridLibDbSymbol).crossCons(Compound.nil), null, globals);
            // Continuation 31 receives the values of the second query, along with env and globals.
            return retval.flatmap(
                  new GenericInternalFunction(this, 31, new object[] { env, globals }));
        }
        else {
            // The first switch gave a non-false constant, so it is returned and the second query
            // never runs.
            return arg;
        }
    }
    
    //Anonymous internal function
    
    public Flowable ReduceConditionFalse(Sexp arg, Environment env, Globals globals) {
        // This has the same symbolic guard as ReduceConditionThirtyOne, but a false value ends
        // here and no further feature is queried.
        if (arg.symbolicP()) {
            throw new UnknownErrorException("Condition not reducible to constant");
        }
        if ((arg == Globals.FALSE)) {
            // arg already equals Globals.FALSE here, so both branches return the input. The
            // method's only effect is the symbolic check.
            return Globals.FALSE;
        }
        else {
            return arg;
        }
    }
    
    //Closure Body
    
    public Flowable EvaluateChainThirty(Sexp exp, Frame cframe, Environment env, Globals globals) {
        // The promise captures the frame passed in, so the deferred clauses are tried against the
        // same bindings as the head clause.
        Frame Fcframe = cframe;
        Flowable headStream = null;
        // Calling interleave on the result ...
        headStream = MatchClauseTen(exp, cframe, env, globals);
        // The head stream comes from MatchClauseTen alone. It is empty unless exp is equalp to
        // TrueOleDbGrid80ColumnTypeName, in which case it is cframe.
        Flowable _FheadStream = headStream;
        // interleave merges the head results with the stream produced when promise 30 is forced,
        // so the other alternatives are built only on demand.
        return _FheadStream.interleave(
              new GenericPromise(this, 30, new object[] { exp, Fcframe, env, globals }));
    }
    
    //Anonymous internal function
    
    public Flowable MatchClauseOne(Sexp exp, Frame cframe, Environment env, Globals globals) {
        // For example, if exp is equalp to TrueDbGrid50CheckBoxColumnTypeName, cframe comes back
        // as the match and no bindings are added. For any other exp, the empty stream signals no
        // match.
        if ((!(exp.equalp(VbUpgradeNameAtoms.TrueDbGrid50CheckBoxColumnTypeName)))) {
            return KStream.theEmptyStream;
        }
        // The frame is returned untouched, because matching a constant name binds no variables.
        return cframe;
    }
    
    //Anonymous internal function
    
    public Flowable MatchClauseTwo(Sexp exp, Frame cframe, Environment env, Globals globals) {
        // This uses the same match-or-empty rule as MatchClauseOne, with the TrueDbGrid60 checkbox
        // column name.
        if ((!(exp.equalp(VbUpgradeNameAtoms.TrueDbGrid60CheckBoxColumnTypeName)))) {
            return KStream.theEmptyStream;
        }
        return cframe;
    }
    
    //Anonymous internal function
    
    public Flowable MatchClauseThree(Sexp exp, Frame cframe, Environment env, Globals globals) {
        // This uses the same rule, with the TrueDbGrid70 checkbox column name.
        if ((!(exp.equalp(VbUpgradeNameAtoms.TrueDbGrid70CheckBoxColumnTypeName)))) {
            return KStream.theEmptyStream;
        }
        return cframe;
    }
    
    //Anonymous internal function
    
    public Flowable MatchClauseFour(Sexp exp, Frame cframe, Environment env, Globals globals) {
        // This uses the same rule, with the TrueDbGrid80 checkbox column name.
        if ((!(exp.equalp(VbUpgradeNameAtoms.TrueDbGrid80CheckBoxColumnTypeName)))) {
            return KStream.theEmptyStream;
        }
        return cframe;
    }
    
    //Anonymous internal function
    
    public Flowable MatchClauseFive(Sexp exp, Frame cframe, Environment env, Globals globals) {
        // This uses the same rule, with the TrueOleDbGrid80 checkbox column name.
        if ((!(exp.equalp(VbUpgradeNameAtoms.TrueOleDbGrid80CheckBoxColumnTypeName)))) {
            return KStream.theEmptyStream;
        }
        return cframe;
    }
    
    //Anonymous internal function
    
    public Flowable MatchClauseSix(Sexp exp, Frame cframe, Environment env, Globals globals) {
        // This uses the same rule, with the plain TrueDbGrid50 column name rather than the
        // checkbox variant.
        if ((!(exp.equalp(VbUpgradeNameAtoms.TrueDbGrid50ColumnTypeName)))) {
            return KStream.theEmptyStream;
        }
        return cframe;
    }
    
    //Anonymous internal function
    
    public Flowable MatchClauseSeven(Sexp exp, Frame cframe, Environment env, Globals globals) {
        // This uses the same rule, with TrueDbGrid60ColumnTypeName.
        if ((!(exp.equalp(VbUpgradeNameAtoms.TrueDbGrid60ColumnTypeName)))) {
            return KStream.theEmptyStream;
        }
        return cframe;
    }
    
    //Anonymous internal function
    
    public Flowable MatchClauseEight(Sexp exp, Frame cframe, Environment env, Globals globals) {
        // This uses the same rule, with TrueDbGrid70ColumnTypeName.
        if ((!(exp.equalp(VbUpgradeNameAtoms.TrueDbGrid70ColumnTypeName)))) {
            return KStream.theEmptyStream;
        }
        return cframe;
    }
    
    //Anonymous internal function
    
    public Flowable MatchClauseNine(Sexp exp, Frame cframe, Environment env, Globals globals) {
        // This uses the same rule, with TrueDbGrid80ColumnTypeName.
        if ((!(exp.equalp(VbUpgradeNameAtoms.TrueDbGrid80ColumnTypeName)))) {
            return KStream.theEmptyStream;
        }
        return cframe;
    }
    
    //Anonymous internal function
    
    public Flowable MatchClauseTen(Sexp exp, Frame cframe, Environment env, Globals globals) {
        // This matcher is the head clause of EvaluateChainThirty.
        if ((!(exp.equalp(VbUpgradeNameAtoms.TrueOleDbGrid80ColumnTypeName)))) {
            return KStream.theEmptyStream;
        }
        return cframe;
    }
    
    //Anonymous internal function
    
    public Flowable ApplyClosureNineteen(Environment env, Globals globals) {
        // This is the same query as ApplyClosure on the same TrueDbGridLib symbol, but results go
        // to continuation 19 instead of 32.
        Flowable retval = MUtils.the_sexecuting(WellKnownSymbols.IsFeatureOnSymbol, env.lookupVariable(WellKnownSymbols.SwitchableFeatureManagerSymbol)).apply(env.lookupVariable(WellKnownSymbols.SwFeatureTrueDbGridLibSymbol).crossCons(Compound.nil), null, globals);
        return retval.flatmap(
              new GenericInternalFunction(this, 19, new object[] { env, globals }));
    }
    
    //Anonymous internal function
    
    public Flowable EvaluateChainEntry(Sexp exp, Frame cframe, Environment env, Globals globals) {
        // Forwards its arguments unchanged to EvaluateChainSeventeen.
        return EvaluateChainSeventeen(exp, cframe, env, globals);
    }
    
    //Anonymous internal function
    
    public Flowable ReduceConditionEighteen(Sexp arg, Environment env, Globals globals) {
        // As in ReduceConditionThirtyOne, an undecidable symbolic condition aborts evaluation.
        if (arg.symbolicP()) {
            throw new UnknownErrorException("Condition not reducible to constant");
        }
        if ((arg == Globals.FALSE)) {
            // When the first switch is false, the TrueDbGridLibDb switch is queried and its result
            // goes to continuation 18 rather than 31.
            Flowable retval = MUtils.the_sexecuting(WellKnownSymbols.IsFeatureOnSymbol, env.lookupVariable(WellKnownSymbols.SwitchableFeatureManagerSymbol)).apply(env.lookupVariable(WellKnownSymbols.SwFeatureTrueDbGridLibDbSymbol).crossCons(Compound.nil), null, globals);
            return retval.flatmap(
                  new GenericInternalFunction(this, 18, new object[] { env, globals }));
        }
        else {
            // A non-false constant is returned directly and the second query is skipped.
            return arg;
        }
    }
    
    //Anonymous internal function
    
    public Flowable ReduceConditionFalseAlt(Sexp arg, Environment env, Globals globals) {
        // This has the same behaviour as ReduceConditionFalse: it rejects symbols and otherwise
        // returns a value equal to its input.
        if (arg.symbolicP()) {
            throw new UnknownErrorException("Condition not reducible to constant");
        }
        if ((arg == Globals.FALSE)) {
            return Globals.FALSE;
        }
        else {
            return arg;
        }
    }
    
    //Closure Body
    
    public Flowable EvaluateChainSeventeen(Sexp exp, Frame cframe, Environment env, Globals globals) {
        // The frame captured for promise 17 is the one passed in, unchanged.
        Frame Fcframe = cframe;
        Flowable headStream = null;
        // Calling interleave on the result ...
        headStream = MatchClauseFifteen(exp, cframe, env, globals);
        // The head results come from MatchClauseFifteen, which matches only
        // TrueOleDbGrid80TypeName.
        Flowable _FheadStream = headStream;
        // Alternatives from promise 17 are merged in lazily, alternating with the head results.
        return _FheadStream.interleave(
              new GenericPromise(this, 17, new object[] { exp, Fcframe, env, globals }));
    }
    
    //Anonymous internal function
    
    public Flowable MatchClauseEleven(Sexp exp, Frame cframe, Environment env, Globals globals) {
        // This matches the grid control type name itself, not a column type name. The result is
        // empty on mismatch and cframe on a match.
        if ((!(exp.equalp(VbUpgradeNameAtoms.TrueDbGrid50TypeName)))) {
            return KStream.theEmptyStream;
        }
        return cframe;
    }
    
    //Anonymous internal function
    
    public Flowable MatchClauseTwelve(Sexp exp, Frame cframe, Environment env, Globals globals) {
        // This uses the same rule, with TrueDbGrid60TypeName.
        if ((!(exp.equalp(VbUpgradeNameAtoms.TrueDbGrid60TypeName)))) {
            return KStream.theEmptyStream;
        }
        return cframe;
    }
    
    //Anonymous internal function
    
    public Flowable MatchClauseThirteen(Sexp exp, Frame cframe, Environment env, Globals globals) {
        // This uses the same rule, with TrueDbGrid70TypeName.
        if ((!(exp.equalp(VbUpgradeNameAtoms.TrueDbGrid70TypeName)))) {
            return KStream.theEmptyStream;
        }
        return cframe;
    }
    
    //Anonymous internal function
    
    public Flowable MatchClauseFourteen(Sexp exp, Frame cframe, Environment env, Globals globals) {
        // This uses the same rule, with TrueDbGrid80TypeName.
        if ((!(exp.equalp(VbUpgradeNameAtoms.TrueDbGrid80TypeName)))) {
            return KStream.theEmptyStream;
        }
        return cframe;
    }
    
    //Anonymous internal function
    
    public Flowable MatchClauseFifteen(Sexp exp, Frame cframe, Environment env, Globals globals) {
        // This matcher is the head clause of EvaluateChainSeventeen.
        if ((!(exp.equalp(VbUpgradeNameAtoms.TrueOleDbGrid80TypeName)))) {
            return KStream.theEmptyStream;
        }
        return cframe;
    }
    
    //Closure Body
    
    public Flowable EvaluateChainThirteen(Sexp exp, Frame cframe, Environment env, Globals globals) {
        // This has the same shape as the other chain methods: the head clause runs now and promise
        // 13 defers the rest.
        Frame Fcframe = cframe;
        Flowable headStream = null;
        // Calling interleave on the result ...
        headStream = MatchClauseEighteen(exp, cframe, env, globals);
        Flowable _FheadStream = headStream;
        return _FheadStream.interleave(
              new GenericPromise(this, 13, new object[] { exp, Fcframe, env, globals }));
    }
    
    //Anonymous internal function
    
    public Flowable MatchClauseSixteen(Sexp exp, Frame cframe, Environment env, Globals globals) {
        // This matches M4TabsTypeName.
        if ((!(exp.equalp(VbUpgradeNameAtoms.M4TabsTypeName)))) {
            return KStream.theEmptyStream;
        }
        return cframe;
    }
    
    //Anonymous internal function
    
    public Flowable MatchClauseSeventeen(Sexp exp, Frame cframe, Environment env, Globals globals) {
        // This matches ComctlTabsTypeName.
        if ((!(exp.equalp(VbUpgradeNameAtoms.ComctlTabsTypeName)))) {
            return KStream.theEmptyStream;
        }
        return cframe;
    }
    
    //Anonymous internal function
    
    public Flowable MatchClauseEighteen(Sexp exp, Frame cframe, Environment env, Globals globals) {
        // This matcher is the head clause of EvaluateChainThirteen.
        if ((!(exp.equalp(VbUpgradeNameAtoms.MsComctlTabsTypeName)))) {
            return KStream.theEmptyStream;
        }
        return cframe;
    }
    
    //Closure Body
    
    public Flowable EvaluateChainEleven(Sexp exp, Frame cframe, Environment env, Globals globals) {
        // The head clause here is MatchClauseNineteen, and the deferred alternatives come from
        // promise 11.
        Frame Fcframe = cframe;
        Flowable headStream = null;
        // Calling interleave on the result ...
        headStream = MatchClauseNineteen(exp, cframe, env, globals);
        Flowable _FheadStream = headStream;
        // Forcing promise 11 happens only when the interleaved stream is read past the head
        // results.
        return _FheadStream.interleave(
              new GenericPromise(this, 11, new object[] { exp, Fcframe, env, globals }));
    }
    
    //Anonymous internal function
    
    public Flowable MatchClauseTwenty(Sexp exp, Frame cframe, Environment env, Globals globals) {
        // This matches ComctlListViewTypeName.
        if ((!(exp.equalp(VbUpgradeNameAtoms.ComctlListViewTypeName)))) {
            return KStream.theEmptyStream;
        }
        return cframe;
    }
    
    //Anonymous internal function
    
    public Flowable MatchClauseNineteen(Sexp exp, Frame cframe, Environment env, Globals globals) {
        // This matcher is the head clause of EvaluateChainEleven.
        if ((!(exp.equalp(VbUpgradeNameAtoms.MsComctlListViewTypeName)))) {
            return KStream.theEmptyStream;
        }
        return cframe;
    }
    
    //Closure Body
    
    public Flowable EvaluateChainTen(Sexp exp, Frame cframe, Environment env, Globals globals) {
        // The head clause here is MatchClauseTwentyFour, and the deferred alternatives come from
        // promise 10.
        Frame Fcframe = cframe;
        Flowable headStream = null;
        // Calling interleave on the result ...
        headStream = MatchClauseTwentyFour(exp, cframe, env, globals);
        Flowable _FheadStream = headStream;
        return _FheadStream.interleave(
              new GenericPromise(this, 10, new object[] { exp, Fcframe, env, globals }));
    }
    
    //Anonymous internal function
    
    public Flowable MatchClauseTwentyTwo(Sexp exp, Frame cframe, Environment env, Globals globals) {
        // This matches ComCtlToolStripSeparatorTypeName.
        if ((!(exp.equalp(VbUpgradeNameAtoms.ComCtlToolStripSeparatorTypeName)))) {
            return KStream.theEmptyStream;
        }
        return cframe;
    }
    
    //Anonymous internal function
    
    public Flowable MatchClauseTwentyOne(Sexp exp, Frame cframe, Environment env, Globals globals) {
        // This matches MsComctlToolStripSeparatorTypeName.
        if ((!(exp.equalp(VbUpgradeNameAtoms.MsComctlToolStripSeparatorTypeName)))) {
            return KStream.theEmptyStream;
        }
        return cframe;
    }
    
    //Anonymous internal function
    
    public Flowable MatchClauseTwentyThree(Sexp exp, Frame cframe, Environment env, Globals globals) {
        // This matches ComCtlToolStripDropDownButtonTypeName.
        if ((!(exp.equalp(VbUpgradeNameAtoms.ComCtlToolStripDropDownButtonTypeName)))) {
            return KStream.theEmptyStream;
        }
        return cframe;
    }
    
    //Anonymous internal function
    
    public Flowable MatchClauseTwentyFour(Sexp exp, Frame cframe, Environment env, Globals globals) {
        // This matcher is the head clause of EvaluateChainTen.
        if ((!(exp.equalp(VbUpgradeNameAtoms.MsComctlToolStripDropDownButtonTypeName)))) {
            return KStream.theEmptyStream;
        }
        return cframe;
    }
    
    //Closure Body
    
    public Flowable EvaluateChainSeven(Sexp exp, Frame cframe, Environment env, Globals globals) {
        // The head results come from z1112239 and are interleaved with promise 7 on the same
        // expression and frame.
        Frame Fcframe = cframe;
        Flowable headStream = null;
        // Calling interleave on the result ...
        headStream = z1112239(exp, cframe, env, globals);
        Flowable _FheadStream = headStream;
        return _FheadStream.interleave(
              new GenericPromise(this, 7, new object[] { exp, Fcframe, env, globals }));
    }
    
    //Anonymous internal function
    
    public Flowable MatchClauseTwentyFive(Sexp exp, Frame cframe, Environment env, Globals globals) {
        // This matches M4ButtonTypeName. Like every matcher here, it returns empty or the frame.
        if ((!(exp.equalp(VbUpgradeNameAtoms.M4ButtonTypeName)))) {
            return KStream.theEmptyStream;
        }
        return cframe;
    }
    
    //Anonymous internal function
    
    public Flowable MatchClauseTwentySix(Sexp exp, Frame cframe, Environment env, Globals globals) {
        // This matches ComCtlButtonTypeName, returning cframe on a match and the empty stream
        // otherwise.
        if ((!(exp.equalp(VbUpgradeNameAtoms.ComCtlButtonTypeName)))) {
            return KStream.theEmptyStream;
        }
        return cframe;
    }
}
}
