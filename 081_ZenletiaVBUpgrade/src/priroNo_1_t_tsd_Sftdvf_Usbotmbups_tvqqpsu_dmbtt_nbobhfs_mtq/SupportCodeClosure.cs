/*
 * Implements four operations chosen by closureid: adding support code to a project, resolving a
 * helper class reference, adding a reference plus an import, and rewriting an extension method
 * call into a call expression. apply runs the Match method for its id, which binds arguments into
 * a frame. It then adjoins that frame to the captured environment and runs the matching Body
 * method, whose steps talk to each other through variables defined in that environment. The bodies
 * reach the other operations by looking up symbols that HelperClassBinder binds: ids 1 and 2 call
 * AddSupportCodeSymbol (id 0), and id 3 calls AddReferenceAndUsingSymbol (id 2). call resumes
 * matching or body evaluation for each solution when a result stream is processed through flatmap.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_tvqqpsu_dmbtt_nbobhfs_mtq
{
	using Utils = global::Zenletia.VBUpgrade.Utils.StandardModule;
    [System.Serializable]
    public class SupportCodeClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Read by apply to pick the operation, and carried over by getcopy. A value outside 0 to 3
        /// matches no case in apply.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// Only env goes to the base closure; the globals argument is not stored, so every method
        /// takes globals as a parameter instead.
        /// </summary>
        public SupportCodeClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Binds the first three arguments in order to ScKeySymbol, RefSymbol and MethodNameSymbol,
        /// then treats the rest as call parameters. With fewer than three arguments the result is
        /// the empty stream. For example, (k r) fails at the third check, while (k r m) matches
        /// with an empty parameter list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExtensionMethodCallArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            
            //Getting the parameters...
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_tvqqpsu_dmbtt_nbobhfs_mtq.CompilerSymbols.ScKeySymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
            //Getting the parameters...
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_tvqqpsu_dmbtt_nbobhfs_mtq.CompilerSymbols.RefSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
            //Getting the parameters...
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_tvqqpsu_dmbtt_nbobhfs_mtq.CompilerSymbols.MethodNameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // The remaining list is passed both as the list to scan and as the segment start. The
            // parameter segment therefore begins at the first parameter and is extended as
            // scanning advances.
            return MatchParamsSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds ParamsSymbol to a SegmentAtom over the parameters, then checks each remaining
        /// element with MatchParam. The result is cframe, which holds the segment binding, when
        /// every element is accepted. Otherwise it is the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParamsSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable _value = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame newframe = cframe;
            
            //Getting the parameters...
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // The segment is bound before scanning. Its end is moved forward with setEnd after
            // every accepted element, so the binding ends up covering all matched parameters. For
            // parameters (a b), the end moves to (b) after a and to nil after b, so the segment
            // spans a and b.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_tvqqpsu_dmbtt_nbobhfs_mtq.CompilerSymbols.ParamsSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segment));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                _value = MatchParam(exp.car, newframe, env, globals);
                if(_value != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
                    exp = exp.cdr;
                    // A single-solution result is unwrapped into newframe and the loop keeps going
                    // in place.
                    if(_value.isSingletonStream()){
                        newframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)_value.getHead();
                    }
                    else{
                        // For several solutions, the rest of the scan is deferred. state keeps the
                        // already advanced remaining list, the segment start, env and globals.
                        // Call label 0 then reruns MatchParamsSegment once per solution frame,
                        // building a fresh segment that starts again from iseg.
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable flow = _value;
                        Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_tvqqpsu_dmbtt_nbobhfs_mtq.SupportCodeClosure target=this; 
                        int label =0; 
                        object[] state = new object[4]; 
                        state[0]=exp; state[1]=iseg; state[2]=env; state[3]=globals; 
                        return flow.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(target, label, state)); 
                    }
                }
                else {
                    // A parameter that is not an RExpression stops the scan. MatchEnd then fails
                    // because exp is not empty, so one non-matching parameter rejects the whole
                    // call.
                    return MatchEnd(exp, cframe, env, globals);
                }
                segment.setEnd(exp);
            }
            // Reached when the loop has consumed the whole list, so MatchEnd succeeds and returns
            // cframe.
            return MatchEnd(exp, cframe, env, globals);
        }

        /// <summary>
        /// Accepts one element when AMHelper.isType reports it as RExpressionSymbol and returns the
        /// frame unchanged. No per-parameter binding is made; the parameters are reached only
        /// through the segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParam(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if(!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_tvqqpsu_dmbtt_nbobhfs_mtq.CompilerSymbols.RExpressionSymbol, exp, env, globals))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
            return cframe;
        }

        /// <summary>
        /// Succeeds only when the argument list was fully consumed.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Body for id 3. It first applies the AddReferenceAndUsingSymbol closure to the ScKey so
        /// the helper class gets its project reference and import. forceAllSolutions makes those
        /// side effects happen before the next line. It then defines ResultSymbol as CallKeyword
        /// applied to Dot(Ref, Id(MethodName)) followed by every Params element spliced in through
        /// crossAppend. For Ref r, MethodName M and params p1 p2, the arguments to CallKeyword are
        /// Dot(r, Id(M)), p1, p2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtensionMethodCallBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_tvqqpsu_dmbtt_nbobhfs_mtq.CompilerSymbols.AddReferenceAndUsingSymbol).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_tvqqpsu_dmbtt_nbobhfs_mtq.CompilerSymbols.ScKeySymbol)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_tvqqpsu_dmbtt_nbobhfs_mtq.CompilerSymbols.ResultSymbol, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_tvqqpsu_dmbtt_nbobhfs_mtq.CompilerSymbols.CallKeywordSymbol).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_tvqqpsu_dmbtt_nbobhfs_mtq.CompilerSymbols.DotKeywordSymbol)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_tvqqpsu_dmbtt_nbobhfs_mtq.CompilerSymbols.RefSymbol)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_tvqqpsu_dmbtt_nbobhfs_mtq.CompilerSymbols.IdKeywordSymbol).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_tvqqpsu_dmbtt_nbobhfs_mtq.CompilerSymbols.MethodNameSymbol)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_tvqqpsu_dmbtt_nbobhfs_mtq.CompilerSymbols.ParamsSymbol)).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            // When the head of IsDesignModeSymbol is FALSE, the built call expression is returned.
            // Otherwise it is registered through RegisterExtensionSegment instead.
            return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_tvqqpsu_dmbtt_nbobhfs_mtq.CompilerSymbols.IsDesignModeSymbol).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ?
                env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_tvqqpsu_dmbtt_nbobhfs_mtq.CompilerSymbols.ResultSymbol) :
                RegisterExtensionSegment(env, globals);
        }

        /// <summary>
        /// Sets ExtensionMethodsMappingSymbol to AppendSegment applied to the current mapping and
        /// Segment(Result). The new call is therefore added to the existing mapping rather than
        /// replacing it. The return value is SeqKeyword applied to no arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RegisterExtensionSegment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            env.setVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_tvqqpsu_dmbtt_nbobhfs_mtq.CompilerSymbols.ExtensionMethodsMappingSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_tvqqpsu_dmbtt_nbobhfs_mtq.CompilerSymbols.AppendSegmentSymbol)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_tvqqpsu_dmbtt_nbobhfs_mtq.CompilerSymbols.ExtensionMethodsMappingSymbol)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_tvqqpsu_dmbtt_nbobhfs_mtq.CompilerSymbols.SegmentSymbol)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_tvqqpsu_dmbtt_nbobhfs_mtq.CompilerSymbols.ResultSymbol)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).forceAllSolutions();
            return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_tvqqpsu_dmbtt_nbobhfs_mtq.CompilerSymbols.SeqKeywordSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }

        /// <summary>
        /// Accepts exactly one argument and binds it to ScKeySymbol. Zero arguments, or two or
        /// more, give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAddReferenceAndUsingArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            
            //Getting the parameters...
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_tvqqpsu_dmbtt_nbobhfs_mtq.CompilerSymbols.ScKeySymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car));
                return frame;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Body for id 2. It resolves the full class name and the project of the ScKey through
        /// HelpersXMLWrapper. The project lookup also takes the boolean returned by calling
        /// CurrentMigrationSymbol with no arguments. It then adds support code for that project and
        /// adds an import for GetLeftSide of the class name. Each step is forced with
        /// forceAllSolutions so the variables it defines exist before the next lookup.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddReferenceAndUsingBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_tvqqpsu_dmbtt_nbobhfs_mtq.CompilerSymbols.ClassRefNameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.kni.ImportUtils.wrapString(HelpersXMLWrapper.GetFullClassName(Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsString(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_tvqqpsu_dmbtt_nbobhfs_mtq.CompilerSymbols.ScKeySymbol))))))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_tvqqpsu_dmbtt_nbobhfs_mtq.CompilerSymbols.ProjectIdSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.kni.ImportUtils.wrapString(HelpersXMLWrapper.GetProjectFromClass(Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsString(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_tvqqpsu_dmbtt_nbobhfs_mtq.CompilerSymbols.ScKeySymbol))), Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsBoolean(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_tvqqpsu_dmbtt_nbobhfs_mtq.CompilerSymbols.CurrentMigrationSymbol)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)))))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_tvqqpsu_dmbtt_nbobhfs_mtq.CompilerSymbols.AddSupportCodeSymbol)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_tvqqpsu_dmbtt_nbobhfs_mtq.CompilerSymbols.ProjectIdSymbol)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_tvqqpsu_dmbtt_nbobhfs_mtq.CompilerSymbols.AddImportSymbol)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_tvqqpsu_dmbtt_nbobhfs_mtq.CompilerSymbols.GetLeftSideSymbol)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_tvqqpsu_dmbtt_nbobhfs_mtq.CompilerSymbols.ClassRefNameSymbol)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
            // The result is Eval of Id(class name) against the optimized environment, so the call
            // returns the resolved class reference.
            return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_tvqqpsu_dmbtt_nbobhfs_mtq.CompilerSymbols.EvalSymbol)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_tvqqpsu_dmbtt_nbobhfs_mtq.CompilerSymbols.IdKeywordSymbol)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_tvqqpsu_dmbtt_nbobhfs_mtq.CompilerSymbols.ClassRefNameSymbol)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.optimize()).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }

        /// <summary>
        /// Same single-argument rule as MatchAddReferenceAndUsingArgs: exactly one argument, bound
        /// to ScKeySymbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGetClassRefArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            
            //Getting the parameters...
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_tvqqpsu_dmbtt_nbobhfs_mtq.CompilerSymbols.ScKeySymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car));
                return frame;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Body for id 1. It does the same steps as AddReferenceAndUsingBody except that no import
        /// is added. The class's project still gets support code before Eval of Id(class name) is
        /// returned.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetClassRefBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_tvqqpsu_dmbtt_nbobhfs_mtq.CompilerSymbols.ClassRefNameSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.kni.ImportUtils.wrapString(HelpersXMLWrapper.GetFullClassName(Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsString(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_tvqqpsu_dmbtt_nbobhfs_mtq.CompilerSymbols.ScKeySymbol))))))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_tvqqpsu_dmbtt_nbobhfs_mtq.CompilerSymbols.ProjectIdSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.kni.ImportUtils.wrapString(HelpersXMLWrapper.GetProjectFromClass(Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsString(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_tvqqpsu_dmbtt_nbobhfs_mtq.CompilerSymbols.ScKeySymbol))), Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsBoolean(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_tvqqpsu_dmbtt_nbobhfs_mtq.CompilerSymbols.CurrentMigrationSymbol)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)))))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_tvqqpsu_dmbtt_nbobhfs_mtq.CompilerSymbols.AddSupportCodeSymbol)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_tvqqpsu_dmbtt_nbobhfs_mtq.CompilerSymbols.ProjectIdSymbol)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
            return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_tvqqpsu_dmbtt_nbobhfs_mtq.CompilerSymbols.EvalSymbol)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_tvqqpsu_dmbtt_nbobhfs_mtq.CompilerSymbols.IdKeywordSymbol)).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_tvqqpsu_dmbtt_nbobhfs_mtq.CompilerSymbols.ClassRefNameSymbol)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.optimize()).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }

        /// <summary>
        /// Accepts exactly one argument and binds it to ProjectIdSymbol, which
        /// AddSupportCodeToProject reads.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAddSupportCodeArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            
            //Getting the parameters...
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_tvqqpsu_dmbtt_nbobhfs_mtq.CompilerSymbols.ProjectIdSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car));
                return frame;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSupportCodeBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return AddSupportCodeToProject(env, globals);
        }

        /// <summary>
        /// Unwraps ProjectId to a string and passes it to AddSupportCode on the module aliased as
        /// Utils. The operation yields nil as its value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSupportCodeToProject(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Utils.AddSupportCode(Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsString(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_tvqqpsu_dmbtt_nbobhfs_mtq.CompilerSymbols.ProjectIdSymbol))));
            return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }
        /// <summary>
        /// Continuation for GenericInternalFunction callbacks. Label 0 resumes MatchParamsSegment
        /// from the captured state, with arg as the current frame. Label 1 adjoins the solution
        /// frame and runs ExtensionMethodCallBody. Any other label returns null. The inner switches
        /// have only a default branch, so the length of state does not change the outcome.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg){
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable _value = null;
            switch (label)
            {
            
            case 1: 
            	switch (state.Length) {
            	
            	default: 
            		// Here the frame is taken from arg.getHead(), whereas label 0 casts arg itself
            		// to a Frame. The adjoined environment is kept in the static
            		// InternalFunction.addjoinresult before use.
            		Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
            		_value = ExtensionMethodCallBody(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
            		break;
            	}
            	break;
            
            case 0: 
            	switch (state.Length) {
            	
            	default: 
            		_value = MatchParamsSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
            		break;
            	}
            	break;
            }
            
            return _value;
        }

        /// <summary>
        /// Dispatches on closureid. Each case matches args first and runs its body only on a match,
        /// in the environment formed by adjoining the first solution frame.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals){
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable _returned = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable _value = null;
            switch (closureid)
            {
            
            case 3: 
            	_value = MatchExtensionMethodCallArgs(args, env, globals);
            	if(_value != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
            	    // Without CallXOperatorSymbol, only the first solution frame is used. With it,
            	    // every solution frame goes through call label 1, so the result is a stream of
            	    // bodies.
            	    if(exp != priroNo_1_t_tsd_Sftdvf_Usbotmbups_tvqqpsu_dmbtt_nbobhfs_mtq.CompilerSymbols.CallXOperatorSymbol){
            	        _returned = ExtensionMethodCallBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)_value.getHead()), globals);
            	    }
            	    else{
            	        _returned = _value.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[]{globals}));
            	        
            	    }
            	}
            	break;
            
            case 2: 
            	_value = MatchAddReferenceAndUsingArgs(args, env, globals);
            	if(_value != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
            	    _returned = AddReferenceAndUsingBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)_value.getHead()), globals);
            	}
            	break;
            
            case 1: 
            	_value = MatchGetClassRefArgs(args, env, globals);
            	if(_value != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
            	    _returned = GetClassRefBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)_value.getHead()), globals);
            	}
            	break;
            
            case 0: 
            	_value = MatchAddSupportCodeArgs(args, env, globals);
            	if(_value != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
            	    _returned = AddSupportCodeBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)_value.getHead()), globals);
            	}
            	break;
            }
            
            // On a failed match, CallXOperatorSymbol gives the empty stream and a symbol
            // expression is returned as is. Any other expression throws OutOfTheLanguageException.
            // An id outside 0 to 3 leaves _value null, so this block is skipped and null is
            // returned.
            if(_value == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
                if(exp == priroNo_1_t_tsd_Sftdvf_Usbotmbups_tvqqpsu_dmbtt_nbobhfs_mtq.CompilerSymbols.CallXOperatorSymbol){
                    _returned = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    {
                        _returned = exp;
                    }
                    else
                    {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                	
                }
            	
            }
            return _returned;
        }

        /// <summary>
        /// Makes a new closure over the given environment with the same closureid. globals is
        /// passed as null because the constructor does not keep it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env){
            return new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_tvqqpsu_dmbtt_nbobhfs_mtq.SupportCodeClosure(closureid, env, null);
        }
    



    }
}
