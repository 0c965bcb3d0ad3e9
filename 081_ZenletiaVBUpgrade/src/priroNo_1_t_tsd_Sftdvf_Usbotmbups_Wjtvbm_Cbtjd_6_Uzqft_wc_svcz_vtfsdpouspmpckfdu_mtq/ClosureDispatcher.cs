/*
 * Runs four closures held in one class, with closureid choosing which one, to compute user-control
 * event data. Each closure calls functions looked up by symbol in the environment. Every call
 * first binds its argument list into a new frame by arity. If the arity does not fit, apply
 * returns the empty stream, returns the call's symbol, or throws. If it fits, the frame is
 * adjoined to the captured environment and a chain of helper methods defines working variables in
 * it and returns a segment, an argument list or a pair. Id 0 builds a segment of a control's
 * events by iterating a new id 1 closure, which reads variables defined in id 0's environment. Ids
 * 2 and 3 take a type, a control name and an event tag.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svcz_vtfsdpouspmpckfdu_mtq {
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using System;
    
    /// <summary>
    /// The id is a plain public field, so it is serialized with the instance.
    /// </summary>
    [Serializable()]
    public class ClosureDispatcher : ClosureAtom {
        
        /// <summary>
        /// Picks which binder and body apply runs: ids 0 to 3 have cases, and getcopy carries the
        /// id into the copy.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// globals is accepted but not stored; only the id and the env, passed to the base, are
        /// kept.
        /// </summary>
        public ClosureDispatcher(int cid, Environment env, Globals globals) : 
                base(env) {
            closureid = cid;
        }
        
        /// <summary>
        /// Runs the binder for closureid and, if it succeeds, runs the matching body in the
        /// captured env extended with the new frame. Example: id 0 called with (x) binds
        /// UserControlNameSymbol to x, but called with (x y) its binder returns
        /// KStream.theEmptyStream and the body is skipped.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable answer = null;
            Flowable cenv = null;
            bool auximdone;
            // An id outside 0 to 3 matches no case, so cenv stays null, the empty-stream test
            // below is false and null is returned.
            switch (closureid) {
                case 1:
                    cenv = this.BindSingleOperand(args, env, globals);
                    // Here the empty stream means an arity mismatch from the binder, not an empty
                    // result from the body.
                    auximdone = object.ReferenceEquals(cenv, KStream.theEmptyStream);
                    if (!auximdone) {
                        answer = this.RunInitialization(env.adjoin(((Frame)(cenv.getHead()))), globals);
                    }
                    break;
                case 3:
                    cenv = this.BuildTripleFrame(args, env, globals);
                    auximdone = object.ReferenceEquals(cenv, KStream.theEmptyStream);
                    if (!auximdone) {
                        answer = this.ExecuteBody(env.adjoin(((Frame)(cenv.getHead()))), globals);
                    }
                    break;
                case 2:
                    cenv = this.BindThreeOperands(args, env, globals);
                    auximdone = object.ReferenceEquals(cenv, KStream.theEmptyStream);
                    if (!auximdone) {
                        answer = this.EvaluateCheckedTest(env.adjoin(((Frame)(cenv.getHead()))), globals);
                    }
                    break;
                case 0:
                    cenv = this.BuildSingleFrame(args, env, globals);
                    auximdone = object.ReferenceEquals(cenv, KStream.theEmptyStream);
                    if (!auximdone) {
                        answer = this.EvaluateUnaryTest(env.adjoin(((Frame)(cenv.getHead()))), globals);
                    }
                    break;
            }
            // The block below runs only after a binder mismatch. If exp is CallXOperatorSymbol the
            // result is the empty stream, any other SymbolAtom is returned as itself, and anything
            // else throws OutOfTheLanguageException, including the null exp passed by this class's
            // own apply calls.
            auximdone = !object.ReferenceEquals(cenv, KStream.theEmptyStream);
            if (!auximdone) {
                auximdone = !object.ReferenceEquals(exp, SymbolRegistry.CallXOperatorSymbol);
                if (!auximdone) {
                    answer = KStream.theEmptyStream;
                }
                else {
                    auximdone = !(exp is SymbolAtom);
                    if (!auximdone) {
                        answer = exp;
                    }
                    else {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return answer;
        }
        
        /// <summary>
        /// Binds the same closure to another environment; the constructor does not use globals, so
        /// null is passed.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new ClosureDispatcher(this.closureid, env, null);
        }
        
        /// <summary>
        /// Binder for id 3. A list of exactly three items binds TypeSymbol, UserControlNameSymbol
        /// and EventNameTagSymbol in that order, so (T C E) gives Type=T, UserControlName=C and
        /// EventNameTag=E. Any other length returns the empty stream.
        /// </summary>
        public Flowable BuildTripleFrame(Compound exp, Environment env, Globals globals) {
            Frame newFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp.Length() == 3)) {
                newFrame = newFrame.addBinding(new Binding(SymbolRegistry.TypeSymbol, ((Flowable)(exp.car))));
                exp = exp.cdr;
                newFrame = newFrame.addBinding(new Binding(SymbolRegistry.UserControlNameSymbol, ((Flowable)(exp.car))));
                exp = exp.cdr;
                newFrame = newFrame.addBinding(new Binding(SymbolRegistry.EventNameTagSymbol, ((Flowable)(exp.car))));
                exp = exp.cdr;
                return newFrame;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Body for id 3. It removes the control-array part from Type and reduces the result into
        /// TheTypeSymbol, then asks the symbol table for its complete name. It then runs
        /// GethashMultiple with that name plus a cached suffix, the name itself and
        /// UserTypesSymbol. forceAllSolutions is called on each definition before the next line
        /// reads it. Argument lists are built with crossCons ending in Compound.nil, so
        /// a.crossCons(b.crossCons(nil)) is (a b).
        /// </summary>
        public Flowable ExecuteBody(Environment env, Globals globals) {
            ((Sexp)(env.defineVariable(SymbolRegistry.TheTypeSymbol, env.lookupVariable(SymbolRegistry.ReduceIfNecessarySymbol).apply(env.lookupVariable(SymbolRegistry.RemoveControlArrayFromTypeSymbol).apply(env.lookupVariable(SymbolRegistry.TypeSymbol).crossCons(((Flowable)(Compound.nil))), null, globals).crossCons(((Flowable)(Compound.nil))), null, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolRegistry.TypeCompleteNameSymbol, MUtils.the_sexecuting(SymbolRegistry.GetCompleteNameSymbol, env.lookupVariable(SymbolRegistry.SymbolTableSymbol)).apply(env.lookupVariable(SymbolRegistry.TheTypeSymbol).crossCons(((Flowable)(Compound.nil))), null, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolRegistry.MhtUserControlEventsSymbol, env.lookupVariable(SymbolRegistry.GethashMultipleSymbol).apply(env.lookupVariable(SymbolRegistry.StringAppendSymbol).apply(env.lookupVariable(SymbolRegistry.TypeCompleteNameSymbol).crossCons(((Sexp)(CachedCompounds.z1207307)).crossCons(((Flowable)(Compound.nil)))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.TypeCompleteNameSymbol).crossCons(env.lookupVariable(SymbolRegistry.UserTypesSymbol).crossCons(((Flowable)(Compound.nil))))), null, globals)))).forceAllSolutions();
            // If IsNull gives Globals.FALSE, a hash was found and the event is read from it.
            // Otherwise the external-type lookup gets the original, unreduced Type together with
            // the control and event names.
            if (object.ReferenceEquals(env.lookupVariable(SymbolRegistry.IsNullSymbol).apply(env.lookupVariable(SymbolRegistry.MhtUserControlEventsSymbol).crossCons(((Flowable)(Compound.nil))), null, globals).getHead(), Globals.FALSE)) {
                return this.ExecuteFallback(env, globals);
            }
            else {
                return env.lookupVariable(SymbolRegistry.GetUdeventUserControlParamsExternalTypeSymbol).apply(env.lookupVariable(SymbolRegistry.TypeSymbol).crossCons(env.lookupVariable(SymbolRegistry.UserControlNameSymbol).crossCons(env.lookupVariable(SymbolRegistry.EventNameTagSymbol).crossCons(((Flowable)(Compound.nil))))), null, globals);
            }
        }
        
        /// <summary>
        /// Looks up EventNameTagSymbol in the found hash and takes the first solution. If that is a
        /// FunTypeSymbol form with two arguments, its Params part is returned; otherwise the result
        /// is an empty segment.
        /// </summary>
        public Flowable ExecuteFallback(Environment env, Globals globals) {
            Sexp car_exp = MUtils.the_sexecuting(SymbolRegistry.GetSymbol, env.lookupVariable(SymbolRegistry.MhtUserControlEventsSymbol)).apply(env.lookupVariable(SymbolRegistry.EventNameTagSymbol).crossCons(((Flowable)(Compound.nil))), null, globals).getHead();
            Flowable cenv = null;
            Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // A match adjoins a frame that holds Type and Params, and that inner Type shadows the
            // caller's Type only inside this branch.
            if (!object.ReferenceEquals(((cenv = this.ParseFunctorArgs(car_exp, cframe, env, globals))), KStream.theEmptyStream)) {
                env = env.adjoin(((Frame)(cenv.getHead())));
                return env.lookupVariable(SymbolRegistry.ParamsSymbol);
            }
            // With no match an empty frame is adjoined, so SegmentSymbol resolves through the
            // unchanged bindings and is called with no arguments.
            cenv = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            env = env.adjoin(((Frame)(cenv.getHead())));
            return env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(((Compound)(Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// wfeFunctorCheckExpression gives null unless exp is a FunTypeSymbol form. A non-null
        /// result is cast to Compound, and its cdr holds the arguments.
        /// </summary>
        public Flowable ParseFunctorArgs(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!object.ReferenceEquals(((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.FunTypeSymbol))), null)) {
                return this.BuildPairFrame(((Compound)(exp)).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Exactly two items bind TypeSymbol and then ParamsSymbol onto cframe, so (T P) gives
        /// Params=P. One item or three items return the empty stream.
        /// </summary>
        public Flowable BuildPairFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp.Length() == 2)) {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.TypeSymbol, ((Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.ParamsSymbol, ((Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binder for id 2, with the same three bindings in the same order as BuildTripleFrame.
        /// </summary>
        public Flowable BindThreeOperands(Compound exp, Environment env, Globals globals) {
            Frame newFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp.Length() == 3)) {
                newFrame = newFrame.addBinding(new Binding(SymbolRegistry.TypeSymbol, ((Flowable)(exp.car))));
                exp = exp.cdr;
                newFrame = newFrame.addBinding(new Binding(SymbolRegistry.UserControlNameSymbol, ((Flowable)(exp.car))));
                exp = exp.cdr;
                newFrame = newFrame.addBinding(new Binding(SymbolRegistry.EventNameTagSymbol, ((Flowable)(exp.car))));
                exp = exp.cdr;
                return newFrame;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Body for id 2. It removes the control-array part from Type, finds that type's module in
        /// the symbol table, takes its last left side, and checks whether UserLibrariesSymbol
        /// includes it.
        /// </summary>
        public Flowable EvaluateCheckedTest(Environment env, Globals globals) {
            ((Sexp)(env.defineVariable(SymbolRegistry.TheTypeSymbol, env.lookupVariable(SymbolRegistry.RemoveControlArrayFromTypeSymbol).apply(env.lookupVariable(SymbolRegistry.TypeSymbol).crossCons(((Flowable)(Compound.nil))), null, globals)))).forceAllSolutions();
            // A FALSE from SegmentIncludes returns an empty segment without reading any event
            // arguments.
            if (object.ReferenceEquals(env.lookupVariable(SymbolRegistry.SegmentIncludesSymbol).apply(env.lookupVariable(SymbolRegistry.GetLastLeftSideSymbol).apply(MUtils.the_sexecuting(SymbolRegistry.GetModuleSymbol, env.lookupVariable(SymbolRegistry.SymbolTableSymbol)).apply(env.lookupVariable(SymbolRegistry.TheTypeSymbol).crossCons(((Flowable)(Compound.nil))), null, globals).crossCons(((Flowable)(Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.UserLibrariesSymbol).crossCons(((Flowable)(Compound.nil)))), null, globals).getHead(), Globals.FALSE)) {
                return env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(((Compound)(Compound.nil)), null, globals);
            }
            // Only types whose module passed the library check get here.
            return this.ReturnFalseOrValue(env, globals);
        }
        
        /// <summary>
        /// Fetches the event arguments for Type and EventNameTag, given CurrentEventArgsSymbol. A
        /// null result becomes an empty segment; any other result is returned unchanged.
        /// </summary>
        public Flowable ReturnFalseOrValue(Environment env, Globals globals) {
            ((Sexp)(env.defineVariable(SymbolRegistry.RetArgsSymbol, env.lookupVariable(SymbolRegistry.GetEventArgsForEventSymbol).apply(env.lookupVariable(SymbolRegistry.TypeSymbol).crossCons(env.lookupVariable(SymbolRegistry.EventNameTagSymbol).crossCons(env.lookupVariable(SymbolRegistry.CurrentEventArgsSymbol).crossCons(((Flowable)(Compound.nil))))), null, globals)))).forceAllSolutions();
            // Any head other than Globals.FALSE counts as null here.
            if (!object.ReferenceEquals(env.lookupVariable(SymbolRegistry.IsNullSymbol).apply(env.lookupVariable(SymbolRegistry.RetArgsSymbol).crossCons(((Flowable)(Compound.nil))), null, globals).getHead(), Globals.FALSE)) {
                return env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(((Compound)(Compound.nil)), null, globals);
            }
            return env.lookupVariable(SymbolRegistry.RetArgsSymbol);
        }
        
        /// <summary>
        /// Binder for id 0. A non-empty list whose cdr is nil binds UserControlNameSymbol. The
        /// empty list, or a list of two or more items, gives the empty stream. The cdr test stands
        /// in for a Length call.
        /// </summary>
        public Flowable BuildSingleFrame(Compound exp, Environment env, Globals globals) {
            Frame newFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!object.ReferenceEquals(exp, Compound.nil) && object.ReferenceEquals(exp.cdr, Compound.nil)) {
                newFrame = newFrame.addBinding(new Binding(SymbolRegistry.UserControlNameSymbol, ((Flowable)(exp.car))));
                return newFrame;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Body for id 0. It stores the control's event segment in UcEventSegmentSymbol in this
        /// env, and the id 1 closures made later read it from that same env.
        /// </summary>
        public Flowable EvaluateUnaryTest(Environment env, Globals globals) {
            ((Sexp)(env.defineVariable(SymbolRegistry.UcEventSegmentSymbol, env.lookupVariable(SymbolRegistry.GetUdeventUserControlSymbol).apply(env.lookupVariable(SymbolRegistry.UserControlNameSymbol).crossCons(((Flowable)(Compound.nil))), null, globals)))).forceAllSolutions();
            // A non-empty segment, where IsEmptySegment gives FALSE, goes on to the branch; an
            // empty one returns an empty segment.
            if (object.ReferenceEquals(env.lookupVariable(SymbolRegistry.IsEmptySegmentSymbol).apply(env.lookupVariable(SymbolRegistry.UcEventSegmentSymbol).crossCons(((Flowable)(Compound.nil))), null, globals).getHead(), Globals.FALSE)) {
                return this.EvaluateUnaryBranch(env, globals);
            }
            return env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(((Compound)(Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Stores the segment length. SegmentIterate is then called with three arguments: a new id
        /// 1 closure, the cached constant m206686 and that length. The closure captures this env,
        /// so it can see UcEventSegmentSymbol and UserControlNameSymbol.
        /// </summary>
        public Flowable EvaluateUnaryBranch(Environment env, Globals globals) {
            ((Sexp)(env.defineVariable(SymbolRegistry.SegmentLengthUcSymbol, env.lookupVariable(SymbolRegistry.SegmentLengthSymbol).apply(env.lookupVariable(SymbolRegistry.UcEventSegmentSymbol).crossCons(((Flowable)(Compound.nil))), null, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolRegistry.SegmentResultSymbol, env.lookupVariable(SymbolRegistry.SegmentIterateSymbol).apply(new ClosureDispatcher(1, env, globals).crossCons(CachedCompounds.m206686.crossCons(env.lookupVariable(SymbolRegistry.SegmentLengthUcSymbol).crossCons(((Flowable)(Compound.nil))))), null, globals)))).forceAllSolutions();
            // Runs SegmentMinus on the result and a segment built from one empty list, the value
            // EvaluateSequenceStep returns for an event that is not an Epair. The difference is
            // stored back in SegmentResultSymbol, and setVariable's return value is returned. The
            // argument list (nil) is built once and then cached in CachedCompounds.z1206551.
            return env.setVariable(SymbolRegistry.SegmentResultSymbol, env.lookupVariable(SymbolRegistry.SegmentMinusSymbol).apply(env.lookupVariable(SymbolRegistry.SegmentResultSymbol).crossCons(env.lookupVariable(SymbolRegistry.SegmentSymbol).apply((CachedCompounds.z1206551 != null ? CachedCompounds.z1206551 : (CachedCompounds.z1206551 = new Compound(((Sexp)(Compound.nil)), ((Compound)(Compound.nil))))), null, globals).crossCons(((Flowable)(Compound.nil)))), null, globals));
        }
        
        /// <summary>
        /// Binder for id 1: a list of exactly one item binds IndexTagSymbol to the value the caller
        /// passes.
        /// </summary>
        public Flowable BindSingleOperand(Compound exp, Environment env, Globals globals) {
            Frame newFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!object.ReferenceEquals(exp, Compound.nil) && object.ReferenceEquals(exp.cdr, Compound.nil)) {
                newFrame = newFrame.addBinding(new Binding(SymbolRegistry.IndexTagSymbol, ((Flowable)(exp.car))));
                return newFrame;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Entry point of id 1's body; it only delegates.
        /// </summary>
        public Flowable RunInitialization(Environment env, Globals globals) {
            return this.DefineSequenceEntry(env, globals);
        }
        
        /// <summary>
        /// Subtracts m206686, the same constant passed to SegmentIterate in EvaluateUnaryBranch,
        /// from IndexTag. It then calls SegmentRef on that value and UcEventSegmentSymbol, which
        /// must already be defined in the captured env.
        /// </summary>
        public Flowable DefineSequenceEntry(Environment env, Globals globals) {
            ((Sexp)(env.defineVariable(SymbolRegistry.CurrentEventSymbol, env.lookupVariable(SymbolRegistry.SegmentRefSymbol).apply(env.lookupVariable(SymbolRegistry.MinusSymbol).apply(env.lookupVariable(SymbolRegistry.IndexTagSymbol).crossCons(CachedCompounds.m206686.crossCons(((Flowable)(Compound.nil)))), null, globals).crossCons(((Flowable)(env.lookupVariable(SymbolRegistry.UcEventSegmentSymbol).crossCons(((Flowable)(Compound.nil)))))), null, globals)))).forceAllSolutions();
            // The step reads CurrentEventSymbol, so it must come after the definition above.
            return this.EvaluateSequenceStep(env, globals);
        }
        
        /// <summary>
        /// Splits the current event into an Epair of name and parameter segment, then builds a new
        /// Epair whose second part depends on whether there are parameters.
        /// </summary>
        public Flowable EvaluateSequenceStep(Environment env, Globals globals) {
            // Only the first value of CurrentEventSymbol is matched.
            Sexp exp = env.lookupVariable(SymbolRegistry.CurrentEventSymbol).getHead();
            Flowable cenv = null;
            Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!object.ReferenceEquals(((cenv = this.MatchSequenceFrame(exp, cframe, env, globals))), KStream.theEmptyStream)) {
                env = env.adjoin(((Frame)(cenv.getHead())));
                // If the parameter segment is not empty, the second part is the control name, a
                // cached string, the event name and another cached string appended in that order.
                // If it is empty, the second part is the cached value m207356.
                return env.lookupVariable(SymbolRegistry.EpairSymbol).apply(env.lookupVariable(SymbolRegistry.EventNameSymbol).crossCons((object.ReferenceEquals(env.lookupVariable(SymbolRegistry.IsEmptySegmentSymbol).apply(env.lookupVariable(SymbolRegistry.ParamsSegmentSymbol).crossCons(((Flowable)(Compound.nil))), null, globals).getHead(), Globals.FALSE) ? env.lookupVariable(SymbolRegistry.StringAppendSymbol).apply(env.lookupVariable(SymbolRegistry.UserControlNameSymbol).crossCons(CachedCompounds.m206644.crossCons(env.lookupVariable(SymbolRegistry.EventNameSymbol).crossCons(CachedCompounds.z1207355.crossCons(((Flowable)(Compound.nil)))))), null, globals) : CachedCompounds.m207356).crossCons(((Flowable)(Compound.nil)))), null, globals);
            }
            cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // An event that is not a two-item Epair gives the empty list, the value
            // EvaluateUnaryBranch later subtracts.
            return Compound.nil;
        }
        
        /// <summary>
        /// Accepts only an EpairSymbol form and passes its argument list to BindTwoOperands.
        /// </summary>
        public Flowable MatchSequenceFrame(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!object.ReferenceEquals(((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.EpairSymbol))), null)) {
                return this.BindTwoOperands(((Compound)(exp)).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Exactly two items bind EventNameSymbol and then ParamsSegmentSymbol, so (Click S) gives
        /// EventName=Click and ParamsSegment=S. Any other length returns the empty stream.
        /// </summary>
        public Flowable BindTwoOperands(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp.Length() == 2)) {
                cframe = cframe.addBinding(new Binding(SymbolRegistry.EventNameSymbol, ((Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolRegistry.ParamsSegmentSymbol, ((Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
    }
}
