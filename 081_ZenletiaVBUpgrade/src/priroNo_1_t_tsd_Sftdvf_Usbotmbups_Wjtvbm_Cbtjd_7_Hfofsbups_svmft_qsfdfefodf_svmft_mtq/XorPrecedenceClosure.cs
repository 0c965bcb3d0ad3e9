/*
 * Rewrites a list of operands by finding one element that is a well-formed expression headed by
 * BitXorOperator or XorOperator, bare or inside a typed expression, and rebuilding the list around
 * it. The closureid given at construction picks one of four matcher families, PostIncrement, Dot,
 * BitNot and CastAs, which differ only in their continuation labels and in the outer operator
 * symbol their Build method looks up. Each Match method returns a lazy stream of frames binding S1
 * (elements before the match), Func2 (the xor operator sexp), S3 (its operands) and S2 (elements
 * after it). Every suspended step is a GenericPromise or GenericInternalFunction carrying a
 * numeric label and a state array, which is later handed back to call. The labels passed to those
 * constructors and the cases in call must therefore stay in step. apply runs the chosen Match,
 * then builds from the first frame or, when asked with CallXOperator, from every frame.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_qsfdfefodf_svmft_mtq
{
    /// <summary>
    /// Closure atom whose behaviour depends on closureid (0 CastAs, 1 BitNot, 2 Dot, 3
    /// PostIncrement) and whose deferred steps all come back through call. Labels 18 to 23 belong
    /// to PostIncrement, 12 to 17 to Dot, 6 to 11 to BitNot and 0 to 5 to CastAs. Inside each block
    /// the AnyXor alternative has the lowest label, followed by BindXorOperator, XorOperands,
    /// MatchRest, prefix resume and Build, which has the highest.
    /// </summary>
    [Serializable]
    public class XorPrecedenceClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Entry point for the PostIncrement family. It starts a search over args with an empty
        /// frame and returns every way of splitting args around one xor expression as a stream of
        /// frames, or theEmptyStream when there is none.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PostIncrementMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // PairFrame.nil is the starting frame, so every binding in a result frame comes from
            // this matcher and none from the caller.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // exp is passed twice: once as the moving cursor and once as iseg, the fixed start of
            // the list that the S1 prefix segment is measured from.
            return PostIncrementMatchPrefix(exp, exp, frame, env, globals);
        }
        /// <summary>
        /// Scans forward from exp looking for the first position whose element matches as a xor
        /// expression. S1 is bound to the span from iseg up to that position. Example: for (a b X
        /// c), where only X passes wfeCheckExpression and has a BitXorOperator head, a and b fail
        /// and S1 grows to (a) and then to (a b). At X the frame holds S1=(a b), Func2=the head of
        /// X, S3=X's operands and S2=(c). Later split points are reached through the label-22
        /// promise.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PostIncrementMatchPrefix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The unextended frame is kept so that the resumed search in label 22 starts without
            // this call's S1 binding and can bind its own prefix.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame origframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp = null;
            // One SegmentAtom object is shared by the binding and the loop. Moving its end with
            // setEnd below changes what S1 means in cframe, so the prefix tracks the cursor
            // without rebinding on every step.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom splitter0 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, splitter0));
            // Each step tries the current element and moves on when it fails. At most one
            // successful position is handled in this call, because the first success returns at
            // once.
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // A result other than theEmptyStream means the element at exp matched. The stream
                // carries frames built on cframe, whose S1 segment currently ends at exp.
                if ((tmp = PostIncrementMatchOperand(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // The matches at this position are interleaved with a deferred search that
                    // label 22 resumes at exp.cdr, using the same iseg and origframe. The later
                    // search creates a fresh splitter, so its prefix includes the element matched
                    // here. The splitter of this call is not moved again after this return, so the
                    // frames already produced keep their S1.
                    return tmp.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 22, exp, iseg, origframe, env, globals));
                }
                // Advancing the cursor before setEnd keeps the S1 end equal to the element about
                // to be tried.
                exp = exp.cdr;
                splitter0.setEnd(exp);
            }
            // The cursor has reached the end of the list, so this call always returns
            // theEmptyStream. An empty args list ends up here at once.
            return PostIncrementMatchOperand(exp, cframe, env, globals);
        }
        /// <summary>
        /// Tries the element at exp as a xor expression. For each frame that succeeds, it then
        /// binds the remaining elements as S2. A nil exp gives theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PostIncrementMatchOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // Label 21 carries exp.cdr, env and globals. In call, each matched frame arrives
                // as arg and is passed with exp.cdr to PostIncrementMatchRest.
                return PostIncrementMatchXorExpression(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 21, exp.cdr, env, globals));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Continuation reached through label 21. It binds everything after the matched element, so
        /// it cannot fail, and an empty tail gives an empty S2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PostIncrementMatchRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return PostIncrementBindRest(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds S2 to the span from exp to the end of the list. The iseg argument is not read
        /// here.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PostIncrementBindRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Returns the frame produced by addBinding. The assignment only changes the local
            // parameter.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Accepts one element only if WfeHelper.wfeCheckExpression returns non-null for it. The
        /// code then treats that returned value as a compound made of an operator followed by
        /// operands.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PostIncrementMatchXorExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // exp is replaced by the checker's return value, so the parts matched below come from
            // what wfeCheckExpression returned rather than necessarily from the original element.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
            {
                // The cast assumes that a non-null result from wfeCheckExpression is a Compound.
                // Any other type would throw InvalidCastException here.
                return PostIncrementMatchXorParts((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Splits a checked expression into its head and its tail. The head must match as a xor
        /// operator, and the tail becomes S3 through label 20. An empty compound gives
        /// theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PostIncrementMatchXorParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // Label 20 carries exp.cdr. Every frame from the operator match is then extended
                // with the operands.
                return PostIncrementMatchXorOperator(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 20, exp.cdr, env, globals));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Continuation reached through label 20. It binds the operand list of the xor expression
        /// as S3.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PostIncrementMatchXorOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return PostIncrementBindXorOperands(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds S3 to the span from exp to the end of the list. Like BindRest, it ignores iseg and
        /// always succeeds.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PostIncrementBindXorOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Matches the head against either xor operator. For each success, label 19 binds Func2 to
        /// that head.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PostIncrementMatchXorOperator(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp = null;
            tmp = PostIncrementMatchAnyXor(exp, cframe, env, globals);
            // The head exp is stored in the label-19 state, so Func2 receives the sexp as written,
            // including any typed-expression wrapper.
            return tmp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 19, exp, env, globals));
        }
        /// <summary>
        /// Continuation reached through label 19. The frame arrives as arg from the operator-match
        /// stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PostIncrementBindXorOperator(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Func2 holds the matched operator itself, not the bare symbol. The Build methods
            // later apply it to the S3 operands.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2, exp));
            return cframe;
        }
        /// <summary>
        /// Tries BitXorOperator first. A XorOperator match is deferred through the label-18 promise
        /// and interleaved, so both alternatives are offered for the same head.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PostIncrementMatchAnyXor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The XorOperator alternative is given the frame as it was on entry. Both match
            // methods return that frame unchanged on success anyway.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame origframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp = null;
            tmp = PostIncrementMatchBitXor(exp, cframe, env, globals);
            // For any one head at most one of the two alternatives can succeed if the two symbols
            // differ. The other alternative then gives theEmptyStream.
            return tmp.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 18, exp, origframe, env, globals));
        }
        /// <summary>
        /// Succeeds when exp equals XorOperator, or when it is a typed expression whose inner
        /// expression equals XorOperator. On success it returns cframe unchanged as the single
        /// result. Otherwise it returns theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PostIncrementMatchXor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // A typed expression is only unwrapped one level, through getExpression. That inner
            // expression must itself equal the operator symbol.
            if (!(exp.equalp(Symbols.XorOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.XorOperator))))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
                return cframe;
        }
        /// <summary>
        /// Same test as PostIncrementMatchXor, for BitXorOperator.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PostIncrementMatchBitXor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp.equalp(Symbols.BitXorOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.BitXorOperator))))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
                return cframe;
        }
        /// <summary>
        /// Builds the rewritten expression from a frame that has been adjoined to env. The Func2
        /// operator is applied to the S3 operands, and the result is wrapped by the ParenOperator
        /// closure. That wrapped value is consed in front of S2, and S1 is appended before it. The
        /// PostIncrementOperator closure is then applied to the combined list. Continuing the
        /// example, the closure receives a, b, Paren(Func2 applied to X's operands), c. Each apply
        /// gets null for its exp argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PostIncrementBuild(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Every name is read with env.lookupVariable, so the frame must bind S1, S2, S3 and
            // Func2. PostIncrementOperator and ParenOperator must also be reachable from env.
            return env.lookupVariable(Symbols.PostIncrementOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        /// <summary>
        /// Dot-family entry point. It works like PostIncrementMatch, and its deferred steps use
        /// labels 12 to 17.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DotMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The same list is again passed as both cursor and prefix start.
            return DotMatchPrefix(exp, exp, frame, env, globals);
        }
        /// <summary>
        /// Same scan as PostIncrementMatchPrefix. Its resume promise uses label 16 instead of 22.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DotMatchPrefix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame origframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp = null;
            // Shared splitter whose end follows the cursor, as in the PostIncrement family.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom splitter0 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, splitter0));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                if ((tmp = DotMatchOperand(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // Label 16 resumes DotMatchPrefix at exp.cdr with the original frame.
                    return tmp.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 16, exp, iseg, origframe, env, globals));
                }
                exp = exp.cdr;
                splitter0.setEnd(exp);
            }
            // Reached only at the end of the list, so theEmptyStream is returned.
            return DotMatchOperand(exp, cframe, env, globals);
        }
        /// <summary>
        /// Matches one element as a xor expression, then binds the tail as S2 through label 15.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DotMatchOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return DotMatchXorExpression(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 15, exp.cdr, env, globals));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Continuation for label 15. It binds the rest of the list as S2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DotMatchRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return DotBindRest(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds S2 to the span from exp to the end of the list. It always succeeds and does not
        /// read iseg.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DotBindRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Accepts the element only when wfeCheckExpression returns non-null, then matches its
        /// parts.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DotMatchXorExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
            {
                // Assumes that the checker's non-null result is a Compound.
                return DotMatchXorParts((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches the head as a xor operator and binds the tail as S3 through label 14. An empty
        /// compound fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DotMatchXorParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return DotMatchXorOperator(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 14, exp.cdr, env, globals));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Continuation for label 14. It binds the operand list as S3.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DotMatchXorOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return DotBindXorOperands(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds S3 to the span from exp to the end of the list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DotBindXorOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Matches the head against either operator, then binds Func2 through label 13.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DotMatchXorOperator(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp = null;
            tmp = DotMatchAnyXor(exp, cframe, env, globals);
            return tmp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 13, exp, env, globals));
        }
        /// <summary>
        /// Continuation for label 13. Func2 is bound to the head sexp as written.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DotBindXorOperator(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2, exp));
            return cframe;
        }
        /// <summary>
        /// BitXorOperator is tried first. XorOperator is deferred through label 12 and interleaved.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DotMatchAnyXor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame origframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp = null;
            tmp = DotMatchBitXor(exp, cframe, env, globals);
            return tmp.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 12, exp, origframe, env, globals));
        }
        /// <summary>
        /// XorOperator test, either bare or one typed-expression level down. It returns the frame
        /// unchanged on success.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DotMatchXor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp.equalp(Symbols.XorOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.XorOperator))))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
                return cframe;
        }
        /// <summary>
        /// BitXorOperator test with the same shape as DotMatchXor.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DotMatchBitXor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp.equalp(Symbols.BitXorOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.BitXorOperator))))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
                return cframe;
        }
        /// <summary>
        /// Same construction as PostIncrementBuild, but the outer closure is looked up as
        /// DotOperator.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DotBuild(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(Symbols.DotOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        /// <summary>
        /// BitNot-family entry point. Its deferred steps use labels 6 to 11.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BitNotMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return BitNotMatchPrefix(exp, exp, frame, env, globals);
        }
        /// <summary>
        /// Same forward scan as the other families. Its resume promise uses label 10.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BitNotMatchPrefix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame origframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp = null;
            // Shared splitter whose end is moved by the loop, so S1 follows the cursor.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom splitter0 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, splitter0));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                if ((tmp = BitNotMatchOperand(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // Label 10 resumes the scan one element further on, using the original frame.
                    return tmp.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 10, exp, iseg, origframe, env, globals));
                }
                exp = exp.cdr;
                splitter0.setEnd(exp);
            }
            // End of list, so theEmptyStream is returned.
            return BitNotMatchOperand(exp, cframe, env, globals);
        }
        /// <summary>
        /// Matches one element as a xor expression. Label 9 then binds the tail as S2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BitNotMatchOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return BitNotMatchXorExpression(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, exp.cdr, env, globals));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Continuation for label 9.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BitNotMatchRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BitNotBindRest(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds S2 to the span from exp to the end of the list, ignoring iseg.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BitNotBindRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Gate on wfeCheckExpression. A null result rejects the element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BitNotMatchXorExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
            {
                // The checker's non-null result is cast to Compound.
                return BitNotMatchXorParts((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches the head as a xor operator. Label 8 binds the tail as S3.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BitNotMatchXorParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return BitNotMatchXorOperator(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, exp.cdr, env, globals));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Continuation for label 8.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BitNotMatchXorOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BitNotBindXorOperands(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds S3 to the span from exp to the end of the list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BitNotBindXorOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Matches the head against either operator. Label 7 then binds Func2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BitNotMatchXorOperator(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp = null;
            tmp = BitNotMatchAnyXor(exp, cframe, env, globals);
            return tmp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, exp, env, globals));
        }
        /// <summary>
        /// Continuation for label 7. It binds Func2 to the matched head.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BitNotBindXorOperator(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2, exp));
            return cframe;
        }
        /// <summary>
        /// BitXorOperator is tried first. XorOperator is deferred through label 6.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BitNotMatchAnyXor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame origframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp = null;
            tmp = BitNotMatchBitXor(exp, cframe, env, globals);
            return tmp.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 6, exp, origframe, env, globals));
        }
        /// <summary>
        /// XorOperator test, either bare or inside one typed-expression wrapper.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BitNotMatchXor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp.equalp(Symbols.XorOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.XorOperator))))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
                return cframe;
        }
        /// <summary>
        /// BitXorOperator test, either bare or inside one typed-expression wrapper.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BitNotMatchBitXor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp.equalp(Symbols.BitXorOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.BitXorOperator))))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
                return cframe;
        }
        /// <summary>
        /// Same construction as PostIncrementBuild, with BitNotOperator as the outer closure.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BitNotBuild(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(Symbols.BitNotOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        /// <summary>
        /// CastAs-family entry point. Its deferred steps use labels 0 to 5.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CastAsMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return CastAsMatchPrefix(exp, exp, frame, env, globals);
        }
        /// <summary>
        /// Same forward scan as the other families. Its resume promise uses label 4.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CastAsMatchPrefix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame origframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp = null;
            // Shared splitter that keeps S1 equal to the elements before the cursor.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom splitter0 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1, splitter0));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                if ((tmp = CastAsMatchOperand(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // Label 4 resumes the scan at exp.cdr, with iseg and the original frame.
                    return tmp.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 4, exp, iseg, origframe, env, globals));
                }
                exp = exp.cdr;
                splitter0.setEnd(exp);
            }
            // End of list, so theEmptyStream is returned.
            return CastAsMatchOperand(exp, cframe, env, globals);
        }
        /// <summary>
        /// Matches one element as a xor expression. Label 3 then binds the tail as S2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CastAsMatchOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return CastAsMatchXorExpression(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, exp.cdr, env, globals));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Continuation for label 3.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CastAsMatchRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return CastAsBindRest(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds S2 to the span from exp to the end of the list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CastAsBindRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Gate on wfeCheckExpression for a single element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CastAsMatchXorExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
            {
                // The checker's non-null result is cast to Compound.
                return CastAsMatchXorParts((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches the head as a xor operator. Label 2 binds the tail as S3.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CastAsMatchXorParts(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return CastAsMatchXorOperator(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, exp.cdr, env, globals));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Continuation for label 2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CastAsMatchXorOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return CastAsBindXorOperands(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds S3 to the span from exp to the end of the list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CastAsBindXorOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Matches the head against either operator. Label 1 then binds Func2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CastAsMatchXorOperator(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp = null;
            tmp = CastAsMatchAnyXor(exp, cframe, env, globals);
            return tmp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, exp, env, globals));
        }
        /// <summary>
        /// Continuation for label 1. It binds Func2 to the head as written.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CastAsBindXorOperator(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2, exp));
            return cframe;
        }
        /// <summary>
        /// BitXorOperator is tried first. XorOperator is deferred through label 0, which is the
        /// lowest label in the class.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CastAsMatchAnyXor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame origframe = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp = null;
            tmp = CastAsMatchBitXor(exp, cframe, env, globals);
            return tmp.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, exp, origframe, env, globals));
        }
        /// <summary>
        /// XorOperator test, either bare or one typed-expression level down.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CastAsMatchXor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp.equalp(Symbols.XorOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.XorOperator))))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
                return cframe;
        }
        /// <summary>
        /// BitXorOperator test, either bare or one typed-expression level down.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CastAsMatchBitXor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp.equalp(Symbols.BitXorOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.BitXorOperator))))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
                return cframe;
        }
        /// <summary>
        /// Same construction as PostIncrementBuild, with CastAsOperator as the outer closure.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CastAsBuild(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(Symbols.CastAsOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }

        /// <summary>
        /// Resumes a suspended step by its label. For GenericInternalFunction labels, arg is the
        /// frame produced by the upstream stream and state holds the extra values given to the
        /// constructor, in order. For GenericPromise labels, every argument comes from state and
        /// arg is not read. Build labels receive a stream from which the head frame is taken. A
        /// label with no case returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;


            // Each case has to cast state entries in the same order as the matching constructor
            // call stored them. For example, label 22 stores exp, iseg, origframe, env and
            // globals, so the case reads state[0] through state[4].
            switch (label)
            {
                // Build step for PostIncrement, reached from apply when exp is CallXOperator. The
                // frame at the head of arg is adjoined to this closure's env, and state[0] holds
                // globals.
                case 23:
                    // The adjoined environment goes through the static
                    // InternalFunction.addjoinresult and is read again on the next statement. The
                    // value only has to last between those two statements.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());

                    result = PostIncrementBuild(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);

                    break;
                // Deferred prefix scan. It restarts one element after the position that has just
                // matched, with the unextended frame, so a later split point gets a fresh S1.
                case 22:
                    result = PostIncrementMatchPrefix(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);

                    break;
                // The matched frame from the element test arrives as arg. state[0] is the tail
                // after the matched element.
                case 21:
                    result = PostIncrementMatchRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);

                    break;
                // The frame from the operator match arrives as arg. state[0] is the operand list
                // that becomes S3.
                case 20:
                    result = PostIncrementMatchXorOperands((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);

                    break;
                // state[0] is the operator head to bind as Func2 in the incoming frame.
                case 19:
                    result = PostIncrementBindXorOperator((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);

                    break;
                // Deferred XorOperator alternative. The head and the frame on entry come from
                // state, and arg is not used.
                case 18:
                    result = PostIncrementMatchXor((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);

                    break;
                // Dot Build step, with the same handling as label 23.
                case 17:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());

                    result = DotBuild(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);

                    break;
                // Dot deferred prefix resume.
                case 16:
                    result = DotMatchPrefix(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);

                    break;
                // Dot tail binding, which sets S2.
                case 15:
                    result = DotMatchRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);

                    break;
                // Dot operand binding, which sets S3.
                case 14:
                    result = DotMatchXorOperands((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);

                    break;
                // Dot operator binding, which sets Func2.
                case 13:
                    result = DotBindXorOperator((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);

                    break;
                // Dot deferred XorOperator alternative.
                case 12:
                    result = DotMatchXor((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);

                    break;
                // BitNot Build step, with the same handling as label 23.
                case 11:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());

                    result = BitNotBuild(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);

                    break;
                // BitNot deferred prefix resume.
                case 10:
                    result = BitNotMatchPrefix(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);

                    break;
                // BitNot tail binding, which sets S2.
                case 9:
                    result = BitNotMatchRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);

                    break;
                // BitNot operand binding, which sets S3.
                case 8:
                    result = BitNotMatchXorOperands((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);

                    break;
                // BitNot operator binding, which sets Func2.
                case 7:
                    result = BitNotBindXorOperator((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);

                    break;
                // BitNot deferred XorOperator alternative.
                case 6:
                    result = BitNotMatchXor((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);

                    break;
                // CastAs Build step, with the same handling as label 23.
                case 5:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());

                    result = CastAsBuild(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);

                    break;
                // CastAs deferred prefix resume.
                case 4:
                    result = CastAsMatchPrefix(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);

                    break;
                // CastAs tail binding, which sets S2.
                case 3:
                    result = CastAsMatchRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);

                    break;
                // CastAs operand binding, which sets S3.
                case 2:
                    result = CastAsMatchXorOperands((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);

                    break;
                // CastAs operator binding, which sets Func2.
                case 1:
                    result = CastAsBindXorOperator((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);

                    break;
                // CastAs deferred XorOperator alternative.
                case 0:
                    result = CastAsMatchXor((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);

                    break;
            }


            // Stays null only for a label with no case above.
            return result;
        }

        /// <summary>
        /// Selects the family that apply runs: 3 PostIncrement, 2 Dot, 1 BitNot, 0 CastAs. getcopy
        /// carries the value over.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// The env goes to the ClosureAtom base, and the Build and adjoin steps read it later as
        /// env. The globals parameter is not stored.
        /// </summary>
        public XorPrecedenceClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            : base(env)
        {
            this.closureid = cid;
        }

        /// <summary>
        /// Runs the selected matcher on args. When exp is not CallXOperator, only the first frame
        /// is adjoined to env and built, so only the first split is rewritten. When exp is
        /// CallXOperator, label 5, 11, 17 or 23 is flatmapped over the frames, building one result
        /// for each split. When nothing matches, the fallback below applies.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable newenv = null;

            // A closureid outside 0 to 3 matches no case, so newenv and result both stay null.
            // Null is then what gets returned.
            switch (this.closureid)
            {
                // PostIncrement family.
                case 3:
                    newenv = PostIncrementMatch(args, env, globals);

                    // Building is attempted only when the matcher found at least one frame.
                    if (newenv != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        // CallXOperator is compared by reference and not with equalp.
                        if (exp != Symbols.CallXOperator)
                        {
                            // getHead forces only the first frame of the stream. Later split
                            // points stay deferred and are never built on this path.
                            result = PostIncrementBuild(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newenv.getHead()), globals);
                        }
                        else
                        {
                            // Label 23 carries only globals. Each frame is adjoined and built in
                            // call as the stream is consumed.
                            result = newenv.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 23, globals));
                        }
                    }

                    break;
                // Dot family, with Build continuation label 17.
                case 2:
                    newenv = DotMatch(args, env, globals);

                    if (newenv != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        if (exp != Symbols.CallXOperator)
                        {
                            result = DotBuild(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newenv.getHead()), globals);
                        }
                        else
                        {
                            result = newenv.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 17, globals));
                        }
                    }

                    break;
                // BitNot family, with Build continuation label 11.
                case 1:
                    newenv = BitNotMatch(args, env, globals);

                    if (newenv != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        if (exp != Symbols.CallXOperator)
                        {
                            result = BitNotBuild(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newenv.getHead()), globals);
                        }
                        else
                        {
                            result = newenv.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, globals));
                        }
                    }

                    break;
                // CastAs family, with Build continuation label 5.
                case 0:
                    newenv = CastAsMatch(args, env, globals);

                    if (newenv != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        if (exp != Symbols.CallXOperator)
                        {
                            result = CastAsBuild(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newenv.getHead()), globals);
                        }
                        else
                        {
                            result = newenv.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, globals));
                        }
                    }

                    break;
            }

            // Fallback when no split was found.
            if (newenv == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // With CallXOperator the caller gets theEmptyStream, which signals no match.
                if (exp == Symbols.CallXOperator)
                {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                {
                    // A symbol request is returned as it is, so the result is the exp argument and
                    // not anything built from args.
                    result = exp;
                }
                else
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
            }

            return result;
        }

        /// <summary>
        /// Rebinds the same family to a new environment. The constructor does not store globals, so
        /// passing null loses nothing.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new XorPrecedenceClosure(this.closureid, env, null);
        }
    }
}
