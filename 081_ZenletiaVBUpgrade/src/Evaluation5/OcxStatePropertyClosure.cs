/*
 * Implements four closure bodies, chosen by closureid, that walk lists of property compounds
 * headed by MigrationSymbols.VbPropKeyword and record each key/value pair through
 * Utils.SaveOcxStateProp. Each body pattern-matches its arguments into frames of bindings (Key,
 * Val, Rest, SegRest) and extends the closure's environment with a matching frame. It then saves
 * the pair and hands the remaining segment to whatever StoreOcxStateProps2 resolves to in that
 * environment. A failed match is KStream.theEmptyStream, and later steps are chained with flatmap
 * through GenericInternalFunction continuations whose integer labels are dispatched back into
 * call. Body 3 instead clears the stored properties with Utils.ResetOcxStateProps before passing
 * its single argument on.
 */
using System;
using System.Runtime.CompilerServices;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.kni;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.utils;
using MigrationSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot4_mtq.MigrationSymbols;

namespace Zenletia.VBUpgrade.Evaluation5
{
    [System.Serializable]
    public class OcxStatePropertyClosure : ClosureAtom
    {
        /// <summary>
        /// Selects the body that apply runs: 3 resets and forwards, 2 handles boolean values, 1
        /// numeric values and 0 string values; getcopy carries it over to the copy.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The globals argument is not used; only the id and the captured environment, which is
        /// passed to the base, are kept.
        /// </summary>
        public OcxStatePropertyClosure(int cid, Environment env, Globals globals) : 
                base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// Succeeds only when exp is a list of exactly one element, returning a fresh frame that
        /// binds Props to that element. A list of zero elements, or of two or more, yields the
        /// empty stream, which apply treats as no match.
        /// </summary>
        public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
        
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(MigrationSymbols.Props, (Flowable)exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Runs after BindSingleArgument's frame has been adjoined. The reset is forced first, so
        /// stored properties are cleared before StoreOcxStateProps2 receives the one-element list
        /// (Props).
        /// </summary>
        public Flowable ApplyCollectedSolutions(Environment env, Globals globals)
        {
            this.ResetStateProperties(env, globals).forceAllSolutions();
            return env.lookupVariable(MigrationSymbols.StoreOcxStateProps2).apply(env.lookupVariable(MigrationSymbols.Props).crossCons(Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Its effect is the side effect of clearing the state held by Utils; the Compound.nil it
        /// returns carries no information.
        /// </summary>
        public Flowable ResetStateProperties(Environment env, Globals globals)
        {
            Utils.ResetOcxStateProps();
            return Compound.nil;
        }
        
        /// <summary>
        /// Entry matcher for body 2: it accepts exactly one argument, which BindSegmentValue then
        /// requires to be a SegmentAtom, and it starts from an empty frame.
        /// </summary>
        public Flowable BindFirstSegment(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
        
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return this.BindSegmentValue(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Unwraps a SegmentAtom into its list of items; any other kind of argument fails the
        /// match.
        /// </summary>
        public Flowable BindSegmentValue(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is SegmentAtom) {
                return this.BindSegmentTail(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Matches the first segment item as a property compound, and for each frame that match
        /// yields, continuation label 8 binds SegRest to the items after it. An empty segment
        /// yields the empty stream, which apply then resolves through its fallback on exp.
        /// </summary>
        public Flowable BindSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil) {
                // For a segment [P1, P2, P3], exp.car is P1 and the captured exp.cdr [P2, P3]
                // becomes SegRest.
                return this.BindFunctorTail(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 8, new object[] {
                                exp.cdr,
                                env,
                                globals}));
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Passes exp twice; AddSegmentBinding ignores iseg.
        /// </summary>
        public Flowable BindSegmentAtom(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return AddSegmentBinding(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Wraps the remaining items in a new SegmentAtom and returns the frame from addBinding,
        /// which is also the single-frame result of this match step.
        /// </summary>
        public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(MigrationSymbols.SegRest, (Flowable)new SegmentAtom(exp, Compound.nil)));
        }
        
        /// <summary>
        /// wfeFunctorCheckExpression returns null unless exp is a compound headed by VbPropKeyword.
        /// On success, its cdr, which holds the property's items after the head, is matched next.
        /// </summary>
        public Flowable BindFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.VbPropKeyword)) != null) {
                return this.BindTailItems(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Requires at least two items: the first is bound as Key and the second as Val, and fewer
        /// items yield the empty stream. The frame is kept only if IsBoolean accepts Val, and label
        /// 7 then binds any further items as Rest, so extra items do not fail the match. Example:
        /// items (k v x) give Key=k, Val=v, Rest=[x].
        /// </summary>
        public Flowable BindTailItems(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(MigrationSymbols.Key, (Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            if (exp != Compound.nil)
            {
                return this.ContinueMatchResult(this.BindHeadValue(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 7, new object[] {
                            exp.cdr,
                            env,
                            globals}));
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable BindSegmentFromCompound(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.AddTailSegmentBinding(exp, exp, cframe, env, globals);
        }
        
        public Flowable AddTailSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(MigrationSymbols.Rest, (Flowable)new SegmentAtom(exp, Compound.nil)));
        }
        
        /// <summary>
        /// Filters a candidate frame through SolveRemainingGoals, run in env extended with that
        /// frame. An empty goal result fails. A singleton result returns the original frame unless
        /// it is Globals.FALSE. A stream with several results is flatmapped through label 6, which
        /// keeps the frame once for each result that is not FALSE.
        /// </summary>
        public Flowable ContinueMatchResult(Flowable matchresult, Environment env, Globals globals)
        {
            if (ReferenceEquals(matchresult, KStream.theEmptyStream))
            {
                return KStream.theEmptyStream;
            }
            Flowable result = this.SolveRemainingGoals(env.adjoin((Frame)matchresult), globals);
            if (ReferenceEquals(result, KStream.theEmptyStream))
            {
                result = KStream.theEmptyStream;
            }
            else if (result.isSingletonStream())
            {
                if (!ReferenceEquals(result, Globals.FALSE))
                {
                    result = matchresult;
                }
                else
                {
                    result = KStream.theEmptyStream;
                }
            }
            else
            {
                result = result.flatmap(new GenericInternalFunction(this, 6, new object[] {
                        matchresult}));
            }
            return result;
        }
        
        /// <summary>
        /// Looks up IsBoolean in the adjoined environment and applies it to the one-element list
        /// (Val); its result is the truth test used by ContinueMatchResult.
        /// </summary>
        public Flowable SolveRemainingGoals(Environment env, Globals globals)
        {
           return env.lookupVariable(MigrationSymbols.IsBoolean).apply(env.lookupVariable(MigrationSymbols.Val).crossCons(Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Binds Val without checking it; the value test runs afterwards in ContinueMatchResult.
        /// </summary>
        public Flowable BindHeadValue(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
           cframe = cframe.addBinding(new Binding(MigrationSymbols.Val, (Flowable)exp));
           return cframe;
        }
        
        /// <summary>
        /// The save is forced before the call, so the current property is stored before
        /// StoreOcxStateProps2 receives SegRest, the items that follow it in the segment.
        /// </summary>
        public Flowable ApplyLinkedSolutions(Environment env, Globals globals)
        {
            this.SaveConditionalStateProperty(env, globals).forceAllSolutions();
            return env.lookupVariable(MigrationSymbols.StoreOcxStateProps2).apply(env.lookupVariable(MigrationSymbols.SegRest).crossCons(Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Stores the boolean as text. A Val whose head is not Globals.FALSE maps to
        /// SExpressionAtoms.TrueText, otherwise to FalseText, and the text is unwrapped to a string
        /// and stored under the unwrapped Key.
        /// </summary>
        public Flowable SaveConditionalStateProperty(Environment env, Globals globals)
        {
            string key = ImportUtils.unWrapAsString(env.lookupVariable(MigrationSymbols.Key));
            Flowable ocxStateProp;
            if((env.lookupVariable(MigrationSymbols.Val)).getHead() != Globals.FALSE){
                ocxStateProp = SExpressionAtoms.TrueText;
            }
            else{
                ocxStateProp = SExpressionAtoms.FalseText;
            }
            Utils.SaveOcxStateProp(key, ImportUtils.unWrapAsString(ocxStateProp));
            return Compound.nil;
        }
        
        /// <summary>
        /// Body 1 matcher: it has the same shape as body 2 (one SegmentAtom argument whose first
        /// item is a VbPropKeyword compound with at least a key and a value) but tests the value
        /// with IsNumber. Continuation labels 4, 3 and 2 play the roles of 8, 7 and 6.
        /// </summary>
        public Flowable BindFirstRestrictedSegment(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
        
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return this.BindRestrictedSegment(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable BindRestrictedSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is SegmentAtom) {
                return this.BindRestrictedTail(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable BindRestrictedTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil) {
                return this.BindRestrictedFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, new object[] {
                                exp.cdr,
                                env,
                                globals}));
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable BindRestrictedCompound(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.AddRestrictedSegmentBinding(exp, exp, cframe, env, globals);
        }
        
        public Flowable AddRestrictedSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(MigrationSymbols.SegRest, (Flowable)new SegmentAtom(exp, Compound.nil)));
        }
        
        public Flowable BindRestrictedFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.VbPropKeyword)) != null) {
                return this.BindRestrictedItems(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable BindRestrictedItems(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(MigrationSymbols.Key, (Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            if (exp != Compound.nil)
            {
                return this.ContinueRestrictedMatch(this.BindRestrictedHead(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 3, new object[] {
                            exp.cdr,
                            env,
                            globals}));
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable BindRestrictedSegmentFrom(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return AddRestrictedTailBinding(exp, exp, cframe, env, globals);
        }
        
        public Flowable AddRestrictedTailBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(MigrationSymbols.Rest, (Flowable)new SegmentAtom(exp, Compound.nil)));
        }
        
        /// <summary>
        /// Applies the same filtering rule as ContinueMatchResult, but its goals come from
        /// SolveRestrictedGoals, and streams with several results go through label 2.
        /// </summary>
        public Flowable ContinueRestrictedMatch(Flowable matchresult, Environment env, Globals globals)
        {
            if (ReferenceEquals(matchresult, KStream.theEmptyStream))
            {
                return KStream.theEmptyStream;
            }
            Flowable result = this.SolveRestrictedGoals(env.adjoin((Frame)matchresult), globals);
            if (ReferenceEquals(result, KStream.theEmptyStream))
            {
                result = KStream.theEmptyStream;
            }
            else if (result.isSingletonStream())
            {
                if (!ReferenceEquals(result, Globals.FALSE))
                {
                    result = matchresult;
                }
                else
                {
                    result = KStream.theEmptyStream;
                }
            }
            else
            {
                result = result.flatmap(new GenericInternalFunction(this, 2, new object[] {
                        matchresult}));
            }
            return result;
        }
        
        /// <summary>
        /// Applies IsNumber to (Val) to decide whether this property counts as numeric.
        /// </summary>
        public Flowable SolveRestrictedGoals(Environment env, Globals globals)
        {
           return env.lookupVariable(MigrationSymbols.IsNumber).apply(env.lookupVariable(MigrationSymbols.Val).crossCons(Compound.nil), null, globals);
        }
        
        public Flowable BindRestrictedHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
           cframe = cframe.addBinding(new Binding(MigrationSymbols.Val, (Flowable)exp));
           return cframe;
        }
        
        /// <summary>
        /// Keeps the same order as ApplyLinkedSolutions: the save is forced first, and then SegRest
        /// is forwarded.
        /// </summary>
        public Flowable ApplyRestrictedSolutions(Environment env, Globals globals)
        {
            this.SavePropertyFromGoal(env, globals).forceAllSolutions();
            return env.lookupVariable(MigrationSymbols.StoreOcxStateProps2).apply(env.lookupVariable(MigrationSymbols.SegRest).crossCons(Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Converts the value with NumberToString, looked up in the environment and applied to
        /// (Val), then stores that result, unwrapped to a string, under Key.
        /// </summary>
        public Flowable SavePropertyFromGoal(Environment env, Globals globals)
        {
            Utils.SaveOcxStateProp(ImportUtils.unWrapAsString(env.lookupVariable(MigrationSymbols.Key)), ImportUtils.unWrapAsString(env.lookupVariable(MigrationSymbols.NumberToString).apply(env.lookupVariable(MigrationSymbols.Val).crossCons(Compound.nil), null, globals)));
            return Compound.nil;
        }
        
        /// <summary>
        /// Body 0 matcher: it walks the segment the same way, but the value test is a type check
        /// done inside BindSimpleItems without goal solving, and label 0 is the continuation that
        /// binds SegRest.
        /// </summary>
        public Flowable BindFirstSimpleSegment(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
        
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return this.BindSimpleSegment(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable BindSimpleSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp is SegmentAtom) {
                return this.BindSimpleTail(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable BindSimpleTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil) {
                return this.BindSimpleFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] {
                                exp.cdr,
                                env,
                                globals}));
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable BindSimpleCompound(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.AddSimpleSegmentBinding(exp, exp, cframe, env, globals);
        }
        
        public Flowable AddSimpleSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(MigrationSymbols.SegRest, (Flowable)new SegmentAtom(exp, Compound.nil)));
        }
        
        public Flowable BindSimpleFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.VbPropKeyword)) != null) {
                return this.BindSimpleItems(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Binds Key to the first item, and Val to the second only if AMHelper.isType says it has
        /// MigrationSymbols.StringType. Rest then holds the items after those two and may be empty.
        /// Fewer than two items, or a value that is not a string, give the empty stream. It returns
        /// a single frame rather than a filtered stream.
        /// </summary>
        public Flowable BindSimpleItems(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(MigrationSymbols.Key, (Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            if (exp != Compound.nil)
            {
                if (AMHelper.isType(MigrationSymbols.StringType, exp.car, env, globals))
                {
                    cframe = cframe.addBinding(new Binding(MigrationSymbols.Val, (Flowable)exp.car));
                }
                else
                {
                    return KStream.theEmptyStream;
                }
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return this.AddSimpleTailBinding(exp, exp, cframe, env, globals);
        }
        
        public Flowable AddSimpleTailBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(MigrationSymbols.Rest, (Flowable)new SegmentAtom(exp, Compound.nil)));
        }
        
        /// <summary>
        /// Saves the string pair first, then passes SegRest to StoreOcxStateProps2.
        /// </summary>
        public Flowable SolveSimpleGoals(Environment env, Globals globals)
        {
            this.SaveSimpleStateProperty(env, globals).forceAllSolutions();
            return env.lookupVariable(MigrationSymbols.StoreOcxStateProps2).apply(env.lookupVariable(MigrationSymbols.SegRest).crossCons(Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Stores Val as its unwrapped string with no conversion, because the match has already
        /// checked its type.
        /// </summary>
        public Flowable SaveSimpleStateProperty(Environment env, Globals globals)
        {
            Utils.SaveOcxStateProp(ImportUtils.unWrapAsString(env.lookupVariable(MigrationSymbols.Key)), ImportUtils.unWrapAsString(env.lookupVariable(MigrationSymbols.Val)));
            return Compound.nil;
        }
        
        /// <summary>
        /// Continuation dispatcher: each GenericInternalFunction built with (this, label, state)
        /// comes back here, with arg as the item being flatmapped. Labels 0, 4 and 8 bind SegRest,
        /// labels 3 and 7 bind Rest, labels 2 and 6 filter by a predicate result, and labels 1, 5
        /// and 9 run the save step for bodies 0, 1 and 2. The layout of state depends on the label:
        /// (tail, env, globals) for binding labels, (frame) for filters and (globals) for save
        /// labels.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                // Save labels use the closure's own env rather than one taken from state,
                // adjoining the head of arg as the frame; the result is written to
                // InternalFunction.addjoinresult before it is used.
                case 9:
                    InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                    result = this.ApplyLinkedSolutions(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 8:
                    result = this.BindSegmentAtom((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 7:
                    result = this.BindSegmentFromCompound((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                // Here arg is one result of the predicate: anything but Globals.FALSE yields the
                // frame captured in state[0], while FALSE fails that branch.
                case 6:
                    if (!ReferenceEquals(arg, Globals.FALSE))
                    {
                        result = (Flowable)state[0];
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                    break;
                case 5:
                    InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                    result = this.ApplyRestrictedSolutions(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 4:
                    result = this.BindRestrictedCompound((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 3:
                    result = this.BindRestrictedSegmentFrom((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 2:
                    if (!ReferenceEquals(arg, Globals.FALSE))
                    {
                        result = (Flowable)state[0];
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                    break;
                case 1:
                    InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                    result = this.SolveSimpleGoals(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 0:
                    result = this.BindSimpleCompound((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
            }
            return result;
        }
        
        /// <summary>
        /// Here exp acts as a mode marker rather than as data. When it is
        /// MigrationSymbols.CallXOperator, save steps are flatmapped lazily over every matching
        /// frame; otherwise only the first frame (getHead) is used and saved at once.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable returnValue = null;
            Flowable closureresult = null;
            
            switch (this.closureid)
            {
                // On success, body 3 does not examine exp; it resets and forwards in either mode.
                case 3:
                    closureresult = this.BindSingleArgument(args, env, globals);
                    
                    if(!ReferenceEquals(closureresult, KStream.theEmptyStream)){
                        returnValue = this.ApplyCollectedSolutions(env.adjoin((Frame)closureresult.getHead()), globals);
                    }
                    break;
                case 2:
                    closureresult = this.BindFirstSegment(args, env, globals);
                    
                    if(!ReferenceEquals(closureresult, KStream.theEmptyStream)){
                        // This path is eager and uses only the first matching frame.
                        if(!ReferenceEquals(exp,MigrationSymbols.CallXOperator)){
                            returnValue = this.ApplyLinkedSolutions(env.adjoin((Frame)closureresult.getHead()), globals);
                        }
                        else{
                            // Label 9 runs ApplyLinkedSolutions for each frame as the stream is
                            // consumed.
                            returnValue = closureresult.flatmap(new GenericInternalFunction(this, 9, new object[] {
                                globals
                            })
                            );
                        }
                    }
                    break;
                case 1:
                    closureresult = this.BindFirstRestrictedSegment(args, env, globals);
                    
                    if(!ReferenceEquals(closureresult, KStream.theEmptyStream)){
                        if(!ReferenceEquals(exp,MigrationSymbols.CallXOperator)){
                            returnValue = this.ApplyRestrictedSolutions(env.adjoin((Frame)closureresult.getHead()), globals);
                        }
                        else{
                            returnValue = closureresult.flatmap(new GenericInternalFunction(this, 5, new object[] {
                                globals
                            })
                            );
                        }
                    }
                    break;
                case 0:
                    closureresult = this.BindFirstSimpleSegment(args, env, globals);
                    
                    if(!ReferenceEquals(closureresult, KStream.theEmptyStream)){
                        if(!ReferenceEquals(exp,MigrationSymbols.CallXOperator)){
                            returnValue = this.SolveSimpleGoals(env.adjoin((Frame)closureresult.getHead()), globals);
                        }
                        else{
                            returnValue = closureresult.flatmap(new GenericInternalFunction(this, 1, new object[] {
                                globals
                            })
                            );
                        }
                    }
                    break;
            }
            // Fallback when the body's match failed: CallXOperator gives the empty stream, a
            // SymbolAtom exp is returned as the result itself, and any other exp raises
            // OutOfTheLanguageException. For a closureid outside 0 to 3, closureresult stays null,
            // so this block is skipped and null is returned.
            if (ReferenceEquals(closureresult, KStream.theEmptyStream))
            {
                if (ReferenceEquals(exp, MigrationSymbols.CallXOperator))
                {
                    returnValue = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    returnValue = exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return returnValue;
        }
        
        /// <summary>
        /// Copies the id and binds the copy to env; passing null for globals has no effect, since
        /// the constructor ignores that argument.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new OcxStatePropertyClosure(closureid, env, null);
        }
        
    }
    
    
}
