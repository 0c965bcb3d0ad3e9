/*
 * Matches a list made of a leading run of RenamesToType functor expressions followed by exactly
 * three elements, which are bound in order to TypeKeyword, ConstName and Value. The leading run is
 * recorded as a SegmentAtom under Renames. The arguments of each functor expression form a segment
 * under SLiteral: the first such expression binds it, and later ones must repeat it element for
 * element. Matching returns a Frame on success or the empty stream on failure. A result stream
 * holding several frames is continued through flatmap or interleave, which re-enter MatchSequence
 * or MatchSegment by way of call.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot4_mtq
{
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;

    [System.Serializable]
    public class SegmentPatternType : TypeConstructor
    {
        public static Flowable DefineSegmentPattern(SymbolAtom functor, Environment env, Globals globals)
        {
            return env.defineVariable(functor, new SegmentPatternType(env, globals));
        }

        /// <summary>
        /// Registers the instance under VbDimDeclaration in e, alongside any functor name bound by
        /// DefineSegmentPattern.
        /// </summary>
        public SegmentPatternType(Environment e, Globals g) : base(MigrationSymbols.ConstDeclType)
        {
            env = e;
            globals = g;
            type = MigrationSymbols.VbDimDeclaration;
            e.defineVariable(MigrationSymbols.VbDimDeclaration, this);
        }

        public override void execbody(Environment env, Globals globals)
        {
            // QueryClosure ids 0 to 3 and DeclarationClosure ids 0 to 2 are registered only while
            // IsInitialized returns false.
            if (!env.IsInitialized())
            {
                env.defineMethod(MigrationSymbols.RenamesToName, new QueryClosure(0, env, globals));
                env.defineMethod(MigrationSymbols.IsRenamed, new QueryClosure(1, env, globals));
                env.defineMethod(MigrationSymbols.GetNameAndType, new QueryClosure(2, env, globals));
                env.defineMethod(MigrationSymbols.SkeletonEval, new QueryClosure(3, env, globals));
                env.defineMethod(MigrationSymbols.GetTypeDecls, new DeclarationClosure(0, env, globals));
                env.defineMethod(MigrationSymbols.GenerateAsVarDecl, new DeclarationClosure(1, env, globals));
                env.defineMethod(MigrationSymbols.ConvertToRes, new DeclarationClosure(2, env, globals));
            }
        }

        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            // The whole list serves as both the segment start and the position to match from, so
            // the Renames segment begins at the first element.
            Frame frame = PairFrame.nil;
            return MatchSequence(exp, exp, frame, env, globals);
        }

        /// <summary>
        /// Elements are matched against current, which lacks the Renames binding, while cframe,
        /// which has that binding, is the frame BindPatternVariables extends. Example: for one
        /// RenamesToType expression followed by a, b and c, the first pass consumes the expression
        /// and moves the segment end past it. The second pass fails on a, so (a b c) is bound as
        /// TypeKeyword a, ConstName b and Value c.
        /// </summary>
        public Flowable MatchSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable result = null;
            Frame current = cframe;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(MigrationSymbols.Renames, segment));
            while (!ReferenceEquals(exp, Compound.nil))
            {
                result = MatchElement(exp.car, current, env, globals);
                // A failed element ends the leading run, and the remaining elements must then be
                // the three trailing ones.
                if (ReferenceEquals(result, KStream.theEmptyStream))
                {
                    return BindPatternVariables(exp, cframe, env, globals);
                }
                exp = exp.cdr;
                // When there are several candidate frames, each one is fed back through call label
                // 1, which continues from the remaining list with the same segment start.
                if (!result.isSingletonStream())
                {
                    object[] state = new object[] { exp, iseg, env, globals };
                    return result.flatmap(new GenericInternalFunction(this, 1, state));
                }
                // A single frame becomes the context for the next element, so an SLiteral bound
                // here constrains the elements that follow.
                current = (Frame)(object)result.getHead();
                segment.setEnd(exp);
            }
            // Reached when every element matched the functor form, so BindPatternVariables
            // receives the empty list.
            return BindPatternVariables(exp, cframe, env, globals);
        }

        public Flowable MatchElement(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchFunctorExpression(exp, cframe, env, globals);
        }

        public Flowable BindPatternVariables(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly three remaining elements are required, so a list of two or four gives the
            // empty stream. The bindings are added in list order onto the frame passed in.
            if (exp.Length() == 3)
            {
                cframe = cframe.addBinding(new Binding(MigrationSymbols.TypeKeyword, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(MigrationSymbols.ConstName, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(MigrationSymbols.Value, exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchFunctorExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A non-null result is treated as a Compound whose head is the functor, and only its
            // tail is matched as the segment.
            exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.RenamesToType);
            if ((object)exp != null)
            {
                return MatchAfterSegment(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchAfterSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // If an earlier element already bound SLiteral, the arguments must equal that segment;
            // otherwise a new segment is bound here.
            if ((object)cframe.getValue(MigrationSymbols.SLiteral) != null)
            {
                return MatchSegmentElements(exp, cframe, env, globals);
            }
            return MatchSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// The segment starts at iseg, and its end moves forward one element per pass. MatchEnd
        /// accepts only nil, and the loop runs only while exp is not nil. So for arguments (x y),
        /// the end moves to (y) and then to nil, and the final MatchEnd returns the frame with
        /// SLiteral spanning x and y.
        /// </summary>
        public Flowable MatchSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame start = cframe;
            Flowable result = null;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(MigrationSymbols.SLiteral, segment));
            while (!ReferenceEquals(exp, Compound.nil))
            {
                result = MatchEnd(exp, cframe, env, globals);
                if (!ReferenceEquals(result, KStream.theEmptyStream))
                {
                    // On success, the found frames are interleaved with a promise that resumes
                    // through call label 0 one element further on. It starts again from the frame
                    // that has no SLiteral binding.
                    object[] state = new object[] { exp, iseg, start, env, globals };
                    return result.interleave(new GenericPromise(this, 0, state));
                }
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            return MatchEnd(exp, cframe, env, globals);
        }

        public Flowable MatchSegmentElements(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            Compound end = null;
            Compound current = null;
            Sexp bound = cframe.getBinding(MigrationSymbols.SLiteral).firstValue();
            if (!(bound is SegmentAtom))
            {
                throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
            }
            SegmentAtom segment = (SegmentAtom)bound;
            end = segment.getEnd();
            current = segment.getStart();
            // Walks the bound segment from start to end, comparing elements with equalp. For a
            // segment (x y), the arguments (x y) reach FinishMatch with nil and succeed. The
            // arguments (x) run out early and fail, and (x y z) leave (z), which FinishMatch
            // rejects.
            while (!ReferenceEquals(current, end))
            {
                if (ReferenceEquals(exp, Compound.nil) || !exp.car.equalp(current.car))
                {
                    return KStream.theEmptyStream;
                }
                current = current.cdr;
                exp = exp.cdr;
            }
            return FinishMatch(exp, cframe, env, globals);
        }

        public Flowable FinishMatch(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Succeeds only when the segment comparison has consumed every argument.
            if (ReferenceEquals(exp, Compound.nil))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchEnd(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Applies the same test as FinishMatch: the segment must reach the end of the list.
            if (ReferenceEquals(exp, Compound.nil))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Resumes suspended matches from the state arrays built in MatchSequence and MatchSegment.
        /// Label 1 uses arg as the next frame, and label 0 restarts just past state[0]. Any other
        /// label returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                case 1:
                    result = MatchSequence((Compound)state[0], (Compound)state[1], (Frame)(object)arg, (Environment)state[2], (Globals)state[3]);
                    break;
                case 0:
                    result = MatchSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
            }
            return result;
        }
    }
}
