/*
 * Pattern-matching steps for a closure atom that handles a VB call form. Each matcher takes an
 * expression and a frame of bindings and returns either a frame, which counts as one solution, or
 * the shared empty stream, which means failure. The keyword matchers test one VbFunctionMap
 * constant each, and the alternative methods interleave one such match with a deferred promise.
 * UnwrapAndMatchArguments binds the call's arguments into the frame. EvaluateAlternatives and
 * ExecuteMatchedBranch try patterns in a fixed order, adjoin the first winning frame to the
 * environment and either build a helper call or report an argument error.
 */
namespace Zenletia.VBUpgrade.Closures12
{
    using System;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    using System.Runtime.CompilerServices;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

    public partial class MatchClosureAtom : ClosureAtom
    {
        /// <summary>
        /// Succeeds only when exp is equalp to the one constant. The incoming frame comes back
        /// unchanged as the single solution because no variable is bound; any other expression
        /// gives the empty stream.
        /// </summary>
        public Flowable MatchKeywordOne(Sexp exp, Frame cframe, Environment env,
            Globals globals)
        {
            if (!exp.equalp(VbFunctionMap.VbaVbWideName))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable MatchKeywordTwo(Sexp exp, Frame cframe, Environment env,
            Globals globals)
        {
            if (!exp.equalp(VbFunctionMap.FileAttributeHiddenValue))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// The fourth keyword matcher runs now, and its result is interleaved with a GenericPromise
        /// built from this instance, the number 46 and the original arguments, so further solutions
        /// come from that deferred call rather than being computed here.
        /// </summary>
        public Flowable TryFormFirstAlternative(Sexp exp, Frame cframe, 
            Environment env, Globals globals)
        {
            {
                // Keeps the incoming frame so the promise receives the same frame the immediate
                // matcher saw, not one extended by it.
                Frame frame1 = cframe;
                Flowable result1 = null;
                result1 = MatchKeywordFour(exp, cframe, env, globals);
                return result1.interleave(new GenericPromise(this, 46, new object[] { exp, 
                    frame1, env, globals }));
            }
        }
        public Flowable MatchKeywordThree(Sexp exp, Frame cframe, Environment env,
            Globals globals)
        {
            if (!exp.equalp(VbFunctionMap.VbaVbUpperCaseName))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Same shape as every keyword matcher here: it is a pure equality test against a constant
        /// and leaves the frame as it is.
        /// </summary>
        public Flowable MatchKeywordFour(Sexp exp, Frame cframe, Environment env,
            Globals globals)
        {
            if (!exp.equalp(VbFunctionMap.OneValue))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Follows the first alternative's pattern with the sixth keyword matcher and promise
        /// number 45; only the matcher and the number differ across the six alternatives.
        /// </summary>
        public Flowable TryFormSecondAlternative(Sexp exp, Frame cframe, 
            Environment env, Globals globals)
        {
            {
                Frame frame2 = cframe;
                Flowable result2 = null;
                result2 = MatchKeywordSix(exp, cframe, env, globals);
                return result2.interleave(new GenericPromise(this, 45, new object[] { exp, 
                    frame2, env, globals }));
            }
        }
        public Flowable MatchKeywordFive(Sexp exp, Frame cframe, Environment env,
            Globals globals)
        {
            if (!exp.equalp(VbFunctionMap.VbaVbProperCaseName))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable MatchKeywordSix(Sexp exp, Frame cframe, Environment env,
            Globals globals)
        {
            if (!exp.equalp(VbFunctionMap.VbStrConvProperCaseValue))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable TryFormThirdAlternative(Sexp exp, Frame cframe, 
            Environment env, Globals globals)
        {
            {
                Frame frame3 = cframe;
                Flowable result3 = null;
                result3 = MatchKeywordEight(exp, cframe, env, globals);
                return result3.interleave(new GenericPromise(this, 44, new object[] { exp, 
                    frame3, env, globals }));
            }
        }
        public Flowable MatchKeywordSeven(Sexp exp, Frame cframe, Environment env,
            Globals globals)
        {
            if (!exp.equalp(VbFunctionMap.VbaVbNarrowName))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable MatchKeywordEight(Sexp exp, Frame cframe, Environment env,
            Globals globals)
        {
            if (!exp.equalp(VbFunctionMap.FileAttributeSystemValue))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Uses the tenth keyword matcher and promise number 43; the promise numbers fall by one
        /// from the first alternative to the sixth.
        /// </summary>
        public Flowable TryFormFourthAlternative(Sexp exp, Frame cframe, 
            Environment env, Globals globals)
        {
            {
                Frame frame4 = cframe;
                Flowable result4 = null;
                result4 = MatchKeywordTen(exp, cframe, env, globals);
                return result4.interleave(new GenericPromise(this, 43, new object[] { exp, 
                    frame4, env, globals }));
            }
        }
        public Flowable MatchKeywordNine(Sexp exp, Frame cframe, Environment env,
            Globals globals)
        {
            if (!exp.equalp(VbFunctionMap.VbaVbLowerCaseName))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable MatchKeywordTen(Sexp exp, Frame cframe, Environment env,
            Globals globals)
        {
            if (!exp.equalp(VbFunctionMap.FileAttributeReadOnlyValue))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable TryFormFifthAlternative(Sexp exp, Frame cframe, 
            Environment env, Globals globals)
        {
            {
                Frame frame5 = cframe;
                Flowable result5 = null;
                result5 = MatchKeywordTwelve(exp, cframe, env, globals);
                return result5.interleave(new GenericPromise(this, 42, new object[] { exp, 
                    frame5, env, globals }));
            }
        }
        public Flowable MatchKeywordEleven(Sexp exp, Frame cframe, Environment env,
            Globals globals)
        {
            if (!exp.equalp(VbFunctionMap.VbaVbKatakanaName))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable MatchKeywordTwelve(Sexp exp, Frame cframe, Environment env,
            Globals globals)
        {
            if (!exp.equalp(VbFunctionMap.FileAttributeDeviceValue))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable TryFormSixthAlternative(Sexp exp, Frame cframe, 
            Environment env, Globals globals)
        {
            {
                Frame frame6 = cframe;
                Flowable result6 = null;
                result6 = MatchKeywordFourteen(exp, cframe, env, globals);
                return result6.interleave(new GenericPromise(this, 41, new object[] { exp, 
                    frame6, env, globals }));
            }
        }
        public Flowable MatchKeywordThirteen(Sexp exp, Frame cframe, Environment env,
            Globals globals)
        {
            if (!exp.equalp(VbFunctionMap.VbaVbHiraganaName))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        public Flowable MatchKeywordFourteen(Sexp exp, Frame cframe, Environment env,
            Globals globals)
        {
            if (!exp.equalp(VbFunctionMap.FileAttributeDirectoryValue))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Looks up the first value bound to Conversion and answers Globals.TRUE when it passes the
        /// type pattern, otherwise Globals.FALSE; the pattern is tried with an empty frame, so no
        /// earlier bindings take part.
        /// </summary>
        public Flowable TestPredicateForm(Environment env, Globals globals) {
            Sexp conversion = env.lookupVariable(SymbolCatalog.Conversion).getHead();
            Flowable currentSolution = null;
            Frame currentFrame = PairFrame.nil;
            // The test compares references with the shared empty-stream instance, so any other
            // result, including a bare frame, counts as a match.
            if (!((object)(currentSolution = MatchesTypePattern(conversion, PairFrame.nil, env, globals)) == (object)KStream.theEmptyStream)) {
                return Globals.TRUE;
            }
            else {
                currentSolution = PairFrame.nil;
                return Globals.FALSE;
            }
        }
        
        /// <summary>
        /// Delegates the whole decision to AMHelper.isType with VbIdReference and, on success,
        /// returns the frame without adding bindings.
        /// </summary>
        public Flowable MatchesTypePattern(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if (!AMHelper.isType(SymbolCatalog.VbIdReference, expr, env, globals)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Entry point for argument matching. exp is replaced by the value from the functor check,
        /// and a null from that check ends the match with no solutions.
        /// </summary>
        public Flowable UnwrapAndMatchArguments(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListType)) != null) {
                // Skips the head of the checked compound and matches only the argument list that
                // follows it.
                return MatchTwoArguments2(((Compound)(object)exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Needs at least two arguments. For the list (a b) it binds Str to a and Conversion to b,
        /// then hands the empty remainder on; a list with zero or one element yields the empty
        /// stream before anything else is tried.
        /// </summary>
        public Flowable MatchTwoArguments2(Compound exp, Frame cframe, Environment env, Globals globals) {
            bool isEmpty = (object)exp == (object)Compound.nil;
            if (!isEmpty) {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Str, exp.car));
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            isEmpty = (object)exp == (object)Compound.nil;
            if (!isEmpty) {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Conversion, exp.car));
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            return MatchRestOfArguments(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Handles the optional third argument by trying two shapes. The first shape treats it as
        /// present: it binds LocaleId to the first remaining item and requires nothing after it,
        /// with TRUE as the marker. The second shape treats it as absent and requires no items at
        /// all, with FALSE as the marker. For the remainder (c) only the present shape succeeds,
        /// giving LocaleId c and LocaleIdQuery TRUE. For an empty remainder, LocaleIdQuery is
        /// FALSE. With two or more extra items both shapes fail.
        /// </summary>
        public Flowable MatchRestOfArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            Flowable firstMatch;
            bool check = !((object)Compound.nil == (object)exp);
            if (!check) {
                return MatchFinalArgument(new Compound(Globals.FALSE, exp), cframe, env, globals);
            }
            else {
                firstMatch = BindSingleExpression(exp.car, cframe, env, globals);
                check = (object)firstMatch == (object)KStream.theEmptyStream;
                if (!check) {
                    // The present case uses the frame extended with LocaleId. The absent case
                    // starts again from the original frame, so the two interleaved solutions never
                    // share that binding.
                    return MatchFinalArgument(new Compound(Globals.TRUE, exp.cdr), (Frame)(object)firstMatch, env, globals).interleave((Forzable)(object)MatchFinalArgument(new Compound(Globals.FALSE, exp), cframe, env, globals));
                }
                else {
                    return MatchFinalArgument(new Compound(Globals.FALSE, exp), cframe, env, globals);
                }
            }
        }
        
        /// <summary>
        /// Always adds LocaleId to the frame and returns it, so it never yields the empty stream on
        /// its own.
        /// </summary>
        public Flowable BindSingleExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(SymbolCatalog.LocaleId, exp));
            return cframe;
        }
        
        /// <summary>
        /// Accepts only a one-element compound, the TRUE or FALSE marker built by
        /// MatchRestOfArguments, and binds LocaleIdQuery to it. A nil compound or a longer list
        /// fails.
        /// </summary>
        public Flowable MatchFinalArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!((object)exp == (object)Compound.nil ? true : !((object)exp.cdr == (object)Compound.nil))) {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.LocaleIdQuery, exp.car));
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// First works out a value by applying the GetCompleteName executor, drawn from
        /// SymbolTable, to a one-item list holding Funb. It then tries three patterns against that
        /// value in a fixed order. The first non-empty result wins.
        /// </summary>
        public Flowable EvaluateAlternatives(Environment env, Globals globals) {
            Sexp replement = MUtils.the_sexecuting(SymbolCatalog.GetCompleteName, env.lookupVariable(SymbolCatalog.SymbolTable)).apply(env.lookupVariable(SymbolCatalog.Funb).crossCons(Compound.nil), null, globals).getHead();
            Flowable subst2 = null;
            Frame cframe = PairFrame.nil;
            bool noMatch = (object)(subst2 = m215526(replement, PairFrame.nil, env, globals)) == (object)KStream.theEmptyStream;
            if (!noMatch) {
                // Only the head of the winning stream is adjoined to the environment, so any later
                // solutions from that pattern are dropped.
                env = env.adjoin((Frame)(object)subst2.getHead());
                return m215528(env, globals);
            }
            else {
                noMatch = (object)(subst2 = z1215541(replement, PairFrame.nil, env, globals)) == (object)KStream.theEmptyStream;
                if (!noMatch) {
                    env = env.adjoin((Frame)(object)subst2.getHead());
                    return z1215543(env, globals);
                }
                else {
                    noMatch = (object)(subst2 = z1215551(replement, PairFrame.nil, env, globals)) == (object)KStream.theEmptyStream;
                    if (!noMatch) {
                        env = env.adjoin((Frame)(object)subst2.getHead());
                        return ExecuteMatchedBranch(env, globals);
                    }
                    else {
                        // When none of the three patterns matches, the result is Compound.nil
                        // rather than an error.
                        subst2 = PairFrame.nil;
                        return Compound.nil;
                    }
                }
            }
        }
        
        /// <summary>
        /// Matches the first value of RestFunbParams. On success it builds a helper call; on
        /// failure it reports an argument error.
        /// </summary>
        public Flowable ExecuteMatchedBranch(Environment env, Globals globals) {
            Sexp replement = env.lookupVariable(SymbolCatalog.RestFunbParams).getHead();
            Flowable subst2 = null;
            Frame cframe = PairFrame.nil;
            if (!((object)(subst2 = m215556(replement, PairFrame.nil, env, globals)) == (object)KStream.theEmptyStream)) {
                env = env.adjoin((Frame)(object)subst2.getHead());
                // Applies FunCall from Helpers to an argument list built by nested crossCons in
                // this order: StringsHelperName, RightBMemberName, StringId forced to the string
                // type, NBytes forced to the long type, and IdKeyword applied to
                // DefaultEncodingName. CompoundSlot043 is filled on first use through ??= and the
                // same list is reused on later calls.
                return MUtils.the_sexecuting(SymbolCatalog.FunCall, env.lookupVariable(SymbolCatalog.Helpers)).apply(VbFunctionMap.StringsHelperName.crossCons(VbFunctionMap.RightBMemberName.crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.StringType).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.StringId).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.LongType).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.NBytes).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(VbFunctionMap.CompoundSlot043 ?? (VbFunctionMap.CompoundSlot043 = new Compound(VbFunctionMap.DefaultEncodingName, Compound.nil)), null, globals).crossCons(Compound.nil))))), null, globals);
            }
            else {
                subst2 = PairFrame.nil;
                env = env.adjoin((Frame)(object)subst2.getHead());
                return ForceAllSolutionsAndNil(env, globals);
            }
        }
        
        /// <summary>
        /// Reports RightBArgumentError together with RestFunbParams through ReportErrorToConsole.
        /// The call's result is a stream, so forceAllSolutions makes it run to completion here.
        /// </summary>
        public Flowable ForceAllSolutionsAndNil(Environment env, Globals globals) {
            env.lookupVariable(SymbolCatalog.ReportErrorToConsole).apply(VbFunctionMap.RightBArgumentError.crossCons(env.lookupVariable(SymbolCatalog.RestFunbParams).crossCons(Compound.nil)), null, globals).forceAllSolutions();
            // Returns an empty list, so callers get no rewrite after an error has been reported.
            return Compound.nil;
        }
    }
}
