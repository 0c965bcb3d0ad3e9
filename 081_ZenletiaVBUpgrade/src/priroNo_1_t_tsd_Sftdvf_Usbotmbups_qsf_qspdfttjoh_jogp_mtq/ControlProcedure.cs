/*
 * Runs one of four project-info loaders, picked by an integer id fixed at construction, as a
 * procedure value in the Kablok runtime. apply checks the argument list against the shape the
 * chosen loader needs and binds the arguments to Prj (and, for id 2, IsLoadingInfoForCurProject)
 * in a new frame. It then runs the loader in the closure environment extended by that frame. Each
 * loader builds a file-info value from Prj and a constant file name and stores it in FileInfoName.
 * If ProbeFile reports the file absent, the loader yields TRUE; otherwise it loads the file with
 * LoadMultilingual and passes the values to a table procedure.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Constants = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_OfxJoefy_mtq.Constants;

namespace  Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_qsf_qspdfttjoh_jogp_mtq
{
    
    /// <summary>
    /// Marked for .NET serialization, so the id field and the captured environment from the base
    /// class are part of the serialized state.
    /// </summary>
    [Serializable]
    public class ControlProcedure : ClosureAtom
    {
        
        
        /// <summary>
        /// Selects the loader in apply: 0 renamings, 1 maps and type maps, 2 ppinfo types, 3
        /// shared-file namespaces; getcopy carries it over to copies.
        /// </summary>
        public int closureid = 0;
        
        
        /// <summary>
        /// The globals parameter is not used here; only the id and the environment are kept.
        /// </summary>
        public ControlProcedure(int cid, Environment env, Globals globals) : 
                base(env)
        {
            closureid = cid;
        }
        
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable match = null;
            // For an id outside 0 to 3 no case runs, so match and result stay null and apply
            // returns null without reaching the fallback below.
            switch (closureid)
            {
                
                case 3:
                    match = MatchSharedFilesArguments(args, env, globals);
                    // A match is either the empty stream (wrong argument shape) or a frame; only a
                    // frame lets the loader run.
                    if (false == (match == KStream.theEmptyStream))
                    {
                        // The frame from the match is adjoined to the captured environment, so Prj
                        // is visible to the loader by lookup.
                        result = LoadSharedFilesNamespaces(env.adjoin((Frame)match.getHead()), globals);
                    }
                    break;

                case 2:
                    match = MatchPpinfoTypesArguments(args, env, globals);
                    if (false == (match == KStream.theEmptyStream))
                    {
                        result = LoadPpinfoTypes(env.adjoin((Frame)match.getHead()), globals);
                    }
                    break;

                case 1:
                    match = MatchMapsArguments(args, env, globals);
                    if (false == (match == KStream.theEmptyStream))
                    {
                        result = LoadMaps(env.adjoin((Frame)match.getHead()), globals);
                    }
                    break;

                case 0:
                    match = MatchRenamingsArguments(args, env, globals);
                    if (false == (match == KStream.theEmptyStream))
                    {
                        result = LoadRenamings(env.adjoin((Frame)match.getHead()), globals);
                    }
                    break;
                    }
            // Fallback when the arguments did not fit: a call through CallxOperator yields the
            // empty stream (no solutions), a bare symbol expression is returned as it stands, and
            // any other expression raises OutOfTheLanguageException.
            if (match == KStream.theEmptyStream)
            {
                if (exp == Symbols.CallxOperator)
                {
                    result = KStream.theEmptyStream;
                }
                else
                {
                    if (exp is SymbolAtom)
                    {
                        result = exp;
                    }
                    else
                    {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// Accepts exactly one argument: for args (p) the frame binds Prj to p; for () or (p q) the
        /// empty stream is returned.
        /// </summary>
        public Flowable MatchSharedFilesArguments(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if ((exp != Compound.nil && exp.cdr == Compound.nil))
            {
                frame = frame.addBinding(new Binding(Symbols.Prj, (Flowable)exp.car));
                return frame;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The define is forced before the probe so FileInfoName is bound when ProbeFile and
        /// LoadMultilingual read it.
        /// </summary>
        public Flowable LoadSharedFilesNamespaces(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(Symbols.FileInfoName, env.lookupVariable(Symbols.NewFileInfoName).apply(env.lookupVariable(Symbols.Prj).crossCons(((Sexp)Constants.SharedFilesNamespacesInfoFile).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
            // MergeValuesInTable receives FALSE, the SharedFilesNamespacesResxfullnames value, and
            // then the loaded values spliced in as the remaining arguments.
            return (env.lookupVariable(Symbols.ProbeFile).apply(env.lookupVariable(Symbols.FileInfoName).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? Globals.TRUE : env.lookupVariable(Symbols.MergeValuesInTable).apply(((Sexp)Globals.FALSE).crossCons(env.lookupVariable(Symbols.SharedFilesNamespacesResxfullnames).crossCons(env.lookupVariable(Symbols.LoadMultilingual).apply(env.lookupVariable(Symbols.FileInfoName).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil))), null, globals));
        }
        
        /// <summary>
        /// Needs a list of length exactly two: the first element binds to Prj, the second to
        /// IsLoadingInfoForCurProject; any other length gives the empty stream.
        /// </summary>
        public Flowable MatchPpinfoTypesArguments(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (exp.Length() == 2)
            {
                frame = frame.addBinding(new Binding(Symbols.Prj, (Flowable)exp.car));
                exp = exp.cdr;
                frame = frame.addBinding(new Binding(Symbols.IsLoadingInfoForCurProject, (Flowable)exp.car));
                exp = exp.cdr;
                return frame;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable LoadPpinfoTypes(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(Symbols.FileInfoName, env.lookupVariable(Symbols.NewFileInfoName).apply(env.lookupVariable(Symbols.Prj).crossCons(((Sexp)Constants.PpinfoTypesInfoFile).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
            // When the file exists, a FALSE head in IsLoadingInfoForCurProject sends the loaded
            // values to IncludeValuesInTableDeclLevel; any other value sends them to
            // IncludeValuesInTable, both targeting PpinfoTypesTable.
            return (env.lookupVariable(Symbols.ProbeFile).apply(env.lookupVariable(Symbols.FileInfoName).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? Globals.TRUE : env.lookupVariable(Symbols.IsLoadingInfoForCurProject).getHead() == Globals.FALSE ? env.lookupVariable(Symbols.IncludeValuesInTableDeclLevel).apply(env.lookupVariable(Symbols.PpinfoTypesTable).crossCons(env.lookupVariable(Symbols.LoadMultilingual).apply(env.lookupVariable(Symbols.FileInfoName).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil)), null, globals) : env.lookupVariable(Symbols.IncludeValuesInTable).apply(env.lookupVariable(Symbols.PpinfoTypesTable).crossCons(env.lookupVariable(Symbols.LoadMultilingual).apply(env.lookupVariable(Symbols.FileInfoName).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil)), null, globals));
        }
        
        /// <summary>
        /// Same one-argument rule as the other single-project matchers: only a list of length one
        /// produces a frame.
        /// </summary>
        public Flowable MatchMapsArguments(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if ((exp != Compound.nil && exp.cdr == Compound.nil))
            {
                frame = frame.addBinding(new Binding(Symbols.Prj, (Flowable)exp.car));
                return frame;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// FileInfoName is defined as nil first so both later steps update one binding with
        /// setVariable, one info file after the other.
        /// </summary>
        public Flowable LoadMaps(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(Symbols.FileInfoName, Compound.nil)).forceAllSolutions();
            // First pass points FileInfoName at the maps info file.
            env.setVariable(Symbols.FileInfoName, env.lookupVariable(Symbols.NewFileInfoName).apply(env.lookupVariable(Symbols.Prj).crossCons(((Sexp)Constants.MapsInfoFile).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
            (env.lookupVariable(Symbols.ProbeFile).apply(env.lookupVariable(Symbols.FileInfoName).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? Globals.TRUE : env.lookupVariable(Symbols.IncludeValuesInTable).apply(env.lookupVariable(Symbols.MapsTable).crossCons(env.lookupVariable(Symbols.ProcessMaps).apply(env.lookupVariable(Symbols.LoadMultilingual).apply(env.lookupVariable(Symbols.FileInfoName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil)), null, globals)).forceAllSolutions();
            // Second pass reuses the same binding for the type-maps info file, so the value from
            // the first pass is replaced before this probe.
            env.setVariable(Symbols.FileInfoName, env.lookupVariable(Symbols.NewFileInfoName).apply(env.lookupVariable(Symbols.Prj).crossCons(((Sexp)Constants.TypeMapsInfoFile).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
            // The return value of LoadMaps comes only from this type-maps step: TRUE if the file
            // is absent, otherwise the IncludeValuesInTable result for TypeMapsTableToActivex.
            return (env.lookupVariable(Symbols.ProbeFile).apply(env.lookupVariable(Symbols.FileInfoName).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? Globals.TRUE : env.lookupVariable(Symbols.IncludeValuesInTable).apply(env.lookupVariable(Symbols.TypeMapsTableToActivex).crossCons(env.lookupVariable(Symbols.ProcessMaps).apply(env.lookupVariable(Symbols.LoadMultilingual).apply(env.lookupVariable(Symbols.FileInfoName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil)), null, globals));
        }
        
        /// <summary>
        /// Single-argument rule again: (p) binds Prj to p, every other shape yields the empty
        /// stream.
        /// </summary>
        public Flowable MatchRenamingsArguments(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if ((exp != Compound.nil && exp.cdr == Compound.nil))
            {
                frame = frame.addBinding(new Binding(Symbols.Prj, (Flowable)exp.car));
                return frame;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable LoadRenamings(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(Symbols.FileInfoName, env.lookupVariable(Symbols.NewFileInfoName).apply(env.lookupVariable(Symbols.Prj).crossCons(((Sexp)Constants.RenamingsInfoFile).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
            // The table argument here is the result of MUtils.the_sexecuting on Renamings and
            // RenamingTable rather than a plain variable lookup.
            return (env.lookupVariable(Symbols.ProbeFile).apply(env.lookupVariable(Symbols.FileInfoName).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? Globals.TRUE : env.lookupVariable(Symbols.IncludeValuesInTable).apply(MUtils.the_sexecuting(Symbols.Renamings, env.lookupVariable(Symbols.RenamingTable)).crossCons(env.lookupVariable(Symbols.LoadMultilingual).apply(env.lookupVariable(Symbols.FileInfoName).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil)), null, globals));
        }
        
        /// <summary>
        /// Makes a copy with the same id bound to the given environment; passing null globals is
        /// harmless because the constructor ignores that parameter.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new ControlProcedure(this.closureid, env, null);
        }
    }
}
