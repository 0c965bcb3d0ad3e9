/*
 * Defines a closure whose apply runs one of four rewrite rules, picked by closureid. Each rule
 * first matches the argument list into a Frame of pattern-variable bindings, or into
 * theEmptyStream when it does not match. It then adjoins the first matching frame to the closure's
 * environment and builds a result from a template of looked-up operators. Rule 0 scans a segment
 * for an element whose head passes the RGeometricStructure type check, and lazily yields every
 * split into prefix, element contents and suffix. Its lazy continuations return through call, with
 * labels 0 to 2 matching the label numbers passed to GenericInternalFunction and GenericPromise.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot_mtq
{
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    
    
    /// <summary>
    /// Closure atom that carries its captured environment (the inherited env field) and a rule
    /// selector; apply and call both dispatch on integer codes, so the code numbers used in this
    /// class must stay in step.
    /// </summary>
    [System.Serializable()]
    public class SegmentMatchClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Picks the rule apply runs: 0 is the segment match, 1 the tail-pattern template, 2 the
        /// rest-variable template, and 3 returns the single matched argument.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// The globals argument is accepted but not stored, which is why getcopy can pass null for
        /// it.
        /// </summary>
        public SegmentMatchClosure (int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env)
        {
            this.closureid = cid;
        }
        
        /// <summary>
        /// Matches only a one-element argument list. For args (v) it returns a fresh frame binding
        /// Params to v, and for (), (v w) or longer it returns theEmptyStream so apply falls back.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleVariable(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Starts from the empty PairFrame so the returned frame holds only this rule's binding
            // and not bindings from earlier matches.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            /* Expr */
            if ((((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) 
                        == false)) {
                // The car is bound as-is, whatever its shape; the frame itself is returned as the
                // Flowable result, and apply reads it back with getHead.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Params, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(exp.car))))));
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Template for rule 3: yields the value matched by BindSingleVariable, so it needs an
        /// environment already extended with that frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupPatternVariable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            /* Expr */
            return env.lookupVariable(SymbolAtoms.Params);
        }
        
        /// <summary>
        /// Same one-element check as BindSingleVariable, but binds ElementDescription, the one
        /// variable ExpandPairTemplate reads.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestVariable(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            /* Expr */
            if ((((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) 
                        == false)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.ElementDescription, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(exp.car))))));
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Template for rule 2: builds ColonFuncall applied to two arguments. The first is ColonDot
        /// applied to (ColonId of the Helpers class reference evaluated on (NotUpgradedHelperName),
        /// ColonId of (NotifyNotUpgradedElementName)). The second is the bound ElementDescription.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandPairTemplate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            /* Expr */
            return env.lookupVariable(SymbolAtoms.ColonFuncall).apply(env.lookupVariable(SymbolAtoms.ColonDot).apply(env.lookupVariable(SymbolAtoms.ColonId).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolAtoms.ScClassRefStr, env.lookupVariable(SymbolAtoms.Helpers)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(UpgradeConstants.CompoundSlot21 ?? (UpgradeConstants.CompoundSlot21 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(UpgradeConstants.NotUpgradedHelperName)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolAtoms.ColonId).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(UpgradeConstants.CompoundSlot20 ?? (UpgradeConstants.CompoundSlot20 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(UpgradeConstants.NotifyNotUpgradedElementName)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossCons(env.lookupVariable(SymbolAtoms.ElementDescription).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
        }
        
        /// <summary>
        /// Binds ElementDescription in the same way as BindRestVariable; it feeds
        /// ExpandPairTemplateWithTail for rule 1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            /* Expr */
            if ((((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) 
                        == false)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.ElementDescription, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(exp.car))))));
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Builds the same call shape as ExpandPairTemplate with the Percent operators instead of
        /// the Colon ones, except that the last argument is PercentParam applied to
        /// (ElementDescription) rather than the raw value. It reuses the cached CompoundSlot20 and
        /// CompoundSlot21 lists, so whichever template runs first creates them.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandPairTemplateWithTail(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            /* Expr */
            return env.lookupVariable(SymbolAtoms.PercentCall).apply(env.lookupVariable(SymbolAtoms.PercentDot).apply(env.lookupVariable(SymbolAtoms.PercentId).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolAtoms.ScClassRefStr, env.lookupVariable(SymbolAtoms.Helpers)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(UpgradeConstants.CompoundSlot21 ?? (UpgradeConstants.CompoundSlot21 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(UpgradeConstants.NotUpgradedHelperName)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolAtoms.PercentId).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(UpgradeConstants.CompoundSlot20 ?? (UpgradeConstants.CompoundSlot20 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(UpgradeConstants.NotifyNotUpgradedElementName)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossCons(env.lookupVariable(SymbolAtoms.PercentParam).apply(env.lookupVariable(SymbolAtoms.ElementDescription).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
        }
        
        /// <summary>
        /// Entry for rule 0: it accepts only a single argument and hands it on with an empty frame.
        /// A non-list or multi-argument call yields theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            /* Expr */
            if ((((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) 
                        == false)) {
                // The frame starts empty here, so every binding in the results comes from the
                // segment search below.
                return MatchSegmentAtom(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Only a SegmentAtom is searched; any other argument, such as a plain list or symbol, is a
        /// non-match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            /* Expr */
            if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)) {
                return MatchSegmentTerms(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(exp)))).segmentValue(), cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Starts the search with the prefix start and the scan position both at the head of the
        /// segment, so the first candidate has an empty prefix.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentTerms(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            /* Expr */
            return MatchSegmentSequence(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Walks the segment and tries each position as the typed element, binding Params1 to the
        /// elements before it. For (a X b) with only X passing the type check, the prefix is ()
        /// when a is tried, then (a) at X, which matches. The remaining positions are left to a
        /// promise.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Keeps the caller's frame without Params1, so a resumed search can bind a fresh
            // prefix atom.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe2 = cframe;
            /* Syntax */
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable e1 = null;
            // The prefix atom spans iseg up to exp. It is extended in place by setEnd, so the
            // Params1 binding below sees its end move as the scan advances.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom iseg2 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // Bound once before the loop. Later prefix growth reaches the binding through the
            // shared atom and not through a new binding.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Params1, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(iseg2))));
            while ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // Returns on the first position that yields matches. Mutating iseg2 any further
                // would change the prefix held by those returned frames.
                if (((e1 = MatchRemainingSegments(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                    // Label 1 resumes at exp.cdr with the original frame, so the rest of the
                    // segment is searched only on demand and builds a new prefix atom. Its results
                    // are interleaved with the current ones.
                    return e1.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[] {
                                    exp,
                                    iseg,
                                    cframe2,
                                    env,
                                    globals}));
                }
                /* Expr */
                exp = exp.cdr;
                // Grows the prefix to take in the element just rejected, so the prefix always ends
                // where the next candidate begins.
                iseg2.setEnd(exp);
            }
            // When the loop ends, exp is nil, so this returns theEmptyStream. That is also the
            // result when no position matched, including an empty segment.
            return MatchRemainingSegments(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Tries exp.car as the typed element. Each frame it produces is passed, through label 0,
        /// on to the binding of the suffix after it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemainingSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            /* Expr */
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // State order (rest, env, globals) must match the indices read by call label 0.
                return EvaluateElement(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {
                                exp.cdr,
                                env,
                                globals}));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds the suffix that follows the matched element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            /* Expr */
            return BindTailSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// The suffix is bound as a segment from exp to the end of the list; the frame with Params2
        /// added is returned as a single result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            /* Expr */
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Params2, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))));
        }
        
        /// <summary>
        /// The candidate is first passed through WfeHelper.wfeCheckExpression. A null result means
        /// no match, and any other result is treated as a Compound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            /* Expr */
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)) {
                return MatchTypedElement(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)), cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires a non-empty list whose head passes the RGeometricStructure type check. For (G x
        /// y) with G passing, the contents (x y) go on to be bound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypedElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            /* Expr */
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // A failed type check rejects only this candidate, and the segment scan moves to
                // the next position.
                if ((Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolAtoms.RGeometricStructure, exp.car, env, globals) == false)) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                // Drops the type head, so only the element's arguments are bound.
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return BindTypedSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds Elements to the element's arguments, from exp to the end of that list, and returns
        /// the extended frame as the match result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTypedSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            /* Expr */
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Elements, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))));
        }
        
        /// <summary>
        /// Result template for rule 0. It appends the prefix (Params1), the element contents
        /// (Elements) and the suffix after RemoveLastDefaultValue has been applied to it. That list
        /// goes to Segment, and FlattenGeometricStructures is applied to a one-element list holding
        /// the Segment result. For prefix (p), element (G x y) and suffix (s), Segment receives p,
        /// x, y and whatever RemoveLastDefaultValue yields for (s).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildResultList(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            /* Expr */
            return env.lookupVariable(SymbolAtoms.FlattenGeometricStructures).apply(env.lookupVariable(SymbolAtoms.Segment).apply(env.lookupVariable(SymbolAtoms.Params1).crossAppend(env.lookupVariable(SymbolAtoms.Elements).crossAppend(env.lookupVariable(SymbolAtoms.RemoveLastDefaultValue).apply(env.lookupVariable(SymbolAtoms.Params2).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        
        /// <summary>
        /// Continuation dispatcher for the lazy streams: the label chosen where a
        /// GenericInternalFunction or GenericPromise was created selects the case. The state array
        /// layout must match what that creator stored.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            /* Syntax */
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable e1 = null;
            switch (label) {
                case 0:
                    // From MatchRemainingSegments: arg is the frame produced for the typed
                    // element; state holds the list after it, env and globals.
                    e1 = MatchTailSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 1:
                    // From MatchSegmentSequence: resumes the scan one element past the position
                    // that last matched, keeping the same prefix start and the frame without
                    // Params1.
                    e1 = MatchSegmentSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
                    break;
                case 2:
                    // From apply rule 0 under CallXOperator: the frame is adjoined to the
                    // closure's environment, kept in the static addjoinresult, and then used to
                    // build that match's result.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    e1 = BuildResultList(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
            }
            return e1;
        }
        
        /// <summary>
        /// Copies the rule selector onto a new closure bound to the given environment; null globals
        /// is harmless because the constructor ignores it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new SegmentMatchClosure(this.closureid, env, null);
        }
        
        /// <summary>
        /// Runs the rule chosen by closureid on args. If args do not match, a CallXOperator call
        /// yields theEmptyStream, a symbol is returned unchanged, and any other value raises
        /// OutOfTheLanguageException.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            /* Syntax */
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable e1 = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable e2 = null;
            switch (this.closureid) {
                case 0:
                    // Only when a match exists is a result built. Otherwise e2 stays unset and is
                    // filled in by the fallback below.
                    e1 = MatchSegmentHead(args, env, globals);
                    if ((e1 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        // A call other than CallXOperator uses just the first match, while
                        // CallXOperator builds a result for every match through label 2.
                        if ((exp != SymbolAtoms.CallXOperator)) {
                            e2 = BuildResultList(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(e1.getHead()))), globals);
                        }
                        else {
                            e2 = e1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] {
                                            globals}));
                        }
                    }
                    break;
                case 1:
                    // Rules 1 to 3 use only the first frame. Each binding rule returns at most one
                    // frame, so no alternatives are lost.
                    e1 = BindTailPattern(args, env, globals);
                    if ((e1 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        e2 = ExpandPairTemplateWithTail(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(e1.getHead()))), globals);
                    }
                    break;
                case 2:
                    e1 = BindRestVariable(args, env, globals);
                    if ((e1 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        e2 = ExpandPairTemplate(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(e1.getHead()))), globals);
                    }
                    break;
                case 3:
                    e1 = BindSingleVariable(args, env, globals);
                    if ((e1 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        e2 = LookupPatternVariable(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(e1.getHead()))), globals);
                    }
                    break;
            }
            // The fallback runs only when the binding step failed. A match whose template yields
            // nothing is returned as it is.
            if ((e1 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                if ((exp == SymbolAtoms.CallXOperator)) {
                    e2 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    // A symbol that reaches a rule it does not fit evaluates to itself.
                    if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) {
                        e2 = exp;
                    }
                    else {
                        // Anything else that is neither matched nor a symbol is rejected with the
                        // offending value attached.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return e2;
        }
    }
}
