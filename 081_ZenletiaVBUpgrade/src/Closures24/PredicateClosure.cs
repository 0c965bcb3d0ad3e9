/*
 * Implements four interpreter closures for converting VB type and member descriptions, and
 * `closureid` picks which one `apply` runs. Each closure first binds its argument list into a
 * fresh frame, then evaluates a body in the closure's environment extended by that frame. The
 * bodies map VB6 type names to `System` type tokens, rewrite a string around an arrow character,
 * join the elements of a segment into one string, and build a colon-separated member signature.
 * Work that must resume later or inside a `flatmap` goes back through `call`, using a label and a
 * state array whose order must match what the creating site stores.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.Closures24 {
    /// <summary>
    /// A serializable closure atom whose behaviour depends only on `closureid`, so copies made by
    /// `getcopy` behave the same in a new environment.
    /// </summary>
    [System.SerializableAttribute()]
    public class PredicateClosure : ClosureAtom {
        /// <summary>
        /// Selects the body `apply` runs: 3 maps a type name, 2 rewrites an arrow string, 1 joins a
        /// segment, and 0 builds a member signature.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The `globals` argument is not stored, which is why `getcopy` can pass null for it.
        /// </summary>
        public PredicateClosure(int cid, Environment env, Globals globals) : 
                base(env) {
            closureid = cid;
        }
        /// <summary>
        /// Resumes deferred work created by this closure. `label` picks the continuation, and
        /// `state` holds the values captured when the promise or internal function was built, in
        /// that same order.
        /// </summary>
        public override Flowable call(int label, System.Object[] state, Sexp arg) {
            Flowable result = null;
            switch (label) {
                case 2:
                    // Resumes the arrow search one character after the position stored in
                    // `state[0]`, so it yields the next later split. `state[2]` is the frame from
                    // before `LetterS` was bound, so that symbol is not bound twice.
                    result = MatchSegmentTemplate(((Compound)(state[0])).cdr, ((Compound)(state[1])), ((Frame)(state[2])), ((Environment)(state[3])), ((Globals)(state[4])));
                    break;
                case 1:
                    // Called once for each value of the condition stream built in `ChooseBranch`.
                    result = ReduceArgument(arg, ((Environment)(state[0])), ((Globals)(state[1])));
                    break;
                case 0:
                    // Called once for each value of the empty-segment check in `ReduceArgument`.
                    result = ReduceArgumentToFalse(arg, ((Environment)(state[0])), ((Globals)(state[1])));
                    break;
            }
            return result;
        }
        /// <summary>
        /// Binds `args` with the matcher for this `closureid` and, on a match, evaluates the body
        /// in `env` adjoined with the bound frame. When the arity does not fit, `exp` decides the
        /// result instead of the body.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable result = null;
            Flowable evr = null;
            if ((this.closureid == 3)) {
                evr = BindSingleArgument(args, env, globals);
                // A successful binder returns the frame itself, and its head is the frame that
                // gets adjoined.
                if ((evr != KStream.theEmptyStream)) {
                    result = EvaluateWithBindings(env.adjoin(((Frame)(evr.getHead()))), globals);
                }
            }
            else {
                if ((this.closureid == 2)) {
                    evr = BindHeadSegment(args, env, globals);
                    if ((evr != KStream.theEmptyStream)) {
                        result = RunRuleSequence(env.adjoin(((Frame)(evr.getHead()))), globals);
                    }
                }
                else {
                    if ((this.closureid == 1)) {
                        evr = BindThreeArguments(args, env, globals);
                        if ((evr != KStream.theEmptyStream)) {
                            result = ChooseBranch(env.adjoin(((Frame)(evr.getHead()))), globals);
                        }
                    }
                    else {
                        if ((this.closureid == 0)) {
                            evr = BindFiveArguments(args, env, globals);
                            if ((evr != KStream.theEmptyStream)) {
                                result = BuildOutputTemplate(env.adjoin(((Frame)(evr.getHead()))), globals);
                            }
                        }
                    }
                }
            }
            // A failed binding falls back on `exp`. The call-operator symbol gives an empty
            // stream, any other symbol is returned unevaluated, and anything else is rejected with
            // an exception.
            if ((evr == KStream.theEmptyStream)) {
                if ((exp == SymbolCatalog.CallXOperatorSymbol)) {
                    result = KStream.theEmptyStream;
                }
                else {
                    if ((exp is SymbolAtom)) {
                        result = exp;
                    }
                    else {
                        throw (new OutOfTheLanguageException(exp));
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Keeps the same id but binds the copy to the given environment.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return (new PredicateClosure(this.closureid, env, null));
        }
        /// <summary>
        /// Matches exactly one argument and binds it to `TypeName`. Zero or two or more arguments
        /// return the empty stream, which makes `apply` use its fallback.
        /// </summary>
        public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals) {
            Frame current_frame = PairFrame.nil;
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil))) {
                current_frame = current_frame.addBinding(new Binding(SymbolCatalog.TypeNameSymbol, ((Flowable)(exp.car))));
                return current_frame;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Stores the keyword mapping of `TypeName` in `Vb7Type` and returns it when it is not
        /// null. `MatchCommandKeyword` returns `Compound.nil` for an unknown name, and that case
        /// falls through to the type-map lookup in `MatchAndAdjoin`.
        /// </summary>
        public Flowable EvaluateWithBindings(Environment env, Globals globals) {
            ((Sexp)(env.defineVariable(SymbolCatalog.Vb7TypeSymbol, MatchCommandKeyword(env, globals)))).forceAllSolutions();
            // The result is compared with `Globals.FALSE`, so any other head counts as null.
            if ((env.lookupVariable(SymbolCatalog.IsNullSymbol).apply(
                            env.lookupVariable(SymbolCatalog.Vb7TypeSymbol).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE)) {
                return env.lookupVariable(SymbolCatalog.Vb7TypeSymbol);
            }
            else {
                return MatchAndAdjoin(env, globals);
            }
        }
        /// <summary>
        /// Looks the type name up through `GetTypeMapsAllSources` and calls the result. If the head
        /// has the constructor-keyword form with a single string argument, it returns that string
        /// rebuilt from its characters. Otherwise it returns `TypeName` unchanged.
        /// </summary>
        public Flowable MatchAndAdjoin(Environment env, Globals globals) {
            Flowable typeMaps = env.lookupVariable(SymbolCatalog.GetTypeMapsAllSourcesSymbol).apply(
                    env.lookupVariable(SymbolCatalog.TypeNameSymbol).crossCons(Compound.nil), null, globals);
            Compound noArgs;
            // The argument compound for the lookup is a single shared cell whose car and cdr are
            // both nil. It is created on first use and cached in
            // `VbTokenTable.PendingCompoundAlt`, so later calls reuse the same object.
            if ((VbTokenTable.PendingCompoundAlt != null)) {
                noArgs = VbTokenTable.PendingCompoundAlt;
            }
            else {
                noArgs = new Compound(Compound.nil, Compound.nil);
                VbTokenTable.PendingCompoundAlt = noArgs;
            }
            Sexp head = typeMaps.apply(noArgs, null, globals).getHead();
            Flowable ev = null;
            Frame current_frame = PairFrame.nil;
            // Only the first solution of the match is used. Its frame binds `LetterS` to the
            // string's character segment, which is spliced into the `StringType` call.
            if (((ev = MatchFunctorBody(head, current_frame, env, globals)) != KStream.theEmptyStream)) {
                env = env.adjoin(((Frame)(ev.getHead())));
                return env.lookupVariable(SymbolCatalog.StringTypeSymbol).apply(
                        env.lookupVariable(SymbolCatalog.LetterSSymbol).crossAppend(Compound.nil), null, globals);
            }
            else {
                // An empty frame is adjoined so both branches read from an extended environment.
                ev = PairFrame.nil;
                env = env.adjoin(((Frame)(ev.getHead())));
                return env.lookupVariable(SymbolCatalog.TypeNameSymbol);
            }
        }
        /// <summary>
        /// Continues only when the head is a compound whose functor is the constructor keyword. The
        /// check returns null otherwise, and this method then returns the empty stream.
        /// </summary>
        public Flowable MatchFunctorBody(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ConstructorKeywordSymbol);
            if ((exp != null)) {
                return MatchSingleElement(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The functor must have exactly one argument. No arguments or more than one fail the
        /// match.
        /// </summary>
        public Flowable MatchSingleElement(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil))) {
                return MatchStringAtom(exp.car, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts only a string atom and matches its character list. Symbols and numbers give the
        /// empty stream.
        /// </summary>
        public Flowable MatchStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp is StringAtom)) {
                Compound chars = ((StringAtom)(exp)).toCharList();
                return MatchCharSequence(chars, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchCharSequence(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds `LetterS` to a segment running from `exp` to the end of the list, which is the
        /// whole string. `iseg` is not read here.
        /// </summary>
        public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(SymbolCatalog.LetterSSymbol, ((Flowable)(new SegmentAtom(exp, Compound.nil)))));
            return cframe;
        }
        /// <summary>
        /// Maps a VB6 type token held in `TypeName` to a `System` type token by trying literal
        /// matches in the fixed order below and returning on the first hit. For example, Integer
        /// gives `SystemShortType`, Long gives `SystemIntegerType`, Currency gives
        /// `SystemDecimalType`, and Void gives `PlaceholderAtom`.
        /// </summary>
        public Flowable MatchCommandKeyword(Environment env, Globals globals) {
            Sexp exp = env.lookupVariable(SymbolCatalog.TypeNameSymbol).getHead();
            Flowable evr = null;
            Frame current_frame = PairFrame.nil;
            // Only whether each matcher succeeds matters. The frame it returns is discarded,
            // because literal matches bind nothing.
            if (((evr = MatchLiteralTerm16(exp, current_frame, env, globals)) != KStream.theEmptyStream)) {
                return VbTokenTable.SystemBooleanType;
            }
            else {
                if (((evr = MatchLiteralTerm15(exp, current_frame, env, globals)) != KStream.theEmptyStream)) {
                    return VbTokenTable.SystemByteType;
                }
                else {
                    if (((evr = MatchLiteralTerm14(exp, current_frame, env, globals)) != KStream.theEmptyStream)) {
                        return VbTokenTable.SystemDecimalType;
                    }
                    else {
                        if (((evr = MatchLiteralTerm13(exp, current_frame, env, globals)) != KStream.theEmptyStream)) {
                            return VbTokenTable.SystemDateType;
                        }
                        else {
                            if (((evr = MatchLiteralTerm12(exp, current_frame, env, globals)) != KStream.theEmptyStream)) {
                                return VbTokenTable.SystemDoubleType;
                            }
                            else {
                                if (((evr = MatchLiteralTerm11(exp, current_frame, env, globals)) != KStream.theEmptyStream)) {
                                    return VbTokenTable.SystemShortType;
                                }
                                else {
                                    if (((evr = MatchLiteralTerm10(exp, current_frame, env, globals)) != KStream.theEmptyStream)) {
                                        return VbTokenTable.SystemIntegerType;
                                    }
                                    else {
                                        if (((evr = MatchLiteralTerm9(exp, current_frame, env, globals)) != KStream.theEmptyStream)) {
                                            return VbTokenTable.SystemObjectType;
                                        }
                                        else {
                                            if (((evr = MatchLiteralTerm8(exp, current_frame, env, globals)) != KStream.theEmptyStream)) {
                                                return VbTokenTable.SystemBooleanType;
                                            }
                                            else {
                                                if (((evr = MatchLiteralTerm7(exp, current_frame, env, globals)) != KStream.theEmptyStream)) {
                                                    return VbTokenTable.SystemColorType;
                                                }
                                                else {
                                                    if (((evr = MatchLiteralTerm6(exp, current_frame, env, globals)) != KStream.theEmptyStream)) {
                                                        return VbTokenTable.SystemIntegerType;
                                                    }
                                                    else {
                                                        if (((evr = MatchLiteralTerm5(exp, current_frame, env, globals)) != KStream.theEmptyStream)) {
                                                            return VbTokenTable.SystemBooleanType;
                                                        }
                                                        else {
                                                            if (((evr = MatchLiteralTerm4(exp, current_frame, env, globals)) != KStream.theEmptyStream)) {
                                                                return VbTokenTable.SystemSingleType;
                                                            }
                                                            else {
                                                                if (((evr = MatchLiteralTerm3(exp, current_frame, env, globals)) != KStream.theEmptyStream)) {
                                                                    return VbTokenTable.SystemStringType;
                                                                }
                                                                else {
                                                                    if (((evr = MatchLiteralTerm2(exp, current_frame, env, globals)) != KStream.theEmptyStream)) {
                                                                        return VbTokenTable.SystemObjectType;
                                                                    }
                                                                    else {
                                                                        if (((evr = MatchLiteralTerm1(exp, current_frame, env, globals)) != KStream.theEmptyStream)) {
                                                                            return VbTokenTable.PlaceholderAtom;
                                                                        }
                                                                        else {
                                                                            // No literal matched. `Compound.nil` is what
                                                                            // `EvaluateWithBindings` then sees as null.
                                                                            evr = PairFrame.nil;
                                                                            return Compound.nil;
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Each `MatchLiteralTermN` succeeds when `expr` is `equalp` to one `VbTokenTable` constant
        /// and returns the frame unchanged. Otherwise it returns the empty stream.
        /// </summary>
        public Flowable MatchLiteralTerm1(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if ((expr.equalp(VbTokenTable.VoidType) == false)) {
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        public Flowable MatchLiteralTerm2(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if ((expr.equalp(VbTokenTable.VariantType) == false)) {
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        public Flowable MatchLiteralTerm3(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if ((expr.equalp(VbTokenTable.StringType) == false)) {
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        public Flowable MatchLiteralTerm4(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if ((expr.equalp(VbTokenTable.SingleType) == false)) {
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        public Flowable MatchLiteralTerm5(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if ((expr.equalp(VbTokenTable.OleOptExclusiveType) == false)) {
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        public Flowable MatchLiteralTerm6(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if ((expr.equalp(VbTokenTable.OleHandleType) == false)) {
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        public Flowable MatchLiteralTerm7(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if ((expr.equalp(VbTokenTable.OleColorType) == false)) {
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        public Flowable MatchLiteralTerm8(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if ((expr.equalp(VbTokenTable.OleCancelBoolType) == false)) {
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        public Flowable MatchLiteralTerm9(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if ((expr.equalp(VbTokenTable.ObjectType) == false)) {
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        public Flowable MatchLiteralTerm10(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if ((expr.equalp(VbTokenTable.LongType) == false)) {
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        public Flowable MatchLiteralTerm11(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if ((expr.equalp(VbTokenTable.IntegerType) == false)) {
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        public Flowable MatchLiteralTerm12(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if ((expr.equalp(VbTokenTable.DoubleType) == false)) {
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        public Flowable MatchLiteralTerm13(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if ((expr.equalp(VbTokenTable.DateType) == false)) {
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        public Flowable MatchLiteralTerm14(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if ((expr.equalp(VbTokenTable.CurrencyType) == false)) {
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        public Flowable MatchLiteralTerm15(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if ((expr.equalp(VbTokenTable.ByteType) == false)) {
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        public Flowable MatchLiteralTerm16(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if ((expr.equalp(VbTokenTable.BooleanType) == false)) {
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        /// <summary>
        /// Same single-argument rule as `BindSingleArgument`, but the value is bound to `LetterS`.
        /// </summary>
        public Flowable BindHeadSegment(Compound exp, Environment env, Globals globals) {
            Frame current_frame = PairFrame.nil;
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil))) {
                current_frame = current_frame.addBinding(new Binding(SymbolCatalog.LetterSSymbol, ((Flowable)(exp.car))));
                return current_frame;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable RunRuleSequence(Environment env, Globals globals) {
            return BuildRuleResult(env, globals);
        }
        /// <summary>
        /// If `LetterS` is a string containing the arrow character, it returns the text up to and
        /// including the first arrow, followed by the `MapVb6TypeToVb7` mapping of the text after
        /// it. A non-string, or a string without an arrow, is returned as it is.
        /// </summary>
        public Flowable BuildRuleResult(Environment env, Globals globals) {
            Sexp head = env.lookupVariable(SymbolCatalog.LetterSSymbol).getHead();
            Flowable ev = null;
            Frame current_frame = PairFrame.nil;
            // The match binds `LetterS` to the characters before the arrow and `Arg` to those
            // after it. Only the head, the earliest arrow, is used.
            if (((ev = MatchStringTemplate(head, current_frame, env, globals)) != KStream.theEmptyStream)) {
                env = env.adjoin(((Frame)(ev.getHead())));
                // The arrow is appended back onto the prefix before it becomes a string, so the
                // arrow survives in the output while only the suffix is type-mapped.
                return env.lookupVariable(SymbolCatalog.StringAppendSymbol).apply(
                        env.lookupVariable(SymbolCatalog.StringTypeSymbol).apply(
                                env.lookupVariable(SymbolCatalog.LetterSSymbol).crossAppend(
                                        ((Sexp)(VbTokenTable.ArrowChar)).crossCons(Compound.nil)), null, globals).crossCons(
                                env.lookupVariable(SymbolCatalog.MapVb6TypeToVb7Symbol).apply(
                                        env.lookupVariable(SymbolCatalog.StringTypeSymbol).apply(
                                                env.lookupVariable(SymbolCatalog.ArgSymbol).crossAppend(Compound.nil), null, globals).crossCons(
                                                Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
            }
            else {
                // No arrow was found, so an empty frame is adjoined and the original value is
                // returned.
                ev = PairFrame.nil;
                env = env.adjoin(((Frame)(ev.getHead())));
                return env.lookupVariable(SymbolCatalog.LetterSSymbol);
            }
        }
        /// <summary>
        /// Like `MatchStringAtom`, but it starts the arrow search rather than binding the whole
        /// string.
        /// </summary>
        public Flowable MatchStringTemplate(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp is StringAtom)) {
                Compound chars = ((StringAtom)(exp)).toCharList();
                return MatchCharTemplate(chars, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchCharTemplate(Compound exp, Frame cframe, Environment env, Globals globals) {
            return MatchSegmentTemplate(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Scans `exp` for an arrow while `LetterS` covers the characters from `iseg` up to the
        /// current position. For the characters x, y, arrow, z, the prefix grows to x and then x,y,
        /// and the arrow test succeeds with `Arg` bound to z.
        /// </summary>
        public Flowable MatchSegmentTemplate(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame frame = cframe;
            Flowable ev = null;
            // The segment is created empty because start and end are both `iseg`, and it is
            // extended in place as the scan advances. The frame therefore already holds the prefix
            // that will be in force when the arrow is found.
            SegmentAtom iseg_cell = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.LetterSSymbol, ((Flowable)(iseg_cell))));
            while ((exp != Compound.nil)) {
                // The arrow test sees the prefix binding made above, and on success adds the `Arg`
                // binding on top of it.
                if (((ev = SkipLeadingMarker(exp, cframe, env, globals)) != KStream.theEmptyStream)) {
                    // Returns this split first, interleaved lazily with a promise that resumes the
                    // scan past the arrow for later splits. The state order must match how `call`
                    // label 2 reads it.
                    return ev.interleave(((Forzable)(new GenericPromise(this, 2, new System.Object[] {
                                        exp,
                                        iseg,
                                        frame,
                                        env,
                                        globals}))));
                }
                // Advancing before `setEnd` makes the prefix include the character just rejected.
                exp = exp.cdr;
                iseg_cell.setEnd(exp);
            }
            // At the end of the list, `exp` is nil, so this returns the empty stream when no arrow
            // was found.
            return SkipLeadingMarker(exp, cframe, env, globals);
        }
        /// <summary>
        /// Succeeds only when the current character is the arrow. It then binds the characters
        /// after the arrow, and an arrow at the very end binds an empty `Arg`.
        /// </summary>
        public Flowable SkipLeadingMarker(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((exp != Compound.nil) 
                        && (exp.car.equalp(VbTokenTable.ArrowChar) == true))) {
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            return BindRestSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds `Arg` to the segment from `exp` to the end of the list.
        /// </summary>
        public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.ArgSymbol, ((Flowable)(new SegmentAtom(exp, Compound.nil)))));
        }
        /// <summary>
        /// Matches exactly three arguments, bound in order to `Separator`, `Seg` and `Res`. Any
        /// other count fails.
        /// </summary>
        public Flowable BindThreeArguments(Compound exp, Environment env, Globals globals) {
            Frame current_frame = PairFrame.nil;
            if ((exp.Length() == 3)) {
                current_frame = current_frame.addBinding(new Binding(SymbolCatalog.SeparatorSymbol, ((Flowable)(exp.car))));
                exp = exp.cdr;
                current_frame = current_frame.addBinding(new Binding(SymbolCatalog.SegSymbol, ((Flowable)(exp.car))));
                exp = exp.cdr;
                current_frame = current_frame.addBinding(new Binding(SymbolCatalog.ResSymbol, ((Flowable)(exp.car))));
                exp = exp.cdr;
                return current_frame;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Returns `Res` when `Seg` is not a segment or is empty. Otherwise it takes one more step
        /// in `DefineFallbackBinding`.
        /// </summary>
        public Flowable ChooseBranch(Environment env, Globals globals) {
            Flowable condition;
            // `condition` is the inverse of the segment test: FALSE for a segment and TRUE
            // otherwise.
            if ((env.lookupVariable(SymbolCatalog.IsSegmentSymbol).apply(
                            env.lookupVariable(SymbolCatalog.SegSymbol).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)) {
                condition = Globals.FALSE;
            }
            else {
                condition = Globals.TRUE;
            }
            // Each value of `condition` goes through `ReduceArgument` via `call` label 1. When the
            // value is FALSE, that step replaces it with the empty-segment test, so the result
            // acts as "not a segment, or empty".
            InternalFunction flat = ((InternalFunction)(new GenericInternalFunction(this, 1, new System.Object[] {
                                env,
                                globals})));
            // FALSE here means `Seg` is a non-empty segment.
            if ((condition.flatmap(flat).getHead() == Globals.FALSE)) {
                return DefineFallbackBinding(env, globals);
            }
            else {
                return env.lookupVariable(SymbolCatalog.ResSymbol);
            }
        }
        /// <summary>
        /// Matches exactly five arguments, bound in order to `PmeClass`, `AccessType`, `PmeName`,
        /// `ReturnType` and `ArgTypes`. Any other count fails.
        /// </summary>
        public Flowable BindFiveArguments(Compound exp, Environment env, Globals globals) {
            Frame current_frame = PairFrame.nil;
            if ((exp.Length() == 5)) {
                current_frame = current_frame.addBinding(new Binding(SymbolCatalog.PmeClassSymbol, ((Flowable)(exp.car))));
                exp = exp.cdr;
                current_frame = current_frame.addBinding(new Binding(SymbolCatalog.AccessTypeSymbol, ((Flowable)(exp.car))));
                exp = exp.cdr;
                current_frame = current_frame.addBinding(new Binding(SymbolCatalog.PmeNameSymbol, ((Flowable)(exp.car))));
                exp = exp.cdr;
                current_frame = current_frame.addBinding(new Binding(SymbolCatalog.ReturnTypeSymbol, ((Flowable)(exp.car))));
                exp = exp.cdr;
                current_frame = current_frame.addBinding(new Binding(SymbolCatalog.ArgTypesSymbol, ((Flowable)(exp.car))));
                exp = exp.cdr;
                return current_frame;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Builds a string from class, access type, name, mapped return type and the serialized
        /// argument types, separated by `ColonText`. A null class, access type or return type
        /// becomes `PlaceholderAtom`, and a null argument-type list becomes the result of
        /// `Segment()` called with no arguments. `PmeName` is used without a null check. Each
        /// definition is forced before the next line so the later lookups see it.
        /// </summary>
        public Flowable BuildOutputTemplate(Environment env, Globals globals) {
            ((Sexp)(env.defineVariable(SymbolCatalog.PmeClassSSymbol, env.lookupVariable(SymbolCatalog.IsNullSymbol).apply(
                            env.lookupVariable(SymbolCatalog.PmeClassSymbol).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? env.lookupVariable(
                            SymbolCatalog.PmeClassSymbol) : ((Flowable)(VbTokenTable.PlaceholderAtom))))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolCatalog.AccessTypeSSymbol, env.lookupVariable(SymbolCatalog.IsNullSymbol).apply(
                            env.lookupVariable(SymbolCatalog.AccessTypeSymbol).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? env.lookupVariable(
                            SymbolCatalog.AccessTypeSymbol) : ((Flowable)(VbTokenTable.PlaceholderAtom))))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolCatalog.ReturnTypeSSymbol, env.lookupVariable(SymbolCatalog.IsNullSymbol).apply(
                            env.lookupVariable(SymbolCatalog.ReturnTypeSymbol).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? env.lookupVariable(
                            SymbolCatalog.ReturnTypeSymbol) : ((Flowable)(VbTokenTable.PlaceholderAtom))))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolCatalog.ArgTypesSSymbol, env.lookupVariable(SymbolCatalog.IsNullSymbol).apply(
                            env.lookupVariable(SymbolCatalog.ArgTypesSymbol).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? env.lookupVariable(
                            SymbolCatalog.ArgTypesSymbol) : env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(
                            Compound.nil, null, globals)))).forceAllSolutions();
            // The argument types are mapped one by one with `MapArgType` and joined with
            // `SpaceText`. `PlaceholderAtom` is the starting value, so nothing has been
            // accumulated yet when the join begins.
            return env.lookupVariable(SymbolCatalog.StringAppendSymbol).apply(
                    env.lookupVariable(SymbolCatalog.PmeClassSSymbol).crossCons(
                            ((Sexp)(VbTokenTable.ColonText)).crossCons(env.lookupVariable(SymbolCatalog.AccessTypeSSymbol).crossCons(
                                    ((Sexp)(VbTokenTable.ColonText)).crossCons(env.lookupVariable(SymbolCatalog.PmeNameSymbol).crossCons(
                                            ((Sexp)(VbTokenTable.ColonText)).crossCons(env.lookupVariable(SymbolCatalog.MapVb6TypeToVb7Symbol).apply(
                                                    env.lookupVariable(SymbolCatalog.ReturnTypeSSymbol).crossCons(Compound.nil), null, globals).crossCons(
                                                    ((Sexp)(VbTokenTable.ColonText)).crossCons(env.lookupVariable(SymbolCatalog.SerializeSegmentSymbol).apply(
                                                            ((Sexp)(VbTokenTable.SpaceText)).crossCons(env.lookupVariable(SymbolCatalog.MapSegmentSymbol).apply(
                                                                    env.lookupVariable(SymbolCatalog.MapArgTypeSymbol).crossCons(
                                                                            env.lookupVariable(SymbolCatalog.ArgTypesSSymbol).crossCons(Compound.nil)), null, globals).crossCons(
                                                                    ((Sexp)(VbTokenTable.PlaceholderAtom)).crossCons(Compound.nil))), null, globals).crossCons(
                                                            Compound.nil))))))))), null, globals);
        }
        /// <summary>
        /// Passes a constant through unchanged. A symbolic value cannot be decided here, so it
        /// raises an exception.
        /// </summary>
        public Flowable ReduceArgumentToFalse(Sexp arg, Environment env, Globals globals) {
            if ((arg.symbolicP() == true)) {
                throw (new UnknownErrorException("Condition not reducible to constant"));
            }
            else {
                return arg;
            }
        }
        /// <summary>
        /// Rejects symbolic values. It returns a TRUE-like value directly, and replaces FALSE with
        /// the result of the `IsEmptySegment` test on `Seg`, which is itself checked by
        /// `ReduceArgumentToFalse`.
        /// </summary>
        public Flowable ReduceArgument(Sexp arg, Environment env, Globals globals) {
            if ((arg.symbolicP() == true)) {
                throw (new UnknownErrorException("Condition not reducible to constant"));
            }
            else {
                if ((arg == Globals.FALSE)) {
                    Flowable emptyCheck = env.lookupVariable(SymbolCatalog.IsEmptySegmentSymbol).apply(
                            env.lookupVariable(SymbolCatalog.SegSymbol).crossCons(Compound.nil), null, globals);
                    // `env` and `globals` are captured in the order that `call` label 0 reads
                    // them.
                    InternalFunction flat = ((InternalFunction)(new GenericInternalFunction(this, 0, new System.Object[] {
                                env,
                                globals})));
                    return emptyCheck.flatmap(flat);
                }
                else {
                    return arg;
                }
            }
        }
        /// <summary>
        /// Takes one step of the join. The first element of `Seg` is appended to `Res` with a space
        /// between them, unless `Res` is still `PlaceholderAtom`, in which case the first element
        /// starts the result. For `Res` = placeholder and `Seg` = A,B, this gives `NewRes` = A and
        /// then calls `SerializeSegment` with the separator, the remaining B and A.
        /// </summary>
        public Flowable DefineFallbackBinding(Environment env, Globals globals) {
            ((Sexp)(env.defineVariable(SymbolCatalog.NewResSymbol, ((Flowable)(VbTokenTable.PlaceholderAtom))))).forceAllSolutions();
            // `NewRes` has already been defined as the placeholder above, so the two branches use
            // `setVariable` to overwrite it.
            if ((env.lookupVariable(SymbolCatalog.IsEqualSymbol).apply(
                            env.lookupVariable(SymbolCatalog.ResSymbol).crossCons(((Sexp)(VbTokenTable.PlaceholderAtom)).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE)) {
                env.setVariable(SymbolCatalog.NewResSymbol, env.lookupVariable(SymbolCatalog.StringAppendSymbol).apply(
                                env.lookupVariable(SymbolCatalog.ResSymbol).crossCons(((Sexp)(VbTokenTable.SpaceText)).crossCons(env.lookupVariable(SymbolCatalog.SegmentFirstSymbol).apply(
                                                env.lookupVariable(SymbolCatalog.SegSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals)).forceAllSolutions();
            }
            else {
                env.setVariable(SymbolCatalog.NewResSymbol, env.lookupVariable(SymbolCatalog.SegmentFirstSymbol).apply(env.lookupVariable(SymbolCatalog.SegSymbol).crossCons(Compound.nil), null, globals)).forceAllSolutions();
            }
            // Passes the same separator, the rest of the segment and the accumulated string on, so
            // the next call continues the join with one element fewer.
            return env.lookupVariable(SymbolCatalog.SerializeSegmentSymbol).apply(
                    env.lookupVariable(SymbolCatalog.SeparatorSymbol).crossCons(
                            env.lookupVariable(SymbolCatalog.SegmentRestSymbol).apply(
                                    env.lookupVariable(SymbolCatalog.SegSymbol).crossCons(Compound.nil), null, globals).crossCons(
                                    env.lookupVariable(SymbolCatalog.NewResSymbol).crossCons(Compound.nil))), null, globals);
        }
    }
}
