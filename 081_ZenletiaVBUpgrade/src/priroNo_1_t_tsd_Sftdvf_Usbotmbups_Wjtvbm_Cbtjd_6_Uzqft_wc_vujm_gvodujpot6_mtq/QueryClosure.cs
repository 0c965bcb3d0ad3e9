/*
 * Implements four pattern-rewrite rules in one closure type, chosen by closureid. Each rule
 * matches its single argument against a marked form and builds a Frame of bindings, with
 * KStream.theEmptyStream meaning no match. It then adjoins that frame to the captured environment
 * and evaluates a body, most of which apply StringAppend to AstToString renderings and table
 * strings. apply runs the match and then the body. call is the callback target for flatmap and for
 * the segment rule's backtracking promise, keyed by integer labels that must stay in step with
 * those used in apply and InterleaveSegments.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot6_mtq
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

    [Serializable]
    public class QueryClosure : ClosureAtom
    {
        /// <summary>
        /// Selects the rule: 0 triple, 1 rest, 2 segment, 3 single; any other value runs no case,
        /// leaves iExp null and makes apply return null.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// globals is accepted but not stored; the closure keeps only the rule id and, through the
        /// base constructor, env.
        /// </summary>
        public QueryClosure(int cid, Environment env, Globals globals) : 
            base(env)
        {
            this.closureid = cid;
        }

        /// <summary>
        /// With exp equal to CallXOperator, every match is expanded through flatmap and a failed
        /// match gives an empty stream; otherwise only the first match's frame is used, and a
        /// failed match returns exp if it is a symbol or throws OutOfTheLanguageException.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable flowable = null;
            Flowable iExp = null;
            switch (this.closureid)
            {
                case 3:
                    iExp = this.EvaluateHead(args, this.env, globals);
                    if (iExp != KStream.theEmptyStream)
                    {
                        if (exp == SymbolCatalog.CallXOperator)
                        {
                            // Label 4 sends each matched frame back through call to
                            // ExpandSingleCross; labels differ from closureid (case 3 uses 4, case
                            // 2 uses 3), so both switches must be edited together.
                            return iExp.flatmap(new GenericInternalFunction(this, 4, new object[] { globals }));
                        }
                        return this.ExpandSingleCross(this.env.adjoin(iExp.getHead() as Frame), globals);
                    }
                    break;

                case 2:
                    iExp = this.EvaluateSegmentHead(args, this.env, globals);
                    if (iExp != KStream.theEmptyStream)
                    {
                        if (exp == SymbolCatalog.CallXOperator)
                        {
                            return iExp.flatmap(new GenericInternalFunction(this, 3, new object[] { globals }));
                        }
                        return this.ExpandSegmentCross(this.env.adjoin(iExp.getHead() as Frame), globals);
                    }
                    break;

                case 1:
                    iExp = this.EvaluateRestHead(args, this.env, globals);
                    if (iExp != KStream.theEmptyStream)
                    {
                        if (exp == SymbolCatalog.CallXOperator)
                        {
                            return iExp.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
                        }
                        return this.LookupRestVariable(this.env.adjoin(iExp.getHead() as Frame), globals);
                    }
                    break;

                case 0:
                    iExp = this.EvaluateTripleHead(args, this.env, globals);
                    if (iExp != KStream.theEmptyStream)
                    {
                        if (exp == SymbolCatalog.CallXOperator)
                        {
                            return iExp.flatmap(new GenericInternalFunction(this, 0, new object[] { globals }));
                        }
                        return this.ExpandTripleCross(this.env.adjoin(iExp.getHead() as Frame), globals);
                    }
                    break;
            }
            // Reached only after a failed match, since every successful case returns.
            if (iExp == KStream.theEmptyStream)
            {
                if (exp == SymbolCatalog.CallXOperator)
                {
                    return KStream.theEmptyStream;
                }
                if (exp is SymbolAtom)
                {
                    return exp;
                }
                throw new OutOfTheLanguageException(exp);
            }
            return flowable;
        }

        /// <summary>
        /// Labels 0, 1, 3 and 4 receive one match result in arg, adjoin its head frame to the
        /// captured env and run the matching body with Globals from state[0]; label 2 resumes the
        /// segment search; other labels return null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            switch (label)
            {
                case 0:
                    // The adjoined environment goes through the static
                    // InternalFunction.addjoinresult, which every call overwrites.
                    InternalFunction.addjoinresult = this.env.adjoin(arg.getHead() as Frame);
                    return this.ExpandTripleCross(InternalFunction.addjoinresult, (Globals) state[0]);

                case 1:
                    InternalFunction.addjoinresult = this.env.adjoin(arg.getHead() as Frame);
                    return this.LookupRestVariable(InternalFunction.addjoinresult, (Globals) state[0]);

                case 2:
                    // state is {exp, iseg, iframe, env, globals} saved by InterleaveSegments;
                    // taking cdr of the saved position restarts the search one split point
                    // further, from the frame that has no FromType binding yet.
                    return this.InterleaveSegments(((Compound) state[0]).cdr as Compound, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);

                case 3:
                    InternalFunction.addjoinresult = this.env.adjoin(arg.getHead() as Frame);
                    return this.ExpandSegmentCross(InternalFunction.addjoinresult, (Globals) state[0]);

                case 4:
                    InternalFunction.addjoinresult = this.env.adjoin(arg.getHead() as Frame);
                    return this.ExpandSingleCross(InternalFunction.addjoinresult, (Globals) state[0]);
            }
            return null;
        }

        public override ClosureAtom getcopy(Environment env)
        {
            // Rebinds the same rule to another environment; null globals is harmless because the
            // constructor does not keep it.
            return new QueryClosure(this.closureid, env, null);
        }

        public Flowable ExpandTripleCross(Environment env, Globals globals)
        {
            // Chained crossCons calls ending in Compound.nil form the list (AstToString(LeftSide),
            // z1199765, RightSideName) passed to StringAppend; RightSideName is passed as bound,
            // without AstToString.
            return env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.AstToString).apply(env.lookupVariable(SymbolCatalog.LeftSide).crossCons(Compound.nil), null, globals).crossCons(((Sexp) VisualBasicNameTable.z1199765).crossCons(env.lookupVariable(SymbolCatalog.RightSideName).crossCons(Compound.nil))), null, globals);
        }

        /// <summary>
        /// Rule 0 matcher: EvaluateTripleChecked, BindTripleItems, EvaluateTripleTail and
        /// BindTripleLast check (ConstructorDotMarker left (IdMarker right)) step by step, and any
        /// failed step returns the empty stream.
        /// </summary>
        public Flowable EvaluateTripleHead(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            // Rejects an empty list and any list with more than one element.
            if ((exp == Compound.nil) || (exp.cdr != Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            return this.EvaluateTripleChecked(exp.car, cframe, env, globals);
        }

        public Flowable EvaluateTripleTail(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A non-null result is treated as a Compound whose cdr holds the operands; null means
            // the functor did not match.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdMarker)) != null)
            {
                return this.BindTripleLast(((Compound) exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable BindTripleItems(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Needs at least two items: the first goes to LeftSide, and the rest must be exactly
            // one item, matched against the IdMarker form.
            bool flag = exp == Compound.nil;
            if (!flag)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.LeftSide, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            flag = (exp == Compound.nil) || (exp.cdr != Compound.nil);
            if (!flag)
            {
                return this.EvaluateTripleTail(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Succeeds only on a one-item list, binding that item to RightSideName.
        /// </summary>
        public Flowable BindTripleLast(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp == Compound.nil) || (exp.cdr != Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(SymbolCatalog.RightSideName, exp.car));
            // The Frame itself is returned as the Flowable, so callers treat a frame as a
            // one-match result.
            return cframe;
        }

        /// <summary>
        /// Body of rule 1: the result is the value bound to UserType, the first item after
        /// ConstructorMarker.
        /// </summary>
        public Flowable LookupRestVariable(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.UserType);
        }

        public Flowable EvaluateTripleChecked(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ConstructorDotMarker)) != null)
            {
                return this.BindTripleItems(((Compound) exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Rule 1 matcher: one argument of ConstructorMarker form with at least one item; the rest
        /// may have any length.
        /// </summary>
        public Flowable EvaluateRestHead(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if ((exp == Compound.nil) || (exp.cdr != Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            return this.EvaluateRestChecked(exp.car, cframe, env, globals);
        }

        public Flowable EvaluateRestChecked(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ConstructorMarker)) != null)
            {
                return this.BindRestFirst(((Compound) exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Example: (ConstructorMarker T a b) binds UserType to T and passes (a b) on;
        /// (ConstructorMarker) alone fails.
        /// </summary>
        public Flowable BindRestFirst(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.UserType, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return this.BindRestSegment(exp, exp, cframe, env, globals);
        }

        public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Binds Params to the whole remainder, possibly empty, as one segment ending at
            // Compound.nil; there is no backtracking here, and iseg is not read.
            return (cframe = cframe.addBinding(new Binding(SymbolCatalog.Params, new SegmentAtom(exp, Compound.nil))));
        }

        /// <summary>
        /// The test used by InterleaveSegments: succeeds only when exactly one item is left,
        /// binding it to ToType.
        /// </summary>
        public Flowable BindLastItem(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp == Compound.nil) || (exp.cdr != Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(SymbolCatalog.ToType, exp.car));
            return cframe;
        }

        public Flowable ExpandSegmentCross(Environment env, Globals globals)
        {
            // Body of rule 2: StringAppend over (z1199785, AstToString(ToType), z1199787,
            // AstToString(Expr)), so the last item's text comes before the first item's.
            return env.lookupVariable(SymbolCatalog.StringAppend).apply(((Sexp) VisualBasicNameTable.z1199785).crossCons(env.lookupVariable(SymbolCatalog.AstToString).apply(env.lookupVariable(SymbolCatalog.ToType).crossCons(Compound.nil), null, globals).crossCons(((Sexp) VisualBasicNameTable.z1199787).crossCons(env.lookupVariable(SymbolCatalog.AstToString).apply(env.lookupVariable(SymbolCatalog.Expr).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)))), null, globals);
        }

        /// <summary>
        /// Rule 2 matcher: one argument of CastMarker form; the first item goes to Expr, then
        /// InterleaveSegments splits the rest into FromType and ToType.
        /// </summary>
        public Flowable EvaluateSegmentHead(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if ((exp == Compound.nil) || (exp.cdr != Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            return this.EvaluateSegmentChecked(exp.car, cframe, env, globals);
        }

        public Flowable EvaluateSegmentChecked(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CastMarker)) != null)
            {
                return this.BindSegmentFirst(((Compound) exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Needs at least one item after CastMarker; with only that one, InterleaveSegments gets
        /// nil and finds no split.
        /// </summary>
        public Flowable BindSegmentFirst(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Expr, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return this.InterleaveSegments(exp, exp, cframe, env, globals);
        }

        public Flowable ExpandSingleCross(Environment env, Globals globals)
        {
            // Body of rule 3: StringAppend over (z1199785, AstToString(XSymbol), z1199807).
            return env.lookupVariable(SymbolCatalog.StringAppend).apply(((Sexp) VisualBasicNameTable.z1199785).crossCons(env.lookupVariable(SymbolCatalog.AstToString).apply(env.lookupVariable(SymbolCatalog.XSymbol).crossCons(Compound.nil), null, globals).crossCons(((Sexp) VisualBasicNameTable.z1199807).crossCons(Compound.nil))), null, globals);
        }

        /// <summary>
        /// Rule 3 matcher: one argument of ParenMarker form holding exactly one item.
        /// </summary>
        public Flowable EvaluateHead(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if ((exp == Compound.nil) || (exp.cdr != Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            return this.EvaluateHeadChecked(exp.car, cframe, env, globals);
        }

        /// <summary>
        /// Tries split points left to right: FromType is a segment from iseg up to exp, and the
        /// tail at exp must be exactly one item for ToType. Example with remaining items (a b t):
        /// (a b t) and (b t) fail, so the segment grows to a, then a b; at (t) ToType binds t and
        /// FromType covers a b.
        /// </summary>
        public Flowable InterleaveSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // The frame before FromType is added, kept so a resumed search can bind a fresh
            // segment.
            Frame iframe = cframe;
            Flowable iEvalResult = null;
            SegmentAtom iSeg = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.FromType, iSeg));
            while (exp != Compound.nil)
            {
                if ((iEvalResult = this.BindLastItem(exp, cframe, env, globals)) == KStream.theEmptyStream)
                {
                    exp = exp.cdr;
                    // Widens the segment already bound as FromType instead of adding another
                    // binding.
                    iSeg.setEnd(exp);
                }
                else
                {
                    // Returns this match interleaved with a lazy label 2 promise that resumes
                    // after exp; since only a one-item tail matches, the resumed search reaches
                    // nil and yields nothing more.
                    return iEvalResult.interleave(new GenericPromise(this, 2, new object[] { exp, iseg, iframe, env, globals }));
                }
            }
            // Here exp is nil, so this returns the empty stream when no split matched.
            return this.BindLastItem(exp, cframe, env, globals);
        }

        public Flowable EvaluateHeadChecked(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParenMarker)) != null)
            {
                return this.BindSingleItem(((Compound) exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Example: (ParenMarker x) binds XSymbol to x; (ParenMarker) and (ParenMarker x y) fail.
        /// </summary>
        public Flowable BindSingleItem(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp == Compound.nil) || (exp.cdr != Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(SymbolCatalog.XSymbol, exp.car));
            return cframe;
        }
    }
}
