/*
 * A closure object runs one of four fixed bodies, chosen by closureid, that build calls to
 * functions looked up by symbol in the environment. apply first checks the shape of the argument
 * list. Ids 3 and 2 accept only an empty list and apply the DotMarker function to two IdMarker
 * results. Ids 1 and 0 accept exactly one argument, bind it under FilenameKeyword in a new frame,
 * and pass it through the ResConverter and ParamMarker functions into a CallMarker call. When the
 * arguments do not fit, apply falls back on exp, and the one-element argument lists are built once
 * and cached in static VbSymbolTable fields shared by every instance.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_wcgvo_gjmf_mtq {
    /// <summary>
    /// One class serves four closures, and the body it runs is fixed by closureid at construction
    /// and kept by getcopy.
    /// </summary>
    [global::System.Serializable]
    public class ProductClosure:  global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Returns the DotMarker function applied to the list (id(OpenModeName),
        /// id(OutputModeName)), where id is the value bound to IdMarker in env. apply calls it only
        /// for id 3, with an empty argument list, in env adjoined with the head of PairFrame.nil.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable CrossProductPrimary(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The looked-up value is cast to Flowable so apply can be called on it; the DotMarker
            // binding must therefore hold something applicable.
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable dotFunction = (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) env)).lookupVariable(PrintSymbols.DotMarker);
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstIdFunction = (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) env)).lookupVariable(PrintSymbols.IdMarker);
            // Lazy cache: on first use, PendingCompound36 is null, so a one-element list holding
            // OpenModeName is built and stored, and the assignment expression yields it. Later
            // calls, including those from CrossProductSecondary, reuse the same list instance.
            global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound openModeArgs = (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((((object)VbSymbolTable.PendingCompound36 != null)) ? (VbSymbolTable.PendingCompound36) : ((VbSymbolTable.PendingCompound36 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbSymbolTable.OpenModeName, (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
            // The id function receives a null exp and the caller's globals, as every nested
            // application in this class does.
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable openModeId = firstIdFunction.apply(openModeArgs, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, (global::Zenletia.Kablok.Runtime.evaluator.Globals) globals);
            // The same IdMarker symbol is looked up again, after the first id application has
            // already run.
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable secondIdFunction = (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) env)).lookupVariable(PrintSymbols.IdMarker);
            global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound outputModeArgs = (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((((object)VbSymbolTable.PendingCompound34 != null)) ? (VbSymbolTable.PendingCompound34) : ((VbSymbolTable.PendingCompound34 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbSymbolTable.OutputModeName, (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
            // Arguments are evaluated left to right, so the inner id application over
            // OutputModeName runs before dot is applied. The crossCons chain, ending in
            // Compound.nil, forms the two-element list (openModeId, second id result) that dot
            // receives.
            return (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(dotFunction.apply(openModeId.crossCons(secondIdFunction.apply(outputModeArgs, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, (global::Zenletia.Kablok.Runtime.evaluator.Globals) globals).crossCons((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, (global::Zenletia.Kablok.Runtime.evaluator.Globals) globals));
        }
        
        /// <summary>
        /// Same as CrossProductPrimary except that the second id call gets InputModeName, so the
        /// result is dot(id(OpenModeName), id(InputModeName)). apply reaches it only for id 2 with
        /// no arguments.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable CrossProductSecondary(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable dotFunction = (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) env)).lookupVariable(PrintSymbols.DotMarker);
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstIdFunction = (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) env)).lookupVariable(PrintSymbols.IdMarker);
            global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound openModeArgs = (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((((object)VbSymbolTable.PendingCompound36 != null)) ? (VbSymbolTable.PendingCompound36) : ((VbSymbolTable.PendingCompound36 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbSymbolTable.OpenModeName, (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable openModeId = firstIdFunction.apply(openModeArgs, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, (global::Zenletia.Kablok.Runtime.evaluator.Globals) globals);
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable secondIdFunction = (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) env)).lookupVariable(PrintSymbols.IdMarker);
            // Cached in PendingCompound35 the same way; the OpenModeName list above shares
            // PendingCompound36 with the primary method, so whichever runs first creates it.
            global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound inputModeArgs = (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((((object)VbSymbolTable.PendingCompound35 != null)) ? (VbSymbolTable.PendingCompound35) : ((VbSymbolTable.PendingCompound35 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbSymbolTable.InputModeName, (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
            // Builds the two-element list (openModeId, id(InputModeName)) and applies dot to it,
            // just as the primary method does.
            return (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(dotFunction.apply(openModeId.crossCons(secondIdFunction.apply(inputModeArgs, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, (global::Zenletia.Kablok.Runtime.evaluator.Globals) globals).crossCons((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, (global::Zenletia.Kablok.Runtime.evaluator.Globals) globals));
        }
        
        /// <summary>
        /// Matches the argument list for id 1. If it has exactly one element, it returns a frame
        /// binding FilenameKeyword to that element; otherwise it returns KStream.theEmptyStream,
        /// which apply treats as the no-match signal. env and globals are not used.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil);
            // The nil test comes first so exp.cdr is never read on the empty list. Examples: (a)
            // has cdr nil and is bound; (a b) has a non-nil cdr and () fails the first test, so
            // both return the empty stream.
            if ((!((((object)exp) == ((object)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))&&(((global::System.Object)(exp.cdr) == (global::System.Object)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                // addBinding's result replaces frame, and the element is cast to Flowable, so a
                // bound argument must be one.
                frame = (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)((frame).addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(PrintSymbols.FilenameKeyword, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                return frame;
            } else {
                // apply compares against this exact object by reference, so any other failure
                // value would skip its fallback.
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Returns call(id(LengthName), param(resconv(filename))), where call, id, param and
        /// resconv are the values bound to CallMarker, IdMarker, ParamMarker and ResConverter in
        /// env. filename is read from the FilenameKeyword binding that apply adjoined from
        /// BindSingleArgument's frame.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCrossProductFirst(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable callFunction = (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) env)).lookupVariable(PrintSymbols.CallMarker);
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable idFunction = (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) env)).lookupVariable(PrintSymbols.IdMarker);
            // One-element list holding LengthName, cached in PendingCompound37 on first use.
            global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound lengthArgs = (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((((object)VbSymbolTable.PendingCompound37 != null)) ? (VbSymbolTable.PendingCompound37) : ((VbSymbolTable.PendingCompound37 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbSymbolTable.LengthName, (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
            // Left-to-right order: id is applied to the LengthName list, then ParamMarker,
            // ResConverter and FilenameKeyword are looked up, then ResConverter is applied to
            // (filename) and ParamMarker to the one-element list of that result. The id result is
            // then consed onto (param result), and call receives that two-element list.
            return (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(callFunction.apply(idFunction.apply(lengthArgs, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, (global::Zenletia.Kablok.Runtime.evaluator.Globals) globals).crossCons(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(PrintSymbols.ParamMarker)).apply(env.lookupVariable(PrintSymbols.ResConverter).apply(env.lookupVariable(PrintSymbols.FilenameKeyword).crossCons((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, (global::Zenletia.Kablok.Runtime.evaluator.Globals) globals).crossCons((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, (global::Zenletia.Kablok.Runtime.evaluator.Globals) globals).crossCons((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, (global::Zenletia.Kablok.Runtime.evaluator.Globals) globals));
        }
        
        /// <summary>
        /// Same body as BindSingleArgument, used by id 0; editing one leaves the other unchanged.
        /// Like it, this returns a FilenameKeyword frame for exactly one argument and
        /// theEmptyStream otherwise.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgumentAlt(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil);
            if ((!((((object)exp) == ((object)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))&&(((global::System.Object)(exp.cdr) == (global::System.Object)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                frame = (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)((frame).addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(PrintSymbols.FilenameKeyword, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
                return frame;
            } else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same structure as ApplyCrossProductFirst with ExistsName in place of LengthName:
        /// call(id(ExistsName), param(resconv(filename))). apply calls it for id 0 after
        /// BindSingleArgumentAlt has matched one argument.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCrossProductSecond(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable callFunction = (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) env)).lookupVariable(PrintSymbols.CallMarker);
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable idFunction = (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) env)).lookupVariable(PrintSymbols.IdMarker);
            // One-element list holding ExistsName, cached in PendingCompound38 on first use.
            global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound existsArgs = (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((((object)VbSymbolTable.PendingCompound38 != null)) ? (VbSymbolTable.PendingCompound38) : ((VbSymbolTable.PendingCompound38 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) VbSymbolTable.ExistsName, (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
            // Uses the same evaluation order as the LengthName variant; only the list passed to
            // the id function differs.
            return (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(callFunction.apply(idFunction.apply(existsArgs, (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, (global::Zenletia.Kablok.Runtime.evaluator.Globals) globals).crossCons(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) env.lookupVariable(PrintSymbols.ParamMarker)).apply(env.lookupVariable(PrintSymbols.ResConverter).apply(env.lookupVariable(PrintSymbols.FilenameKeyword).crossCons((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, (global::Zenletia.Kablok.Runtime.evaluator.Globals) globals).crossCons((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, (global::Zenletia.Kablok.Runtime.evaluator.Globals) globals).crossCons((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, (global::Zenletia.Kablok.Runtime.evaluator.Globals) globals));
        }
        
        /// <summary>
        /// Chooses the branch of apply; the cases handle 0 through 3. Being public and mutable,
        /// reassigning it changes which body later calls run.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// Only env is passed to the base class and cid is stored; the globals parameter is not
        /// kept, so each call gets its globals through apply instead.
        /// </summary>
        public ProductClosure(int cid, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals):  base(env) {
            this.closureid = cid;
        }
        
        /// <summary>
        /// Matches args for the chosen closure, then runs the body in env adjoined with the head of
        /// the matched frame. frame doubles as the match flag: theEmptyStream means no match and
        /// leads to the fallback at the end.
        /// </summary>
        public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null;
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null;
            switch (closureid) {
                case 3:
                    // Ids 3 and 2 take no arguments, so only the empty list is accepted, compared
                    // by reference with Compound.nil.
                    if (((global::System.Object)(args) == (global::System.Object)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                        frame = (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil);
                        // With no parameters, PairFrame.nil serves as the frame, and its head is
                        // adjoined to env before CrossProductPrimary runs.
                        result = (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(CrossProductPrimary((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) (env).adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((global::System.Object) ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) frame).getHead())), (global::Zenletia.Kablok.Runtime.evaluator.Globals) globals));
                    } else {
                        // Any argument at all is a mismatch; result stays null here and the
                        // fallback decides it.
                        frame = (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                    }
                    break;
                
                // Same pattern as id 3, but it runs CrossProductSecondary.
                case 2:
                    if (((global::System.Object)(args) == (global::System.Object)global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                        frame = (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil);
                        result = (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(CrossProductSecondary((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) (env).adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((global::System.Object) ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) frame).getHead())), (global::Zenletia.Kablok.Runtime.evaluator.Globals) globals));
                    } else {
                        frame = (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                    }
                    break;
                
                // Id 1 expects exactly one argument, and BindSingleArgument returns its binding
                // frame or the empty-stream sentinel.
                case 1:
                    frame = (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(BindSingleArgument((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) args, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) env, (global::Zenletia.Kablok.Runtime.evaluator.Globals) globals));
                    // Reference comparison with the sentinel; only a real frame lets the body run.
                    if (((global::System.Object)(frame) != (global::System.Object)global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        // Adjoining the frame's head makes FilenameKeyword visible to the lookups
                        // inside ApplyCrossProductFirst.
                        result = (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(ApplyCrossProductFirst((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) (env).adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((global::System.Object) ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) frame).getHead())), (global::Zenletia.Kablok.Runtime.evaluator.Globals) globals));
                    }
                    break;
                
                // Id 0 mirrors id 1, using BindSingleArgumentAlt and ApplyCrossProductSecond.
                case 0:
                    frame = (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(BindSingleArgumentAlt((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) args, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) env, (global::Zenletia.Kablok.Runtime.evaluator.Globals) globals));
                    if (((global::System.Object)(frame) != (global::System.Object)global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        result = (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(ApplyCrossProductSecond((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) (env).adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((global::System.Object) ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) frame).getHead())), (global::Zenletia.Kablok.Runtime.evaluator.Globals) globals));
                    }
                    break;
                
            }
            // Runs only after a failed match. The outcome depends on exp, not on args.
            if (((global::System.Object)(frame) == (global::System.Object)global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                // When exp is the CallXOperatorKeyword object itself, the mismatch yields the
                // empty stream, not an error.
                if (((global::System.Object)(exp) == (global::System.Object)PrintSymbols.CallXOperatorKeyword)) {
                    result = (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                } else if (((global::System.Object)(exp) is global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) {
                    result = (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp);
                } else {
                    // Any other exp raises OutOfTheLanguageException carrying it; a null exp also
                    // ends here because the is test is false for null.
                    throw new global::Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            
            // On a match this is the body's result; after a fallback it is the empty stream or the
            // symbol.
            return (global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(result);
        }
        
        /// <summary>
        /// Copies the closure with the same closureid over a new environment; passing null globals
        /// is harmless because the constructor ignores that parameter.
        /// </summary>
        public override global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new ProductClosure((global::System.Int32) closureid, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) env, (global::Zenletia.Kablok.Runtime.evaluator.Globals) null);
        }
    }
}
