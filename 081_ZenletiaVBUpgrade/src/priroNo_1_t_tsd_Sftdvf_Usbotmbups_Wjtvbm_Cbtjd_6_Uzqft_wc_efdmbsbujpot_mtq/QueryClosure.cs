/*
 * Resolves type information for the type named by TypeName and records it in several tables,
 * packaged as a closure whose apply picks a body by closureid: id 1 runs EvaluateQuery and id 0
 * returns the EmptyString atom, each only when called with no arguments. EvaluateQuery works
 * entirely through environment variables. It sets TypeInfo from IsMatchSuccessful and
 * EvaluateFallback, or else from TypeDefinitionArrow, and passes it to SymbolTable's
 * AddGlobalType. It then stores a module-qualified alias in AliasesTable, which
 * EvaluateAlternatives may overwrite for the OleColorName and OleHandleName atoms, and when
 * ProcessingActivex is set it ends with a PpinfoPutTypeMap entry. The Match* methods are chained
 * pattern steps that each return KStream.theEmptyStream for no match and a frame otherwise, and
 * callers compare that result by reference.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq {
    [System.Serializable]
    public class QueryClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Reads TypeName, Type, Segment, CurrentModuleName, ProjectNameGlobal, ProcessingActivex
        /// and RenamedActivexName from env. It writes through AddGlobalType, Puthash and
        /// PpinfoPutTypeMap. Each statement's result is forced with forceAllSolutions before the
        /// next statement runs, so later steps look up what earlier ones stored. The method returns
        /// the PpinfoPutTypeMap result unforced, or nil when ProcessingActivex is FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.TypeInfo, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
            // The test is inverted: IsMatchSuccessful returns TRUE when Type is a VbUserType. So
            // FALSE picks TypeDefinitionArrow called with no arguments, and TRUE picks
            // EvaluateFallback, which can itself fall back to TypeDefinitionArrow.
            env.setVariable(MigrationSymbols.TypeInfo, (object)IsMatchSuccessful(env, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(MigrationSymbols.TypeDefinitionArrow).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals) : EvaluateFallback(env, globals)).forceAllSolutions();
            // Calls the AddGlobalType operation that MUtils.the_sexecuting obtains for SymbolTable
            // with three arguments in order: TypeName, the TypeInfo set on the line above, and the
            // result of calling Segment with no arguments. It has to run after TypeInfo is
            // assigned.
            Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.AddGlobalType, env.lookupVariable(MigrationSymbols.SymbolTable)).apply(env.lookupVariable(MigrationSymbols.TypeName).crossCons(env.lookupVariable(MigrationSymbols.TypeInfo).crossCons(env.lookupVariable(MigrationSymbols.Segment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
            ((object)env.lookupVariable(MigrationSymbols.IsEqual).apply(env.lookupVariable(MigrationSymbols.TypeInfo).crossCons(env.lookupVariable(MigrationSymbols.TypeDefinitionArrow).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(MigrationSymbols.Puthash).apply(env.lookupVariable(MigrationSymbols.StringAppend).apply(env.lookupVariable(MigrationSymbols.CurrentModuleName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeAtoms.DotSeparator).crossCons(env.lookupVariable(MigrationSymbols.TypeName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(MigrationSymbols.AliasesTable).crossCons(env.lookupVariable(MigrationSymbols.Type).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals) : env.lookupVariable(MigrationSymbols.Puthash).apply(env.lookupVariable(MigrationSymbols.StringAppend).apply(env.lookupVariable(MigrationSymbols.CurrentModuleName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeAtoms.DotSeparator).crossCons(env.lookupVariable(MigrationSymbols.TypeName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(MigrationSymbols.AliasesTable).crossCons(env.lookupVariable(MigrationSymbols.Type).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).forceAllSolutions();
            // This runs after the alias store above. For the colour and handle names it writes the
            // same qualified key again, so its value wins over Type.
            EvaluateAlternatives(env, globals).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable g;
            // The ActiveX type-map step runs when the head of ProcessingActivex is any object
            // other than FALSE; otherwise g is nil and that is what the method returns.
            if ((object)env.lookupVariable(MigrationSymbols.ProcessingActivex).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable f;
                // f becomes FALSE when IsEqual finds RenamedActivexName equal to the EmptyString
                // atom and TRUE otherwise. So f tells the next step whether a renamed ActiveX name
                // should be used.
                if ((object)env.lookupVariable(MigrationSymbols.IsEqual).apply(env.lookupVariable(MigrationSymbols.RenamedActivexName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeAtoms.EmptyString).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                    f = a;
                } else f = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                // Both arms call PpinfoPutTypeMap with four arguments: the key
                // CurrentModuleName·TypeName (· is the DotSeparator atom), StandardTypeOptions of
                // a qualified name, the PpinfoConstructor value, and a qualified name. Take module
                // M, project P and type T. Without a rename the call gets options for M·T and the
                // name P·M·T. With rename R it gets options for R·T and the name R·T, and the key
                // stays M·T.
                g = (object)f.getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(MigrationSymbols.PpinfoPutTypeMap).apply(env.lookupVariable(MigrationSymbols.StringAppend).apply(env.lookupVariable(MigrationSymbols.CurrentModuleName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeAtoms.DotSeparator).crossCons(env.lookupVariable(MigrationSymbols.TypeName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(MigrationSymbols.StandardTypeOptions).apply(env.lookupVariable(MigrationSymbols.StringAppend).apply(env.lookupVariable(MigrationSymbols.CurrentModuleName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeAtoms.DotSeparator).crossCons(env.lookupVariable(MigrationSymbols.TypeName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(MigrationSymbols.PpinfoConstructor).crossCons(env.lookupVariable(MigrationSymbols.StringAppend).apply(env.lookupVariable(MigrationSymbols.ProjectNameGlobal).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeAtoms.DotSeparator).crossCons(env.lookupVariable(MigrationSymbols.CurrentModuleName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeAtoms.DotSeparator).crossCons(env.lookupVariable(MigrationSymbols.TypeName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals) : env.lookupVariable(MigrationSymbols.PpinfoPutTypeMap).apply(env.lookupVariable(MigrationSymbols.StringAppend).apply(env.lookupVariable(MigrationSymbols.CurrentModuleName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeAtoms.DotSeparator).crossCons(env.lookupVariable(MigrationSymbols.TypeName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(MigrationSymbols.StandardTypeOptions).apply(env.lookupVariable(MigrationSymbols.StringAppend).apply(env.lookupVariable(MigrationSymbols.RenamedActivexName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeAtoms.DotSeparator).crossCons(env.lookupVariable(MigrationSymbols.TypeName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(MigrationSymbols.PpinfoConstructor).crossCons(env.lookupVariable(MigrationSymbols.StringAppend).apply(env.lookupVariable(MigrationSymbols.RenamedActivexName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeAtoms.DotSeparator).crossCons(env.lookupVariable(MigrationSymbols.TypeName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            } else g = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            return g;
        }
        /// <summary>
        /// Picks an alias override from the head of TypeName. It tries OleColorName first, then
        /// OleHandleName, then a catch-all. It writes to the same module-qualified key in
        /// AliasesTable that EvaluateQuery has just written.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlternatives(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp a = env.lookupVariable(MigrationSymbols.TypeName).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable b = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame c = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // OleColorName match: adjoins the match frame and stores nil under
            // CurrentModuleName·TypeName in AliasesTable.
            bool d = (object)(b = MatchSecondKeyword(a, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (!d) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)b.getHead());
                return env.lookupVariable(MigrationSymbols.Puthash).apply(env.lookupVariable(MigrationSymbols.StringAppend).apply(env.lookupVariable(MigrationSymbols.CurrentModuleName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeAtoms.DotSeparator).crossCons(env.lookupVariable(MigrationSymbols.TypeName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(MigrationSymbols.AliasesTable).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            } else {
                // OleHandleName match: stores under the same key the result of calling AmpLong
                // with no arguments.
                d = (object)(b = MatchFirstKeyword(a, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!d) {
                    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)b.getHead());
                    return env.lookupVariable(MigrationSymbols.Puthash).apply(env.lookupVariable(MigrationSymbols.StringAppend).apply(env.lookupVariable(MigrationSymbols.CurrentModuleName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeAtoms.DotSeparator).crossCons(env.lookupVariable(MigrationSymbols.TypeName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(MigrationSymbols.AliasesTable).crossCons(env.lookupVariable(MigrationSymbols.AmpLong).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                } else {
                    // Any other name: BindExpression binds Else to the name, and the method
                    // returns nil without storing anything. The OutOfTheLanguageException carrying
                    // MatchCaseKeyword is reached only if this catch-all yields theEmptyStream.
                    d = (object)(b = BindExpression(a, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (!d) {
                        return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                    } else {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)VbUpgradeAtoms.MatchCaseKeyword);
                    }
                }
            }
        }
        /// <summary>
        /// Catch-all pattern that tests nothing. It adds a binding of the Else symbol to expr on
        /// cframe and returns the extended frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Else, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)expr));
            return cframe;
        }
        /// <summary>
        /// Matches only when expr is equalp to the OleHandleName atom. It adds no bindings and
        /// returns cframe unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!expr.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeAtoms.OleHandleName)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else return cframe;
        }
        /// <summary>
        /// Matches only when expr is equalp to the OleColorName atom. It adds no bindings and
        /// returns cframe unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!expr.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbUpgradeAtoms.OleColorName)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else return cframe;
        }
        /// <summary>
        /// Turns the VbUserType test on the head of Type into the TRUE or FALSE object. The frame
        /// that MatchIsType returns is not used.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsMatchSuccessful(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp a = env.lookupVariable(MigrationSymbols.Type).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable b = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame c = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)(b = MatchIsType(a, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            } else {
                b = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }
        /// <summary>
        /// Delegates to AMHelper.isType with the VbUserType symbol. On success it returns cframe
        /// without new bindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIsType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(MigrationSymbols.VbUserType, expr, env, globals)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else return cframe;
        }
        /// <summary>
        /// Looks up Type's Name, taken with MUtils.the_sexecuting, in LibraryTypes through Gethash,
        /// then matches the head of the result against a segment holding exactly one Epair with two
        /// arguments. On a match it returns the second argument, which is bound as HashInfo. On any
        /// miss it returns TypeDefinitionArrow called with no arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFallback(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp a = env.lookupVariable(MigrationSymbols.Gethash).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.Name, env.lookupVariable(MigrationSymbols.Type)).crossCons(env.lookupVariable(MigrationSymbols.LibraryTypes).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable b = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame c = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // A segment holding one element (Epair X Y) binds CompleteName to X and HashInfo to Y,
            // so Y is returned. Each of these falls back instead: an empty segment, a segment with
            // two elements, an Epair with one or three arguments, or a Gethash result that is not
            // a SegmentAtom.
            if (!((object)(b = MatchSegment(a, c, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)b.getHead());
                return env.lookupVariable(MigrationSymbols.HashInfo);
            } else {
                b = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)b.getHead());
                return env.lookupVariable(MigrationSymbols.TypeDefinitionArrow).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            }
        }
        /// <summary>
        /// Only a SegmentAtom can match. Its segmentValue compound is handed to MatchSingleElement.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) {
                return MatchSingleElement(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(object)exp).segmentValue(), cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The test is true only when exp is non-nil and its cdr is nil, so the segment holds
            // exactly one element, and that car goes on to MatchFunctor.
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return MatchFunctor(exp.car, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // wfeFunctorCheckExpression with the Epair symbol returns null to reject. A non-null
            // result is treated as a compound whose cdr is the argument list.
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationSymbols.Epair)) != null) {
                return MatchTwoArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Exactly two arguments are required. The first is bound to CompleteName and the
            // second to HashInfo, which EvaluateFallback reads back after adjoining this frame.
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.CompleteName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.HashInfo, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body for closureid 0. It returns the EmptyString atom and reads nothing from env.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnEmptyResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return VbUpgradeAtoms.EmptyString;
        }
        /// <summary>
        /// Selects the body that apply runs: 1 runs EvaluateQuery and 0 runs ReturnEmptyResult.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The constructor ignores globals. Only env goes to the base closure, and cid is kept in
        /// closureid.
        /// </summary>
        public QueryClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            closureid = cid;
        }
        /// <summary>
        /// Both bodies take no arguments. With nil args the body runs in env adjoined with the head
        /// of PairFrame.nil, and env here is the field inherited from ClosureAtom, not a parameter.
        /// Any non-nil args set b to theEmptyStream, and the checks after the switch decide the
        /// result.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable b = null;
            bool d;
            switch (closureid) {
            case 1:
                d = !((object)args == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                if (!d) {
                    b = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    a = EvaluateQuery(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)b.getHead()), globals);
                } else {
                    b = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
            case 0:
                d = !((object)args == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                if (!d) {
                    b = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    a = ReturnEmptyResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)b.getHead()), globals);
                } else {
                    b = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
            }
            // When arguments were given, the result depends on exp. If exp is the very
            // Callxoperator symbol object, the call yields theEmptyStream. Any other SymbolAtom is
            // returned as the result, and anything else raises OutOfTheLanguageException carrying
            // exp.
            d = !((object)b == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!d) {
                d = !((object)exp == (object)MigrationSymbols.Callxoperator);
                if (!d) {
                    a = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    d = !((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
                    if (!d) {
                        a = exp;
                    } else {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return a;
        }
        /// <summary>
        /// A copy keeps the same closureid and binds to the given env. Null is passed for globals
        /// because the constructor ignores it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new QueryClosure(closureid, env, null);
        }
    }
}
