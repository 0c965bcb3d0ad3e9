/*
 * Implements four rule bodies of a pattern-matching rule language as a single closure, and apply
 * picks one by closureid. One body copies its single argument into InsideDot, one sends AddRef and
 * AddReference for the current item, one computes a qualified complete name for Id, and one
 * resolves a member name through a user type and its ancestors. Each body builds a frame from its
 * arguments, adjoins it to the captured environment, and then runs calls that read, define and set
 * variables there, forcing each step with forceAllSolutions so the steps happen in order.
 * Structural matchers return their input frame on success and KStream.theEmptyStream on failure.
 * Where several solutions can arise, they resume through flatmap or interleave with
 * GenericInternalFunction or GenericPromise objects, which carry a numeric label and a state array
 * back into call.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using System;

namespace Zenletia.VBUpgrade.AmbEvaluation {
    /// <summary>
    /// Rule closure whose closureid selects the body that apply runs. getcopy rebuilds it with the
    /// same id over another environment, so the id is the only instance state set in this class
    /// besides the environment passed to the base.
    /// </summary>
    [Serializable]
    public class RuleClosure3:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Accepts exactly one argument: args must be non-empty and its cdr must be nil. Anything
        /// else returns theEmptyStream, which apply treats as an arity failure. On success a fresh
        /// frame built from PairFrame.nil binds SymbolV to the argument, and that frame is returned
        /// as the single solution.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSymbolV(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((Object) exp == (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (Object) exp.cdr != (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.SymbolV, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return frame;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Copies the value bound to SymbolV, from the frame that BindSymbolV built and apply
        /// adjoined, into the variable InsideDot. The result of setVariable is the closure's
        /// result. Example: calling this body with the single argument e leaves InsideDot holding
        /// e.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SetInsideDot(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.setVariable(UpgradeSymbols.InsideDot, env.lookupVariable(UpgradeSymbols.SymbolV));
        }
        /// <summary>
        /// Runs two steps in order. First, if MatchItemIdOrDot reports a match, AddRef is sent to
        /// the Item value with no arguments. When it reports FALSE, the conditional yields TRUE
        /// instead, that value is discarded, and nothing is sent. forceAllSolutions drives the
        /// stream so the send completes before the second step. The result is AddReference applied
        /// to one argument: the result of calling the ResolveCompleteName procedure with no
        /// arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddItemReference(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Object) MatchItemIdOrDot(env, globals).getHead() == (Object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.AddRef, env.lookupVariable(UpgradeSymbols.Item)).apply(
            (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
            , null, globals)).forceAllSolutions();
            // crossCons onto Compound.nil builds a one-element argument list. The same pattern,
            // chained, builds every multi-argument list in this class.
            return env.lookupVariable(UpgradeSymbols.AddReference).apply(env.lookupVariable(UpgradeSymbols.ResolveCompleteName).apply(
            (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
            , null, globals).crossCons(
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        /// <summary>
        /// Reduces the structural match of Item's head to a boolean, starting from an empty
        /// PairFrame. The answer is TRUE when MatchItemExpression yields anything other than the
        /// exact theEmptyStream object, even several frames, and FALSE otherwise. The frames are
        /// dropped because this pattern binds no variables.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItemIdOrDot(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp qIntuitPlural = env.lookupVariable(UpgradeSymbols.Item).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable qIntuitSol = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame qNullFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((Object) (qIntuitSol = MatchItemExpression(qIntuitPlural, qNullFrame, env, globals)) != (Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            } else {
                qIntuitSol = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }
        /// <summary>
        /// WfeHelper.wfeCheckExpression returns null for an expression it rejects, which counts as
        /// a failed match. A non-null result is cast to Compound and its elements are matched by
        /// MatchItemElements.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItemExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null) {
                return MatchItemElements((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// An empty list fails. Otherwise the first element must be the id marker or the dot
        /// marker. Each frame that test yields resumes through label 6 in call, which runs
        /// MatchRest over the remaining elements. Example: a list starting with
        /// UpgradeSymbols.IdMarker followed by any items matches, while a list whose marker is not
        /// first does not.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItemElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((Object) exp != (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                {
                    // The state array order, exp.cdr, env, globals, must match what label 6 reads
                    // in call.
                    return MatchIdOrDotMarker(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 6, new Object[] { exp.cdr, env, globals }));
                }
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Entry point for matching the tail. It passes the tail to MatchRestFrom twice, as the
        /// current position and as iseg, with the frame produced by the first element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchRestFrom(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Walks the tail one element at a time, threading a frame. A single-frame result continues
        /// in place. A multi-solution result goes to flatmap with label 5, which re-enters this
        /// method for each frame. A failing element leaves a non-nil remainder, so MatchRestEnd
        /// returns theEmptyStream. The end step receives cframe; because MatchAnyElement returns
        /// its frame unchanged, this is the same frame the loop threads.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable packFlowable = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = cframe;
            while ((Object) exp != (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // Failure is detected by reference comparison with theEmptyStream, as everywhere
                // in this class, so a matcher must report failure with that exact object.
                if ((Object) (packFlowable = MatchAnyElement(exp.car, frame, env, globals)) != (Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    exp = exp.cdr;
                    // The isSingletonStream check lets the common one-frame case skip building a
                    // continuation; getHead then extracts that frame for the next element.
                    if (packFlowable.isSingletonStream()) {
                        frame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) packFlowable.getHead();
                    } else {
                        // exp has already been advanced, so each continuation resumes after the
                        // element just matched rather than repeating it.
                        return packFlowable.flatmap(new GenericInternalFunction(this, 5, new Object[] { exp, iseg, env, globals }));
                    }
                } else {
                    return MatchRestEnd(exp, cframe, env, globals);
                }
            }
            return MatchRestEnd(exp, cframe, env, globals);
        }
        /// <summary>
        /// Wildcard for tail elements. It accepts any element, binds nothing and returns the
        /// incoming frame as its single solution, so the tail may hold any items.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAnyElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe;
        }
        /// <summary>
        /// Succeeds only when the tail is fully consumed. A leftover element means the list had
        /// more items than the pattern allows, and the match fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((Object) exp == (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Alternation between two tests. The id-marker test runs now, and the dot-marker test is
        /// wrapped in a GenericPromise with label 4 so it is evaluated later. interleave merges
        /// both solution streams. qTargetFrame keeps the original frame so the second alternative
        /// starts from the same bindings as the first.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdOrDotMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame qTargetFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable qFileIntuitSol = null;
            qFileIntuitSol = MatchIdMarker(exp, cframe, env, globals);
            return qFileIntuitSol.interleave(new GenericPromise(this, 4, new Object[] { exp, qTargetFrame, env, globals }));
        }
        /// <summary>
        /// Matches when the element equals UpgradeSymbols.DotMarker, or when it is a typed
        /// expression whose inner expression equals it. Nothing is bound, so the frame comes back
        /// unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDotMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp.equalp(UpgradeSymbols.DotMarker) || (exp.typedExpressionp() && exp.getExpression().equalp(UpgradeSymbols.DotMarker)))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Same test as MatchDotMarker but for UpgradeSymbols.IdMarker; a plain marker and a typed
        /// wrapper around it both match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp.equalp(UpgradeSymbols.IdMarker) || (exp.typedExpressionp() && exp.getExpression().equalp(UpgradeSymbols.IdMarker)))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Runs a fixed sequence of defines and sets in env, each forced so later steps see earlier
        /// results. LeftSideType is GetType sent to SymbolTable with Item, and LeftSideTypeName is
        /// its complete name. IsActiveX calls the procedure under that symbol on CompleteTypeName
        /// of the name; if that gives FALSE, labels 1 and 0 fall back to IsIntrinsic. If Self is an
        /// enum short name, LeftSideType is replaced: by CompleteNameToTypeDot of Id's module when
        /// Self is not an enum element, otherwise by GetType called with no arguments.
        /// LeftSideTypeName keeps its earlier value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ComputeCompleteName(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(UpgradeSymbols.LeftSideType, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.GetType, env.lookupVariable(UpgradeSymbols.SymbolTable)).apply(env.lookupVariable(UpgradeSymbols.Item).crossCons(
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(UpgradeSymbols.LeftSideTypeName, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.GetCompleteName, env.lookupVariable(UpgradeSymbols.SymbolTable)).apply(env.lookupVariable(UpgradeSymbols.LeftSideType).crossCons(
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(UpgradeSymbols.IsActiveX, env.lookupVariable(UpgradeSymbols.IsActiveX).apply(env.lookupVariable(UpgradeSymbols.CompleteTypeName).apply(env.lookupVariable(
            UpgradeSymbols.LeftSideTypeName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 1, new Object[] { env, globals })))).forceAllSolutions();
            ((Object) env.lookupVariable(UpgradeSymbols.IsEnumShortName).apply(env.lookupVariable(UpgradeSymbols.Self).crossCons(
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() == (Object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : (Object) env.lookupVariable(
            UpgradeSymbols.IsEnumElement).apply(env.lookupVariable(UpgradeSymbols.Self).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() == (Object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.setVariable(UpgradeSymbols.LeftSideType, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.CompleteNameToTypeDot, env.lookupVariable(
            UpgradeSymbols.SymbolTable)).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.GetModule, env.lookupVariable(UpgradeSymbols.SymbolTable)).apply(env.lookupVariable(
            UpgradeSymbols.Id).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)) : env.setVariable(UpgradeSymbols.LeftSideType, env.lookupVariable(UpgradeSymbols.GetType).apply(
            (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
            , null, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(UpgradeSymbols.FirstType, ((Object) env.lookupVariable(UpgradeSymbols.IsActiveX).getHead() == (Object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(UpgradeSymbols.GetAncestorAllSources).apply(env.lookupVariable(
            UpgradeSymbols.LeftSideTypeName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
            : env.lookupVariable(UpgradeSymbols.LeftSideType)))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(UpgradeSymbols.IsAPmeInDesign, ((Object) env.lookupVariable(UpgradeSymbols.IsDesignMode).getHead() == (Object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
            : IsPmeInDesign(env, globals)))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(UpgradeSymbols.TmpCompleteName, ((Object) ((Object) ((Object) env.lookupVariable(UpgradeSymbols.IsAPmeInDesign).getHead() != (Object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).getHead() ==
            (Object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.IsDefinedInThisSpecificClass, env.lookupVariable(UpgradeSymbols.SymbolTable)).apply(env.lookupVariable(
            UpgradeSymbols.LeftSideType).crossCons(env.lookupVariable(UpgradeSymbols.Id).crossCons(
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)).getHead() == (Object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(UpgradeSymbols.ResolveCompleteName).apply(env.lookupVariable(
            UpgradeSymbols.FirstType).crossCons(env.lookupVariable(UpgradeSymbols.Id).crossCons(
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals) : env.lookupVariable(UpgradeSymbols.ResolveCompleteName).apply(env.lookupVariable(
            UpgradeSymbols.LeftSideType).crossCons(env.lookupVariable(UpgradeSymbols.Id).crossCons(
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)))).forceAllSolutions();
            ((Object) ((Object) env.lookupVariable(UpgradeSymbols.IsEqual).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) KnownSymbols.EmptyString).crossCons(env.lookupVariable(
            UpgradeSymbols.TmpCompleteName).crossCons(
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).getHead() == (Object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(
            UpgradeSymbols.IsString).apply(env.lookupVariable(UpgradeSymbols.LeftSideTypeName).crossCons(
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).getHead() ==
            (Object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(UpgradeSymbols.TmpCompleteName, env.lookupVariable(UpgradeSymbols.StringAppend).apply(env.lookupVariable(UpgradeSymbols.LeftSideTypeName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
             KnownSymbols.Separator).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.IdName, env.lookupVariable(UpgradeSymbols.Id)).crossCons(
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals))).forceAllSolutions();
            // FirstType is LeftSideType when IsActiveX is non-FALSE, otherwise
            // GetAncestorAllSources of LeftSideTypeName. IsAPmeInDesign is FALSE outside design
            // mode and IsPmeInDesign inside it. TmpCompleteName is ResolveCompleteName of
            // LeftSideType and Id only when IsAPmeInDesign is FALSE and
            // IsDefinedInThisSpecificClass holds; otherwise it uses FirstType and Id. If that
            // result equals KnownSymbols.EmptyString and LeftSideTypeName is a string,
            // TmpCompleteName becomes LeftSideTypeName, Separator and Id's IdName joined with
            // StringAppend. Example: an empty resolution with type name T yields T, Separator,
            // then Id's name.
            return env.lookupVariable(UpgradeSymbols.TmpCompleteName);
        }
        /// <summary>
        /// Returns TRUE when CurrentStatement's head is a compound headed by EqualsMarker with
        /// exactly two arguments, the first equal to Self. Otherwise the answer comes from
        /// IsSelfNameProperty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsPmeInDesign(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp qIntuitPlural = env.lookupVariable(UpgradeSymbols.CurrentStatement).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable qIntuitSol = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame qNullFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((Object) (qIntuitSol = MatchEqualsStatement(qIntuitPlural, qNullFrame, env, globals)) != (Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            } else {
                qIntuitSol = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                // The failed match bound nothing, so an empty frame is adjoined.
                // IsSelfNameProperty reads Self from the enclosing environment.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) qIntuitSol.getHead());
                return IsSelfNameProperty(env, globals);
            }
        }
        /// <summary>
        /// Returns TRUE when Self's head has the shape (DotMarker any (IdMarker NameProperty)), as
        /// checked by MatchSelfDot and its helpers, and FALSE otherwise. The frames are discarded.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsSelfNameProperty(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp qIntuitPlural = env.lookupVariable(UpgradeSymbols.Self).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable qIntuitSol = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame qNullFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((Object) (qIntuitSol = MatchSelfDot(qIntuitPlural, qNullFrame, env, globals)) != (Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            } else {
                qIntuitSol = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }
        /// <summary>
        /// wfeFunctorCheckExpression returns null unless exp is headed by DotMarker. The arguments
        /// after the functor go to MatchSelfDotArgs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSelfDot(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.DotMarker)) != null) {
                return MatchSelfDotArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Needs exactly two arguments: the first is skipped without any test, and the second must
        /// satisfy MatchIdNameProperty. Zero arguments fail at the first check, and one or three or
        /// more fail at the second.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSelfDotArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((Object) exp == (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else {
                exp = exp.cdr;
            }
            if ((Object) exp == (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (Object) exp.cdr != (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else {
                return MatchIdNameProperty(exp.car, cframe, env, globals);
            }
        }
        /// <summary>
        /// Applies the same functor check for IdMarker and passes the arguments after it to
        /// MatchNamePropertyArg.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdNameProperty(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.IdMarker)) != null) {
                return MatchNamePropertyArg(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Succeeds only for exactly one argument equal to KnownSymbols.NameProperty. An empty
        /// list, extra arguments or a different symbol all return theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNamePropertyArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((Object) exp == (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (Object) exp.cdr != (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(KnownSymbols.NameProperty))) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts a compound headed by EqualsMarker and matches its arguments with
        /// MatchEqualsArgs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEqualsStatement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.EqualsMarker)) != null) {
                return MatchEqualsArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The first argument is bound to SymbolX and kept only if it equals Self. Each surviving
        /// frame resumes through label 3, where BindVal requires exactly one more argument and
        /// binds it to Val. Example: (EqualsMarker s v) with s equal to Self yields one frame
        /// binding SymbolX to s and Val to v. No arguments at all fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEqualsArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((Object) exp != (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                {
                    return FilterSymbolXIsSelf(BindSymbolX(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 3, new Object[] { exp.cdr, env, globals }));
                }
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Checks that exactly one element remains, then returns the incoming frame extended with a
        /// Val binding as the single solution.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindVal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((Object) exp == (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (Object) exp.cdr != (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Val, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
            return cframe;
        }
        /// <summary>
        /// Keeps matchresult, a frame, only when IsSymbolXSelf is non-FALSE in env adjoined with
        /// that frame. A single answer is tested in place: FALSE, compared by reference, drops the
        /// frame, and any other value keeps it. Several answers go through label 2, which emits the
        /// frame once for each non-FALSE answer, so the same frame can appear more than once.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterSymbolXIsSelf(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable qIntuitRes;
            if ((Object) matchresult == (Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else {
                qIntuitRes = null;
                // The cast to Frame holds because the value passed in is the result of
                // BindSymbolX, which returns a frame.
                qIntuitRes = IsSymbolXSelf(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
                if ((Object) qIntuitRes == (Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else if (qIntuitRes.isSingletonStream()) {
                    if ((Object) qIntuitRes != (Object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                        return matchresult;
                    } else {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                } else return qIntuitRes.flatmap(new GenericInternalFunction(this, 2, new Object[] { matchresult }));
            }
        }
        /// <summary>
        /// Calls the IsEqual procedure on the values of SymbolX and Self. SymbolX is visible only
        /// because the caller adjoined the frame that BindSymbolX built.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsSymbolXSelf(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(UpgradeSymbols.IsEqual).apply(env.lookupVariable(UpgradeSymbols.SymbolX).crossCons(env.lookupVariable(
            UpgradeSymbols.Self).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        /// <summary>
        /// Binds the whole expression, whatever its shape, to SymbolX; this step cannot fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSymbolX(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.SymbolX, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
            return cframe;
        }
        /// <summary>
        /// Continuation for label 1, run on each value of the IsActiveX check. A symbolic value,
        /// one not reduced to a constant, raises UnknownErrorException. FALSE moves on to
        /// IsIntrinsic of LeftSideTypeName, whose values go through label 0. Any other value is
        /// returned as is, so the intrinsic check runs only when the first check gives FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckActiveX(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (arg.symbolicP()) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            if ((Object) arg == (Object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                return env.lookupVariable(UpgradeSymbols.IsIntrinsic).apply(env.lookupVariable(UpgradeSymbols.LeftSideTypeName).crossCons(
                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 0, new Object[] { env, globals }));
            } else {
                return arg;
            }
        }
        /// <summary>
        /// Continuation for label 0. It rejects symbolic values with the same exception and
        /// otherwise returns the value. FALSE passes through, so together with CheckActiveX this
        /// acts as an "or" that yields the first non-FALSE value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckIntrinsic(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (arg.symbolicP()) {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            if ((Object) arg == (Object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            } else {
                return arg;
            }
        }
        /// <summary>
        /// Requires exactly two arguments, binding the first to CurrentType and the second to
        /// RightSide in a new frame. Any other count, including zero, returns theEmptyStream, so
        /// apply falls back.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTypeAndRightSide(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length() == 2) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.CurrentType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.RightSide, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                exp = exp.cdr;
                return frame;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Returns KnownSymbols.EmptyString when CurrentType is not a VbUserType. For user types,
        /// the name is resolved in that type or, failing that, in its ancestors.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveCompleteNameBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return ((Object) IsCurrentTypeUserType(env, globals).getHead() == (Object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? KnownSymbols.EmptyString : ResolveInUserType(env, globals));
        }
        /// <summary>
        /// Returns TRUE when the head of CurrentType passes MatchVbUserType from an empty frame,
        /// and FALSE otherwise.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsCurrentTypeUserType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp qIntuitPlural = env.lookupVariable(UpgradeSymbols.CurrentType).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable qIntuitSol = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame qNullFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((Object) (qIntuitSol = MatchVbUserType(qIntuitPlural, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != (Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            } else {
                qIntuitSol = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }
        /// <summary>
        /// Performs only a type test, via AMHelper.isType against UpgradeSymbols.VbUserType. It
        /// binds nothing and returns the frame on success.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVbUserType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(UpgradeSymbols.VbUserType, expr, env, globals)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Defines CurrentTypeName as GetCompleteName of CurrentType from SymbolTable. When
        /// IsString says that value is not a string, it is replaced by GetStr sent to CurrentType.
        /// The step is forced before the return expression reads CurrentTypeName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveInUserType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(UpgradeSymbols.CurrentTypeName, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.GetCompleteName, env.lookupVariable(UpgradeSymbols.SymbolTable)).apply(env.lookupVariable(UpgradeSymbols.CurrentType).crossCons(
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
            ((Object) ((Object) env.lookupVariable(UpgradeSymbols.IsString).apply(env.lookupVariable(UpgradeSymbols.CurrentTypeName).crossCons(
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() !=
            (Object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).getHead() ==
            (Object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE
            : env.setVariable(UpgradeSymbols.CurrentTypeName, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.GetStr, env.lookupVariable(UpgradeSymbols.CurrentType)).apply(
            (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
            , null, globals))).forceAllSolutions();
            // If IsDefinedInThisClass holds for CurrentType and RightSide, the result is
            // CurrentTypeName, Separator and RightSide's IdName joined by StringAppend; a FALSE
            // moves the search to ResolveInParentType. Example: type T defining member m gives T,
            // Separator, m.
            return ((Object) Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.IsDefinedInThisClass, env.lookupVariable(UpgradeSymbols.SymbolTable)).apply(env.lookupVariable(
            UpgradeSymbols.CurrentType).crossCons(env.lookupVariable(UpgradeSymbols.RightSide).crossCons(
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).getHead() ==
            (Object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? ResolveInParentType(env, globals) : env.lookupVariable(UpgradeSymbols.StringAppend).apply(env.lookupVariable(
            UpgradeSymbols.CurrentTypeName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) KnownSymbols.Separator).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.IdName, env.lookupVariable(
            UpgradeSymbols.RightSide)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals));
        }
        /// <summary>
        /// Defines ParentType as GetAncestorAllSources of CurrentTypeName, then chooses between two
        /// results. When ParentType is not null and its CompleteName differs from CurrentTypeName,
        /// the search recurses by calling ResolveCompleteName with ParentType and RightSide.
        /// Otherwise RightSide is qualified with CurrentTypeName, as in ResolveInUserType. A parent
        /// whose complete name equals the current one is therefore never recursed into.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveInParentType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(UpgradeSymbols.ParentType, env.lookupVariable(UpgradeSymbols.GetAncestorAllSources).apply(env.lookupVariable(UpgradeSymbols.CurrentTypeName).crossCons(
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
            // The nested conditionals compute "not IsNull(ParentType) and not IsEqual(CompleteName
            // of ParentType, CurrentTypeName)", and a FALSE result selects the StringAppend
            // branch. Example: with no parent the result is T, Separator and the member name; a
            // parent P with a different name resolves again from P.
            return ((Object) ((Object) ((Object) env.lookupVariable(UpgradeSymbols.IsNull).apply(env.lookupVariable(UpgradeSymbols.ParentType).crossCons(
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() !=
            (Object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).getHead() != (Object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? ((Object) env.lookupVariable(
            UpgradeSymbols.IsEqual).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.CompleteName, env.lookupVariable(UpgradeSymbols.ParentType)).crossCons(env.lookupVariable(
            UpgradeSymbols.CurrentTypeName).crossCons(
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).getHead() != (Object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE) : Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).getHead() ==
            (Object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(UpgradeSymbols.StringAppend).apply(env.lookupVariable(UpgradeSymbols.CurrentTypeName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) KnownSymbols.Separator).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.IdName, env.lookupVariable(
            UpgradeSymbols.RightSide)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals) : env.lookupVariable(UpgradeSymbols.ResolveCompleteName).apply(env.lookupVariable(
            UpgradeSymbols.ParentType).crossCons(env.lookupVariable(UpgradeSymbols.RightSide).crossCons(
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals));
        }
        /// <summary>
        /// Resumes a suspended step. The continuation objects built in this class hold this
        /// closure, a label and a state array, and arg is the value being continued: a frame or a
        /// check result. State layouts must match each creation site. Labels 0 and 1 hold env and
        /// globals; 2 holds the frame to keep; 3 and 6 hold the remaining list, env and globals.
        /// Label 4 holds the expression, frame, env and globals, and ignores arg. Label 5 holds the
        /// remaining list, iseg, env and globals. An unknown label returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable flow = null;
            switch (label) {
                case 0:
                    flow = CheckIntrinsic(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
                    break;
                case 1:
                    flow = CheckActiveX(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
                    break;
                case 2:
                    // Label 2 filters: the kept frame is emitted for a non-FALSE answer, while
                    // FALSE yields theEmptyStream and drops it.
                    if ((Object) arg != (Object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                        flow = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
                    } else {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                case 3:
                    flow = BindVal((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
                case 4:
                    flow = MatchDotMarker((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                    break;
                case 5:
                    flow = MatchRestFrom((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                    break;
                case 6:
                    flow = MatchRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                    break;
            }
            return flow;
        }
        /// <summary>
        /// Selects the body that apply runs, 0 to 3. The constructor sets it and getcopy carries it
        /// over.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Captures env through the base ClosureAtom and records cid as the body selector.
        /// </summary>
        public RuleClosure3(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            closureid = cid;
        }
        /// <summary>
        /// Each case first builds a frame for its parameters, or gets theEmptyStream when the
        /// argument count does not fit. Case 3 takes one argument, cases 2 and 1 take none, and
        /// case 0 takes two. When the count fits, the body runs in the captured env extended with
        /// that frame.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnFlowable = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable frameFlowable = null;
            switch (closureid) {
                case 3:
                    frameFlowable = BindSymbolV(args, env, globals);
                    if ((Object) frameFlowable != (Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        // The frame is passed through getHead and cast back to Frame before
                        // adjoin, so this code relies on a frame's head being a frame.
                        returnFlowable = SetInsideDot(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frameFlowable.getHead()), globals);
                    }
                    break;
                case 2:
                    if (!((Object) args != (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                        // With no parameters, the empty PairFrame is the binding frame, so the
                        // body still runs in a new frame adjoined over env.
                        frameFlowable = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        returnFlowable = AddItemReference(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frameFlowable.getHead()), globals);
                    } else {
                        frameFlowable = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                case 1:
                    if (!((Object) args != (Object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                        frameFlowable = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        returnFlowable = ComputeCompleteName(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frameFlowable.getHead()), globals);
                    } else {
                        frameFlowable = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                case 0:
                    frameFlowable = BindTypeAndRightSide(args, env, globals);
                    if ((Object) frameFlowable != (Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        returnFlowable = ResolveCompleteNameBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frameFlowable.getHead()), globals);
                    }
                    break;
            }
            // Fallback when the arguments did not fit. If exp is UpgradeSymbols.CallXOperator, the
            // result is theEmptyStream; if exp is a SymbolAtom, it is returned unevaluated;
            // anything else raises OutOfTheLanguageException carrying exp. Example: case 0 called
            // with three arguments and a symbol exp returns that symbol.
            if ((Object) frameFlowable == (Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                if ((Object) exp == (Object) UpgradeSymbols.CallXOperator) {
                    returnFlowable = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
                        returnFlowable = exp;
                    } else {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return returnFlowable;
        }
        /// <summary>
        /// Builds a new closure with the same closureid over the given environment. null is passed
        /// for globals, and the constructor keeps only cid and env.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return  new Zenletia.VBUpgrade.AmbEvaluation.RuleClosure3(closureid, env, null);
        }
    }
}
