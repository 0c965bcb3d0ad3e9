/*
 * Sets up an interpreter type-constructor object that, when its body runs, binds a fixed table of
 * closures to method symbols and gives a set of item and issue variables their starting values.
 * DefineInEnvironment builds the instance and binds it under the supplied functor. The constructor
 * has already bound the same instance under VbAssessment in that environment. execbody registers
 * the closures only while the environment reports it is uninitialized, but it resets the variables
 * on every call. match accepts only the nil compound.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using KablokSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_xsjufs_mtq.KablokSymbols;
using MessageLabels = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_xsjufs_mtq.MessageLabels;

[System.Serializable()]
public class PrimitiveTypeConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
    /// <summary>
    /// Returns whatever defineVariable returns for the functor binding, so the environment ends up
    /// holding this instance under two symbols.
    /// </summary>
    public static Flowable DefineInEnvironment(SymbolAtom functor, Environment env, Globals globals) {
        return env.defineVariable(functor, new PrimitiveTypeConstructor(env, globals));
    }

    public override void execbody(Environment env, Globals globals) {
        // The method closures are skipped once the environment reports initialization, while every
        // variable below is rebound on each execbody call.
        if (!env.IsInitialized()) {
            // The integer given to each closure selects an entry within that closure class, and
            // the numbers are not always contiguous: RuleClosure uses 0, 2 and 6, and
            // ConditionalAtom uses 0, 2 and 3.
            env.defineMethod(KablokSymbols.Inititeminfo, new QueryClosure(0, env, globals));
            env.defineMethod(KablokSymbols.Writeline, new QueryClosure(1, env, globals));
            env.defineMethod(KablokSymbols.GetSyntaxContextDesc, new QueryClosure(2, env, globals));
            env.defineMethod(KablokSymbols.Init, new QueryClosure(3, env, globals));
            env.defineMethod(KablokSymbols.CloseWriter, new ClauseClosure(0, env, globals));
            // Formatlist receives three definitions in the order 1, 2, 3. Whether these stack or
            // replace one another is decided by defineMethod.
            env.defineMethod(KablokSymbols.Formatlist, new ClauseClosure(1, env, globals));
            env.defineMethod(KablokSymbols.Formatlist, new ClauseClosure(2, env, globals));
            env.defineMethod(KablokSymbols.Formatlist, new ClauseClosure(3, env, globals));
            env.defineMethod(KablokSymbols.GetDeclarationCategories, new RuleClosure(0, env, globals));
            env.defineMethod(KablokSymbols.Extractinfo, new RuleClosure(2, env, globals));
            env.defineMethod(KablokSymbols.SetItemInfo, new RuleClosure(6, env, globals));
            env.defineMethod(KablokSymbols.SetExtdocrefinfo, new SpecialFormClosure(0, env, globals));
            env.defineMethod(KablokSymbols.SetLatebindinginfo, new SpecialFormClosure(1, env, globals));
            env.defineMethod(KablokSymbols.GetFeature, new SpecialFormClosure(2, env, globals));
            env.defineMethod(KablokSymbols.GetPath, new SpecialFormClosure(3, env, globals));
            env.defineMethod(KablokSymbols.GetLibraryName, new PatternMatchClosure(0, env, globals));
            env.defineMethod(KablokSymbols.GetVersion, new PatternMatchClosure(1, env, globals));
            env.defineMethod(KablokSymbols.GetGuid, new PatternMatchClosure(2, env, globals));
            env.defineMethod(KablokSymbols.GetSeverity, new PatternMatchClosure(3, env, globals));
            env.defineMethod(KablokSymbols.GetDescription, new SpecialFormClosure2(0, env, globals));
            env.defineMethod(KablokSymbols.GetParameters, new SpecialFormClosure2(1, env, globals));
            env.defineMethod(KablokSymbols.GetScope, new SpecialFormClosure2(2, env, globals));
            env.defineMethod(KablokSymbols.FormatArrayType, new SpecialFormClosure2(3, env, globals));
            env.defineMethod(KablokSymbols.GetTypeNames, new ConditionalAtom(0, env, globals));
            env.defineMethod(KablokSymbols.GetUsage, new ConditionalAtom(2, env, globals));
            env.defineMethod(KablokSymbols.GetTargetFunction, new ConditionalAtom(3, env, globals));
            env.defineMethod(KablokSymbols.GetSyntaxContext, new ConditionalClosure(0, env, globals));
            env.defineMethod(KablokSymbols.GetStatName, new ConditionalClosure(1, env, globals));
            env.defineMethod(KablokSymbols.Additem, new ConditionalClosure(2, env, globals));
        }
        // Output columns are split by the comma label and value lists by the pipe label.
        env.defineVariable(KablokSymbols.Columnseparator, MessageLabels.CommaText);
        env.defineVariable(KablokSymbols.Valuelistseparator, MessageLabels.PipeText);
        // Outputport starts as nil rather than empty text.
        env.defineVariable(KablokSymbols.Outputport, Compound.nil);
        // Each per-item field starts as empty text, so the fields hold no values from an earlier
        // execbody run.
        env.defineVariable(KablokSymbols.Itemfeature, MessageLabels.EmptyText);
        env.defineVariable(KablokSymbols.Itempath, MessageLabels.EmptyText);
        env.defineVariable(KablokSymbols.Itemlibraryname, MessageLabels.EmptyText);
        env.defineVariable(KablokSymbols.Itemversion, MessageLabels.EmptyText);
        env.defineVariable(KablokSymbols.Itemguid, MessageLabels.EmptyText);
        env.defineVariable(KablokSymbols.Itemseverity, MessageLabels.EmptyText);
        env.defineVariable(KablokSymbols.Itemdescription, MessageLabels.EmptyText);
        env.defineVariable(KablokSymbols.Itemparameters, MessageLabels.EmptyText);
        env.defineVariable(KablokSymbols.Itemscope, MessageLabels.EmptyText);
        env.defineVariable(KablokSymbols.Itemusage, MessageLabels.EmptyText);
        env.defineVariable(KablokSymbols.Itemtargetfunction, MessageLabels.EmptyText);
        env.defineVariable(KablokSymbols.Itemsyntaxcontext, MessageLabels.EmptyText);
        env.defineVariable(KablokSymbols.Itemstatname, MessageLabels.EmptyText);
        // The issue identifier starts as nil, unlike the text fields around it.
        env.defineVariable(KablokSymbols.Issueewiid, Compound.nil);
        env.defineVariable(KablokSymbols.Issueaffectedobject, MessageLabels.EmptyText);
        env.defineVariable(KablokSymbols.Issuelatebindingcontextdescription, MessageLabels.EmptyText);
        env.defineVariable(KablokSymbols.Issuelatebindingdetectedtype, MessageLabels.EmptyText);
        // Segment must already be reachable from env, because its value is applied to nil here to
        // build the starting value.
        env.defineVariable(KablokSymbols.Issuelatebindinginferredtypes, env.lookupVariable(KablokSymbols.Segment).apply(Compound.nil, null, globals));
        // The first call builds the two-element list (ContainerOfficeBaseCode
        // ContainerOfficeReference) and caches it in ProjectResourceCompound. Later calls pass
        // that same cached object to Epair.
        env.defineVariable(KablokSymbols.IssueExternaldocref, env.lookupVariable(KablokSymbols.Epair).apply((MessageLabels.ProjectResourceCompound != null) ? MessageLabels.ProjectResourceCompound : MessageLabels.ProjectResourceCompound = new Compound(MessageLabels.ContainerOfficeBaseCode, new Compound(MessageLabels.ContainerOfficeReference, Compound.nil)), null, globals));
        // Uses the same lazy caching as above, storing the list (ContainerOfficeCode
        // ParamArrayUsage) in ContainerReferenceCompound.
        env.defineVariable(KablokSymbols.IssueParamarrayargumentdeclarationandusage, env.lookupVariable(KablokSymbols.Epair).apply((MessageLabels.ContainerReferenceCompound != null) ? MessageLabels.ContainerReferenceCompound : MessageLabels.ContainerReferenceCompound = new Compound(MessageLabels.ContainerOfficeCode, new Compound(MessageLabels.ParamArrayUsage, Compound.nil)), null, globals));
    }

    /// <summary>
    /// Only an empty argument list matches. For example, nil yields the empty PairFrame, while any
    /// non-empty compound yields the empty stream.
    /// </summary>
    public override Flowable match(Compound exp, Environment env, Globals globals) {
        Frame frame = PairFrame.nil;
        if (exp == Compound.nil) {
            return frame;
        }
        return KStream.theEmptyStream;
    }

    /// <summary>
    /// Passes CodeStatsWriter to the base constructor and stores env, globals and type on inherited
    /// fields.
    /// </summary>
    public  PrimitiveTypeConstructor(Environment e, Globals g)
         : base(KablokSymbols.CodeStatsWriter) {
        env = e;
        globals = g;
        type = KablokSymbols.VbAssessment;
        // Construction registers the instance under VbAssessment in e, so creating one always
        // changes that environment.
        e.defineVariable(KablokSymbols.VbAssessment, this);
    }
}
