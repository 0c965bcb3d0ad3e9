/*
 * Runs one of four argument-matching rules, chosen by closureid. Closureid 3 takes a target path
 * and a file name and, when the file's custom-map keys say so, saves two output files and returns
 * the target file. Closureid 2 accepts any arguments and returns nil. Closureid 1 takes one
 * complete name and returns GetInfoForType's result for its custom-map keys. Closureid 0 takes a
 * project name and a complete name and resolves that type's custom map. apply runs the matcher and
 * then the body in env extended with the match frame, or, when exp is CallXOperator, flatmaps the
 * match stream through call using numeric labels that also serve the guard filters.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dvtupn_nbqt_nfdibojtn_mtq {
    /// <summary>
    /// Besides what ClosureAtom holds, the only per-instance state this class adds is closureid,
    /// and getcopy rebuilds an instance from that value alone.
    /// </summary>
    [System.Serializable]
    public class RuleClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Pattern for closureid 3, which needs exactly two arguments. The first is bound to
        /// TargetPath here and the second to FileName by BindFileName. FilterFileGuard then keeps
        /// the frame only when IsCustomMapsEnabledVar is not FALSE. For args (P F) the result is a
        /// frame with TargetPath=P and FileName=F. For (), (P) or (P F G) the result is the empty
        /// stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFileArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Matching starts from the empty PairFrame. Each addBinding result is reassigned, so
            // the frame that addBinding returns is the one passed on to the next step.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The comparisons with Compound.nil are by reference, so only the shared nil object
            // counts as an empty list.
            bool test = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!test) {
                // The first argument is bound to TargetPath as it stands, without being evaluated
                // here.
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CustomMappingSymbols.TargetPath, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                // Moves past the consumed argument so the rest of the list can be checked for
                // exactly one more element.
                exp = exp.cdr;
            } else {
                // An empty argument list fails at once, before any binding is made.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // The test is true when no second argument remains or when more than one remains. Only
            // a leftover list of exactly one element reaches the binding step.
            test = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!test) {
                // BindFileName cannot fail, so the guard alone decides whether this pattern
                // succeeds.
                return FilterFileGuard(BindFileName(exp.car, frame, env, globals), env, globals);
            } else {
                // For example, args (P F G) leave (F G), whose cdr is not nil, so the match fails
                // here.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Applies the file guard to a successful match. The guard runs in env extended with the
        /// match frame, so it can read TargetPath and FileName. An empty guard result or a single
        /// FALSE rejects the match, and any other single value returns matchresult unchanged. A
        /// multi-valued guard is flatmapped through call label 5, which yields matchresult once per
        /// non-FALSE value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterFileGuard(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
            // A failed match is passed on as the empty stream without evaluating the guard.
            bool test = !((object)matchresult == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!test) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else {
                result = null;
                // A non-empty matchresult here is the frame returned by BindFileName, which is why
                // the cast back to Frame holds.
                result = FileGuard(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchresult), globals);
                // An empty guard result counts as a rejection, the same as FALSE.
                test = !((object)result == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                if (!test) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    // In the singleton case the code compares result itself with Globals.FALSE, so
                    // a single value is tested directly rather than through getHead.
                    test = !result.isSingletonStream();
                    if (!test) {
                        test = (object)result == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                        if (!test) {
                            // Success returns the same frame object, so the caller sees exactly
                            // the bindings the matcher made.
                            result = matchresult;
                        } else {
                            result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                    } else {
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = result;
                        RuleClosure2 self = this;
                        // Label 5 sends each guard value to case 5 of call. state[0] carries
                        // matchresult so that case can return it.
                        int label = 5;
                        object[] state = new object[1];
                        state[0] = matchresult;
                        // flatmap concatenates the per-value results. A guard yielding TRUE, FALSE
                        // and TRUE therefore produces matchresult twice.
                        result = stream.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self, label, state));
                    }
                }
                // The result is either the empty stream, matchresult itself, or a stream of
                // matchresult copies.
                return result;
            }
        }
        /// <summary>
        /// The file guard is just the current value of IsCustomMapsEnabledVar in the match-extended
        /// environment. Any value other than FALSE or the empty stream lets the rule apply.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FileGuard(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(CustomMappingSymbols.IsCustomMapsEnabledVar);
        }
        /// <summary>
        /// Adds FileName, bound to the second argument, to the frame that already holds TargetPath.
        /// This step never fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFileName(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CustomMappingSymbols.FileName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Body for closureid 3. It defines ShouldRemoveQuery as FALSE, MyInternalName as GetHash
        /// applied to FileName and FileNamesVar, and ProjectName and RestName as BlankTextAtom.
        /// Each definition is forced so that it exists before later steps read or assign it. When
        /// no key pair is found, ProjectName and RestName keep BlankTextAtom for the
        /// ShouldRemoveFile test.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessFileBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(CustomMappingSymbols.ShouldRemoveQuery, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(CustomMappingSymbols.MyInternalName, env.lookupVariable(CustomMappingSymbols.GetHash).apply(env.lookupVariable(CustomMappingSymbols.FileName).crossCons(env.lookupVariable(CustomMappingSymbols.FileNamesVar).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(CustomMappingSymbols.ProjectName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)SyntaxAtoms.BlankTextAtom)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(CustomMappingSymbols.RestName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)SyntaxAtoms.BlankTextAtom)).forceAllSolutions();
            // This call must follow the four definitions, because it reads MyInternalName and
            // assigns ProjectName and RestName, which are defined only just above.
            SplitCustomMapKeys(env, globals).forceAllSolutions();
            // ShouldRemoveFile receives the two names unwrapped to strings. Its bool result
            // becomes Globals.TRUE or Globals.FALSE, so ShouldRemoveQuery always holds one of
            // those two atoms afterwards.
            env.setVariable(CustomMappingSymbols.ShouldRemoveQuery, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(CustomMaps.ShouldRemoveFile(Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsString(env.lookupVariable(CustomMappingSymbols.ProjectName)), Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsString(env.lookupVariable(CustomMappingSymbols.RestName))) ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)).forceAllSolutions();
            // getHead takes the stored value out of the variable's stream. FALSE yields nil and
            // writes nothing. Any other value saves the output files and returns TargetFile.
            return (object)env.lookupVariable(CustomMappingSymbols.ShouldRemoveQuery).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil : SaveRemovedFile(env, globals);
        }
        /// <summary>
        /// Defines TargetFile, writes two files and returns TargetFile. The path is StringAppend of
        /// TargetPath, BackslashAtom, OutDirectoryNameVar, a name and PvExtensionAtom, in that
        /// order. The name is SessionTargetFileName when EqualQuery, applied to the SessionAtom
        /// option from QualaraProjectInfoGetOption on GetProject() and to BlankTextAtom, has FALSE
        /// as its head. Otherwise the name is FileName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SaveRemovedFile(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(CustomMappingSymbols.TargetFile, (object)env.lookupVariable(CustomMappingSymbols.EqualQuery).apply(env.lookupVariable(CustomMappingSymbols.QualaraProjectInfoGetOption).apply(env.lookupVariable(CustomMappingSymbols.GetProject).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SyntaxAtoms.SessionAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SyntaxAtoms.BlankTextAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(CustomMappingSymbols.StringAppend).apply(env.lookupVariable(CustomMappingSymbols.TargetPath).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SyntaxAtoms.BackslashAtom).crossCons(env.lookupVariable(CustomMappingSymbols.OutDirectoryNameVar).crossCons(env.lookupVariable(CustomMappingSymbols.SessionTargetFileName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SyntaxAtoms.PvExtensionAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals) : env.lookupVariable(CustomMappingSymbols.StringAppend).apply(env.lookupVariable(CustomMappingSymbols.TargetPath).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SyntaxAtoms.BackslashAtom).crossCons(env.lookupVariable(CustomMappingSymbols.OutDirectoryNameVar).crossCons(env.lookupVariable(CustomMappingSymbols.FileName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SyntaxAtoms.PvExtensionAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            // First save: SaveFile receives TargetFile and a UnitMarker built from ImportsMarker()
            // and a ResultArrow around LogAndGetEwi applied to LogCustomMappingElementRemoved and
            // MyInternalName.
            env.lookupVariable(CustomMappingSymbols.SaveFile).apply(env.lookupVariable(CustomMappingSymbols.TargetFile).crossCons(env.lookupVariable(CustomMappingSymbols.UnitMarker).apply(env.lookupVariable(CustomMappingSymbols.ImportsMarker).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(CustomMappingSymbols.ResultArrow).apply(env.lookupVariable(CustomMappingSymbols.LogAndGetEwi).apply(env.lookupVariable(CustomMappingSymbols.LogCustomMappingElementRemoved).crossCons(env.lookupVariable(CustomMappingSymbols.MyInternalName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
            // The second save rebuilds the same content and writes it to TargetFile with DesAtom
            // appended by StringAppend. LogAndGetEwi is therefore applied once per save, twice in
            // all.
            env.lookupVariable(CustomMappingSymbols.SaveFile).apply(env.lookupVariable(CustomMappingSymbols.StringAppend).apply(env.lookupVariable(CustomMappingSymbols.TargetFile).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SyntaxAtoms.DesAtom).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(CustomMappingSymbols.UnitMarker).apply(env.lookupVariable(CustomMappingSymbols.ImportsMarker).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(CustomMappingSymbols.ResultArrow).apply(env.lookupVariable(CustomMappingSymbols.LogAndGetEwi).apply(env.lookupVariable(CustomMappingSymbols.LogCustomMappingElementRemoved).crossCons(env.lookupVariable(CustomMappingSymbols.MyInternalName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
            // The body's value is the target path, not the saved content.
            return env.lookupVariable(CustomMappingSymbols.TargetFile);
        }
        /// <summary>
        /// Looks up GetCompleteName on SymbolTableVar through MUtils.the_sexecuting and applies it
        /// to AmpType of MyInternalName. GetCustomMapKeys is then applied to that result, and only
        /// the head is kept. If the head is a SegmentAtom of exactly two elements, its parts become
        /// ProjectName and RestName. Any other shape returns nil and changes neither variable.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SplitCustomMapKeys(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp keys = env.lookupVariable(CustomMappingSymbols.GetCustomMapKeys).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(CustomMappingSymbols.GetCompleteName, env.lookupVariable(CustomMappingSymbols.SymbolTableVar)).apply(env.lookupVariable(CustomMappingSymbols.AmpType).apply(env.lookupVariable(CustomMappingSymbols.MyInternalName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
            // Matching starts from the empty PairFrame, so the adjoined frame holds only
            // TheProjectName and TheRestName.
            if (!((object)(match = MatchKeySegment(keys, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)match.getHead());
                // AssignProjectAndRest runs in the extended env so it can read the two bindings
                // the match just made.
                return AssignProjectAndRest(env, globals);
            } else {
                // When there is no match, ProjectName and RestName keep the values they had
                // before, which ProcessFileBody sets to BlankTextAtom.
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
        }
        /// <summary>
        /// Copies TheProjectName into ProjectName and TheRestName into RestName. The first
        /// assignment is forced here. The second assignment's result is returned, and
        /// ProcessFileBody forces it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AssignProjectAndRest(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            env.setVariable(CustomMappingSymbols.ProjectName, env.lookupVariable(CustomMappingSymbols.TheProjectName)).forceAllSolutions();
            return env.setVariable(CustomMappingSymbols.RestName, env.lookupVariable(CustomMappingSymbols.TheRestName));
        }
        /// <summary>
        /// Accepts only a SegmentAtom and passes its segmentValue list to MatchKeyPair. A segment
        /// holding (A B) gives a frame with TheProjectName=A and TheRestName=B. A plain atom, (A)
        /// or (A B C) gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeySegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable pair;
            bool test = !((object)expr is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom);
            if (!test) {
                // segmentValue supplies the element list that MatchKeyPair checks for length.
                pair = MatchKeyPair(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(object)expr).segmentValue(), cframe, env, globals);
                test = !((object)pair == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                if (!test) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                // On success the pair frame replaces cframe, carrying whatever cframe already held
                // plus the two new bindings.
                cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)pair;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Requires a list of exactly two elements. Length is checked before anything is bound, so
        /// a failed match adds no bindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 2) {
                // The first element becomes TheProjectName and the second TheRestName, taken from
                // car after one cdr step.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CustomMappingSymbols.TheProjectName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CustomMappingSymbols.TheRestName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Pattern for closureid 2. It cannot fail, because BindAnything always returns a frame.
        /// apply therefore reaches DefaultBody for any argument list, including the empty one.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAnyArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return BindAnything(exp, exp, frame, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAnything(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The whole argument list, wrapped in a SegmentAtom built from exp and Compound.nil,
            // is bound to Anything. For example, args (X Y) bind Anything to a segment over (X Y).
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CustomMappingSymbols.Anything, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Body for closureid 2. It ignores the match frame and always returns nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefaultBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }
        /// <summary>
        /// Pattern for closureid 1, which needs exactly one argument. The argument is bound to
        /// CompleteName and then filtered by InfoGuard. () and (A B) fail, while (A) passes when
        /// StringQuery does not reject A.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInfoArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The condition is true for an empty list or for one with a second element, and in
            // both cases the match fails.
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return FilterInfoGuard(BindInfoCompleteName(exp.car, frame, env, globals), env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same guard filtering as FilterFileGuard, but it evaluates InfoGuard and uses
        /// continuation label 2. Case 2 of call handles that label the same way case 5 does.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterInfoGuard(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
            bool test = !((object)matchresult == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!test) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else {
                result = null;
                // InfoGuard sees CompleteName through the match frame adjoined to env.
                result = InfoGuard(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchresult), globals);
                test = !((object)result == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                if (!test) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    test = !result.isSingletonStream();
                    if (!test) {
                        test = (object)result == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                        if (!test) {
                            result = matchresult;
                        } else {
                            result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                    } else {
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = result;
                        RuleClosure2 self = this;
                        int label = 2;
                        object[] state = new object[1];
                        state[0] = matchresult;
                        result = stream.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self, label, state));
                    }
                }
                return result;
            }
        }
        /// <summary>
        /// Applies StringQuery to the bound CompleteName. A FALSE or empty result rejects the
        /// match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InfoGuard(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(CustomMappingSymbols.StringQuery).apply(env.lookupVariable(CustomMappingSymbols.CompleteName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Binds the single argument to CompleteName. This step never fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindInfoCompleteName(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CustomMappingSymbols.CompleteName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Body for closureid 1. GetCustomMapKeys of CompleteName is joined onto nil with
        /// crossAppend rather than crossCons. Its result itself, not a one-element list around it,
        /// therefore becomes the argument list given to GetInfoForType.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetTypeInfoBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(CustomMappingSymbols.GetInfoForType).apply(env.lookupVariable(CustomMappingSymbols.GetCustomMapKeys).apply(env.lookupVariable(CustomMappingSymbols.CompleteName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Pattern for closureid 0, which needs exactly two arguments. The first is bound to
        /// ProjectName and the second to CompleteName, and TypeGuard then filters the match. For (P
        /// N) the frame holds ProjectName=P and CompleteName=N.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            bool test = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!test) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CustomMappingSymbols.ProjectName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // As in MatchFileArgs, anything other than exactly one remaining element fails.
            test = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!test) {
                return FilterTypeGuard(BindTypeCompleteName(exp.car, frame, env, globals), env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Guard filter for closureid 0. It evaluates TypeGuard and uses continuation label 0,
        /// otherwise following the same steps as FilterFileGuard.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterTypeGuard(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
            bool test = !((object)matchresult == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!test) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else {
                result = null;
                result = TypeGuard(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchresult), globals);
                test = !((object)result == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                if (!test) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    test = !result.isSingletonStream();
                    if (!test) {
                        test = (object)result == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                        if (!test) {
                            result = matchresult;
                        } else {
                            result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                    } else {
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = result;
                        RuleClosure2 self = this;
                        int label = 0;
                        object[] state = new object[1];
                        state[0] = matchresult;
                        result = stream.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self, label, state));
                    }
                }
                return result;
            }
        }
        /// <summary>
        /// Same test as FileGuard: the value of IsCustomMapsEnabledVar decides whether the type
        /// rule applies.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TypeGuard(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(CustomMappingSymbols.IsCustomMapsEnabledVar);
        }
        /// <summary>
        /// Binds the second argument to CompleteName on the frame that already holds ProjectName.
        /// This step never fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTypeCompleteName(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CustomMappingSymbols.CompleteName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Body for closureid 0. It delegates to ResolveTypeMap unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyTypeMapBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return ResolveTypeMap(env, globals);
        }
        /// <summary>
        /// Gets the custom map for ProjectName and CompleteName from CustomMaps.GetMapForType, with
        /// both unwrapped to strings and the result wrapped back and its head taken. It tries three
        /// cases in order. Compound.nil returns nil, a value equalp to DeleteDeclAtom removes the
        /// declaration, and any other value is bound to TargetName and returned.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveTypeMap(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp map = Zenletia.Kablok.Runtime.kni.ImportUtils.wrapString(CustomMaps.GetMapForType(Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsString(env.lookupVariable(CustomMappingSymbols.ProjectName)), Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsString(env.lookupVariable(CustomMappingSymbols.CompleteName)))).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
            // The nil case is tested first, by reference, and returns nil without logging or
            // commenting anything.
            bool test = (object)(match = MatchNilMap(map, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (!test) {
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            } else {
                // DeleteDeclAtom must be tested before the target-name case, because
                // MatchTargetNameMap binds any value and would otherwise return the atom as a
                // name.
                test = (object)(match = MatchDeleteDeclMap(map, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!test) {
                    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)match.getHead());
                    // RemoveDeclaration reads CompleteName through env, so it needs no bindings
                    // from this match.
                    return RemoveDeclaration(env, globals);
                } else {
                    test = (object)(match = MatchTargetNameMap(map, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (!test) {
                        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)match.getHead());
                        // The returned value is the map value itself, read back through the
                        // TargetName binding.
                        return env.lookupVariable(CustomMappingSymbols.TargetName);
                    } else {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)SyntaxAtoms.MatchCaseAtom);
                    }
                }
            }
        }
        /// <summary>
        /// Binds the map value to TargetName and never fails, which makes it the catch-all case.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTargetNameMap(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CustomMappingSymbols.TargetName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)expr));
            return cframe;
        }
        /// <summary>
        /// Logs LogCustomMappingElementRemoved with CompleteName through LogEwi. It then applies
        /// CommentCurrentStatement, looked up on StatementsControlVar, to no arguments. Both
        /// results are forced, so the effects happen before nil is returned.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RemoveDeclaration(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            env.lookupVariable(CustomMappingSymbols.LogEwi).apply(env.lookupVariable(CustomMappingSymbols.LogCustomMappingElementRemoved).crossCons(env.lookupVariable(CustomMappingSymbols.CompleteName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
            Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(CustomMappingSymbols.CommentCurrentStatement, env.lookupVariable(CustomMappingSymbols.StatementsControlVar)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
            return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }
        /// <summary>
        /// Uses equalp, a value comparison, rather than the reference test that MatchNilMap uses.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDeleteDeclMap(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!expr.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SyntaxAtoms.DeleteDeclAtom)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else return cframe;
        }
        /// <summary>
        /// Succeeds only when expr is the Compound.nil object itself.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNilMap(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)expr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else return cframe;
        }
        /// <summary>
        /// Continuation dispatcher reached through GenericInternalFunction. Labels 6, 4, 3 and 1
        /// extend env with the frame at arg's head and run the body for closureid 3, 2, 1 and 0,
        /// with state[0] holding the Globals that apply stored. Labels 5, 2 and 0 are guard
        /// continuations for closureid 3, 1 and 0. In those cases arg is one guard value, and
        /// state[0] is the match frame returned when arg is not FALSE.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            bool isFalse;
            switch (label) {
            case 6:
                // The extended env is stored in the static InternalFunction.addjoinresult and then
                // passed to the body. That field therefore holds the env of the most recent body
                // call made here.
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
                result = ProcessFileBody(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                break;
            case 5:
                // A FALSE guard value drops this branch by returning the empty stream directly
                // instead of breaking out of the switch.
                isFalse = (object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                if (!isFalse) {
                    result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
            case 4:
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
                result = DefaultBody(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                break;
            case 3:
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
                result = GetTypeInfoBody(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                break;
            case 2:
                // Same rule as case 5: any value other than Globals.FALSE, compared by reference,
                // keeps the stored match frame.
                isFalse = (object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                if (!isFalse) {
                    result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
            case 1:
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
                result = ApplyTypeMapBody(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                break;
            case 0:
                isFalse = (object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                if (!isFalse) {
                    result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
            }
            // For the guard labels, result is the frame object taken from state[0], not a copy of
            // it.
            return result;
        }
        /// <summary>
        /// Selects which of the four rules apply and call run. It is set by the constructor and
        /// carried over by getcopy.
        /// </summary>
        public int closureid = 0;
        public RuleClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            closureid = cid;
        }
        /// <summary>
        /// Runs the rule chosen by closureid on args. On a match with exp other than CallXOperator,
        /// the body runs at once on the first frame. With CallXOperator, each frame in the match
        /// stream is sent through call with the body's label. When the match fails, CallXOperator
        /// gives the empty stream, a SymbolAtom exp is returned as it is, and any other exp throws
        /// OutOfTheLanguageException.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
            bool test;
            object[] state;
            switch (closureid) {
            case 3:
                match = MatchFileArgs(args, env, globals);
                test = (object)match == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!test) {
                    test = (object)exp == (object)CustomMappingSymbols.CallXOperator;
                    if (!test) {
                        // Only the head of the match stream is used on this path. Extra frames
                        // produced by a multi-valued guard do not each get a body run.
                        result = ProcessFileBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)match.getHead()), globals);
                    } else {
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable fileStream = match;
                        RuleClosure2 fileSelf = this;
                        int fileLabel = 6;
                        state = new object[1];
                        // state[0] holds globals so that call can hand it to the body, since
                        // flatmap passes only the frame as arg.
                        state[0] = globals;
                        result = fileStream.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)fileSelf, fileLabel, state));
                    }
                }
                break;
            case 2:
                match = MatchAnyArgs(args, env, globals);
                test = (object)match == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!test) {
                    test = (object)exp == (object)CustomMappingSymbols.CallXOperator;
                    if (!test) {
                        // DefaultBody ignores its env, so this call always yields nil.
                        result = DefaultBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)match.getHead()), globals);
                    } else {
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable anyStream = match;
                        RuleClosure2 anySelf = this;
                        int anyLabel = 4;
                        state = new object[1];
                        state[0] = globals;
                        result = anyStream.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)anySelf, anyLabel, state));
                    }
                }
                break;
            case 1:
                match = MatchInfoArgs(args, env, globals);
                test = (object)match == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!test) {
                    test = (object)exp == (object)CustomMappingSymbols.CallXOperator;
                    if (!test) {
                        result = GetTypeInfoBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)match.getHead()), globals);
                    } else {
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable infoStream = match;
                        RuleClosure2 infoSelf = this;
                        int infoLabel = 3;
                        state = new object[1];
                        state[0] = globals;
                        result = infoStream.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)infoSelf, infoLabel, state));
                    }
                }
                break;
            case 0:
                match = MatchTypeArgs(args, env, globals);
                test = (object)match == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!test) {
                    test = (object)exp == (object)CustomMappingSymbols.CallXOperator;
                    if (!test) {
                        result = ApplyTypeMapBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)match.getHead()), globals);
                    } else {
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable typeStream = match;
                        RuleClosure2 typeSelf = this;
                        int typeLabel = 1;
                        state = new object[1];
                        state[0] = globals;
                        result = typeStream.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)typeSelf, typeLabel, state));
                    }
                }
                break;
            }
            // This check is reached for every closureid and changes result only when the match
            // failed.
            test = !((object)match == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!test) {
                test = !((object)exp == (object)CustomMappingSymbols.CallXOperator);
                if (!test) {
                    // Under CallXOperator a failed match yields no solutions rather than an error.
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    test = !((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
                    if (!test) {
                        // For example, a failed match with a SymbolAtom exp returns that same
                        // symbol object.
                        result = exp;
                    } else {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Builds a fresh closure with the same closureid over the given env. Globals is passed as
        /// null, and no other state is carried over.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new RuleClosure2(closureid, env, null);
        }
    }
}
