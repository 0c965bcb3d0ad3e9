/*
 * Implements a family of pattern-matching rewrite rules as one closure type whose integer id picks
 * the rule. The four rules are: evaluate a single argument; evaluate it depth-first; rebuild a
 * compound by evaluating its functor and applying it to depth-first results for its operands; or
 * restructure a lambda form so that a comment statement found in its body moves into a sequence
 * placed before its parameter form. Each rule first matches its arguments into a Frame of bindings
 * keyed by OnErrorSymbols. It then adjoins that frame to the closure's environment and builds the
 * result from the bound values. Matching works on streams: failure is KStream.theEmptyStream, and
 * further alternatives are produced lazily through GenericPromise and continued through
 * GenericInternalFunction, both of which route back into call with an integer label and a captured
 * state array.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq
{
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    using System;
    
    
    /// <summary>
    /// Serializable closure atom whose behaviour depends on closureid alone, so two instances with
    /// the same id differ only in the environment handed to the base constructor, which every rule
    /// adjoins its matched frame to.
    /// </summary>
    [System.Serializable()]
    public class RelationClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        
        /// <summary>
        /// Selects the rule in apply: 0 evaluates, 1 rebuilds a structure, 2 evaluates depth-first,
        /// 3 restructures a lambda. Any other value leaves stageres and result null, which skips
        /// the no-match fallback, so apply returns null.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// globals is accepted but not stored; only cid is kept here and env goes to the base
        /// class, which is why getcopy can pass null for it.
        /// </summary>
        public RelationClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env)
        {
            closureid = cid;
        }
        
        /// <summary>
        /// Runs the selected rule against args: match first, then build from the adjoined frame.
        /// exp is separate from args; it controls whether all solutions are streamed (when it is
        /// OnErrorSymbols.CallXOperator) and what comes back when nothing matches.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable stageres = null;
            switch (closureid)
            {
                // Depth-first rule; a single argument can produce at most one frame, so using the
                // head frame loses nothing.
                case 2:
                    stageres = MatchDepthFirstArgs(args, env, globals);
                    if ((stageres != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        // Adjoining the frame makes XSymbol visible to lookupVariable inside
                        // EvalDepthFirstSymbol; without it the lookup would not see the match.
                        result = EvalDepthFirstSymbol(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(stageres.getHead()))), globals);
                    }
                    break;
                case 3:
                    stageres = MatchLambdaArgs(args, env, globals);
                    if ((stageres != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        // Outside CallXOperator only the head frame is used, which is the shortest
                        // pre-comment segment with the shortest S1. Under CallXOperator every
                        // frame, including the lazily produced alternatives, is turned into a
                        // lambda.
                        if ((exp != OnErrorSymbols.CallXOperator))
                        {
                            result = BuildLambda(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(stageres.getHead()))), globals);
                        }
                        else
                        {
                            // Label 5 of call performs the same adjoin-and-build step as the
                            // branch above, once for each frame in the stream.
                            result = stageres.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] {
                                        globals}));
                        }
                    }
                    break;
                // Structure rule; as with the lambda rule, CallXOperator streams every match
                // through label 1 instead of using only the first.
                case 1:
                    stageres = MatchStructureArgs(args, env, globals);
                    if ((stageres != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        if ((exp != OnErrorSymbols.CallXOperator))
                        {
                            result = RebuildStructure(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(stageres.getHead()))), globals);
                        }
                        else
                        {
                            result = stageres.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] {
                                        globals}));
                        }
                    }
                    break;
                // Plain evaluation rule: one argument, evaluated with Eval in the optimized
                // environment.
                case 0:
                    stageres = MatchEvalArgs(args, env, globals);
                    if ((stageres != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        result = EvalSymbol(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(stageres.getHead()))), globals);
                    }
                    break;
            }
            // No frame matched. Under CallXOperator the empty stream reports failure to the
            // caller; otherwise a bare SymbolAtom exp is returned unchanged, and any other exp
            // raises OutOfTheLanguageException. Example: id 0 called with two arguments fails
            // MatchEvalArgs, so a symbol exp comes back as itself.
            if ((stageres == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                if ((exp == OnErrorSymbols.CallXOperator))
                {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
                    {
                        result = exp;
                    }
                    else
                    {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// Rebinds the same rule to another environment; the copy keeps closureid and drops nothing
        /// else, since globals is never stored.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new RelationClosure(closureid, env, null);
        }
        
        /// <summary>
        /// Starts from an empty PairFrame. The whole argument list is both the scan position and
        /// the start of the pre-comment segment, so that segment begins empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLambdaArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return MatchPreCommentsSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Looks for the split point where the remaining arguments are a parameter form followed by
        /// exactly one sequence form, and binds everything before that point as PreCommentsOpt.
        /// Example: for args (a b P S) the segment starts empty and fails at a. It grows to [a],
        /// fails at b, grows to [a b], then matches at P.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPreCommentsSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Saved before the PreCommentsOpt binding so that a resumed scan (label 4) starts from
            // a frame without this segment and binds a fresh one.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame initialCframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            // The SegmentAtom is bound into the frame first and widened in place by setEnd below,
            // so the existing binding follows the scan without being rebound.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom ret = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OnErrorSymbols.PreCommentsOpt, ret));
            for (; (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil); )
            {
                // On the first success the result is interleaved with a promise that resumes the
                // scan one element later. Later split points are therefore computed only if a
                // consumer asks for more solutions.
                if (((res = MatchParamThenBody(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                {
                    return res.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 4, new object[] {
                                exp,
                                iseg,
                                initialCframe,
                                env,
                                globals}));
                }
                else
                {
                    exp = exp.cdr;
                    ret.setEnd(exp);
                }
            }
            // The loop exits only once exp is nil, so this call always meets the nil case of
            // MatchParamThenBody and yields the empty stream.
            return MatchParamThenBody(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Matches the current element as the parameter form. For each resulting frame, label 3
        /// then requires the elements after it to be a single sequence form; an empty list fails at
        /// once.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParamThenBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return MatchParamForm(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] {
                            exp.cdr,
                            env,
                            globals}));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Succeeds only when exactly one element remains. An empty list fails, and so does a list
        /// of two or more elements.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleSeq(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return MatchSeqForm(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// A null from wfeFunctorCheckExpression counts as no match. Otherwise the checked
        /// expression is cast to Compound, and its cdr, the operands after SeqMarker, is matched as
        /// the body.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSeqForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, OnErrorSymbols.SeqMarker)) != null))
            {
                return MatchSeqBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Passing the body as both scan start and segment start makes S1 begin empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSeqBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchS1Segment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Same scan shape as MatchPreCommentsSegment, but over the sequence body: S1 is the prefix
        /// before a comment statement, and label 2 offers later comments as further alternatives.
        /// Example: body (x C1 y C2 z) first yields S1=[x], Comment=C1, S2=[y C2 z]. On demand it
        /// then yields S1=[x C1 y], Comment=C2, S2=[z].
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchS1Segment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Kept free of the S1 binding for the same reason as in MatchPreCommentsSegment: a
            // resumed scan binds its own fresh segment.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame initialCframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom ret = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OnErrorSymbols.S1, ret));
            for (; (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil); )
            {
                if (((res = MatchCommentThenS2(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                {
                    return res.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, new object[] {
                                exp,
                                iseg,
                                initialCframe,
                                env,
                                globals}));
                }
                else
                {
                    exp = exp.cdr;
                    ret.setEnd(exp);
                }
            }
            // As in MatchPreCommentsSegment, exp is nil here, so this returns the empty stream.
            return MatchCommentThenS2(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Requires the current element to be a DotnetCommentStatement according to
        /// AMHelper.isType. It binds that element as Comment and hands everything after it to
        /// BindS2. An empty list or a non-comment element fails without binding anything.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCommentThenS2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(OnErrorSymbols.DotnetCommentStatement, exp.car, env, globals))
                {
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OnErrorSymbols.Comment, exp.car));
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return BindS2(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds S2 to a segment running from exp to the end of the list and returns the frame
        /// itself as the single solution. A comment that is the last body element gives an empty
        /// S2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindS2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OnErrorSymbols.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
        }
        
        /// <summary>
        /// Matches a form headed by ParamMarker; a null from wfeFunctorCheckExpression means no
        /// match, and the operands after the marker go to MatchEmptyParams.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParamForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, OnErrorSymbols.ParamMarker)) != null))
            {
                return MatchEmptyParams(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts only a parameter form with no operands, returning the frame unchanged as one
        /// solution; a form with any parameter makes the whole lambda rule fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyParams(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Applies the value bound to LambdaMarker to three arguments. The first is SeqMarker
        /// applied to the PreCommentsOpt elements followed by Comment; the second is ParamMarker
        /// applied to an empty list; the third is SeqMarker applied to the S1 elements followed by
        /// the S2 elements. The comment thus leaves the body and is appended after the pre-comment
        /// elements. Example: args (a (param) (seq x C y)) give the lambda built from (seq a C),
        /// (param) and (seq x y).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildLambda(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(OnErrorSymbols.LambdaMarker).apply(env.lookupVariable(OnErrorSymbols.SeqMarker).apply(env.lookupVariable(OnErrorSymbols.PreCommentsOpt).crossAppend(env.lookupVariable(OnErrorSymbols.Comment).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossCons(env.lookupVariable(OnErrorSymbols.ParamMarker).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(OnErrorSymbols.SeqMarker).apply(env.lookupVariable(OnErrorSymbols.S1).crossAppend(env.lookupVariable(OnErrorSymbols.S2).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals);
        }
        
        /// <summary>
        /// Exactly one argument is required; zero or several arguments return the empty stream
        /// before any matching.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStructureArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return MatchOriginalStructure(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Splits the argument into Functor and Rest. Label 0 then binds OriginalStructure to the
        /// argument as it was passed in, not to the value wfeCheckExpression produced inside
        /// MatchExpression.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOriginalStructure(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable Xresult = null;
            Xresult = MatchExpression(exp, cframe, env, globals);
            return Xresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {
                            exp,
                            env,
                            globals}));
        }
        
        /// <summary>
        /// Returns the extended frame itself as the single solution of the flatmap step.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOriginalStructure(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OnErrorSymbols.OriginalStructure, exp));
            return cframe;
        }
        
        /// <summary>
        /// A null from wfeCheckExpression means the argument is not accepted as a compound
        /// expression, and the rule fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null))
            {
                return MatchFunctorThenRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)), cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds the first element as Functor. An empty compound fails because it has no functor to
        /// bind.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorThenRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OnErrorSymbols.Functor, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return BindRest(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Rest covers every element after the functor up to the end of the list, and may be empty
        /// for a form with no operands.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OnErrorSymbols.Rest, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
        }
        
        /// <summary>
        /// Defines NewRest as what MapSegment returns for a new id-2 closure over this environment
        /// and the Rest segment, so operands go through the depth-first rule. It then defines
        /// Result as Eval of Functor with the optimized environment, applied to NewRest's elements.
        /// Both are forced with forceAllSolutions before being read. Example: for (f a b), Functor
        /// is f, Rest is [a b], and Result is f's value applied to the mapped a and b.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RebuildStructure(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(OnErrorSymbols.NewRest, env.lookupVariable(OnErrorSymbols.MapSegment).apply(new RelationClosure(2, env, globals).crossCons(env.lookupVariable(OnErrorSymbols.Rest).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals)))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(OnErrorSymbols.Result, env.lookupVariable(OnErrorSymbols.Eval).apply(env.lookupVariable(OnErrorSymbols.Functor).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.optimize())).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).apply(env.lookupVariable(OnErrorSymbols.NewRest).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)))).forceAllSolutions();
            // Result is read back from env, where defineVariable stored it after forcing.
            return env.lookupVariable(OnErrorSymbols.Result);
        }
        
        /// <summary>
        /// Binds the single argument, unevaluated, as XSymbol; zero or several arguments fail. The
        /// result is a frame, returned as a one-solution stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDepthFirstArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame initC = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                initC = initC.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OnErrorSymbols.XSymbol, exp.car));
                return initC;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Applies the value bound to EvalDepthFirst to a one-element list holding XSymbol and
        /// returns that stream directly, without forcing it or storing it in the environment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalDepthFirstSymbol(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(OnErrorSymbols.EvalDepthFirst).apply(env.lookupVariable(OnErrorSymbols.XSymbol).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        
        /// <summary>
        /// Same single-argument match as MatchDepthFirstArgs, used by rule 0.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEvalArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(OnErrorSymbols.XSymbol, exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Applies Eval to XSymbol and the optimized environment. It forces all solutions into a
        /// Result definition and returns Result looked up from env.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalSymbol(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(OnErrorSymbols.Result, env.lookupVariable(OnErrorSymbols.Eval).apply(env.lookupVariable(OnErrorSymbols.XSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.optimize())).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals)))).forceAllSolutions();
            return env.lookupVariable(OnErrorSymbols.Result);
        }
        
        /// <summary>
        /// Continuation dispatcher for the GenericInternalFunction and GenericPromise objects
        /// created in this class. label selects the step, and state holds the values captured at
        /// creation, in the order listed at each creation site.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label)
            {
                case 5:
                    // Labels 5 and 1 adjoin the matched frame to this closure's env, not to an
                    // environment from state. They pass the result through the static
                    // InternalFunction.addjoinresult, which all instances share.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    result = BuildLambda(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
                case 4:
                    // Labels 4 and 2 resume a segment scan one element past the position saved in
                    // state[0]. They keep the original segment start in state[1] and the frame
                    // saved before the segment binding in state[2].
                    result = MatchPreCommentsSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
                    break;
                case 3:
                    // Labels 3 and 0 receive each matched frame directly as arg and continue
                    // matching from it.
                    result = MatchSingleSeq(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 2:
                    result = MatchS1Segment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
                    break;
                case 1:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    result = RebuildStructure(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
                case 0:
                    result = BindOriginalStructure(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
            }
            return result;
        }
    }
}
