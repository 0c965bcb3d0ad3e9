/*
 * Checks parsed VB expression trees, held as s-expressions, node by node against one shape: a
 * greater-than whose first operand is a call of the id Val, whose single parameter is a call on a
 * dot expression naming GetText, whose parameter list may start with the id VbCFText. Each method
 * tests one node's functor or one argument list. It returns the incoming frame as a one-result
 * stream on success, or the empty stream, which ends that branch. Where a list has more parts, the
 * first part's result is flatmapped into a GenericInternalFunction continuation, chosen by index,
 * that carries the rest of the list, env and globals. MatchDot3 binds SymbolX, which must be in
 * the frame before the dot after GetText can be checked.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using VbRuntimeNames = Zenletia.VBUpgrade.Mappings.VbRuntimeNames;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq
{
    public partial class LogicQueryAtom : ClosureAtom
    {
        /// <summary>
        /// Succeeds only on a one-element list whose element equals VbRuntimeNames.Val. An empty
        /// list fails the nil test, (Val x) fails because its cdr is not nil, and (Val) returns
        /// cframe unchanged as a single result.
        /// </summary>
        public Flowable MatchValArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(VbRuntimeNames.Val)))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchGreaterThan(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeFunctorCheckExpression gives null when exp is not a GreaterThanType node;
            // otherwise its cdr, the operand list, is matched.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.GreaterThanType)) != null)
            {
                return MatchGreaterThanArguments(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchGreaterThanArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil))
            {
                // Only the first operand is matched here. The remaining operands travel with env
                // and globals into continuation 3, which flatmap applies to each frame the Val
                // call match yields.
                return MatchValCall(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchZeroArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Same single-element test as MatchValArguments, against VbRuntimeNames.ZeroAtomValue
            // instead of Val.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(VbRuntimeNames.ZeroAtomValue)))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchValCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The cdr of a CallType node holds the callee followed by the rest of the call, which
            // MatchValCallArguments splits.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallType)) != null)
            {
                return MatchValCallArguments(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchValCallArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil))
            {
                // The callee must be the id Val; the parts after it go to continuation 2 for every
                // frame that match produces.
                return MatchValId(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchValCallRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly one part must follow the callee, the parameter list; a call with further
            // trailing parts fails.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                return MatchValParamList(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchValParamList(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListType)) != null)
            {
                return MatchValParamListArguments(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchValParamListArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Val must get exactly one parameter, and that parameter must itself be a call, so
            // Val(a, b) or Val() fail here.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                return MatchGetTextCall(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchGetTextCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallType)) != null)
            {
                return MatchGetTextCallArguments(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchGetTextCallArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!(exp == Compound.nil))
            {
                // The inner callee must be a dot expression naming GetText; the parts after it go
                // to continuation 1.
                return MatchGetTextDot(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchGetTextCallRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // As for the Val call, exactly one part, the parameter list, may follow the GetText
            // callee.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                return MatchGetTextParamList(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchGetTextParamList(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListType)) != null)
            {
                return MatchGetTextParamListArguments(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchGetTextParamListArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The whole parameter list is passed on, so an empty list is accepted here and handled
            // by MatchOptionalFormat2.
            return MatchOptionalFormat2(exp, cframe, env, globals);
        }
        public Flowable MatchOptionalFormat2(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            bool b1;
            b1 = !(Compound.nil == exp);
            // With no parameters, (FALSE) has a nil cdr, so BindPredicate binds TPredicate to
            // Globals.FALSE and returns that frame.
            if (!b1)
            {
                return BindPredicate(new Compound(Globals.FALSE, exp), cframe, env, globals);
            }
            Flowable result = MatchFormatArgument(exp.car, cframe, env, globals);
            // A reference check against the shared empty stream. It catches only an immediate
            // failure of the format match; a stream that later yields nothing still takes the
            // flatmap path.
            b1 = result == KStream.theEmptyStream;
            if (!b1)
            {
                // Continuation 0 gets the whole parameter list, not just its rest, for each frame
                // where the first parameter matched VbCFText.
                var stack2 = result.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, env, globals }));
                // The format branch and the BindPredicate branch are combined with interleave, so
                // results from both alternatives come back in one stream.
                return stack2.interleave((Forzable)BindPredicate(new Compound(Globals.FALSE, exp), cframe, env, globals));
            }
            else
            {
                // When the first parameter is not the VbCFText id, only the BindPredicate
                // alternative is returned.
                result = BindPredicate(new Compound(Globals.FALSE, exp), cframe, env, globals);
                return result;
            }
        }
        public Flowable MatchFormatArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The format argument is accepted only as an Id node naming VbCFText.
            return MatchFormatId2(exp, cframe, env, globals);
        }
        public Flowable BindPredicate(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Binds TPredicate to the car of a one-element list and returns the extended frame.
            // For example, (FALSE) binds TPredicate to Globals.FALSE. A list of any other length
            // yields the empty stream.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                // The car is cast to Flowable to fit Binding.
                cframe = cframe.addBinding(new Binding(SymbolCatalog.TPredicate, (Flowable)exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchFormatId2(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdType)) != null)
            {
                return MatchFormatIdArguments(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchFormatIdArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Single-element test against VbRuntimeNames.VbCFText, in the same form as the Val
            // test.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(VbRuntimeNames.VbCFText)))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchGetTextDot(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotType)) != null)
            {
                return MatchGetTextDotArguments(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchGetTextDotArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            bool b1;
            // The object in front of the dot has to equal the value already bound to SymbolX, so
            // SymbolX must be bound in cframe before this runs; MatchDot3 binds it.
            b1 = Compound.nil == exp || !cframe.getBinding(SymbolCatalog.SymbolX).firstValue().equalp(exp.car);
            if (!b1)
            {
                // On a match the object is dropped, so exp now starts at the member part of the
                // dot.
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            // Exactly one member must follow the object; a dot with three or more parts fails.
            b1 = Compound.nil == exp || exp.cdr != Compound.nil;
            if (!b1)
            {
                var stack3 = MatchGetTextId2(exp.car, cframe, env, globals);
                return stack3;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchGetTextId2(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdType)) != null)
            {
                return MatchGetTextIdArguments(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchGetTextIdArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The member id must be exactly GetText; any other method name fails.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(VbRuntimeNames.GetText)))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchValId(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdType)) != null)
            {
                return MatchValIdArguments(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchValIdArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The callee id must be exactly Val.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(VbRuntimeNames.Val)))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// MatchDot3 binds the dot's operands instead of comparing them. This is how SymbolX gets
        /// the value that MatchGetTextDotArguments later compares against.
        /// </summary>
        public Flowable MatchDot3(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotType)) != null)
            {
                return BindDotOperands3(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable BindDotOperands3(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly two operands are required. For (Dot a b), SymbolX is bound to a and SymbolY
            // to b; one or three operands yield the empty stream. Each addBinding result replaces
            // cframe, so the second binding is added to the frame that already holds the first.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolX, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolY, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
    }
}
