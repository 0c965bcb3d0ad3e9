using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dvtupn_nbqt_sfnpwbm_mtq {
    [Serializable()]
    public class RemovedClassClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        #region Closure Method #0
        /// <summary>
        /// Accepts exactly three arguments, binding the first to TargetPathSymbol and the second to
        /// SourceFileSymbol, and sending the third through `MatchFileNameArg`. For `(a b c)` it
        /// yields one frame per `GetHashSymbol` result, each holding TargetPath=a, SourceFile=b,
        /// FileName=c and an InternalName. Only frames that pass the removed-class guard are kept.
        /// `(a b)` and `(a b c d)` both give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFileArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Starts from the empty frame. `addBinding` returns a frame that is assigned back, so
            // each binding builds on the previous ones.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.TargetPathSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.SourceFileSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // Requires the third element to be the last one; a fourth argument fails the match
            // here.
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                // Label 5 runs `CheckRemovedClassGuard` on each frame from the file-name chain and
                // keeps the frame only when the guard gives something other than FALSE, so the
                // stream is filtered down to removed classes.
                return MatchFileNameArg(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] {
                                env, 
                                globals}));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        #endregion
        #region Closure Method #1
        /// <summary>
        /// Guard used by label 5 in `call`. It runs in `env` already adjoined with a frame that
        /// binds InternalNameSymbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckRemovedClassGuard(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return IsRemovedClassByInternalName(env, globals);
        }
        #endregion
        #region Closure Method #2
        /// <summary>
        /// Entry point for matching the third file argument. It adds no check of its own and
        /// forwards straight to `BindFileName` with the frame built so far.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFileNameArg(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindFileName(exp, cframe, env, globals);
        }
        #endregion
        #region Closure Method #3
        /// <summary>
        /// Returns TRUE when the custom class mapping for the bound InternalName starts with the
        /// fixed character prefix tested in `MatchNotAvailableClassPrefix`, and FALSE otherwise.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsRemovedClassByInternalName(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Reading inside out: TypeSymbol is applied to InternalName, and that result goes to
            // the GetCompleteName function obtained through `MUtils.the_sexecuting` from the
            // SymbolTable value. GetCustomMapping is then called with that complete name and
            // `LiteralAtoms.ClassText`. Only the head of its result is tested.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolNames.GetCustomMappingSymbol).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolNames.GetCompleteNameSymbol, env.lookupVariable(SymbolNames.SymbolTableSymbol)).apply(env.lookupVariable(SymbolNames.TypeSymbol).apply(env.lookupVariable(SymbolNames.InternalNameSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(LiteralAtoms.ClassText)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Only emptiness of the match result matters; the frame it returns is dropped and
            // replaced by TRUE or FALSE.
            if ((res = MatchNotAvailableClassString(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }
        #endregion
        #region Closure Method #4
        /// <summary>
        /// Anything that is not a `StringAtom`, including a missing mapping result, fails the
        /// match. A string is turned into a character list for the prefix check.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNotAvailableClassString(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)) {
                return MatchNotAvailableClassPrefix(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)(exp)).toCharList(), cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        #endregion
        #region Closure Method #5
        /// <summary>
        /// Checks ten character atoms in order: CharUpperC, CharLowerL, CharLowerA, CharLowerS
        /// twice, SpaceChar, HashChar, CharUpperN, SlashChar, CharUpperA. Each step drops one
        /// matched character with `cdr`. A list that is too short, or any mismatch, returns the
        /// empty stream at that step.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNotAvailableClassPrefix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(LiteralAtoms.CharUpperC))))) {
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(LiteralAtoms.CharLowerL))))) {
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(LiteralAtoms.CharLowerA))))) {
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(LiteralAtoms.CharLowerS))))) {
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // The second CharLowerS test is intentional order, not a repeat: the first one has
            // already consumed one character.
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(LiteralAtoms.CharLowerS))))) {
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(LiteralAtoms.SpaceChar))))) {
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(LiteralAtoms.HashChar))))) {
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(LiteralAtoms.CharUpperN))))) {
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(LiteralAtoms.SlashChar))))) {
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(LiteralAtoms.CharUpperA))))) {
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // The remaining characters after the prefix are passed both as the list to walk and as
            // `iseg`.
            return MatchNotAvailableClassRest(exp, exp, cframe, env, globals);
        }
        #endregion
        #region Closure Method #6
        /// <summary>
        /// Walks every character left after the prefix, one `MatchAnyChar` call each. A singleton
        /// result replaces the running frame and the loop continues. A larger stream hands the rest
        /// of the walk to label 3, once per frame in it. With three trailing characters the loop
        /// runs three times and then ends in `MatchRestEnd` with an empty list, so any tail,
        /// including none, is accepted.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNotAvailableClassRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res_fs = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame result = cframe;
            while ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                if ((res_fs = MatchAnyChar(exp.car, result, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    exp = exp.cdr;
                    if (res_fs.isSingletonStream()) {
                        result = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(res_fs.getHead()));
                    } else {
                        // Label 3 re-enters this method with the unconsumed list and each frame of
                        // the stream as the new starting frame.
                        return res_fs.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] {
                                            exp, 
                                            iseg, 
                                            env, 
                                            globals}));
                    }
                } else {
                    // A character that fails to match reaches here with a non-empty list, so
                    // `MatchRestEnd` returns the empty stream.
                    return MatchRestEnd(exp, cframe, env, globals);
                }
            }
            return MatchRestEnd(exp, cframe, env, globals);
        }
        #endregion
        #region Closure Method #7
        /// <summary>
        /// Accepts any character. The character is ignored and the incoming frame is returned
        /// unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAnyChar(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe;
        }
        #endregion
        #region Closure Method #8
        /// <summary>
        /// Succeeds only when all input has been consumed, returning the frame; leftover characters
        /// give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        #endregion
        #region Closure Method #9
        /// <summary>
        /// Binds FileNameSymbol to the third argument, then continues through label 2 for each
        /// frame. Label 2 calls `ContinueWithInternalName` with that frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFileName(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable joinresult = null;
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.FileNameSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp))));
            // The frame itself is used as the stream that `flatmap` runs over.
            joinresult = cframe;
            return joinresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] {
                            exp, 
                            env, 
                            globals}));
        }
        #endregion
        #region Closure Method #10
        /// <summary>
        /// Continuation for label 2. It ignores the file-name expression it receives, because
        /// FileName is already bound in the frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueWithInternalName(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return LookupInternalName(cframe, env, globals);
        }
        #endregion
        #region Closure Method #11
        /// <summary>
        /// Adjoins the frame so that the FileName binding is visible. It then calls GetHash with
        /// FileName and FileNames, and passes each result element to label 1, which binds it as
        /// InternalName in a copy of this frame. Zero results give zero frames; several results
        /// give one frame each.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupInternalName(Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            env = env.adjoin(cframe);
            return env.lookupVariable(SymbolNames.GetHashSymbol).apply(env.lookupVariable(SymbolNames.FileNameSymbol).crossCons(env.lookupVariable(SymbolNames.FileNamesSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] {
                            cframe, 
                            env, 
                            globals}));
        }
        #endregion
        #region Closure Method #12
        /// <summary>
        /// Continuation for label 1. It returns the frame extended with InternalNameSymbol bound to
        /// one hash result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindInternalName(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.InternalNameSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp))));
            return cframe;
        }
        #endregion
        #region Closure Method #13
        /// <summary>
        /// Defines TargetFileSymbol in `env` as TargetPath, BackslashText, OutDirectoryName, a file
        /// name and PvExtension joined with StringAppend. The file name is SessionTargetFileName
        /// when the project's SessionText option does not equal `LiteralAtoms.EmptyText`, and
        /// FileName when it does. It then saves two files and returns TargetFile. The definition
        /// must come first, because both saves look TargetFileSymbol up.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable WriteRemovedClassFiles(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolNames.TargetFileSymbol, env.lookupVariable(SymbolNames.EqualSymbol).apply(env.lookupVariable(SymbolNames.ProjectInfoGetOptionSymbol).apply(env.lookupVariable(SymbolNames.GetProjectSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(LiteralAtoms.SessionText)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(LiteralAtoms.EmptyText)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(SymbolNames.StringAppendSymbol).apply(env.lookupVariable(SymbolNames.TargetPathSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(LiteralAtoms.BackslashText)).crossCons(env.lookupVariable(SymbolNames.OutDirectoryNameSymbol).crossCons(env.lookupVariable(SymbolNames.SessionTargetFileNameSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(LiteralAtoms.PvExtension)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals) : env.lookupVariable(SymbolNames.StringAppendSymbol).apply(env.lookupVariable(SymbolNames.TargetPathSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(LiteralAtoms.BackslashText)).crossCons(env.lookupVariable(SymbolNames.OutDirectoryNameSymbol).crossCons(env.lookupVariable(SymbolNames.FileNameSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(LiteralAtoms.PvExtension)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals)))).forceAllSolutions();
            env.lookupVariable(SymbolNames.SaveFileSymbol).apply(env.lookupVariable(SymbolNames.TargetFileSymbol).crossCons(env.lookupVariable(SymbolNames.UnitSymbol).apply(env.lookupVariable(SymbolNames.ImportsSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolNames.CommentPrefixSymbol).apply(env.lookupVariable(SymbolNames.GetTodoMessageSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(LiteralAtoms.ElementRemovedWarningText)).crossCons(env.lookupVariable(SymbolNames.StringAppendSymbol).apply(env.lookupVariable(SymbolNames.InternalNameSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(LiteralAtoms.DeclarationText)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
            env.lookupVariable(SymbolNames.SaveFileSymbol).apply(env.lookupVariable(SymbolNames.StringAppendSymbol).apply(env.lookupVariable(SymbolNames.TargetFileSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(LiteralAtoms.DesText)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolNames.UnitSymbol).apply(env.lookupVariable(SymbolNames.ImportsSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolNames.CommentPrefixSymbol).apply(env.lookupVariable(SymbolNames.GetTodoMessageSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(LiteralAtoms.ElementRemovedWarningText)).crossCons(env.lookupVariable(SymbolNames.StringAppendSymbol).apply(env.lookupVariable(SymbolNames.InternalNameSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(LiteralAtoms.DesignCodeText)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
            // The stream result is the TargetFile value that was just defined in `env`.
            return env.lookupVariable(SymbolNames.TargetFileSymbol);
        }
        #endregion
        #region Closure Method #14
        /// <summary>
        /// Accepts exactly one argument and binds it to NameSymbol; an empty list or two or more
        /// arguments give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeNameArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.NameSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        #endregion
        #region Closure Method #15
        /// <summary>
        /// Defines CompleteTypenameSymbol as the complete name of TypeSymbol applied to Name, using
        /// the same GetCompleteName route as `IsRemovedClassByInternalName`. It then returns FALSE
        /// unless the class mapping test passes, in which case it removes the class file and
        /// returns TRUE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RemoveClassIfNotAvailable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolNames.CompleteTypenameSymbol, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolNames.GetCompleteNameSymbol, env.lookupVariable(SymbolNames.SymbolTableSymbol)).apply(env.lookupVariable(SymbolNames.TypeSymbol).apply(env.lookupVariable(SymbolNames.NameSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)))).forceAllSolutions();
            // The mapping test reads CompleteTypenameSymbol, so the definition on the line above
            // must run first.
            return IsNotAvailableClassMapping(env, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : RemoveClassFileFromProject(env, globals);
        }
        #endregion
        #region Closure Method #16
        /// <summary>
        /// Gives the same TRUE/FALSE prefix test as `IsRemovedClassByInternalName`, but for the
        /// CompleteTypename already defined in `env`, mapped with `LiteralAtoms.ClassText`.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsNotAvailableClassMapping(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(SymbolNames.GetCustomMappingSymbol).apply(env.lookupVariable(SymbolNames.CompleteTypenameSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(LiteralAtoms.ClassText)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Only whether the match is empty decides the answer; the matched frame is not used.
            if ((res = MatchNotAvailableMappingString(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }
        #endregion
        #region Closure Method #17
        /// <summary>
        /// Anything that is not a `StringAtom` fails; a string is turned into a character list for
        /// the prefix check.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNotAvailableMappingString(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)) {
                return MatchNotAvailableMappingPrefix(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)(exp)).toCharList(), cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        #endregion
        #region Closure Method #18
        /// <summary>
        /// Checks the same ten character atoms, in the same order, as
        /// `MatchNotAvailableClassPrefix`, consuming one character per step. It fails at the first
        /// missing or different character.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNotAvailableMappingPrefix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(LiteralAtoms.CharUpperC))))) {
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(LiteralAtoms.CharLowerL))))) {
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(LiteralAtoms.CharLowerA))))) {
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(LiteralAtoms.CharLowerS))))) {
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(LiteralAtoms.CharLowerS))))) {
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(LiteralAtoms.SpaceChar))))) {
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(LiteralAtoms.HashChar))))) {
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(LiteralAtoms.CharUpperN))))) {
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(LiteralAtoms.SlashChar))))) {
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(LiteralAtoms.CharUpperA))))) {
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // Any characters after the prefix go on to the tail walk, which accepts them all.
            return MatchNotAvailableMappingRest(exp, exp, cframe, env, globals);
        }
        #endregion
        #region Closure Method #19
        /// <summary>
        /// Same tail walk as `MatchNotAvailableClassRest`, but it uses label 0 to resume when
        /// `MatchAnyMappingChar` yields more than one frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNotAvailableMappingRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res_fs = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame result = cframe;
            while ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // Each accepted character advances the list. The frame is replaced only when the
                // result is a singleton.
                if ((res_fs = MatchAnyMappingChar(exp.car, result, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    exp = exp.cdr;
                    if (res_fs.isSingletonStream()) {
                        result = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(res_fs.getHead()));
                    } else {
                        // Label 0 re-enters this method for each frame, with the remaining list
                        // and the other inputs taken from the state array.
                        return res_fs.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {
                                            exp, 
                                            iseg, 
                                            env, 
                                            globals}));
                    }
                } else {
                    // Reached only when a character is rejected, so the list is non-empty and the
                    // result is the empty stream.
                    return MatchMappingRestEnd(exp, cframe, env, globals);
                }
            }
            return MatchMappingRestEnd(exp, cframe, env, globals);
        }
        #endregion
        #region Closure Method #20
        /// <summary>
        /// Accepts any character and returns the incoming frame unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAnyMappingChar(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe;
        }
        #endregion
        #region Closure Method #21
        /// <summary>
        /// Succeeds only on an exhausted list, returning the frame; otherwise it returns the empty
        /// stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMappingRestEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        #endregion
        #region Closure Method #22
        /// <summary>
        /// Builds the file name from Name plus CsExtension when GenerateCSharp's head is not FALSE,
        /// or plus VbExtension when it is. It stores that name as FilenameTagSymbol in `env` and
        /// removes it from the current project via ProjectInfoRemoveFile. It always returns TRUE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RemoveClassFileFromProject(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment targetEnv = env;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable appendFunction = env.lookupVariable(SymbolNames.StringAppendSymbol);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable typeName = env.lookupVariable(SymbolNames.NameSymbol);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable extension;
            if (env.lookupVariable(SymbolNames.GenerateCSharpSymbol).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable csExtension = LiteralAtoms.CsExtension;
                extension = csExtension;
            } else extension = LiteralAtoms.VbExtension;
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(targetEnv.defineVariable(SymbolNames.FilenameTagSymbol, appendFunction.apply(typeName.crossCons(extension.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)))).forceAllSolutions();
            // Looks FilenameTagSymbol up again from `env`. The define on the line above writes
            // through `targetEnv`, which refers to the same environment.
            env.lookupVariable(SymbolNames.ProjectInfoRemoveFileSymbol).apply(env.lookupVariable(SymbolNames.GetProjectSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolNames.FilenameTagSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).forceAllSolutions();
            return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
        }
        #endregion
        #region Closure Method #23
        /// <summary>
        /// Requires exactly two arguments. The first is bound as ExpSymbol and the second as
        /// CompleteNameSymbol. Any other length gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemovedStatementArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp.Length() == 2)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.ExpSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.CompleteNameSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        #endregion
        #region Closure Method #24
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CommentRemovedStatement(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The pre-statement is added before the current statement is commented, and both go
            // through the StatementsControl value obtained with `MUtils.the_sexecuting`.
            Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolNames.AddPreStatsSymbol, env.lookupVariable(SymbolNames.StatementsControlSymbol)).apply(env.lookupVariable(SymbolNames.RemKeywordSymbol).apply(env.lookupVariable(SymbolNames.GetTodoMessageSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(LiteralAtoms.ElementRemovedWarningText)).crossCons(env.lookupVariable(SymbolNames.CompleteNameSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
            Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolNames.CommentCurrentStatementSymbol, env.lookupVariable(SymbolNames.StatementsControlSymbol)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).forceAllSolutions();
            // The returned value comes from ResultArrow with Exp and the result of WithoutMap()
            // called with no arguments.
            return env.lookupVariable(SymbolNames.ResultArrowSymbol).apply(env.lookupVariable(SymbolNames.ExpSymbol).crossCons(env.lookupVariable(SymbolNames.WithoutMapSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        #endregion
        /// <summary>
        /// Selects which of the three actions `apply` runs: 2 for files, 1 for type names, 0 for
        /// statements. `getcopy` carries it into copies.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// The `globals` argument is not stored; only `env` goes to the base closure and `cid` to
        /// `closureid`.
        /// </summary>
        public RemovedClassClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env) {
            this.closureid = cid;
        }
        
        /// <summary>
        /// Dispatches continuations by the label given to `GenericInternalFunction`. `state` holds
        /// whatever array the creating method built, and `arg` is one element of the stream being
        /// flatmapped. Labels 0 through 6 match the values used in this class. Any other label
        /// leaves `tailexp` null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tailexp = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable p_env;
            switch (label) {
                case 6:
                
                // Label 6 is used when `apply` runs under CallXOperatorSymbol. It adjoins `env`
                // with the head of one frame, stores the result in the static field
                // `InternalFunction.addjoinresult`, and writes the files with the globals from
                // `state[0]`.
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                tailexp = WriteRemovedClassFiles(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                break;
                case 5:
                
                p_env = null;
                // Label 5 evaluates the removed-class guard in the saved environment plus this
                // frame. `state[0]` is the environment and `state[1]` is the globals, as stored by
                // `MatchFileArgs`.
                p_env = CheckRemovedClassGuard(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])).adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg))), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[1])));
                // An empty guard result drops the frame from the stream.
                if (p_env == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    tailexp = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    // A single guard value is decided right here: anything but FALSE returns the
                    // frame itself, and FALSE drops it.
                    if (p_env.isSingletonStream()) {
                        if ((p_env != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                            return arg;
                        } else {
                            tailexp = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                    } else {
                        // A guard stream with several elements is handled by label 4, which gets
                        // the frame in its state. The frame is returned again for each non-FALSE
                        // element.
                        return p_env.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] {
                                                arg}));
                    }
                }
                break;
                case 4:
                
                // Label 4 keeps the stored frame only when the element produced by the guard
                // is not FALSE.
                if ((arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                    tailexp = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(state[0]));
                } else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
                // Label 3 resumes the class-mapping tail walk. The state holds the remaining
                // characters, `iseg`, the environment and the globals, and `arg` becomes the
                // current frame.
                case 3:
                
                tailexp = MatchNotAvailableClassRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                break;
                // Label 2 continues the file-name chain: `state[0]` is the file-name expression
                // and `arg` is the frame holding FileName.
                case 2:
                
                tailexp = ContinueWithInternalName(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                break;
                // Label 1 binds one GetHash result (`arg`) as InternalName in the frame saved in
                // `state[0]`.
                case 1:
                
                tailexp = BindInternalName(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                break;
                // Label 0 resumes the tail walk for `MatchNotAvailableMappingRest`, with the same
                // state layout as label 3.
                case 0:
                
                tailexp = MatchNotAvailableMappingRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                break;
            }
            // Labels that `break` return whatever was stored in `tailexp`. Labels 4 and 5 may
            // return early with the frame or the empty stream.
            return tailexp;
        }
        
        /// <summary>
        /// Runs the action chosen by `closureid`. A failed argument match falls through to the
        /// shared fallback below.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tailexp = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            switch (this.closureid) {
                // Under CallXOperatorSymbol, every matching frame is processed through label 6.
                // Otherwise only the head frame is used, so the files are written for the first
                // match alone.
                case 2:
                
                res = MatchFileArgs(args, env, globals);
                if ((res != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                    if ((exp != SymbolNames.CallXOperatorSymbol)) {
                        tailexp = WriteRemovedClassFiles(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(res.getHead()))), globals);
                    } else {
                        return res.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] {
                                            globals}));
                    }
                }
                break;
                // `MatchTypeNameArg` returns a single frame, so using its head covers the whole
                // match.
                case 1:
                
                res = MatchTypeNameArg(args, env, globals);
                if ((res != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                    tailexp = RemoveClassIfNotAvailable(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(res.getHead()))), globals);
                }
                break;
                // `MatchRemovedStatementArgs` likewise returns a single frame, and its head is
                // used.
                case 0:
                
                res = MatchRemovedStatementArgs(args, env, globals);
                if ((res != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                    tailexp = CommentRemovedStatement(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(res.getHead()))), globals);
                }
                break;
            }
            // For an unmatched argument list outside CallXOperatorSymbol, a symbol expression is
            // returned as it is, and any other expression throws `OutOfTheLanguageException`.
            // Under CallXOperatorSymbol the result is the empty stream. For a `closureid` outside
            // 0–2, `res` stays null, this block is skipped and null is returned.
            if ((res == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                if ((exp != SymbolNames.CallXOperatorSymbol)) {
                    if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) {
                        tailexp = exp;
                    } else {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                } else {
                    tailexp = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            return tailexp;
        }
        
        /// <summary>
        /// The copy keeps `closureid` and binds to the given environment. It passes null globals,
        /// which the constructor does not use.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new RemovedClassClosure(this.closureid, env, null);
        }
    }
}
