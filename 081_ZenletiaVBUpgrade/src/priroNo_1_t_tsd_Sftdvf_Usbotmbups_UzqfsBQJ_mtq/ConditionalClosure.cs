/*
 * A closure atom whose behavior is chosen by a numeric id. Id 3 sorts a single bound name into the
 * integer codes OneInteger, TwoInteger or ThreeInteger. Ids 2, 1 and 0 bind their one argument to
 * SymbolS and pass it to the GetDefaultPropAllSources procedure found in the environment. Each
 * apply first matches the argument list into a frame, adjoins that frame to the captured
 * environment and then runs the branch body in the extended environment. Lazy or multi-valued
 * steps use stream flatmap and interleave calls whose callbacks carry a numeric label and a state
 * array back into call, which dispatches on that label.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UzqfsBQJ_mtq {
    using System;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    /// <summary>
    /// Holds its environment through the ClosureAtom base; the unqualified env read in apply and
    /// call is that captured environment, and closureid decides which of the four pattern and body
    /// pairs apply runs.
    /// </summary>
    [Serializable()]
    public class ConditionalClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Pattern for id 3. It succeeds only when the argument list has exactly one element, and
        /// returns a new frame that binds BindingName to that element. Any other count, including
        /// an empty list, yields KStream.theEmptyStream, which apply treats as no match. For args
        /// (x) the frame holds BindingName = x; for (x y) the cdr is not nil, so the result is
        /// empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOneArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame that_frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                // The frame itself is returned as the match result; apply takes its head as the
                // frame to adjoin.
                that_frame = that_frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.BindingName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return that_frame;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Body for id 3, run in the environment extended with the BindingName frame. The tests run
        /// in order and the first that holds decides. A name string ending in the seven-character
        /// pattern gives OneInteger. A name that extends VbMdiFormName, appears in FormsTable or
        /// extends DataEnvironmentClassName gives ThreeInteger. A name with an entry in
        /// ClassModules gives TwoInteger. Past those, the last branch tests the constant
        /// Globals.TRUE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConditional(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable z_ret = null;
            // CheckMatchResult returns only Globals.TRUE or Globals.FALSE, so this comparison is a
            // plain yes or no on the suffix pattern.
            if ((this.CheckMatchResult(env, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                z_ret = TyperConstants.OneInteger;
            }
            else {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable extends_result = null;
                // Finds the TypeExtends procedure through the global symbol table and applies it
                // to the two-element list (name, VbMdiFormName); the head of the resulting stream
                // is tested only after the further reduction below.
                extends_result = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.TypeExtends, env.lookupVariable(SymbolCatalog.SymbolTableGlobal)).apply(env.lookupVariable(SymbolCatalog.BindingName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(TyperConstants.VbMdiFormName)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
                ConditionalClosure closure = this;
                object[] args_fmap_1 = new object[2];
                args_fmap_1[0] = env;
                args_fmap_1[1] = globals;
                // The flatmap with label 4 sends each value of the extends result into
                // ReduceWhenFalseTest. That method runs the FormsTable and
                // DataEnvironmentClassName tests only when the value is FALSE, so the three checks
                // act as a short-circuit or. A symbolic value at any step throws
                // UnknownErrorException instead of giving a code.
                if ((extends_result.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(closure)), 4, args_fmap_1)))).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                    z_ret = TyperConstants.ThreeInteger;
                }
                else {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable not_null_test = null;
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable branch_value = null;
                    // GetHash is applied to (name, ClassModules) and IsNull to its result. A null
                    // lookup makes not_null_test FALSE and any other result makes it TRUE, which
                    // inverts IsNull.
                    if ((env.lookupVariable(SymbolCatalog.IsNull).apply(env.lookupVariable(SymbolCatalog.GetHash).apply(env.lookupVariable(SymbolCatalog.BindingName).crossCons(env.lookupVariable(SymbolCatalog.ClassModules).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                        branch_value = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                        not_null_test = branch_value;
                    }
                    else {
                        not_null_test = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                    }
                    // A ClassModules entry for the name gives TwoInteger, but only when none of
                    // the earlier tests held.
                    if ((not_null_test.getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                        z_ret = TyperConstants.TwoInteger;
                    }
                    else {
                        // Reached only when the name is in none of the checked places; the
                        // condition is the constant Globals.TRUE rather than a test on the name,
                        // and OneInteger is returned when its head is not FALSE.
                        if ((((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                            branch_value = TyperConstants.OneInteger;
                            z_ret = branch_value;
                        }
                        else {
                            z_ret = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                        }
                    }
                }
            }
            return z_ret;
        }
        
        /// <summary>
        /// Turns the suffix-pattern match into a boolean atom. It reads the head of the value bound
        /// to BindingName, tries MatchStringPattern from an empty frame and returns TRUE when the
        /// result is not the empty stream. Only emptiness is compared, so the deferred tail of a
        /// successful match is never forced here.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckMatchResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp test_sexp = env.lookupVariable(SymbolCatalog.BindingName).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable match_result = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((((match_result = MatchStringPattern(test_sexp, cframe, env, globals))) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            else {
                match_result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }
        
        /// <summary>
        /// Only a StringAtom can match; any other kind of expression returns the empty stream at
        /// once. The string is turned into a list of character atoms before the scan.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)) {
                return this.MatchCharList(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)(exp)).toCharList(), cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Starts the segment scan with the whole list as both the current position and the iseg
        /// value, which is then carried through every later step unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCharList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return this.MatchSegments(exp, exp, env, cframe, globals);
        }
        
        /// <summary>
        /// Scans the character list one position at a time, asking MatchSevenElementPattern at each
        /// step whether the remaining suffix is exactly the seven expected characters. That test
        /// needs a length of exactly seven, so only one position can succeed. For a nine-character
        /// string, the suffixes of length nine and eight fail on length, and the suffix starting at
        /// the third character is checked on content. Strings shorter than seven characters never
        /// match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable r_segment = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame new_frame = cframe;
            // Holds the frame stream threaded through the scan; it starts as the caller's frame
            // and is replaced after each skipped character.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable c_fsp = cframe;
            while ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // On a match the result is returned at once, so no later position is tried
                // eagerly.
                if ((((r_segment = MatchSevenElementPattern(exp, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(c_fsp), env, globals))) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable z_ret = null;
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable segment_stream = null;
                    segment_stream = r_segment;
                    ConditionalClosure closure = this;
                    object[] args_promise_interleave_1 = new object[5];
                    args_promise_interleave_1[0] = exp;
                    args_promise_interleave_1[1] = iseg;
                    args_promise_interleave_1[2] = cframe;
                    args_promise_interleave_1[3] = env;
                    args_promise_interleave_1[4] = globals;
                    // The promise with label 6 packs the current position, iseg, the starting
                    // frame, env and globals, so the scan can later resume after this character;
                    // it is forced only if a consumer walks past the first result of the
                    // interleave.
                    z_ret = segment_stream.interleave(((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)(new Zenletia.Kablok.Runtime.utils.GenericPromise(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(closure)), 6, args_promise_interleave_1))));
                    return z_ret;
                }
                else {
                    // PassThroughFrame returns the frame unchanged, so skipping a character never
                    // adds bindings; the empty check fires only when the incoming frame stream was
                    // already empty.
                    if ((((c_fsp = this.PassThroughFrame(exp.car, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(c_fsp), env, globals))) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        exp = exp.cdr;
                        // When the skip step yields several frames, the rest of the scan fans out
                        // through flatmap with label 7, one MatchSegments call per frame. With
                        // exactly one frame, the loop continues in place with that frame and
                        // avoids a callback for each character.
                        if (!(c_fsp.isSingletonStream())) {
                            ConditionalClosure closure = this;
                            object[] args_flatmap_2 = new object[3];
                            args_flatmap_2[0] = exp;
                            args_flatmap_2[1] = iseg;
                            args_flatmap_2[2] = globals;
                            return c_fsp.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(closure)), 7, args_flatmap_2))));
                        }
                        else {
                            // The single element is unwrapped so the next iteration works on a
                            // Frame, not on a stream around it.
                            c_fsp = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(c_fsp.getHead()));
                        }
                    }
                    else {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                }
            }
            // Reached when the whole list was consumed without a match; the last test is made on
            // the empty remainder with the frame reached so far.
            return MatchSevenElementPattern(exp, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(c_fsp), env, globals);
        }
        
        /// <summary>
        /// Step used for each skipped character. It ignores the character, the environment and
        /// globals, and returns the incoming frame as is.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PassThroughFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe;
        }
        
        /// <summary>
        /// Checks that the list is exactly seven elements long and that its elements equal, in
        /// order, TildeChar, LowerEChar, LowerVChar, LowerEChar, LowerNChar, LowerTChar and
        /// LowerSChar, compared with equalp. Any mismatch returns the empty stream. A full match
        /// returns the incoming frame without adding bindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSevenElementPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The length test comes first so the seven car and cdr steps below never walk past the
            // end of a shorter list.
            if ((exp.Length() != 7)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (!(exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(TyperConstants.TildeChar))))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            exp = exp.cdr;
            if (!(exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(TyperConstants.LowerEChar))))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            exp = exp.cdr;
            if (!(exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(TyperConstants.LowerVChar))))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            exp = exp.cdr;
            if (!(exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(TyperConstants.LowerEChar))))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            exp = exp.cdr;
            if (!(exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(TyperConstants.LowerNChar))))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            exp = exp.cdr;
            if (!(exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(TyperConstants.LowerTChar))))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            exp = exp.cdr;
            if (!(exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(TyperConstants.LowerSChar))))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            exp = exp.cdr;
            return cframe;
        }
        
        /// <summary>
        /// Callback for label 4, the second link of the VbMdiFormName, FormsTable and
        /// DataEnvironmentClassName or-chain. A non-FALSE value passes through unchanged. FALSE
        /// triggers the FormsTable lookup for the bound name, whose TRUE or FALSE result is
        /// flatmapped into ReduceWhenTrueTest with label 3. A symbolic value cannot be decided, so
        /// it throws.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceWhenFalseTest(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((arg.symbolicP())) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            // This is an identity comparison with Globals.FALSE: only that exact atom counts as
            // false, and any other non-symbolic value is returned as a hit.
            if ((arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable not_null_test = null;
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable branch_value = null;
                // Uses the same IsNull over GetHash pattern as EvaluateConditional, here against
                // FormsTable: a null lookup gives FALSE and any entry gives TRUE.
                if ((env.lookupVariable(SymbolCatalog.IsNull).apply(env.lookupVariable(SymbolCatalog.GetHash).apply(env.lookupVariable(SymbolCatalog.BindingName).crossCons(env.lookupVariable(SymbolCatalog.FormsTable).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                    branch_value = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                    not_null_test = branch_value;
                }
                else {
                    not_null_test = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                }
                ConditionalClosure closure = this;
                object[] args_fmap_3 = new object[2];
                args_fmap_3[0] = env;
                args_fmap_3[1] = globals;
                // The env in the state array is the one extended with the BindingName frame, so
                // the next link still sees the name being classified.
                return not_null_test.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(closure)), 3, args_fmap_3))));
            }
            else {
                return arg;
            }
        }
        
        /// <summary>
        /// Callback for label 3. It passes a non-FALSE value through, and on FALSE asks whether the
        /// bound name extends DataEnvironmentClassName, handing that stream to
        /// ReduceConstantCondition through label 2. Symbolic values throw, as in the other links.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceWhenTrueTest(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((arg.symbolicP())) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            if ((arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable extends_result = null;
                // Same TypeExtends lookup through the global symbol table as in
                // EvaluateConditional, with DataEnvironmentClassName as the second argument.
                extends_result = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.TypeExtends, env.lookupVariable(SymbolCatalog.SymbolTableGlobal)).apply(env.lookupVariable(SymbolCatalog.BindingName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(TyperConstants.DataEnvironmentClassName)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
                ConditionalClosure closure = this;
                object[] args_fmap_4 = new object[2];
                args_fmap_4[0] = env;
                args_fmap_4[1] = globals;
                return extends_result.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(closure)), 2, args_fmap_4))));
            }
            else {
                return arg;
            }
        }
        
        /// <summary>
        /// Last link of the chain, reached through label 2. A symbolic value throws, FALSE stays
        /// FALSE, and any other value is returned unchanged, so this step only requires the result
        /// to be constant.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConstantCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((arg.symbolicP())) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            if ((arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable z_ret = null;
                z_ret = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                return z_ret;
            }
            else {
                return arg;
            }
        }
        
        /// <summary>
        /// Pattern for id 2. The single argument must be a functor expression accepted by
        /// wfeFunctorCheckExpression with TypeType, and that expression must itself hold exactly
        /// one argument, which is bound to SymbolS in a fresh frame. An outer list of another
        /// length, a wrong functor or a wrong inner count each give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame that_frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return this.ResolveFunctorArguments(exp.car, that_frame, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveFunctorArguments(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // A null result from wfeFunctorCheckExpression counts as no match. Otherwise the
            // returned expression is treated as a compound, and its cdr, the part after the head,
            // holds the arguments checked next.
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolCatalog.TypeType)))) != null)) {
                return this.BindFirstArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires exactly one element in the functor's argument list. For (a) it binds SymbolS to
        /// a on top of the given frame; for () or (a b) it returns the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) 
                        == false)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolS, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
            return cframe;
        }
        
        /// <summary>
        /// Body for id 2. It applies the GetDefaultPropAllSources procedure from the environment to
        /// the one-element list holding the value of SymbolS. The env passed in must already be
        /// adjoined with the frame from BindFirstArgument so that SymbolS resolves to the matched
        /// argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteOuterCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolCatalog.GetDefaultPropAllSources).apply(env.lookupVariable(SymbolCatalog.SymbolS).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
        }
        
        /// <summary>
        /// Pattern for id 1: the same shape as the id 2 pattern, but it accepts the functor checked
        /// against IdType and binds the single inner argument to SymbolS.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstClause(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return this.MatchFunctorClause(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same convention as ResolveFunctorArguments, where a null check result means no match,
        /// here checked against IdType.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolCatalog.IdType)))) != null)) {
                return this.BindClauseArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same rule as BindFirstArgument: exactly one inner argument, bound to SymbolS on top of
        /// the incoming frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClauseArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) 
                        == false)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolS, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
            return cframe;
        }
        
        /// <summary>
        /// Body for id 1. It makes the same call as ExecuteOuterCall and differs only in which
        /// pattern bound SymbolS.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyTailCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolCatalog.GetDefaultPropAllSources).apply(env.lookupVariable(SymbolCatalog.SymbolS).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
        }
        
        /// <summary>
        /// Pattern for id 0, with no functor check: the single argument itself is bound to SymbolS.
        /// For (x) SymbolS = x; for any other length the result is empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNestedClause(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame that_frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                that_frame = that_frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolS, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return that_frame;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Body for id 0, making the same GetDefaultPropAllSources call on SymbolS.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyNestedCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolCatalog.GetDefaultPropAllSources).apply(env.lookupVariable(SymbolCatalog.SymbolS).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
        }
        
        /// <summary>
        /// Dispatch target for the deferred callbacks made in this class. The label given to each
        /// GenericInternalFunction or GenericPromise here matches a case below, state is the array
        /// packed when it was made, and arg is the stream element being processed. Labels 5 to 7
        /// serve the string scan, labels 4 to 2 the or-chain in EvaluateConditional, and labels 1
        /// and 0 the CallXOperator paths of apply.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable z_ret = null;
            switch (label) {
                // Resumes the scan at the character after the skipped one, once per frame from the
                // flatmap; the environment passed is the closure's own env, not one from state.
                case 7: 
                    z_ret = this.MatchSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), env, ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                // Runs when the promise made after a successful segment match is forced. It skips
                // the first character of the saved position with PassThroughFrame on the saved
                // frame, then rescans the rest of the list through label 5.
                case 6: 
                    ConditionalClosure closure = this;
                    object[] args_promise_1 = new object[3];
                    // The cdr is taken here, before packing, so the rescan starts one character
                    // past the matched position.
                    args_promise_1[0] = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr;
                    args_promise_1[1] = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1]));
                    args_promise_1[2] = ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4]));
                    z_ret = this.PassThroughFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).car, ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4]))).flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(closure)), 5, args_promise_1))));
                    break;
                // Same as label 7: continues MatchSegments from the saved remainder with the frame
                // delivered by the flatmap.
                case 5: 
                    z_ret = this.MatchSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), env, ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                // Or-chain step after the VbMdiFormName extends test; the env in state keeps the
                // BindingName binding.
                case 4: 
                    z_ret = this.ReduceWhenFalseTest(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[1])));
                    break;
                // Or-chain step after the FormsTable lookup.
                case 3: 
                    z_ret = this.ReduceWhenTrueTest(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[1])));
                    break;
                // Or-chain step after the DataEnvironmentClassName extends test.
                case 2: 
                    z_ret = this.ReduceConstantCondition(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[1])));
                    break;
                // Used when apply was called with CallXOperator for id 2. The frame from the match
                // stream is adjoined to the closure's env, and the result is stored in the static
                // InternalFunction.addjoinresult, shared by every caller, before ExecuteOuterCall
                // reads it.
                case 1: 
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    z_ret = this.ExecuteOuterCall(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
                // Same as label 1, but for id 1, ending in ApplyTailCall.
                case 0: 
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    z_ret = this.ApplyTailCall(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
            }
            return z_ret;
        }
        
        /// <summary>
        /// Selects which of the four pattern and body pairs apply runs, from 0 to 3; the
        /// constructor sets it once and getcopy carries it over.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// The environment goes to the ClosureAtom base and becomes the env used by apply and call;
        /// the globals argument is not stored.
        /// </summary>
        public ConditionalClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env) {
            closureid = cid;
        }
        
        /// <summary>
        /// Entry point when the closure is applied to an argument list. The id chooses a pattern,
        /// and on a match the pattern's frame is adjoined to the captured environment and the body
        /// runs. When exp is CallXOperator, ids 2 and 1 run the body through a flatmap over the
        /// match stream instead of only on its head. With no match, CallXOperator gives the empty
        /// stream, a SymbolAtom exp is returned as is, and anything else throws
        /// OutOfTheLanguageException.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable r_exp = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable match_int = null;

            switch (closureid) {
                // Id 3 always runs its body on a match, with no CallXOperator branch; the result
                // is one of the integer codes from EvaluateConditional.
                case 3: 
                    match_int = this.BindOneArgument(args, env, globals);
                    if ((match_int != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        r_exp = this.EvaluateConditional(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(match_int.getHead()))), globals);
                    }
                    break;
                case 2: 
                    match_int = this.EvaluateFirstArgument(args, env, globals);
                    if ((match_int != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        // exp is compared by identity with the CallXOperator symbol; any other exp
                        // runs the body once on the head of the match.
                        if ((exp != SymbolCatalog.CallXOperator)) {
                            r_exp = this.ExecuteOuterCall(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(match_int.getHead()))), globals);
                        }
                        else {
                            // The callback with label 1 carries only globals, because the frame
                            // arrives as the flatmap argument and the environment is the closure's
                            // own.
                            r_exp = match_int.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(this)), 1, new object[] {
                                            globals}))));
                        }
                    }
                    break;
                case 1: 
                    // The id 1 flow mirrors id 2, with label 0 as its CallXOperator callback.
                    match_int = this.MatchFirstClause(args, env, globals);
                    if ((match_int != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        if ((exp != SymbolCatalog.CallXOperator)) {
                            r_exp = this.ApplyTailCall(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(match_int.getHead()))), globals);
                        }
                        else {
                            r_exp = match_int.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(this)), 0, new object[] {
                                            globals}))));
                        }
                    }
                    break;
                case 0: 
                    match_int = this.MatchNestedClause(args, env, globals);
                    if ((match_int != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        r_exp = this.ApplyNestedCall(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(match_int.getHead()))), globals);
                    }
                    break;
            }
            // This check comes after the switch so every id shares the same no-match handling.
            if ((match_int == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                if ((exp == SymbolCatalog.CallXOperator)) {
                    r_exp = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    // A symbol in exp becomes the result, so a failed match leaves the call
                    // expression's symbol standing instead of raising an error.
                    if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) {
                        r_exp = exp;
                    }
                    else {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return r_exp;
        }
        
        /// <summary>
        /// Copies keep the same closureid but capture the given environment; null is passed for
        /// globals, which the constructor does not use.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new ConditionalClosure(closureid, env, null);
        }
    }
}
