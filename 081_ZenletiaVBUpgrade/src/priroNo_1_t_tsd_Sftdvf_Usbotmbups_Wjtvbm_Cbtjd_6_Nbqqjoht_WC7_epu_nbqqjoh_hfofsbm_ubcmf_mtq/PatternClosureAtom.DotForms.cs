/*
 * Matches s-expression forms against fixed nested shapes, extending a binding frame on success or
 * yielding KStream.theEmptyStream on failure. Each form matcher checks one functor, then either
 * binds parts of its argument list or passes its first argument to the next, deeper matcher. The
 * remaining arguments go through flatmap to a numbered GenericInternalFunction continuation.
 * Success returns the frame itself as the Flowable, so callers detect failure by comparing with
 * the empty-stream singleton. ClassifyPatternHead instead maps a looked-up value to one of three
 * style names by trying literal matches in a fixed order.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using VbRuntimeNames = Zenletia.VBUpgrade.Mappings.VbRuntimeNames;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq
{
    public partial class PatternClosureAtom : ClosureAtom
    {
        /// <summary>
        /// Classifies the head of the value bound to SymbolCatalog.FontString by trying Font, then
        /// HeadFont, then FooterFont, and returns the style name of the first one that matches.
        /// Each attempt starts from the empty PairFrame.nil, so no bindings carry over between
        /// tries. If none matches, OutOfTheLanguageException is thrown, so callers never receive
        /// the empty stream from this method.
        /// </summary>
        public Flowable ClassifyPatternHead(Environment env, Globals globals)
        {
            Sexp expr = env.lookupVariable(SymbolCatalog.FontString).getHead();
            // Only tested against the empty stream; the frame a literal match returns is not used
            // afterwards.
            Flowable result = null;
            if (((result = MatchFont(expr, PairFrame.nil, env, globals)) 
            !=  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                return VbRuntimeNames.Style;
            }
            else if (((result = MatchHeadFont(expr, PairFrame.nil, env, globals))
             !=  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                return VbRuntimeNames.HeadingStyle;
            }
            else if (((result = MatchFooterFont(expr, PairFrame.nil, env, globals))
             !=  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                return VbRuntimeNames.FooterStyle;
            }
            else
            {
                throw new OutOfTheLanguageException(VbRuntimeNames.MatchCaseFlag);
            }
        }

        /// <summary>
        /// Literal matcher: succeeds with cframe unchanged when expr is equalp to FooterFont,
        /// otherwise fails; no binding is added. MatchHeadFont and MatchFont below follow the same
        /// rule for their own literals.
        /// </summary>
        public Flowable MatchFooterFont(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            if (!expr.equalp((Sexp)VbRuntimeNames.FooterFont))
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }

        public Flowable MatchHeadFont(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            if (!expr.equalp((Sexp)VbRuntimeNames.HeadFont))
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }

        public Flowable MatchFont(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            if (!expr.equalp((Sexp)VbRuntimeNames.Font))
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }

        /// <summary>
        /// Succeeds only for a form whose functor is AmpersandEqualsMarker; the helper returns null
        /// for any other form, and that case becomes the empty stream.
        /// </summary>
        public Flowable MatchAmpersandEqualsForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // On success the helper's result is treated as a Compound whose cdr is the argument
            // list, so the functor itself is skipped.
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpersandEqualsMarker)) 
            !=  null))
            {
                return MatchAmpersandEqualsArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches the first argument with MatchSequenceWithContinuation, then applies continuation
        /// 11 to each frame it yields, passing the remaining arguments. An empty argument list
        /// fails at once.
        /// </summary>
        public Flowable MatchAmpersandEqualsArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)exp == Compound.nil))
            {
                Flowable cad = MatchSequenceWithContinuation(exp.car, cframe, env, globals);
                PatternClosureAtom thisObj = this;
                return cad.flatmap(new GenericInternalFunction(thisObj, 11, new object[] {exp.cdr, env, globals}));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Succeeds only on a one-element list, since the test rejects both nil and any list with a
        /// second cell, and binds SymbolZ to that element. For the list (a) it binds SymbolZ to a,
        /// while () and (a b) both fail. BindSymbolH1 and BindSymbolC1 below use the same
        /// one-element rule for their own symbols.
        /// </summary>
        public Flowable BindSymbolZ(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)exp == Compound.nil || (object)exp.cdr != Compound.nil))
            {
                // addBinding returns the extended frame, and that result, not the original cframe,
                // is what the caller receives.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolZ, (Flowable)exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Runs MatchOuterDotForm on exp and passes every frame it yields to continuation 10 along
        /// with the whole exp, not just its tail, so the continuation sees the full expression
        /// again.
        /// </summary>
        public Flowable MatchSequenceWithContinuation(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable result = null;
            result = MatchOuterDotForm(exp, cframe, env, globals);
            Flowable it = result;
            PatternClosureAtom thisObj = this;
            return it.flatmap(new GenericInternalFunction(thisObj, 10, new object[] {exp, env, globals}));
        }

        /// <summary>
        /// Negation as failure: succeeds with cframe unchanged exactly when MatchDotForm yields the
        /// empty stream. Any bindings MatchDotForm would have made are discarded.
        /// </summary>
        public Flowable MatchNotDotForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A reference comparison with the empty-stream singleton; it works because every
            // failing path here returns that same instance.
            if (!((object)MatchDotForm(exp, cframe, env, globals) == 
            Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }

        /// <summary>
        /// Top of the first-argument chain dot, dot, call, dot, call, dot. For example (dot (dot
        /// (call (dot (call (dot x s) …) …) …) …) …) reaches BindInnerDotPair with x and s,
        /// provided each continuation also accepts its level's remaining arguments.
        /// </summary>
        public Flowable MatchDotForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotType)) 
            !=  null))
            {
                return MatchDotArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches the first argument as a nested dot form, then hands the remaining arguments to
        /// continuation 9 for each resulting frame. An empty list fails.
        /// </summary>
        public Flowable MatchDotArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)exp == Compound.nil))
            {
                Flowable cad = MatchNestedDotForm(exp.car, cframe, env, globals);
                PatternClosureAtom thisObj = this;
                return cad.flatmap(new GenericInternalFunction(thisObj, 9, new object[] {exp.cdr, env, globals}));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires exactly one argument and matches it as an id form. Zero or several arguments
        /// fail.
        /// </summary>
        public Flowable MatchSingleIdArg(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)exp == Compound.nil || (object)exp.cdr != Compound.nil))
            {
                return MatchIdForm(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Passes the arguments of an IdType form to MatchIdNameArgs, and fails on any other
        /// functor.
        /// </summary>
        public Flowable MatchIdForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdType)) 
            !=  null))
            {
                return MatchIdNameArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Succeeds only when the argument list is exactly one element that is equalp to
        /// VbRuntimeNames.Name. It binds nothing and returns cframe as it is.
        /// </summary>
        public Flowable MatchIdNameArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)exp == Compound.nil || (object)exp.cdr != Compound.nil || !exp.car.equalp(VbRuntimeNames.Name)))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Flowable MatchNestedDotForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotType)) 
            !=  null))
            {
                return MatchNestedDotArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Second level of the chain: the first argument must be a call form. Continuation 8 then
        /// takes the rest of the arguments.
        /// </summary>
        public Flowable MatchNestedDotArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)exp == Compound.nil))
            {
                Flowable cad = MatchCallForm(exp.car, cframe, env, globals);
                PatternClosureAtom thisObj = this;
                return cad.flatmap(new GenericInternalFunction(thisObj, 8, new object[] {exp.cdr, env, globals}));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Flowable BindSymbolH1(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)exp == Compound.nil || (object)exp.cdr != Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolH1, (Flowable)exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Flowable MatchCallForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallType)) 
            !=  null))
            {
                return MatchCallArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches the first call argument as a dot form and chains the remaining arguments to
        /// continuation 7.
        /// </summary>
        public Flowable MatchCallArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)exp == Compound.nil))
            {
                Flowable cad = MatchCallDotForm(exp.car, cframe, env, globals);
                PatternClosureAtom thisObj = this;
                return cad.flatmap(new GenericInternalFunction(thisObj, 7, new object[] {exp.cdr, env, globals}));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds ColumnsRest to a segment that spans the whole of exp up to the list end. It never
        /// fails, so an empty remainder binds an empty segment.
        /// </summary>
        public Flowable BindColumnsRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindColumnsRestSegment(exp, exp, cframe, env, globals);
        }

        public Flowable BindColumnsRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // The segment is built from exp to Compound.nil, so it covers every element left in
            // the list.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ColumnsRest, (Flowable)new SegmentAtom(exp, Compound.nil)));
        }

        public Flowable MatchCallDotForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotType)) 
            !=  null))
            {
                return MatchCallDotArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches the first argument as an inner call form and sends the rest to continuation 6.
        /// </summary>
        public Flowable MatchCallDotArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)exp == Compound.nil))
            {
                Flowable cad = MatchInnerCallForm(exp.car, cframe, env, globals);
                PatternClosureAtom thisObj = this;
                return cad.flatmap(new GenericInternalFunction(thisObj, 6, new object[] {exp.cdr, env, globals}));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Flowable BindSymbolC1(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)exp == Compound.nil || (object)exp.cdr != Compound.nil))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolC1, (Flowable)exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Flowable MatchInnerCallForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallType)) 
            !=  null))
            {
                return MatchInnerCallArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches the first argument as the innermost dot form and sends the rest to continuation
        /// 5.
        /// </summary>
        public Flowable MatchInnerCallArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)exp == Compound.nil))
            {
                Flowable cad = MatchInnerDotForm(exp.car, cframe, env, globals);
                PatternClosureAtom thisObj = this;
                return cad.flatmap(new GenericInternalFunction(thisObj, 5, new object[] {exp.cdr, env, globals}));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Same rule as BindColumnsRest, but it binds the whole remaining list to SplitRest and
        /// always succeeds.
        /// </summary>
        public Flowable BindSplitRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindSplitRestSegment(exp, exp, cframe, env, globals);
        }

        public Flowable BindSplitRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SplitRest, (Flowable)new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Innermost level: a DotType form whose arguments must form an exact pair.
        /// </summary>
        public Flowable MatchInnerDotForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotType)) 
            !=  null))
            {
                return BindInnerDotPair(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds SymbolX1 to the first argument and SymbolS1 to the second. For (x s) it produces
        /// X1 = x and S1 = s, while one argument or three arguments fail. Both bindings are added
        /// to the same frame in that order.
        /// </summary>
        public Flowable BindInnerDotPair(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolX1, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolS1, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Entry point used by MatchSequenceWithContinuation: a DotType form whose first argument
        /// must satisfy MatchSequenceForm.
        /// </summary>
        public Flowable MatchOuterDotForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotType)) 
            !=  null))
            {
                return MatchOuterDotArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Runs MatchSequenceForm on the first argument, then continuation 4 on the remaining
        /// arguments for each frame it yields. An empty argument list fails.
        /// </summary>
        public Flowable MatchOuterDotArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)exp == Compound.nil))
            {
                Flowable cad = MatchSequenceForm(exp.car, cframe, env, globals);
                PatternClosureAtom thisObj = this;
                return cad.flatmap(new GenericInternalFunction(thisObj, 4, new object[] {exp.cdr, env, globals}));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires exactly one argument and delegates it to MatchLiteralForm. An empty list or a
        /// longer list fails with the empty stream.
        /// </summary>
        public Flowable MatchSingleLiteralArg(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((object)exp == Compound.nil || (object)exp.cdr != Compound.nil))
            {
                return MatchLiteralForm(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
    }
}
