/*
 * Implements five pattern-matching closures over s-expression data, chosen by closureid, that walk
 * native type descriptions and register or count them through functions looked up in the
 * environment. apply matches the argument list for the chosen id, adjoins the bound frame to the
 * captured environment and runs that id's body. Matches that can yield several frames are
 * continued lazily through GenericInternalFunction and GenericPromise objects, whose integer
 * labels select a case in call. Id 3 defines a Result counter and maps a new id 4 closure over a
 * table so that id 4 increments it. Ids 0 and 2 register types, and id 1 yields nil for any single
 * argument.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_obujwf_nbqqjoht_mtq {
    [System.Serializable()]
    public class QueryClosure3 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Argument shape for closure 3: the four arguments are bound, in order, to FullTypeName,
        /// TypeName, TypeInfo and DuplicatedTypesTable in a fresh frame, which is returned as the
        /// single match. Any other length yields theEmptyStream, which apply treats as no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFourArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length() == 4) {
                // Each step binds the current head, then advances exp so the next binding sees the
                // following argument; with exactly four elements the last cdr leaves exp at nil.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.FullTypeNameAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.TypeNameAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.TypeInfoAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.DuplicatedTypesTableAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Body of closure 3: counts how many entries of the duplicated-types table pass closure
        /// 4's tests, then hands TypeName, TypeInfo and that count to GetDuplicatedExternalTypes
        /// and returns its result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteFourArguments(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.ResultAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)NativeDeclarationAtoms.IntZeroAtom)).forceAllSolutions();
            // MapSegment receives two arguments: a new id 4 closure built over this environment,
            // so its setVariable reaches the Result just defined, and the segment that
            // HashtableToSegment makes from the table. forceAllSolutions runs the mapping before
            // Result is read on the next line. Example: if three entries pass, Result goes 0, 1,
            // 2, 3.
            env.lookupVariable(Symbols.MapSegmentAtom).apply(new QueryClosure3(4, env, globals).crossCons(env.lookupVariable(Symbols.HashtableToSegmentAtom).apply(env.lookupVariable(Symbols.DuplicatedTypesTableAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
            // Argument order is TypeName, TypeInfo, Result. FullTypeName is not passed here;
            // closure 4 reads it from the environment in its filters.
            return env.lookupVariable(Symbols.GetDuplicatedExternalTypesAtom).apply(env.lookupVariable(Symbols.TypeNameAtom).crossCons(env.lookupVariable(Symbols.TypeInfoAtom).crossCons(env.lookupVariable(Symbols.ResultAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Argument shape for closure 4: exactly one argument, bound as NativeTypeEntryAtom. A nil
        /// argument list or more than one argument gives theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.NativeTypeEntryAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Closure 4's body as called from apply; it forwards to EvaluateSingleArgument with the
        /// adjoined environment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingle(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return EvaluateSingleArgument(env, globals);
        }
        /// <summary>
        /// Tests one table entry against closure 4's pattern and, on the first successful match,
        /// adds one to Result through the Plus function found in the environment. An entry that
        /// fails any step leaves Result unchanged and yields nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleArgument(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // getHead takes the first value of the bound argument, so only that value is matched.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(Symbols.NativeTypeEntryAtom).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Only the first frame of the match stream is used below, so an entry that matches in
            // more than one way still adds one.
            if ((matchresult = MatchListAtom(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead());
                // Result is read, combined with the IntOneAtom constant by Plus and written back;
                // example: Result 2 becomes 3. The value setVariable returns is what this closure
                // yields. setVariable goes through the adjoined frame to the Result that
                // ExecuteFourArguments defined in the environment closure 4 captured.
                return env.setVariable(Symbols.ResultAtom, env.lookupVariable(Symbols.PlusAtom).apply(env.lookupVariable(Symbols.ResultAtom).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)NativeDeclarationAtoms.IntOneAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals));
            }
            return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }
        /// <summary>
        /// The entry must be a ListAtom, whose expanded content is then matched element by element.
        /// Any other kind of Sexp fails with theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ListAtom) {
                return MatchListElements(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ListAtom)exp).getExpandedListContent(), cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// First element of the entry: it is bound as MyFullTypeName and kept only when it differs
        /// from FullTypeName. For each kept frame, label 13 sends the remaining elements on to
        /// MatchWithEndingAtom. An empty list fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return FilterFirstMatch(AddFirstBinding(exp.car, cframe, env, globals), env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 13, new object[] {exp.cdr, env, globals}));
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Rest of the entry after the full name. withEndingAtomToKons turns the remaining compound
        /// into a single Sexp that MatchSexp can test as a functor. An empty rest fails, so a
        /// one-element entry is never counted.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWithEndingAtom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return MatchSexp(exp.withEndingAtomToKons(), cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSexp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchFunctor(exp, cframe, env, globals);
        }
        /// <summary>
        /// Accepts only a functor expression headed by EpairAtom, as decided by
        /// WfeHelper.wfeFunctorCheckExpression. Its non-null result is treated as a Compound, and
        /// the functor's arguments go to MatchFunctorTail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.EpairAtom)) != null) {
                return MatchFunctorTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// First EpairAtom argument: it is bound as MyTypeName and kept only when EqualQuery finds
        /// it equal to TypeName. The arguments after it go to MatchSingleElement through label 12.
        /// An EpairAtom with no arguments fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return FilterSecondMatch(AddSecondBinding(exp.car, cframe, env, globals), env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, new object[] {exp.cdr, env, globals}));
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Last EpairAtom argument: exactly one must remain, and it is bound as MyTypeInfo and
        /// filtered by CheckNonMatch. Example: an EpairAtom with two arguments passes this arity
        /// test, while one with three does not.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return FilterMatchResult(AddMatchBinding(exp.car, cframe, env, globals), env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Same filter shape as the other Filter methods: adjoin the candidate frame, evaluate a
        /// test and keep the frame unless the test says FALSE. An empty test result drops the
        /// frame, and a single value is compared directly with Globals.FALSE. A longer stream is
        /// checked lazily value by value through label 11, which yields the frame once for each
        /// non-FALSE value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable joinresult = null;
                // The adjoined frame holds MyFullTypeName, MyTypeName and MyTypeInfo, each added
                // by an earlier step of the chain, on top of the closure's own variables such as
                // FullTypeName and TypeInfo.
                joinresult = CheckNonMatch(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
                if (joinresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    if (joinresult.isSingletonStream()) {
                        if (joinresult != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                            return matchresult;
                        }
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    return joinresult.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new object[] {matchresult}));
                }
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Test for the last step of closure 4. TypeInfoEqual gets four values: MyFullTypeName; the
        /// type GetType returns for CompleteNameToTypeDot of MyFullTypeName, with both helpers
        /// looked up in the symbol table through MUtils.the_sexecuting; FullTypeName; and TypeInfo.
        /// The answer is inverted, so a non-FALSE comparison returns FALSE and drops the entry, and
        /// FALSE returns TRUE and keeps it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNonMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // getHead reduces the comparison to its first value, so this method always returns one
            // of the two Globals constants and FilterMatchResult decides on the single-value
            // branch.
            if (env.lookupVariable(Symbols.TypeInfoEqualAtom).apply(env.lookupVariable(Symbols.MyFullTypeNameAtom).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.GetTypeAtom, env.lookupVariable(Symbols.SymbolTableAtom)).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.CompleteNameToTypeDotAtom, env.lookupVariable(Symbols.SymbolTableAtom)).apply(env.lookupVariable(Symbols.MyFullTypeNameAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(Symbols.FullTypeNameAtom).crossCons(env.lookupVariable(Symbols.TypeInfoAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
            return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
        }
        /// <summary>
        /// Adds MyTypeInfo to the frame built so far and returns the extended frame as the single
        /// match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddMatchBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.MyTypeInfoAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Same filter shape as FilterMatchResult, with ApplySecondMatch as the test and label 10
        /// for multi-valued results.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterSecondMatch(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable joinresult = null;
                joinresult = ApplySecondMatch(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
                if (joinresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    if (joinresult.isSingletonStream()) {
                        if (joinresult != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                            return matchresult;
                        }
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    return joinresult.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[] {matchresult}));
                }
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Unlike the two Check tests, this returns EqualQuery's answer unchanged. The frame
        /// therefore survives when MyTypeName equals TypeName, and a multi-valued answer is left
        /// for FilterSecondMatch to walk.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplySecondMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(Symbols.EqualQueryAtom).apply(env.lookupVariable(Symbols.MyTypeNameAtom).crossCons(env.lookupVariable(Symbols.TypeNameAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Binds the first EpairAtom argument as MyTypeName, on top of the frame from the
        /// first-element step.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSecondBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.MyTypeNameAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Same filter shape, with CheckFirstMatch as the test and label 9 for multi-valued
        /// results.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterFirstMatch(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable joinresult = null;
                joinresult = CheckFirstMatch(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
                if (joinresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    if (joinresult.isSingletonStream()) {
                        if (joinresult != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                            return matchresult;
                        }
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    return joinresult.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[] {matchresult}));
                }
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Inverted equality: when EqualQuery finds MyFullTypeName equal to FullTypeName, the
        /// result is FALSE and the entry is skipped. Example: with FullTypeName A, an entry whose
        /// first element is A is dropped, and one starting with B goes on to the EpairAtom step.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFirstMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (env.lookupVariable(Symbols.EqualQueryAtom).apply(env.lookupVariable(Symbols.MyFullTypeNameAtom).crossCons(env.lookupVariable(Symbols.FullTypeNameAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
            return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
        }
        /// <summary>
        /// Starts closure 4's frame: the entry's first element becomes MyFullTypeName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddFirstBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.MyFullTypeNameAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Argument shape for closure 2: exactly one argument, which must be a SegmentAtom; its
        /// contents are then searched for an element to register.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return MatchSegmentAtom(exp.car, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Any argument that is not a SegmentAtom fails with theEmptyStream, which apply then
        /// reports according to exp.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) {
                return MatchSegmentValue(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// The search starts with both the cursor and the segment start at the first element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchSegmentLoop(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Searches left to right for the first element that is an EpairAtom functor whose type
        /// IsFromUser accepts. E1 is a SegmentAtom from iseg up to the cursor, covering the
        /// elements skipped so far. On a hit, the frames are interleaved with a label 7 promise
        /// that resumes one element later, so later hits come out lazily. Example: in (a b c) with
        /// only b matching, a is skipped, E1 grows to cover a, b matches and E2 is bound to (c).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The frame from before E1 is added; the resumption promise restarts from it so each
            // restart binds its own E1.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cexpInitialFrames = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
            // setEnd mutates this SegmentAtom as the cursor advances, so E1 in the frame tracks
            // the current split point until a hit is returned.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segmentatom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.E1Atom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segmentatom));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // A non-empty stream from MatchSegmentItems means the element under the cursor
                // matched.
                if ((matchresult = MatchSegmentItems(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    // Returning here stops the mutation of segmentatom, so the E1 inside the
                    // returned frames keeps this split. Label 7 later calls MatchSegmentLoop on
                    // the cdr of this cursor, which creates a fresh SegmentAtom.
                    return matchresult.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 7, new object[] {exp, iseg, cexpInitialFrames, env, globals}));
                }
                exp = exp.cdr;
                // Keeps E1 ending at the new cursor before the next element is tested.
                segmentatom.setEnd(exp);
            }
            // Reached once the cursor is nil, where MatchSegmentItems gives theEmptyStream. An
            // empty segment, or one with no matching element, yields no match.
            return MatchSegmentItems(exp, cframe, env, globals);
        }
        /// <summary>
        /// Matches the element under the cursor as an EpairAtom functor. For each surviving frame,
        /// label 6 binds E2 to the elements after it. A nil cursor fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return MatchSegmentFunctor(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] {exp.cdr, env, globals}));
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentStart(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindSegmentStart(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds E2 to a SegmentAtom running from this position to the end, that is, every element
        /// after the matched one. It always succeeds, even when nothing follows.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentStart(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.E2Atom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Same functor test as MatchFunctor, again for EpairAtom, but it continues into the
        /// closure 2 tail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.EpairAtom)) != null) {
                return MatchSegmentTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// EpairAtom arguments for closure 2: the first is bound as NameAtom, and exactly one more
        /// must follow. That one is bound as TypeAtom and kept only when IsFromUser accepts it.
        /// Zero, one, or three or more arguments fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.NameAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return FilterSegmentMatch(AddSegmentBinding(exp.car, cframe, env, globals), env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Same filter shape as the others, with ProbeSegmentMatch as the test and label 5 for
        /// multi-valued results.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterSegmentMatch(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable joinresult = null;
                joinresult = ProbeSegmentMatch(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
                if (joinresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    if (joinresult.isSingletonStream()) {
                        if (joinresult != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                            return matchresult;
                        }
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    return joinresult.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] {matchresult}));
                }
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Passes the matched TypeAtom to IsFromUser and returns its answer unchanged, so any
        /// non-FALSE value keeps the element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProbeSegmentMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(Symbols.IsFromUserAtom).apply(env.lookupVariable(Symbols.TypeAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Binds TypeAtom in the frame that already holds E1 and NameAtom.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.TypeAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Body of closure 2 once an element has matched. RegisterNativeType runs to completion on
        /// TypeAtom first. RegisterNativeTypeChilds is then applied to E2, the elements after the
        /// match, and its result is returned.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveSegmentSequence(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // forceAllSolutions makes the registration happen before the following elements are
            // handed on, instead of leaving it as a pending stream.
            env.lookupVariable(Symbols.RegisterNativeTypeAtom).apply(env.lookupVariable(Symbols.TypeAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
            return env.lookupVariable(Symbols.RegisterNativeTypeChildsAtom).apply(env.lookupVariable(Symbols.E2Atom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Closure 1: any single argument is bound as XAtom and the call yields nil. A nil argument
        /// list or more than one argument fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.XAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Closure 1's body ignores the XAtom binding and returns the empty compound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnNilResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }
        /// <summary>
        /// Argument shape for closure 0: exactly one argument, matched by MatchOptionalItem. Each
        /// resulting frame is kept only if IsFromUser accepts its TheTypeAtom, which label 3 checks
        /// in call.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return MatchOptionalItem(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] {env, globals}));
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Test run by label 3: IsFromUser on whatever TheTypeAtom is bound to in the candidate
        /// frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProbeOptionalMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(Symbols.IsFromUserAtom).apply(env.lookupVariable(Symbols.TheTypeAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchOptionalItemAlt(exp, cframe, env, globals);
        }
        /// <summary>
        /// Offers two readings of the argument. MatchOptionalFunctor gives the first when the
        /// argument is an AmpArrayAtom functor, binding TheTypeAtom to its first argument. A label
        /// 1 promise supplies the second lazily, binding TheTypeAtom to the whole argument.
        /// interleave combines them; example: for an AmpArrayAtom of T, TheTypeAtom is T in one
        /// frame and the AmpArrayAtom itself in the other.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalItemAlt(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Kept so that the promise builds its frame from the starting frame and not from one
            // extended by the first reading.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cexpInitialFrames = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
            matchresult = MatchOptionalFunctor(exp, cframe, env, globals);
            return matchresult.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[] {exp, cexpInitialFrames, env, globals}));
        }
        /// <summary>
        /// Second reading: TheTypeAtom is the argument unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddOptionalBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.TheTypeAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// First reading; an argument not headed by AmpArrayAtom contributes no frame from this
        /// reading.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.AmpArrayAtom)) != null) {
                return MatchOptionalTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds TheTypeAtom to the first AmpArrayAtom argument and RestAtom to the others. An
        /// AmpArrayAtom with no arguments fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.TheTypeAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return BindOptionalSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// RestAtom is a SegmentAtom from this position to the end and may be empty, so this step
        /// cannot fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOptionalSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.RestAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Body of closure 0 for one matched frame. ResolveTargetPattern first normalises
        /// TheTypeAtom. CompleteName then comes from the symbol table's GetCompleteName, and
        /// TypeName comes from CompleteName through GetRightSide. A TypeName equal to the
        /// IntMinusOneAtom constant ends the call with TRUE before anything is recorded; otherwise
        /// EvaluateAlternate records and registers the type.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateMainPattern(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // setVariable overwrites the TheTypeAtom bound by the argument match, so every lookup
            // below sees the normalised value.
            env.setVariable(Symbols.TheTypeAtom, ResolveTargetPattern(env, globals)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.CompleteNameAtom, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.GetCompleteNameAtom, env.lookupVariable(Symbols.SymbolTableAtom)).apply(env.lookupVariable(Symbols.TheTypeAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.TypeNameAtom, env.lookupVariable(Symbols.GetRightSideAtom).apply(env.lookupVariable(Symbols.CompleteNameAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            // getHead reduces EqualQuery's answer to its first value before it is compared with
            // FALSE.
            if (env.lookupVariable(Symbols.EqualQueryAtom).apply(env.lookupVariable(Symbols.TypeNameAtom).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)NativeDeclarationAtoms.IntMinusOneAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            return EvaluateAlternate(env, globals);
        }
        /// <summary>
        /// Puts the complete name into the NativeTypes table. Gethash receives CompleteName and
        /// NativeTypes, and when NullQuery reports the lookup empty, EvaluateFallback stores the
        /// name and adds its fields. When the name is already present, the conditional yields TRUE
        /// and nothing is added, so a repeated name is recorded once. TypeInfo is then defined from
        /// the symbol table's GetInfo for TheTypeAtom, and ApplyResultBinding walks it; this last
        /// step runs even for a repeated name.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlternate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((env.lookupVariable(Symbols.NullQueryAtom).apply(env.lookupVariable(Symbols.GethashAtom).apply(env.lookupVariable(Symbols.CompleteNameAtom).crossCons(env.lookupVariable(Symbols.NativeTypesAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)EvaluateFallback(env, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.TypeInfoAtom, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.GetInfoAtom, env.lookupVariable(Symbols.SymbolTableAtom)).apply(env.lookupVariable(Symbols.TheTypeAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)ApplyResultBinding(env, globals);
        }
        /// <summary>
        /// Matches TypeInfo against a BagAtom functor whose first argument is bound as the module
        /// and whose second must be a TypeDefinitionAtom functor. On the first match,
        /// RegisterNativeTypeChilds is applied to DefinitionsAtom, the TypeDefinitionAtom's
        /// arguments. A TypeInfo of any other shape yields nil and registers nothing.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyResultBinding(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(Symbols.TypeInfoAtom).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Only the first frame is used, as in EvaluateSingleArgument.
            if ((matchresult = MatchFunctorHead(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead());
                return env.lookupVariable(Symbols.RegisterNativeTypeChildsAtom).apply(env.lookupVariable(Symbols.DefinitionsAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            }
            return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }
        /// <summary>
        /// Requires the BagAtom head, then hands the BagAtom's arguments to MatchFunctorArgs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.BagAtom)) != null) {
                return MatchFunctorArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// The first BagAtom argument becomes ModuleAtom. A second argument must exist and pass
        /// MatchFunctorItem, and for each match label 0 binds RestAtom to the arguments after it. A
        /// BagAtom with fewer than two arguments fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ModuleAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return MatchFunctorItem(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {exp.cdr, env, globals}));
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindFunctorSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// RestAtom spans the remaining BagAtom arguments and may be empty, so extra arguments
        /// never cause a failure.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFunctorSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.RestAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// The second BagAtom argument must be a TypeDefinitionAtom functor, and its arguments go
        /// on to be bound as DefinitionsAtom.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.TypeDefinitionAtom)) != null) {
                return MatchFunctorRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindFunctorRest(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// DefinitionsAtom is a SegmentAtom over the TypeDefinitionAtom's arguments, from the first
        /// to the end.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFunctorRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.DefinitionsAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Runs only for a complete name missing from NativeTypes. Puthash is forced first with
        /// CompleteName, NativeTypes and TypeName, so the entry exists before the fields are added.
        /// The value returned comes from AddNativeTypeFieldsCsNames, given CompleteName and the
        /// type GetType returns for TheTypeAtom.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFallback(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            env.lookupVariable(Symbols.PuthashAtom).apply(env.lookupVariable(Symbols.CompleteNameAtom).crossCons(env.lookupVariable(Symbols.NativeTypesAtom).crossCons(env.lookupVariable(Symbols.TypeNameAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
            // GetType is taken from the symbol table through MUtils.the_sexecuting, the same
            // lookup CheckNonMatch uses.
            return env.lookupVariable(Symbols.AddNativeTypeFieldsCsNamesAtom).apply(env.lookupVariable(Symbols.CompleteNameAtom).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.GetTypeAtom, env.lookupVariable(Symbols.SymbolTableAtom)).apply(env.lookupVariable(Symbols.TheTypeAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Normalises TheTypeAtom. An AmpArrayAtom functor is replaced by its first argument,
        /// TypeAtom, and any other value comes back unchanged through the ElseAtom binding.
        /// Example: an AmpArrayAtom of T gives T, and a plain T also gives T.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveTargetPattern(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(Symbols.TheTypeAtom).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((matchresult = MatchFallbackExpression(expr, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead());
                return env.lookupVariable(Symbols.TypeAtom);
            }
            // The fallback starts from an empty PairFrame rather than from any partial binding
            // left by the first test.
            if ((matchresult = AddFallbackBinding(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead());
                return env.lookupVariable(Symbols.ElseAtom);
            }
            // Reached only if AddFallbackBinding returns theEmptyStream; the exception carries
            // MatchCaseAtom.
            throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)NativeDeclarationAtoms.MatchCaseAtom);
        }
        /// <summary>
        /// Catch-all case: binds the whole expression as ElseAtom and returns the extended frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddFallbackBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ElseAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)expr));
            return cframe;
        }
        /// <summary>
        /// Same AmpArrayAtom test as MatchOptionalFunctor. A value with any other head fails here,
        /// so ResolveTargetPattern moves on to its fallback.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFallbackExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.AmpArrayAtom)) != null) {
                return MatchFallbackTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Binds TypeAtom to the first AmpArrayAtom argument and RestAtom to the rest. An
        /// AmpArrayAtom with no arguments fails here and falls through to the ElseAtom case.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFallbackTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.TypeAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return BindFallbackSegment(exp, exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFallbackSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.RestAtom, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Continuation dispatcher: each GenericInternalFunction or GenericPromise created in this
        /// class carries a label and a state array, and the label picks a case below. arg is the
        /// current stream value, usually a candidate frame or a test result. state holds what the
        /// creating method saved, in the order it saved it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable toret = null;
            // Cases 13, 12, 6 and 0 continue a match with arg as the frame. Cases 11, 10, 9, 5 and
            // 2 return the saved frame unless arg is FALSE. Cases 8 and 4 run closure 2's and
            // closure 0's body on the closure's own env adjoined with the frame, after storing
            // that environment in the static InternalFunction.addjoinresult. Case 7 resumes the
            // segment search one element on, case 3 applies closure 0's IsFromUser filter, and
            // case 1 builds the whole-argument reading.
            switch (label) {				case 13 :					toret = MatchWithEndingAtom((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);					break;				case 12 :					toret = MatchSingleElement((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);					break;				case 11 :					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {						toret = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];					} else {						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;					}					break;				case 10 :					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {						toret = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];					} else {						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;					}					break;				case 9 :					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {						toret = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];					} else {						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;					}					break;				case 8 :					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());					toret = ResolveSegmentSequence(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);					break;				case 7 :					toret = MatchSegmentLoop((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);					break;				case 6 :					toret = MatchSegmentStart((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);					break;				case 5 :					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {						toret = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];					} else {						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;					}					break;				case 4 :					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());					toret = EvaluateMainPattern(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);					break;				case 3 :					Zenletia.Kablok.Runtime.evaluator.streams.Flowable joinresult = null;					joinresult = ProbeOptionalMatch(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);					if (joinresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {						toret = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;					} else {						if (joinresult.isSingletonStream()) {							if (joinresult != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {								return arg;							} else {								toret = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;							}						} else {							return joinresult.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] {arg}));						}					}					break;				case 2 :					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {						toret = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];					} else {						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;					}					break;				case 1 :					toret = AddOptionalBinding((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);					break;				case 0 :					toret = MatchFunctorList((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);					break;}
            // Cases that drop a candidate return theEmptyStream directly; the others leave their
            // value in toret.
            return toret;
        }
        /// <summary>
        /// Selects which of the five bodies apply runs. The constructor sets it, and getcopy reuses
        /// it.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// globals is accepted but not kept; only env is passed to ClosureAtom.
        /// </summary>
        public QueryClosure3(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env) {
            this.closureid = cid;
        }
        /// <summary>
        /// Entry point for calls. args is the argument list, and exp sets how results and failures
        /// are reported. With CallXOperatorAtom, closures 0 and 2 return a lazy stream over every
        /// match (labels 4 and 8), and a failed match gives theEmptyStream. With any other exp,
        /// those closures use only the first match, and a failure returns exp if it is a SymbolAtom
        /// or else throws OutOfTheLanguageException with exp.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable toret = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
            // Every case adjoins its match frame to the closure's captured env rather than to the
            // caller's environment. Variables defined by the code that built the closure, such as
            // Result for closure 4, are therefore visible to the body.
            switch (closureid) {				case 4 :					matchresult = BindSingleArgument(args, env, globals);					if (matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {						toret = EvaluateSingle(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead()), globals);					}					break;				case 3 :					matchresult = BindFourArguments(args, env, globals);					if (matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {						toret = ExecuteFourArguments(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead()), globals);					}					break;				case 2 :					matchresult = MatchSingleSegment(args, env, globals);					if (matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {						if (exp != Symbols.CallXOperatorAtom) {							toret = ResolveSegmentSequence(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead()), globals);						} else {							return matchresult.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[] {globals}));						}					}					break;				case 1 :					matchresult = MatchOptionalSingle(args, env, globals);					if (matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {						toret = ReturnNilResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead()), globals);					}					break;				case 0 :					matchresult = MatchOptionalList(args, env, globals);					if (matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {						if (exp != Symbols.CallXOperatorAtom) {							toret = EvaluateMainPattern(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead()), globals);						} else {							return matchresult.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] {globals}));						}					}					break;}
            // matchresult stays null for a closureid outside 0 to 4, so this check does not fire
            // and toret, still null, is returned.
            if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                if (exp == Symbols.CallXOperatorAtom) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
                    return exp;
                }
                throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
            }
            return toret;
        }
        /// <summary>
        /// Binds the same closure body to another environment. globals is passed as null because
        /// the constructor does not use it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new QueryClosure3(this.closureid, env, null);
        }
    }
}
