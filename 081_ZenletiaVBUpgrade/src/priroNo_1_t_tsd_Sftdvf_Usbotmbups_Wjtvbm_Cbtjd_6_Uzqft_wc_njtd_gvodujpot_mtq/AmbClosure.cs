/*
 * Matches an s-expression against a pattern by building up binding frames and turns a successful
 * match into a rewritten call. Each matching step takes a frame and returns a stream of frames:
 * the extended frame itself counts as one success, and KStream.theEmptyStream means no match.
 * Steps are chained with flatmap, which passes every frame one step produces into the next step.
 * Steps are combined with interleave, which merges alternative matches. Numbered
 * GenericInternalFunction and GenericPromise objects call back into this object. ApplyPatternRule
 * reads the bindings made during matching (Vb6Expr, FunRef, Params1, Elements, Params2, Functor,
 * Rest) from an environment, so matching must bind them first.
 */
using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot_mtq;

using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.VBUpgrade;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot_mtq {
    using System;

    [Serializable()]
    public partial class AmbClosure : ClosureAtom
    {
        #region Methods
        /// <summary>
        /// Entry point for a list of at least two elements. The first element is bound as Vb6Expr,
        /// the second is matched by EvaluateExpression, and the continuation numbered 61 receives
        /// every resulting frame along with the elements after the second.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Starts from an empty frame, so only this match's bindings are visible to later
            // steps.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Vb6Expr,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)) ;
                exp = exp.cdr;
            }
            else
            {
                // An empty list cannot supply Vb6Expr, so the match fails.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
            // exp now holds the elements after the first. It must be non-empty for the second
            // element to exist.
            if (!ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return EvaluateExpression(exp.car, frame, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 61, new object[]{exp.cdr,env,globals})) ;
            }
            else
            {
                // A one-element list such as (x) binds Vb6Expr but still fails here.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }
        
        /// <summary>
        /// Binds the whole of exp as Rest by passing exp as both the start and the initial segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindWholeSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindSegment(exp, exp, cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The segment runs from exp to the end of the list (Compound.nil), so Rest captures
            // every remaining element. The extended frame is returned as the single successful
            // result.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Rest,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) ;
        }
        
        /// <summary>
        /// Matches one element that must be a compound expression; its head and tail are handled by
        /// EvaluateCompound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The checked expression replaces exp. A null result rejects the element, and a
            // non-null result is cast to Compound, so anything else would throw
            // InvalidCastException.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
            {
                return EvaluateCompound((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals) ;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }
        
        /// <summary>
        /// Matches the head of a compound with EvaluateHead. The continuation numbered 60 then
        /// receives every frame that head match yields, together with the tail of the compound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCompound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return EvaluateHead(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 60, new object[]{exp.cdr,env,globals})) ;
            }
            else
            {
                // An empty compound has no head to match.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }
        
        /// <summary>
        /// Binds the first element as FunRef, then searches the rest of the list for the point
        /// where the element pattern starts.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstThenRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.FunRef,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)) ;
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
            // Passes the same list twice: once as the scan position and once as the fixed start of
            // the Params1 segment.
            return InterleaveSegments(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Scans forward for the first position where EvaluateElements succeeds, binding the
        /// skipped prefix as Params1. For (a b c), if the match fails at a but succeeds at b,
        /// Params1 covers (a) and the frames from b are merged with a promise that can resume the
        /// scan later.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Keeps the frame without Params1 so the promise can restart from a frame that has no
            // stale segment binding.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable fl = null;
            // The segment starts empty (start iseg, end exp). The Params1 binding holds this same
            // object, so later setEnd calls change what Params1 covers in cframe.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Params1,segment)) ;
            while (!ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // Only the first non-empty result stops the loop. Positions where nothing matches
                // are skipped without producing any stream.
                if (!ReferenceEquals(fl = EvaluateElements(exp, cframe, env, globals), Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                {
                    // Later alternatives are deferred in a GenericPromise numbered 59. It captures
                    // the current position and the original start, so further split points are
                    // explored only when the stream is forced.
                    return fl.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 59, new object[]{exp,iseg,frame,env,globals})) ;
                }
                
                exp = exp.cdr;
                // Grows Params1 by one element to match the position about to be tried.
                segment.setEnd(exp);
            }
            // Reached only after every position fails. exp is nil here, so EvaluateElements
            // returns the empty stream.
            return EvaluateElements(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Matches the element at the current position with EvaluateElement. The continuation
        /// numbered 58 then receives the elements after it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return EvaluateElement(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 58, new object[]{exp.cdr,env,globals})) ;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }
        
        /// <summary>
        /// Binds the whole of exp as Params2, using the same pattern as BindWholeSegment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindRemainderSegment(exp, exp, cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainderSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The segment runs to the end of the list, so Params2 takes every element left over.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Params2,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) ;
        }
        
        /// <summary>
        /// Accepts the element only if WfeHelper returns a non-null expression. That result is
        /// treated as a Compound and checked by MatchTypedHead.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
            {
                return MatchTypedHead((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals) ;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }
        
        /// <summary>
        /// Requires the compound's first item to have type RGeometricStructure in this environment,
        /// then binds everything after it as Elements.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypedHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // Type failure returns the empty stream without adding any binding.
                if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolAtoms.RGeometricStructure,exp.car, env, globals))
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                
                exp = exp.cdr;
            }
            else
            {
                // An empty compound has no first item to type-check.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
            // exp is already advanced past the typed first item, so Elements excludes it.
            return BindTypedRemainder(exp, exp, cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTypedRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Elements covers from exp to the end of the list. An item with nothing after it binds
            // an empty segment.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Elements,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) ;
        }
        
        /// <summary>
        /// Matches a head term. The continuation numbered 57 receives the same head expression, not
        /// its tail, with each frame EvaluateTerm yields.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable fl = null;
            fl = EvaluateTerm(exp, cframe, env, globals);
            return fl.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 57, new object[]{exp,env,globals})) ;
        }
        
        /// <summary>
        /// Records the matched term as Functor. ApplyPatternRule later applies the Functor binding
        /// as a function.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Functor,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp)) ;
            return cframe;
        }
        
        /// <summary>
        /// Offers two alternatives for a term: MatchNullMarker, and a deferred GenericPromise
        /// numbered 56 holding the term, the frame, the environment and globals.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTerm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable fl = null;
            fl = MatchNullMarker(exp, cframe, env, globals);
            // Interleaving lets results from both alternatives appear without either being fully
            // evaluated first. When MatchNullMarker fails, only the promised alternative
            // contributes.
            return fl.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 56, new object[]{exp,frame,env,globals})) ;
        }
        
        /// <summary>
        /// Succeeds without new bindings when exp is the CallNoParen symbol, or a typed expression
        /// whose inner expression is CallNoParen.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeftMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The typed case is tested second, so a bare symbol match never calls getExpression.
            if (!(exp.equalp(SymbolAtoms.CallNoParen) ? true : exp.typedExpressionp() ? exp.getExpression().equalp(SymbolAtoms.CallNoParen) : false))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
            return cframe;
        }
        
        /// <summary>
        /// Same test as MatchLeftMarker but against ColonFuncall. On success the frame is returned
        /// unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRightMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp.equalp(SymbolAtoms.ColonFuncall) ? true : exp.typedExpressionp() ? exp.getExpression().equalp(SymbolAtoms.ColonFuncall) : false))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
            return cframe;
        }
        
        /// <summary>
        /// Same test against the Call symbol. This is the marker tried first in EvaluateTerm.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNullMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp.equalp(SymbolAtoms.Call) ? true : exp.typedExpressionp() ? exp.getExpression().equalp(SymbolAtoms.Call) : false))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
            return cframe;
        }
        
        /// <summary>
        /// Builds the rewrite from the match bindings. The value bound to StubAddMethod is applied
        /// to a list made of Vb6Expr, then the result of applying Functor, then the elements of
        /// Rest.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyPatternRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Functor's arguments are FunRef followed by Params1, Elements and Params2 appended in
            // that order and ended with Compound.nil. Each lookup fails if matching did not bind
            // that name in env.
            return env.lookupVariable(SymbolAtoms.StubAddMethod).apply(env.lookupVariable(SymbolAtoms.Vb6Expr).crossCons(env.lookupVariable(SymbolAtoms.Functor).apply(env.lookupVariable(SymbolAtoms.FunRef).crossCons(env.lookupVariable(SymbolAtoms.Params1).crossAppend(env.lookupVariable(SymbolAtoms.Elements).crossAppend(env.lookupVariable(SymbolAtoms.Params2).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolAtoms.Rest).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals) ;
        }
        
        /// <summary>
        /// Splits a list of exactly four elements into Expr, Result, MethodBodyLambda and
        /// ReturnValue, in that order, in a fresh frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRuleParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Length is checked before any car is read, so the four cdr steps never run past the
            // list.
            if (exp.Length() == 4)
            {
                // For (a b c d) the bindings are Expr=a, Result=b, MethodBodyLambda=c and
                // ReturnValue=d.
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Expr,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)) ;
                exp = exp.cdr;
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Result,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)) ;
                exp = exp.cdr;
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.MethodBodyLambda,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)) ;
                exp = exp.cdr;
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.ReturnValue,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)) ;
                exp = exp.cdr;
                return frame;
            }
            else
            {
                // A list of any other length, such as three or five elements, produces no match
                // and no partial bindings.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }
        
        #endregion
    }
}
