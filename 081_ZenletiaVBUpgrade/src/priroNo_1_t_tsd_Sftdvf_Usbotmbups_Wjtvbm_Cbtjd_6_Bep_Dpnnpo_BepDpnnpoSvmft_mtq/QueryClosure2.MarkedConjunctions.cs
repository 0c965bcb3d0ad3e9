/*
 * Matches an expression list by finding a marker element and splitting the list around it, and
 * builds a query from environment variables. Match scans positions through MatchSegments; at each
 * one MatchMarkedTail checks for the marker and MatchConjunction walks the rest. In that walk
 * MatchElement2 rejects any further marker and MatchEnd accepts only at the end of the list, so a
 * split succeeds only at a marker with no other marker after it. The prefix before it is bound
 * under CompName and the suffix under EventName, as segments whose ends follow the scan.
 * BindArguments builds a fresh frame from a two-element list, and BuildQuery defines variables in
 * a fixed order to assemble its result, calling BuildDefaultQuery or EvaluateQuery for two of the
 * names it compares against.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Bep_Dpnnpo_BepDpnnpoSvmft_mtq
{
    public partial class QueryClosure2 : ClosureAtom
    {
        /// <summary>
        /// Starts the scan with the whole list as both the current position and the start of the
        /// prefix segment bound under CompName.
        /// </summary>
        public Flowable Match(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchSegments(exp, exp, cframe, env, globals);
        }
        public Flowable MatchSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // The frame without the CompName binding is kept so that the deferred continuation
            // receives the caller's frame, not the one extended below.
            Frame save_cframe = cframe;
            Flowable nextbinding = null;
            //This is an ugly trick. After a disjunction we must restore the initial frame,
            //to all solutions not depend on the branch we are executing.
            SegmentAtom subs_atom = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.CompName, subs_atom)); //We create the initial subs variable.
            // Example with marker M: for (a M b M c), (a ...) fails, and (M b M c) fails because b
            // is followed by another M inside MatchConjunction. (b M c) fails, and the first
            // success is at (M c), with the prefix covering a M b.
            while (exp != Compound.nil)
            {
                //This trick provides stream evaluation. If the first solution for conj(exp) is empty
                // we evaluate the next branch. If not, its solutions are interleaved with the remaining branches.
                if ((nextbinding = MatchMarkedTail(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    // The promise holds this closure, selector 1, the unadvanced position, iseg
                    // and save_cframe rather than the frame carrying CompName.
                    return nextbinding.interleave(new GenericPromise(this, 1, 
                    new object[] { exp, iseg, save_cframe, env, globals }));
                }
                exp = (Compound)exp.cdr;
                // Moves the CompName segment's end to the new position, so on success the prefix
                // covers every element skipped so far.
                subs_atom.setEnd(exp);
            }
            // Reached only with exp at nil, where MatchMarkedTail returns the empty stream, so a
            // list with no marker yields no solutions.
            return MatchMarkedTail(exp, cframe, env, globals);
        }

        public Flowable MatchMarkedTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The marker must be the first element at this position; the suffix after it becomes
            // both the segment start and the walk position for MatchConjunction.
            if (exp != Compound.nil && exp.car.equalp(CompoundCache.z1209055))
            {
                exp = (Compound)exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream; //fail.
            }
            return MatchConjunction(exp, exp, cframe, env, globals);
        }

        public Flowable MatchConjunction(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable nextbinding = null;
            Frame save_cframe = cframe; //Store this for the next binding.
            SegmentAtom subs_atom = new SegmentAtom(iseg, exp);
            // The EventName segment starts at the suffix and its end follows the walk below.
            cframe = cframe.addBinding(new Binding(Symbols.EventName, subs_atom)); //We create the initial subs variable.                        
            while (exp != Compound.nil)
            {
                // Each element is tested against save_cframe: MatchElement2 returns that frame
                // unchanged for a non-marker and the empty stream for a marker, so the walk stops
                // at a second marker.
                if ((nextbinding = MatchElement2(exp.car, save_cframe, env, globals)) != KStream.theEmptyStream)
                {
                    exp = (Compound)exp.cdr;
                    // A single solution lets the loop continue with its frame as save_cframe. With
                    // several solutions, each is passed through flatmap to a
                    // GenericInternalFunction with selector 0, which holds the rest of the list,
                    // iseg, env and globals.
                    if (nextbinding.isSingletonStream())
                    {
                        save_cframe = (Frame)nextbinding.getHead();
                    }
                    else
                    {
                        return nextbinding.flatmap(new GenericInternalFunction(this, 0, 
                            new object[] { exp, iseg, env, globals }));
                    }
                }
                else //first branch was empty
                {
                    // Here exp still points at the marker, so MatchEnd fails and this position is
                    // rejected.
                    return MatchEnd(exp, cframe, env, globals);
                }
                // Keeps the EventName segment's end at the walk position.
                subs_atom.setEnd(exp);
            }
            // exp is nil here, so MatchEnd returns cframe, the frame carrying the EventName
            // binding.
            return MatchEnd(exp, cframe, env, globals);
        }
        public Flowable MatchElement2(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Inverts MatchMarker: a marker gives the empty stream and any other element gives the
            // frame back.
            if (MatchMarker(exp, cframe, env, globals) != KStream.theEmptyStream)
            {
                return KStream.theEmptyStream; //fail.
            }
            return cframe;
        }
        
        public Flowable MatchEnd(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Succeeds only at the end of the list, returning the frame itself as the one-frame
            // result.
            if (exp != Compound.nil)
            {
                return KStream.theEmptyStream; //fail.
            }
            return cframe;
        }

        public Flowable MatchMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Uses the same equalp test against the cached marker as MatchMarkedTail.
            if (!exp.equalp(CompoundCache.z1209055))
            {
                return KStream.theEmptyStream; //fail.
            }
            return cframe;
        }
        public Flowable BindArguments(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            // Only a two-element list binds, first element to EventName and second to Params, in a
            // frame started from PairFrame.nil; any other length gives the empty stream. Example:
            // (e p) yields EventName=e, Params=p.
            if (exp.Length() == 2)
            {                
                cframe = cframe.addBinding(new Binding(Symbols.EventName, (Flowable)exp.car));
                exp = (Compound)exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.Params, (Flowable)exp.car));
                exp = (Compound)exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Steps run in order: Sender is defined, then NewParams from Params and Sender, then
        /// ClearByRefParams runs on NewParams, and ArgsType is defined before the final expression
        /// reads it. Sender is SegmentRef applied to SegmentLength(Params) minus a cached constant
        /// and to Params. NewParams is SegmentMinus of Params and Segment(Sender). Each step is
        /// forced with forceAllSolutions before the next.
        /// </summary>
        public Flowable BuildQuery(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(Symbols.Sender, env.lookupVariable(Symbols.SegmentRef).apply(env.lookupVariable(Symbols.Minus).apply(env.lookupVariable(Symbols.SegmentLength).apply(env.lookupVariable(Symbols.Params).crossCons(Compound.nil), null, globals).crossCons(((Sexp)CompoundCache.m208916).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.Params).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(Symbols.NewParams, env.lookupVariable(Symbols.SegmentMinus).apply(env.lookupVariable(Symbols.Params).crossCons(env.lookupVariable(Symbols.Segment).apply(env.lookupVariable(Symbols.Sender).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
            // Forced only for its effect; the result is discarded.
            env.lookupVariable(Symbols.ClearByRefParams).apply(env.lookupVariable(Symbols.NewParams).crossCons(Compound.nil), null, globals).forceAllSolutions();
            Environment env2 = env;
            // env2 and sym alias env and ArgsType; the chosen x is defined under sym after the
            // branch chain.
            SymbolAtom sym = Symbols.ArgsType;
            // If no ColonConstructor test matches, two more tests pick BuildDefaultQuery or
            // EvaluateQuery; otherwise x is Globals.FALSE, which is still defined as ArgsType.
            Flowable x = null;
            // Each test compares EventName with one cached constant through EqualQuery and counts
            // any head other than Globals.FALSE as a match. The first match wins, and later tests
            // are not evaluated. A match applies ColonConstructor to a one-element list created on
            // first use and stored in a CompoundCache field.
            if (env.lookupVariable(Symbols.EqualQuery).apply(env.lookupVariable(Symbols.EventName).crossCons(((Sexp)CompoundCache.m209038).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
            {
                x = env.lookupVariable(Symbols.ColonConstructor).apply(CompoundCache.z1209037 ?? (CompoundCache.z1209037 = new Compound((Sexp)CompoundCache.m209036, Compound.nil)), null, globals);
            }
            else if (env.lookupVariable(Symbols.EqualQuery).apply(env.lookupVariable(Symbols.EventName).crossCons(((Sexp)CompoundCache.m209034).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
            {
                x = env.lookupVariable(Symbols.ColonConstructor).apply(CompoundCache.z1209033 ?? (CompoundCache.z1209033 = new Compound((Sexp)CompoundCache.m209032, Compound.nil)), null, globals);
            }
            else if (env.lookupVariable(Symbols.EqualQuery).apply(env.lookupVariable(Symbols.EventName).crossCons(((Sexp)CompoundCache.m209030).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
            {
                x = env.lookupVariable(Symbols.ColonConstructor).apply(CompoundCache.z1209029 ?? (CompoundCache.z1209029 = new Compound((Sexp)CompoundCache.m209028, Compound.nil)), null, globals);
            }
            else if (env.lookupVariable(Symbols.EqualQuery).apply(env.lookupVariable(Symbols.EventName).crossCons(((Sexp)CompoundCache.m209026).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
            {
                x = env.lookupVariable(Symbols.ColonConstructor).apply(CompoundCache.z1209025 ?? (CompoundCache.z1209025 = new Compound((Sexp)CompoundCache.m209024, Compound.nil)), null, globals);
            }
            else if (env.lookupVariable(Symbols.EqualQuery).apply(env.lookupVariable(Symbols.EventName).crossCons(((Sexp)CompoundCache.m209022).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
            {
                x = env.lookupVariable(Symbols.ColonConstructor).apply(CompoundCache.z1209021 ?? (CompoundCache.z1209021 = new Compound((Sexp)CompoundCache.m209020, Compound.nil)), null, globals);
            }
            else if (env.lookupVariable(Symbols.EqualQuery).apply(env.lookupVariable(Symbols.EventName).crossCons(((Sexp)CompoundCache.m209018).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
            {
                x = env.lookupVariable(Symbols.ColonConstructor).apply(CompoundCache.z1209017 ?? (CompoundCache.z1209017 = new Compound((Sexp)CompoundCache.m209016, Compound.nil)), null, globals);
            }
            else if (env.lookupVariable(Symbols.EqualQuery).apply(env.lookupVariable(Symbols.EventName).crossCons(((Sexp)CompoundCache.m209014).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
            {
                x = env.lookupVariable(Symbols.ColonConstructor).apply(CompoundCache.z1209013 ?? (CompoundCache.z1209013 = new Compound((Sexp)CompoundCache.m209012, Compound.nil)), null, globals);
            }
            else if (env.lookupVariable(Symbols.EqualQuery).apply(env.lookupVariable(Symbols.EventName).crossCons(((Sexp)CompoundCache.m209010).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
            {
                x = env.lookupVariable(Symbols.ColonConstructor).apply(CompoundCache.z1209009 ?? (CompoundCache.z1209009 = new Compound((Sexp)CompoundCache.m209008, Compound.nil)), null, globals);
            }
            else if (env.lookupVariable(Symbols.EqualQuery).apply(env.lookupVariable(Symbols.EventName).crossCons(((Sexp)CompoundCache.m209006).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
            {
                x = env.lookupVariable(Symbols.ColonConstructor).apply(CompoundCache.m209004 ?? (CompoundCache.m209004 = new Compound((Sexp)CompoundCache.z1209003, Compound.nil)), null, globals);
            }
            else x = env.lookupVariable(Symbols.EqualQuery).apply(env.lookupVariable(Symbols.EventName).crossCons(((Sexp)CompoundCache.m209104).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE ? BuildDefaultQuery(env, globals) :
                env.lookupVariable(Symbols.EqualQuery).apply(env.lookupVariable(Symbols.EventName).crossCons(((Sexp)CompoundCache.m209102).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE ? 
                EvaluateQuery(env, globals) : Globals.FALSE;
            ((Sexp)env2.defineVariable(sym, x)).forceAllSolutions();
            // NewParams is read only here, after the branch chain, so when BuildDefaultQuery was
            // chosen this sees the value it set, not the SegmentMinus result. The result is
            // Segment applied to Sender and to NewOp of ArgsType and ParamOp, with NewParams
            // appended onto nil as ParamOp's arguments.
            return env.lookupVariable(Symbols.Segment).apply(env.lookupVariable(Symbols.Sender).crossCons(env.lookupVariable(Symbols.NewOp).apply(env.lookupVariable(Symbols.ArgsType).crossCons(env.lookupVariable(Symbols.ParamOp).apply(env.lookupVariable(Symbols.NewParams).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
        }
        /// <summary>
        /// Called from BuildQuery after NewParams is defined, it replaces NewParams with Segment of
        /// two ColonId results over cached one-element lists. It then returns ColonConstructor
        /// applied to another cached one-element list, which becomes BuildQuery's ArgsType.
        /// </summary>
        public Flowable BuildDefaultQuery(Environment env, Globals globals)
        {
            Environment env2 = env;
            SymbolAtom sym = Symbols.NewParams;
            Flowable f = env.lookupVariable(Symbols.Segment);
            Flowable f2 = env.lookupVariable(Symbols.ColonId);
            Flowable f3 = f2.apply(CompoundCache.z1209099 ?? (CompoundCache.z1209099 = new Compound((Sexp)CompoundCache.m209098, Compound.nil)), null, globals);
            Flowable f4 = env.lookupVariable(Symbols.ColonId);
            Flowable f5 = f4.apply((CompoundCache.z1209097 ?? (CompoundCache.z1209097 = new Compound((Sexp)CompoundCache.m209096, Compound.nil))), null, globals);
            // The assignment is forced before returning, so BuildQuery's last step reads the new
            // NewParams.
            env2.setVariable(sym, f.apply(f3.crossCons(f5.crossCons(Compound.nil)), null, globals))
                .forceAllSolutions();
            Flowable f6 = env.lookupVariable(Symbols.ColonConstructor);
            return f6.apply(CompoundCache.z1209101 ?? (CompoundCache.z1209101 = new Compound((Sexp)CompoundCache.m209100, Compound.nil)), null, globals);
        }
    }
}
