/*
 * Matches an argument list made of a control expression followed by a tooltip identifier, building
 * binding frames as it goes. Each matcher takes an s-expression and a frame and returns one of
 * three things: a frame on success (often extended through addBinding), KStream.theEmptyStream on
 * failure, or a stream of frames when several branches succeed. Steps are chained with flatmap, so
 * each later step runs once for every frame that is still alive. The control is tried as a callee
 * interleaved with deferred alternatives. Call and dot forms bind Form, then keep only the frames
 * whose form type passes an IsAncestor test against the VB form key.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;
using Zenletia.Kablok.Runtime.evaluator;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_2_mtq
{
    public partial class CondAtom : ClosureAtom
    {
        public Flowable MatchCtrlArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Needs at least one element. The first element is matched as the control, and each
            // resulting frame is passed with the remaining elements (exp.cdr) to internal function
            // 33 through flatmap. An empty list fails.
            if (!(exp == Compound.nil))
                return MatchCtrl(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 33, exp.cdr, env, globals));
            else
                return KStream.theEmptyStream;
        }

        public Flowable MatchToolTipArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Accepts exactly one element: nil fails, and so does any list whose cdr is not nil.
            // So (x) goes on to MatchToolTipId, while () and (x y) give the empty stream.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
                return MatchToolTipId(exp.car, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable MatchToolTipId(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression returns null unless exp has the IdType functor. exp is
            // reassigned to its result, and the cast to Compound expects a non-null result whose
            // cdr is the argument list.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdType)) != null)
                return MatchToolTipIdArgs(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable MatchToolTipIdArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Succeeds only for a single argument that is equalp to ToolTipTextName, and then
            // returns the incoming frame unchanged, so no binding is added here.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(ControlNameTable.ToolTipTextName)))
                return cframe;
            else
                return KStream.theEmptyStream;
        }

        public Flowable MatchCtrl(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable flow924 =
            MatchCtrlAlternatives(exp, cframe, env, globals);
            // Internal function 32 receives the whole original exp, not a part of it, and runs
            // once for every frame the alternatives produce.
            return flow924.flatmap(new GenericInternalFunction(this, 32, exp, env, globals));
        }

        public Flowable BindCtrl(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // addBinding gives back the extended frame, and that frame is what the caller
            // receives, so this step cannot fail.
            cframe = cframe.addBinding(new Binding(ParserSymbols.Ctrl,
            exp));
            return cframe;
        }

        public Flowable MatchCtrlAlternatives(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The incoming frame is saved for the promise, so the deferred branch starts from the
            // same bindings as MatchCallee and not from frames that MatchCallee produced.
            Frame pframe358 = cframe;
            Flowable flow920 =
            MatchCallee(exp, cframe, env, globals);
            // interleave merges MatchCallee's results with the stream from GenericPromise 31,
            // which carries exp and the saved frame.
            return flow920.interleave(new GenericPromise(this, 31, exp, pframe358, env, globals));
        }

        public Flowable MatchJokerCallAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Each alternative wrapper forwards to its matcher with the same expression and frame.
            return MatchJokerCall(exp, cframe, env, globals);
        }

        public Flowable MatchJokerDotAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchJokerDot(exp, cframe, env, globals);
        }

        public Flowable MatchCallAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchPlainCall(exp, cframe, env, globals);
        }

        public Flowable MatchJokerCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Unwraps a WithJokerType form. Its single argument must then be a CallType form,
            // checked through MatchJokerCallArgs and MatchCall.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.WithJokerType)) != null)
                return MatchJokerCallArgs(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable MatchJokerCallArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Same single-element rule as MatchToolTipArgs: () and two or more elements fail.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
                return MatchCall(exp.car, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable MatchCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.CallType)) != null)
                return MatchCallArgs(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable MatchCallArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Needs at least one argument. The first must be a dot form, and the rest go with each
            // surviving frame to internal function 27.
            if (!(exp == Compound.nil))
                return MatchCallDot(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 28, exp.cdr, env, globals));
            else
                return KStream.theEmptyStream;
        }

        public Flowable MatchCallRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Binds the whole remaining list, so exp and iseg are the same list here.
            return BindRest(exp, exp, cframe, env, globals);
        }

        public Flowable BindRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Rest is bound to a SegmentAtom that runs from exp up to Compound.nil, that is, to
            // the end of the list.
            return cframe = cframe.addBinding(new Binding(ParserSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
        }

        public Flowable MatchCallDot(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.DotType)) != null)
                return MatchCallDotArgs(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable MatchCallDotArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Form is bound before CheckCallDotForm runs because the ancestor test reads Form from
            // the environment. Frames that pass continue with exp.cdr in internal function 27.
            if (!(exp == Compound.nil))
                return CheckCallDotForm(BindCallDotForm(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 27, exp.cdr, env, globals));
            else
                return KStream.theEmptyStream;
        }

        public Flowable BindCallDotSymbol(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly one element, which is bound to XSymbol. Any other length yields the empty
            // stream.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(ParserSymbols.XSymbol,
                exp.car));
                return cframe;
            } else
            {
            return KStream.theEmptyStream;
            }
        }

        public Flowable CheckCallDotForm(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;

            Flowable res;
            // matchresult is cast to Frame, so a non-empty argument must be a frame such as the
            // one BindCallDotForm returns. Adjoining it to env makes its Form binding visible to
            // the lookups in IsCallDotFormAncestor.
            res = IsCallDotFormAncestor(env.adjoin((Frame)matchresult),
            globals);
            // Four outcomes: no result fails; several results are each handed with matchresult to
            // internal function 26; a single result other than Globals.FALSE keeps matchresult;
            // and FALSE fails.
            if (res == KStream.theEmptyStream)
                res = KStream.theEmptyStream;
            else if (!res.isSingletonStream())
                return res.flatmap(new GenericInternalFunction(this, 26, matchresult));
            else if (res != Globals.FALSE)
                res = matchresult;
            else
                res = KStream.theEmptyStream;
            return res;
        }

        public Flowable IsCallDotFormAncestor(Environment env, Globals globals)
        {
            // Reads from the inside out. The Form value is passed to the GetTypeName callable
            // built from the SymbolTableName value. That result is passed to GetCompleteName from
            // the same table. IsAncestor is then applied to the two-element list of VbFormKey and
            // that complete name, with crossCons building each argument list ending in nil.
            return env.lookupVariable(ParserSymbols.IsAncestor).apply(((Sexp)ControlNameTable.VbFormKey).crossCons(MUtils.the_sexecuting(ParserSymbols.GetCompleteName, env.lookupVariable(ParserSymbols.SymbolTableName)).apply(MUtils.the_sexecuting(ParserSymbols.GetTypeName, env.lookupVariable(ParserSymbols.SymbolTableName)).apply(env.lookupVariable(ParserSymbols.Form).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
        }

        public Flowable BindCallDotForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(ParserSymbols.Form,
            exp));
            return cframe;
        }

        public Flowable MatchJokerDot(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Same wrapper check as MatchJokerCall, but its single argument must be a DotType
            // form.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.WithJokerType)) != null)
                return MatchJokerDotArgs(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable MatchJokerDotArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Only a one-element argument list is unwrapped. () or two or more elements give the
            // empty stream.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
                return MatchDot(exp.car, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable MatchDot(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.DotType)) != null)
                return MatchDotArgs(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable MatchDotArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Mirrors MatchCallDotArgs: Form is bound first, CheckDotForm filters by ancestry, and
            // the remaining arguments go to internal function 25.
            if (!(exp == Compound.nil))
                return CheckDotForm(BindDotForm(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 25, exp.cdr, env, globals));
            else
                return KStream.theEmptyStream;
        }

        public Flowable BindDotSymbol(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Same rule as BindCallDotSymbol: exactly one element is bound to XSymbol.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(ParserSymbols.XSymbol,
                exp.car));
                return cframe;
            } else
            {
            return KStream.theEmptyStream;
            }
        }

        public Flowable CheckDotForm(Flowable matchresult, Environment env, Globals globals)
        {
            if (matchresult == KStream.theEmptyStream)
                return KStream.theEmptyStream;

            Flowable res;
            // Adjoining the frame from BindDotForm lets IsDotFormAncestor look up the Form it just
            // bound.
            res = IsDotFormAncestor(env.adjoin((Frame)matchresult),
            globals);
            // Same four outcomes as CheckCallDotForm, except that several results go to internal
            // function 24.
            if (res == KStream.theEmptyStream)
                res = KStream.theEmptyStream;
            else if (!res.isSingletonStream())
                return res.flatmap(new GenericInternalFunction(this, 24, matchresult));
            else if (res != Globals.FALSE)
                res = matchresult;
            else
                res = KStream.theEmptyStream;
            return res;
        }

        public Flowable IsDotFormAncestor(Environment env, Globals globals)
        {
            // Same nested evaluation as IsCallDotFormAncestor: the type name and then the complete
            // name of Form are tested against VbFormKey.
            return env.lookupVariable(ParserSymbols.IsAncestor).apply(((Sexp)ControlNameTable.VbFormKey).crossCons(MUtils.the_sexecuting(ParserSymbols.GetCompleteName, env.lookupVariable(ParserSymbols.SymbolTableName)).apply(MUtils.the_sexecuting(ParserSymbols.GetTypeName, env.lookupVariable(ParserSymbols.SymbolTableName)).apply(env.lookupVariable(ParserSymbols.Form).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
        }

        public Flowable BindDotForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(ParserSymbols.Form,
            exp));
            return cframe;
        }

        public Flowable MatchPlainCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A plain call has no joker wrapper, so the CallType check applies directly to exp.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.CallType)) != null)
                return MatchPlainCallArgs(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable MatchPlainCallArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The first argument is matched as the functor, and the remaining arguments go with
            // each resulting frame to internal function 23. A call with no arguments fails.
            if (!(exp == Compound.nil))
                return MatchFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 23, exp.cdr, env, globals));
            else
                return KStream.theEmptyStream;
        }
    }
}
