/*
 * An ambiguous, stream-producing closure whose integer id picks one of four argument patterns;
 * each builds a frame of bindings and then an expression through marker procedures found in the
 * environment. Id 3 takes no arguments, id 2 exactly two, id 1 exactly one, and id 0 a first
 * argument, a middle segment and a last argument. A pattern that fails yields the empty stream,
 * and apply then falls back on its exp argument. Id 0 may yield several frames, and call resumes
 * their evaluation through label 0 (continue the split search) and label 1 (evaluate a found
 * frame).
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
using System;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_wcgvo_gjmf_mtq
{
    /// <summary>
    /// Each instance handles one pattern, chosen by closureid, and is bound to the environment
    /// given to the base constructor; apply checks and binds arguments, and call continues the
    /// deferred work that id 0 sets up.
    /// </summary>
    [Serializable]
    public class AmbClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Looks up the procedure bound to SegmentKeyword in env and applies it to an empty
        /// argument list with no exp, returning the stream it gives; id 3 uses it for its
        /// argument-free case.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeFailure(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(PrintSymbols.SegmentKeyword).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Matches exactly two arguments: for (h b), HandleKeyword is bound to h and BufferKeyword
        /// to b in a new frame, which is returned as the result. Any other length returns the empty
        /// stream, which apply treats as a failed match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MakeTwoBindingFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frm = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length() == 2)
            {
                // Handle is bound before exp moves past the first cell, so each binding takes the
                // car of the cell it was meant for.
                frm = frm.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(PrintSymbols.HandleKeyword, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                frm = frm.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(PrintSymbols.BufferKeyword, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
                return frm;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Runs in an environment where the two-argument frame has been adjoined, and builds an
        /// assignment expression: AssignMarker applied to the converted buffer value and to a call
        /// expression. That call names LineInputFunction and passes the converted handle as its
        /// only parameter.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildAssignmentStream(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable assignMarker = env.lookupVariable(PrintSymbols.AssignMarker);
            // ResConverter takes its input as a one-element list, which is why BufferKeyword's
            // value is consed onto nil before the call.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable bufferValue = env.lookupVariable(PrintSymbols.ResConverter).apply(env.lookupVariable(PrintSymbols.BufferKeyword).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable callMarker = env.lookupVariable(PrintSymbols.CallMarker);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable idMarker = env.lookupVariable(PrintSymbols.IdMarker);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cutNamespace = env.lookupVariable(PrintSymbols.CutUnsecureNamespaceKeyword);
            // The function-name list (FALSE LineInputFunction) is built on first use and stored in
            // VbSymbolTable.PendingCompound12, so later calls reuse the same compound instead of
            // allocating a new one.
            Compound functionName = (! object.ReferenceEquals(VbSymbolTable.PendingCompound12, null)) ? VbSymbolTable.PendingCompound12 : (VbSymbolTable.PendingCompound12 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbSymbolTable.LineInputFunction, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            // The name goes through CutUnsecureNamespaceKeyword first, and its result, wrapped as
            // a one-element list, is passed to IdMarker to form the function identifier.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable functionId = idMarker.apply(cutNamespace.apply(functionName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            // ParamMarker receives a list holding one element, the converted handle, so the call
            // built below has exactly one parameter.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable parameters = env.lookupVariable(PrintSymbols.ParamMarker).apply(env.lookupVariable(PrintSymbols.ResConverter).apply(env.lookupVariable(PrintSymbols.HandleKeyword).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            // CallMarker receives the two-element list (identifier, parameters).
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable callExpression = callMarker.apply(functionId.crossCons(parameters.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            // The assignment target comes first and the call second, in the order AssignMarker is
            // given them.
            return assignMarker.apply(bufferValue.crossCons(callExpression.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Matches exactly one argument and binds it to PathnameKeyword in a new frame; any other
        /// count gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frm = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The test passes only for a non-nil list whose cdr is nil: (p) binds p, while () and
            // (p q) both fall to the empty stream.
            if (!((System.Object)exp == (System.Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : ! object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                frm = frm.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(PrintSymbols.PathnameKeyword, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frm;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Builds a call to KillFunction with the converted pathname as its only parameter, using
        /// the same name, identifier and parameter steps as the assignment builder but with no
        /// assignment around the call.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSingleArgumentStream(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable callMarker = env.lookupVariable(PrintSymbols.CallMarker);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable idMarker = env.lookupVariable(PrintSymbols.IdMarker);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cutNamespace = env.lookupVariable(PrintSymbols.CutUnsecureNamespaceKeyword);
            // Cached in PendingCompound13 on first use, in the same way as the LineInputFunction
            // name.
            Compound functionName = (! object.ReferenceEquals(VbSymbolTable.PendingCompound13, null)) ? VbSymbolTable.PendingCompound13 : (VbSymbolTable.PendingCompound13 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbSymbolTable.KillFunction, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable functionId = idMarker.apply(cutNamespace.apply(functionName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable parameters = env.lookupVariable(PrintSymbols.ParamMarker).apply(env.lookupVariable(PrintSymbols.ResConverter).apply(env.lookupVariable(PrintSymbols.PathnameKeyword).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            return callMarker.apply(functionId.crossCons(parameters.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Binds the first argument to HandleKeyword and hands the remaining arguments to the
        /// segment search, so that search starts from the frame that already holds the handle. An
        /// empty argument list fails at once with the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgumentsAndContinue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((System.Object)exp == (System.Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(PrintSymbols.HandleKeyword, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // The same list is passed twice: once as the cursor that advances and once as the
            // fixed start of the middle segment.
            return InterleaveSegments(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Splits the remaining arguments into a middle segment and one last argument. For (h a b
        /// o) the rest is (a b o); the search skips (a b o) and (b o), because neither has exactly
        /// one element, and matches at (o). That binds OutputBufferKeyword to o and leaves the
        /// segment spanning a and b. With nothing after the handle, the loop never runs and the
        /// empty stream is returned.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The frame as it was before the segment binding is kept, so a resumed search adds a
            // fresh segment binding instead of stacking a second one.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame pframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tframe = null;
            // The segment starts empty, running from iseg to exp, which are equal on the first
            // call; it is bound as RecNumberKeyword before the loop, and setEnd later widens it in
            // place, so the frame sees each new end.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom ncseg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(PrintSymbols.RecNumberKeyword, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)ncseg));
            while (! object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // BindLastArgument succeeds only when exp is the final single cell, and its result
                // is the segment frame extended with the output buffer binding.
                tframe = BindLastArgument(exp, cframe, env, globals);
                if (! System.Object.ReferenceEquals(tframe, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                {
                    // A matched frame is returned first, and the other alternatives are put off in
                    // a promise that carries label 0 and the state call needs to resume with
                    // exp.cdr. Here that cdr is nil, so the resumed search binds a fresh empty
                    // segment, skips the loop and yields the empty stream.
                    return tframe.interleave(new GenericPromise(this, 0, new Object[] {exp,iseg,pframe,env,globals}));
                }
                else
                {
                    // A failed match moves the cursor one cell on, and the segment end follows it
                    // so the skipped element joins the middle segment.
                    exp = exp.cdr;
                    ncseg.setEnd(exp);
                }
            }
            // Reached only once exp is nil, where BindLastArgument always fails, so this returns
            // the empty stream.
            return BindLastArgument(exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds OutputBufferKeyword to the sole element of a one-element list on top of cframe and
        /// returns that frame; nil or longer lists give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLastArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!((System.Object)exp == (System.Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : ! object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(PrintSymbols.OutputBufferKeyword, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// First, when GenerateCsharpFlag's head is not FALSE and EmptySegmentPredicate reports the
        /// RecNumber segment empty, RecNumberKeyword is replaced by SegmentKeyword applied to the
        /// default value of LongAmpersand's result; otherwise TRUE is used and nothing changes. The
        /// resulting stream is forced in full so the setVariable runs before the call is built.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRequirement(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            (((System.Object)((System.Object)env.lookupVariable(PrintSymbols.GenerateCsharpFlag).getHead() == (System.Object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(PrintSymbols.EmptySegmentPredicate).apply(env.lookupVariable(PrintSymbols.RecNumberKeyword).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).getHead() == (System.Object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(PrintSymbols.RecNumberKeyword, env.lookupVariable(PrintSymbols.SegmentKeyword).apply(env.lookupVariable(PrintSymbols.GetDefaultValueKeyword).apply(env.lookupVariable(PrintSymbols.LongAmpersand).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable callMarker = env.lookupVariable(PrintSymbols.CallMarker);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable idMarker = env.lookupVariable(PrintSymbols.IdMarker);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cutNamespace = env.lookupVariable(PrintSymbols.CutUnsecureNamespaceKeyword);
            // Cached in PendingCompound14 on first use and reused after that.
            Compound functionName = (! object.ReferenceEquals(VbSymbolTable.PendingCompound14, null)) ? VbSymbolTable.PendingCompound14 : (VbSymbolTable.PendingCompound14 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbSymbolTable.FilePutObjectFunction, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable functionId = idMarker.apply(cutNamespace.apply(functionName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            // Parameters are ordered handle, output buffer, then the converted segment. The
            // segment part is joined with crossAppend rather than crossCons, so it ends the list
            // instead of being one more consed element, even though it sits between those two in
            // the arguments.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable parameters = env.lookupVariable(PrintSymbols.ParamMarker).apply(env.lookupVariable(PrintSymbols.ResConverter).apply(env.lookupVariable(PrintSymbols.HandleKeyword).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(PrintSymbols.ResConverter).apply(env.lookupVariable(PrintSymbols.OutputBufferKeyword).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(PrintSymbols.ResConverter).apply(env.lookupVariable(PrintSymbols.RecNumberKeyword).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            // The built call names FilePutObjectFunction with those parameters.
            return callMarker.apply(functionId.crossCons(parameters.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Continuation entry for deferred work: label 0 resumes the segment search from the
        /// promise state (exp, iseg, pframe, env, globals), and label 1 evaluates one frame
        /// produced by id 0. An unknown label returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label)
            {
                case 1:
                    // The frame comes from the head of arg and is adjoined to this closure's own
                    // environment. The result is stored in the shared
                    // InternalFunction.addjoinresult field before being passed on.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(System.Object)arg.getHead());
                    result = EvaluateRequirement(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                case 0:
                    // The saved exp is the cell that last matched, and the search resumes at the
                    // cell after it.
                    result = InterleaveSegments(((Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Selects which argument pattern apply uses; getcopy carries it over to copies.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// The globals argument is not stored; only the id and the base environment are kept.
        /// </summary>
        public AmbClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// Dispatches on closureid to match args, building frames and then the first result from
        /// the adjoined environment. If matching gave the empty stream, exp decides the result:
        /// CallXOperatorKeyword gives the empty stream, a SymbolAtom is returned as is, and
        /// anything else throws OutOfTheLanguageException. An id outside 0 to 3 leaves both locals
        /// null, so null is returned.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable first = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = null;
            switch (closureid)
            {
                case 3:
                    // Id 3 accepts only an empty argument list and evaluates InvokeFailure over a
                    // nil frame; any arguments make the match fail.
                    if (object.ReferenceEquals(args, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                    {
                        frames = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        first = InvokeFailure(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(System.Object)frames.getHead()), globals);
                    }
                    else
                    {
                        frames = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                case 2:
                    // Only a non-empty frame goes on to the assignment builder, which reads the
                    // new bindings through the adjoined environment.
                    var twoBindingFrame = MakeTwoBindingFrame(args, env, globals);
                    frames = twoBindingFrame;
                    if (! System.Object.ReferenceEquals(frames, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        first = BuildAssignmentStream(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(System.Object)frames.getHead()), globals);
                    }
                    break;
                case 1:
                    // Same flow as id 2, but with the one-argument binder and the KillFunction
                    // call builder.
                    var singleBindingFrame = BindSingleArgument(args, env, globals);
                    frames = singleBindingFrame;
                    if (! System.Object.ReferenceEquals(frames, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        first = BuildSingleArgumentStream(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(System.Object)frames.getHead()), globals);
                    }
                    break;
                case 0:
                    // This frame stream may offer several alternatives because of the interleaved
                    // promise.
                    var argumentFrames = BindArgumentsAndContinue(args, env, globals);
                    frames = argumentFrames;
                    if (! System.Object.ReferenceEquals(frames, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        // Unless exp is CallXOperatorKeyword, only the first frame is evaluated
                        // directly. With that keyword, flatmap runs label 1 of call on every
                        // frame, so each alternative is evaluated.
                        if (! object.ReferenceEquals(exp, PrintSymbols.CallXOperatorKeyword))
                        {
                            first = EvaluateRequirement(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(System.Object)frames.getHead()), globals);
                        }
                        else
                        {
                            first = frames.flatmap(new GenericInternalFunction(this, 1, new Object[] {globals}));
                        }
                    }
                    break;
            }
            // Matching failed for the chosen id, so the fallback on exp below takes over.
            if (System.Object.ReferenceEquals(frames, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                if (object.ReferenceEquals(exp, PrintSymbols.CallXOperatorKeyword))
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    // A symbol given as exp is returned unchanged as the result.
                    return exp;
                }
                else
                {
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            return first;
        }    
        /// <summary>
        /// Makes a copy with the same id bound to the given environment; passing null for globals
        /// loses nothing, because the constructor does not keep it.
        /// </summary>
        public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new AmbClosure(closureid,env, null);
        }
    }
}
