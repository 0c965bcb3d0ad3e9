/*
 * Implements four pattern-matched rules as one closure type, with closureid choosing the rule:
 * sorting a property list, comparing two property entries, collecting the event handlers for a
 * control from a segment of statements, and a no-handler rule that yields an empty segment. Each
 * apply call first matches its arguments into a fresh frame, then evaluates the rule body in the
 * captured environment adjoined with that frame. Nested pattern checks are chained with flatmap
 * over streams of frames. Each continuation is a GenericInternalFunction or GenericPromise
 * carrying a label and a state array, and call later routes it back to the matching method. The
 * sort rule builds its comparator as another instance of this type with closureid 1.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_uif_jojujbmj_f_nfuipe_mtq
{
    /// <summary>
    /// The rule that runs depends only on closureid, and every rule body is evaluated in the env
    /// field inherited from ClosureAtom.
    /// </summary>
    [System.Serializable]
    public class RuleClosure2 : ClosureAtom
    {
        /// <summary>
        /// Matches the arguments of the event-handler rule (closureid 3). The first argument is
        /// bound to ControlName, and exactly one more argument must follow, which must be a
        /// SegmentAtom. Returns the stream of frames from scanning that segment, or the empty
        /// stream when there are no arguments or the count is not two.
        /// </summary>
        public Flowable MatchEventHandlersArgs(Compound exp,Environment env,Globals globals)
        {
            // Starts from the empty frame so only this rule's pattern variables are bound.
            Frame aframe = PairFrame.nil;
            if (exp != Compound.nil)
            {
                aframe = aframe.addBinding(new Binding(SymbolCatalog.ControlName, (Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            // Requires exactly one remaining argument, so three or more arguments fail the match.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return MatchEventsSegment(exp.car,aframe,env,globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts only a SegmentAtom and scans its element list; any other value gives no match.
        /// </summary>
        public Flowable MatchEventsSegment(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            if (exp is SegmentAtom)
            {
                return MatchEventsList(((SegmentAtom)exp).segmentValue(),cframe,env,globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Starts the scan with the list position and the segment start equal, so the S1 segment
        /// initially starts and ends at the same place.
        /// </summary>
        public Flowable MatchEventsList(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            return MatchEventsFrom(exp,exp,cframe,env,globals);
        }
        /// <summary>
        /// Finds elements that match the handler pattern, binding S1 to the part of the list from
        /// iseg up to the element and S2 to what follows it. Example: for elements a, h, b where
        /// only h matches, a is rejected and S1 is stretched past it, so at h S1 covers a,
        /// EvHandler is h and S2 covers b. Later matches come lazily from the promise.
        /// </summary>
        public Flowable MatchEventsFrom(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
        {
            // Keeps the frame without S1 so the continuation for later positions can bind a fresh
            // segment of its own.
            Frame Oframe = cframe;
            Flowable matchresult = null;
            // One SegmentAtom object is bound in the frame and moved forward with setEnd, so S1
            // follows the current position without rebuilding the frame.
            SegmentAtom SegmentAtom_ = new SegmentAtom(iseg,exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.S1,(Flowable)SegmentAtom_));
            while (exp != Compound.nil)
            {
                // The first position that yields at least one frame ends the loop.
                if ((matchresult = MatchHandlerAndRest(exp,cframe,env,globals)) != KStream.theEmptyStream)
                {
                    // Interleaves the frames at this position with a label 7 promise that resumes
                    // the scan after exp. Further matching handlers are offered only when the
                    // stream is read that far.
                    return matchresult.interleave(new GenericPromise(this,7,new object [] {exp,iseg,Oframe,env,globals}));
                }
                exp = exp.cdr;
                // Extends S1 over the element just rejected. This mutation happens before any
                // frame holding the segment is returned.
                SegmentAtom_.setEnd(exp);
            }
            // Here exp is nil, so this call yields the empty stream: no element in the list
            // matched.
            return MatchHandlerAndRest(exp,cframe,env,globals);
        }
        /// <summary>
        /// Matches the current element as a handler and, for each resulting frame, binds S2 to the
        /// rest of the list through the label 6 continuation. An empty list yields no frames.
        /// </summary>
        public Flowable MatchHandlerAndRest(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if (exp != Compound.nil)
            {
                return MatchHandler(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,6,new object [] {exp.cdr,env,globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds S2 to the segment running from exp to the end of the list and returns the extended
        /// frame as the single result.
        /// </summary>
        public Flowable MatchRestSegment(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            return BindRestSegment(exp,exp,cframe,env,globals);
        }
        public Flowable BindRestSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.S2,(Flowable)new SegmentAtom(exp,Compound.nil)));
        }
        /// <summary>
        /// Matches one statement against the handler shape (PlusAssign (Dot (Dot (This) (Id name))
        /// keyword) value). For each frame, the whole statement is then recorded as EvHandler
        /// through label 5.
        /// </summary>
        public Flowable MatchHandler(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            Flowable frameresult = null;
            frameresult = MatchPlusAssign(exp,cframe,env,globals);
            return frameresult.flatmap(new GenericInternalFunction(this,5,new object [] {exp,env,globals}));
        }
        /// <summary>
        /// Binds the complete matched statement, not just its right-hand side, so
        /// CollectEventHandlers can emit it unchanged.
        /// </summary>
        public Flowable BindHandler(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolCatalog.EvHandler,(Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Checks that the expression is a PlusAssign form and matches its arguments; a null from
        /// wfeFunctorCheckExpression means another functor.
        /// </summary>
        public Flowable MatchPlusAssign(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)SymbolCatalog.PlusAssign)) != null)
            {
                return MatchPlusAssignArgs(((Compound)exp).cdr,cframe,env,globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The first argument must be an event access, and the label 4 continuation then requires
        /// exactly one further argument.
        /// </summary>
        public Flowable MatchPlusAssignArgs(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if (exp != Compound.nil)
            {
                return MatchEventAccess(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,4,new object [] {exp.cdr,env,globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts exactly one remaining argument of any shape without binding it, and returns the
        /// frame itself as the single result.
        /// </summary>
        public Flowable MatchPlusAssignTail(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// An event access is a Dot form whose first argument is the control access and whose
        /// second is bound as EventKeyword.
        /// </summary>
        public Flowable MatchEventAccess(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)SymbolCatalog.Dot)) != null)
            {
                return MatchEventAccessArgs(((Compound)exp).cdr,cframe,env,globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches the control access, then the label 3 continuation binds the event keyword.
        /// </summary>
        public Flowable MatchEventAccessArgs(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if (exp != Compound.nil)
            {
                return MatchControlAccess(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,3,new object [] {exp.cdr,env,globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds the last Dot argument to EventKeyword. A Dot form with other than two arguments
        /// fails here.
        /// </summary>
        public Flowable MatchEventKeyword(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.EventKeyword,(Flowable)exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// A control access is a Dot form whose first argument is a This form and whose only other
        /// argument is an Id form.
        /// </summary>
        public Flowable MatchControlAccess(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)SymbolCatalog.Dot)) != null)
            {
                return MatchControlAccessArgs(((Compound)exp).cdr,cframe,env,globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches the This form first, then the label 2 continuation checks the control
        /// identifier.
        /// </summary>
        public Flowable MatchControlAccessArgs(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if (exp != Compound.nil)
            {
                return MatchThis(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,2,new object [] {exp.cdr,env,globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires exactly one argument after the This form and hands it to MatchControlId.
        /// </summary>
        public Flowable MatchControlIdTail(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return MatchControlId(exp.car,cframe,env,globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Checks for an Id form and compares its argument against the control name.
        /// </summary>
        public Flowable MatchControlId(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)SymbolCatalog.Id)) != null)
            {
                return MatchControlIdArgs(((Compound)exp).cdr,cframe,env,globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchControlIdArgs(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            // Succeeds only for exactly one Id argument that is equalp to the ControlName value.
            // That binding is already in the frame because the scan starts from the frame built by
            // MatchEventHandlersArgs. Statements about other controls therefore fail here.
            if (exp != Compound.nil && exp.cdr == Compound.nil && cframe.getBinding(SymbolCatalog.ControlName).firstValue().equalp(exp.car))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches a This form; MatchThisArgs rejects This with any argument.
        /// </summary>
        public Flowable MatchThis(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)SymbolCatalog.This)) != null)
            {
                return MatchThisArgs(((Compound)exp).cdr,cframe,env,globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchThisArgs(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body of the event-handler rule, evaluated with one match frame adjoined. S1 and S2 are
        /// appended into a new segment, which drops the matched statement from the list. That
        /// segment and ControlName are passed to GetEventsForThisControl. Segment is then applied
        /// to EvHandler followed by that result. Example: for a, h, b with h matched,
        /// GetEventsForThisControl receives a segment of a and b.
        /// </summary>
        public Flowable CollectEventHandlers(Environment env,Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.EvHandler).crossCons(env.lookupVariable(SymbolCatalog.GetEventsForThisControl).apply(env.lookupVariable(SymbolCatalog.ControlName).crossCons(env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.S1).crossAppend(env.lookupVariable(SymbolCatalog.S2).crossAppend(Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals).crossAppend(Compound.nil)),(Flowable)null,globals);
        }
        /// <summary>
        /// Matches the arguments of the no-handler rule (closureid 2): exactly two arguments, bound
        /// to ControlName and Events. Any other count fails.
        /// </summary>
        public Flowable MatchNoHandlersArgs(Compound exp,Environment env,Globals globals)
        {
            Frame aframe = PairFrame.nil;
            if (exp.Length() == 2)
            {
                aframe = aframe.addBinding(new Binding(SymbolCatalog.ControlName,(Flowable)exp.car));
                exp = exp.cdr;
                aframe = aframe.addBinding(new Binding(SymbolCatalog.Events,(Flowable)exp.car));
                exp = exp.cdr;
                return aframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body of the no-handler rule. It ignores the bound values and applies Segment to an empty
        /// argument list.
        /// </summary>
        public Flowable NoHandlers(Environment env,Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.Segment).apply(Compound.nil,null,globals);
        }
        /// <summary>
        /// Matches the sort rule (closureid 0): exactly one argument, bound to Properties.
        /// </summary>
        public Flowable MatchSortPropertiesArgs(Compound exp,Environment env,Globals globals)
        {
            Frame aframe = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                aframe = aframe.addBinding(new Binding(SymbolCatalog.Properties,(Flowable)exp.car));
                return aframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Cleans the list with CleanProperties and defines the result as CleanedProperties in env.
        /// Every solution is forced before sorting. SegmentSort then receives the cleaned list and
        /// a new closureid 1 closure as the comparator.
        /// </summary>
        public Flowable SortProperties(Environment env,Globals globals)
        {
            ((Sexp)env.defineVariable(SymbolCatalog.CleanedProperties,env.lookupVariable(SymbolCatalog.CleanProperties).apply(env.lookupVariable(SymbolCatalog.Properties).crossCons(Compound.nil),null,globals))).forceAllSolutions();
            // The comparator captures this env, and each comparison adjoins its own Prop1 and
            // Prop2 frame on top of it.
            return env.lookupVariable(SymbolCatalog.SegmentSort).apply(env.lookupVariable(SymbolCatalog.CleanedProperties).crossCons(new RuleClosure2(1,env,globals).crossCons(Compound.nil)),null,globals);
        }
        /// <summary>
        /// Matches the comparator arguments (closureid 1): exactly two values, bound to Prop1 and
        /// Prop2.
        /// </summary>
        public Flowable MatchCompareArgs(Compound exp,Environment env,Globals globals)
        {
            Frame aframe = PairFrame.nil;
            if (exp.Length() == 2)
            {
                aframe = aframe.addBinding(new Binding(SymbolCatalog.Prop1,(Flowable)exp.car));
                exp = exp.cdr;
                aframe = aframe.addBinding(new Binding(SymbolCatalog.Prop2,(Flowable)exp.car));
                exp = exp.cdr;
                return aframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body of the comparator; it only delegates to ComparePropertyPairs.
        /// </summary>
        public Flowable CompareProperties(Environment env,Globals globals)
        {
            return ComparePropertyPairs(env,globals);
        }
        /// <summary>
        /// Builds an Epair of the two properties with the Epair function and classifies it. When
        /// both are Epair forms of exactly two items, names and counters are compared. When only
        /// the first is, the result is TRUE. In every other case, including neither being paired,
        /// it is FALSE.
        /// </summary>
        public Flowable ComparePropertyPairs(Environment env,Globals globals)
        {
            // Only the first value of the Epair call is inspected.
            Sexp sexp = env.lookupVariable(SymbolCatalog.Epair).apply(env.lookupVariable(SymbolCatalog.Prop1).crossCons(env.lookupVariable(SymbolCatalog.Prop2).crossCons(Compound.nil)),null,globals).getHead();
            Flowable rs = null;
            Frame aframe = PairFrame.nil;
            if ((rs = MatchBothPairs(sexp,aframe,env,globals)) != KStream.theEmptyStream)
            {
                // Only the first matching frame is adjoined, which makes P1, Counter1, P2 and
                // Counter2 visible to CompareByNameThenCounter.
                env = env.adjoin((Frame)rs.getHead());
                return CompareByNameThenCounter(env,globals);
            }
            else
            {
                // Reached when the second property is not a two-item Epair; the first must still
                // be one for TRUE.
                if ((rs = MatchFirstOnlyPair(sexp,aframe,env,globals)) != KStream.theEmptyStream)
                {
                    return Globals.TRUE;
                }
                else
                {
                    rs = PairFrame.nil;
                    return Globals.FALSE;
                }
            }
        }
        /// <summary>
        /// Matches an outer Epair whose first argument is an Epair of exactly two items, followed
        /// by exactly one further argument of any shape.
        /// </summary>
        public Flowable MatchFirstOnlyPair(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)SymbolCatalog.Epair)) != null)
            {
                return MatchFirstOnlyPairArgs(((Compound)exp).cdr,cframe,env,globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches the first item, then the label 1 continuation checks that exactly one argument
        /// follows.
        /// </summary>
        public Flowable MatchFirstOnlyPairArgs(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if (exp != Compound.nil)
            {
                return MatchFirstOnlyItem(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,1,new object [] {exp.cdr,env,globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts a single remaining argument without inspecting or binding it.
        /// </summary>
        public Flowable MatchFirstOnlyTail(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchFirstOnlyItem(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)SymbolCatalog.Epair)) != null)
            {
                return MatchFirstOnlyItemArgs(((Compound)exp).cdr,cframe,env,globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds the pair's two items to P1 and Counter1; a pair of another length fails.
        /// </summary>
        public Flowable MatchFirstOnlyItemArgs(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.P1,(Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Counter1,(Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Gets both names from GetPropString and stores them in env, fully forced, before
        /// comparing. Upcased names are tested with StringEquals. If they differ, the result is
        /// StringLess on the upcased names; otherwise it is LessThan on Counter1 and Counter2.
        /// Example: Text and TEXT match after upcasing, so counters 3 and 5 give LessThan of 3 and
        /// 5.
        /// </summary>
        public Flowable CompareByNameThenCounter(Environment env,Globals globals)
        {
            ((Sexp)env.defineVariable(SymbolCatalog.PropName1,env.lookupVariable(SymbolCatalog.GetPropString).apply(env.lookupVariable(SymbolCatalog.P1).crossCons(Compound.nil),null,globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(SymbolCatalog.PropName2,env.lookupVariable(SymbolCatalog.GetPropString).apply(env.lookupVariable(SymbolCatalog.P2).crossCons(Compound.nil),null,globals))).forceAllSolutions();
            // Only the first value of StringEquals is tested, and only against Globals.FALSE, so
            // any other value selects the counter comparison.
            return (env.lookupVariable(SymbolCatalog.StringEquals).apply(env.lookupVariable(SymbolCatalog.StringUpcase).apply(env.lookupVariable(SymbolCatalog.PropName1).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolCatalog.StringUpcase).apply(env.lookupVariable(SymbolCatalog.PropName2).crossCons(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals).getHead() == Globals.FALSE) ? env.lookupVariable(SymbolCatalog.StringLess).apply(env.lookupVariable(SymbolCatalog.StringUpcase).apply(env.lookupVariable(SymbolCatalog.PropName1).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolCatalog.StringUpcase).apply(env.lookupVariable(SymbolCatalog.PropName2).crossCons(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals) : env.lookupVariable(SymbolCatalog.LessThan).apply(env.lookupVariable(SymbolCatalog.Counter1).crossCons(env.lookupVariable(SymbolCatalog.Counter2).crossCons(Compound.nil)),null,globals);
        }
        /// <summary>
        /// Matches an outer Epair whose two arguments are both Epair forms of exactly two items,
        /// binding P1, Counter1, P2 and Counter2.
        /// </summary>
        public Flowable MatchBothPairs(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)SymbolCatalog.Epair)) != null)
            {
                return MatchBothPairsArgs(((Compound)exp).cdr,cframe,env,globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchBothPairsArgs(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if (exp != Compound.nil)
            {
                // Matches the first pair, then the label 0 continuation requires exactly one more
                // argument and matches it as the second pair.
                return MatchFirstPair(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,0,new object [] {exp.cdr,env,globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Rejects an outer Epair with other than two arguments.
        /// </summary>
        public Flowable MatchSecondPairTail(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return MatchSecondPair(exp.car,cframe,env,globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchSecondPair(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)SymbolCatalog.Epair)) != null)
            {
                return MatchSecondPairArgs(((Compound)exp).cdr,cframe,env,globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds the second pair's items to P2 and Counter2; the first pair's bindings are already
        /// in cframe.
        /// </summary>
        public Flowable MatchSecondPairArgs(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.P2,(Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Counter2,(Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same shape test as MatchFirstOnlyItem, used on the path where both properties must be
        /// pairs.
        /// </summary>
        public Flowable MatchFirstPair(Sexp exp,Frame cframe,Environment env,Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)SymbolCatalog.Epair)) != null)
            {
                return MatchFirstPairArgs(((Compound)exp).cdr,cframe,env,globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchFirstPairArgs(Compound exp,Frame cframe,Environment env,Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.P1,(Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Counter1,(Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Resumes a suspended step. The label picks a continuation created in this class, state
        /// holds the values captured at creation, and arg is the frame from the previous step.
        /// Labels 0 to 6 continue pattern matching, 7 resumes the handler scan, and 8 runs the
        /// event-handler body for one frame. Any other label returns null.
        /// </summary>
        public override Flowable call(int label,object [] state,Sexp arg)
        {
            Flowable returnValue = null;
            switch (label)
            {
                // Reached only through a CallXOperator call of the event-handler rule. Each match
                // frame is adjoined to the closure's env, kept in InternalFunction.addjoinresult,
                // and used to evaluate CollectEventHandlers.
                case 8:
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    returnValue = CollectEventHandlers(InternalFunction.addjoinresult,(Globals)state[0]);
                    break;
                // The state holds the matched position, the list start, the frame without S1, env
                // and globals. Scanning resumes at the element after the match, with S1 still
                // starting at the list start.
                case 7:
                    returnValue = MatchEventsFrom(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
                    break;
                // state[0] is the rest of the list after the matched statement, which becomes S2.
                case 6:
                    returnValue = MatchRestSegment((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                    break;
                case 5:
                    returnValue = BindHandler((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                    break;
                case 4:
                    returnValue = MatchPlusAssignTail((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                    break;
                case 3:
                    returnValue = MatchEventKeyword((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                    break;
                case 2:
                    returnValue = MatchControlIdTail((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                    break;
                case 1:
                    returnValue = MatchFirstOnlyTail((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                    break;
                case 0:
                    returnValue = MatchSecondPairTail((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                    break;
            }
            return returnValue;
        }
        /// <summary>
        /// Selects the rule that apply runs: 0 sort, 1 compare, 2 no handlers, 3 event handlers.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Only cid and the environment passed to the base class are kept; globals is not stored.
        /// </summary>
        public RuleClosure2(int cid,Environment env,Globals globals) : base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// Matches args for the rule chosen by closureid and, on success, evaluates its body in env
        /// adjoined with the first match frame. The calling expression exp decides the failure
        /// result. It is the empty stream for CallXOperator and exp itself when exp is a symbol.
        /// Otherwise an OutOfTheLanguageException is thrown.
        /// </summary>
        public override Flowable apply(Compound args,Flowable exp,Globals globals)
        {
            Flowable result =  null;
            Flowable matchresult =  null;
            switch (closureid)
            {
                case 1:
                    matchresult = MatchCompareArgs(args,env,globals);
                    if (matchresult != KStream.theEmptyStream)
                    {
                        result = CompareProperties(env.adjoin((Frame)matchresult.getHead()),globals);
                    }
                    break;
                case 3:
                    matchresult = MatchEventHandlersArgs(args,env,globals);
                    if (matchresult != KStream.theEmptyStream)
                    {
                        // An ordinary call uses only the first handler match. With CallXOperator,
                        // every match frame is expanded through label 8, producing all solutions.
                        if (exp != SymbolCatalog.CallXOperator)
                        {
                            result = CollectEventHandlers(env.adjoin((Frame)matchresult.getHead()),globals);
                        }
                        else
                        {
                            result = matchresult.flatmap(new GenericInternalFunction(this,8,new object [] {globals}));
                        }
                    }
                    break;
                case 2:
                    matchresult = MatchNoHandlersArgs(args,env,globals);
                    if (matchresult != KStream.theEmptyStream)
                    {
                        result = NoHandlers(env.adjoin((Frame)matchresult.getHead()),globals);
                    }
                    break;
                case 0:
                    matchresult = MatchSortPropertiesArgs(args,env,globals);
                    if (matchresult != KStream.theEmptyStream)
                    {
                        result = SortProperties(env.adjoin((Frame)matchresult.getHead()),globals);
                    }
                    break;
            }
            // This failure handling is shared by all four rules. A successful match skips it even
            // if the body produced no values.
            if (matchresult == KStream.theEmptyStream)
            {
                if (exp == SymbolCatalog.CallXOperator)
                {
                    result = KStream.theEmptyStream;
                }
                else
                {
                    // A symbol caller gets itself back when no rule matched.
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
        /// Rebinds the same rule to a new environment. Passing null for globals has no effect
        /// because the constructor does not use it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new RuleClosure2(closureid,env,null);
        }
    }
}
