/*
 * Matches parsed s-expressions against fixed rule shapes and answers with streams of frames. A
 * match yields the incoming frame, and a mismatch yields the empty stream. Branch methods ask
 * WfeHelper.wfeFunctorCheckExpression whether an expression has the IdSymbol or DotSymbol functor,
 * then hand the cdr of the helper's result to a paired Tail, FlatMap or Head method. Tail methods
 * accept only a one-element list equal to one VbConstantMappings constant, and Head methods unwrap
 * a one-element list. FlatMap methods evaluate the first element and chain the rest through
 * flatmap with a numbered GenericInternalFunction, while InterleaveWithPromise2 joins a zero check
 * with a deferred alternative.
 */
using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq;
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq        
{
    public partial class StreamClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Entry test for an IdSymbol form whose single argument must be AppearanceConstants; it
        /// succeeds with cframe and otherwise yields no results.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalPrimaryBranch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The parameter is overwritten with the helper's result, so only that returned
            // expression, not the caller's original, is read inside the block.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null)
            {
                {
                    // The helper's result is used as a Compound, and its cdr, the part after the
                    // head, is what the tail check examines.
                    return EvalPrimaryTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
                }
            }
            else
            {
                {
                    // A null from the helper means the functor did not match, which is reported as
                    // the empty stream rather than as an exception.
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
        }
        /// <summary>
        /// Succeeds only when the list holds exactly one element equal to AppearanceConstants. For
        /// example, (AppearanceConstants) gives cframe, while an empty list or (AppearanceConstants
        /// X) gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalPrimaryTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The negated disjunction reads as "list is not nil, has no second cell, and its car
            // equalp the constant". Because || short-circuits, exp.cdr is only read for a non-nil
            // list and exp.car only for a singleton.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(VbConstantMappings.AppearanceConstants)))
            {
                {
                    // The frame is returned unchanged as the result stream, so a successful check
                    // adds no bindings.
                    return cframe;
                }
            }
            else
            {
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
        }
        /// <summary>
        /// Same shape as EvalPrimaryBranch, but the lone argument after the IdSymbol head must
        /// equal MsComCtlLib.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalSecondaryBranch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null)
            {
                {
                    return EvalSecondaryTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
                }
            }
            else
            {
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
        }
        /// <summary>
        /// Singleton check against MsComCtlLib. A nil list, a list with two or more elements, or a
        /// different value all give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalSecondaryTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(VbConstantMappings.MsComCtlLib)))
            {
                {
                    return cframe;
                }
            }
            else
            {
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
        }
        /// <summary>
        /// Recognises a DotSymbol form and processes its argument list element by element through
        /// EvalTertiaryFlatMap; any other functor yields no results.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalTertiaryBranch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.DotSymbol)) != null)
            {
                {
                    return EvalTertiaryFlatMap(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
                }
            }
            else
            {
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
        }
        /// <summary>
        /// Splits a non-empty list into head and rest. The head is matched by EvalFirstElement
        /// against cframe, and the rest is deferred to internal function 38.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalTertiaryFlatMap(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                {
                    // For each result of EvalFirstElement, flatmap runs the internal function with
                    // the captured rest, env and globals. No frame is captured here, so each
                    // continuation takes its frame from the stream element it is applied to. If
                    // the head fails, the stream is empty and the rest is never examined.
                    return EvalFirstElement(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 38, new object[] { exp.cdr, env, globals }));
                }
            }
            else
            {
                {
                    // An empty argument list under DotSymbol produces no results, so at least one
                    // element is required.
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
        }
        /// <summary>
        /// Unwraps a one-element list and matches its only element with EvalQuaternaryBranch. For
        /// example, (A) leads to EvalQuaternaryBranch(A), while () or (A B) give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalHeadOfSingleton(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                {
                    return EvalQuaternaryBranch(exp.car, cframe, env, globals);
                }
            }
            else
            {
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
        }
        /// <summary>
        /// Requires an IdSymbol form whose single argument is Cc3D, checked in EvalQuaternaryTail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalQuaternaryBranch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null)
            {
                {
                    return EvalQuaternaryTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
                }
            }
            else
            {
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
        }
        /// <summary>
        /// Exactly one element equal to Cc3D gives cframe; every other list gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalQuaternaryTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(VbConstantMappings.Cc3D)))
            {
                {
                    return cframe;
                }
            }
            else
            {
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
        }
        /// <summary>
        /// Matcher used for the head of a DotSymbol list in EvalTertiaryFlatMap. It accepts an
        /// IdSymbol form carrying AppearanceConstants.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalFirstElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null)
            {
                {
                    return EvalFirstTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
                }
            }
            else
            {
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
        }
        /// <summary>
        /// Identical test to EvalPrimaryTail: a singleton list equal to AppearanceConstants gives
        /// cframe, anything else gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalFirstTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(VbConstantMappings.AppearanceConstants)))
            {
                {
                    return cframe;
                }
            }
            else
            {
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
        }
        /// <summary>
        /// Second DotSymbol recogniser. Its list is walked by EvalQuinaryFlatMap, which uses
        /// EvalSeptenaryBranch for the head.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalQuinaryBranch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.DotSymbol)) != null)
            {
                {
                    return EvalQuinaryFlatMap(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
                }
            }
            else
            {
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
        }
        /// <summary>
        /// The head must match an IdSymbol form holding MsComCtlLib via EvalSeptenaryBranch before
        /// internal function 37 sees the rest of the list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalQuinaryFlatMap(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                {
                    // The rest of the list, env and globals are bound into the
                    // GenericInternalFunction now; it runs once per frame the head produces.
                    return EvalSeptenaryBranch(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 37, new object[] { exp.cdr, env, globals }));
                }
            }
            else
            {
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
        }
        /// <summary>
        /// Unwraps a one-element list and passes its element to EvalSenaryBranch. An empty or
        /// longer list yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalSenaryHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                {
                    return EvalSenaryBranch(exp.car, cframe, env, globals);
                }
            }
            else
            {
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
        }
        /// <summary>
        /// Accepts an IdSymbol form whose argument list is checked by EvalSenaryTail against Cc3D.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalSenaryBranch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null)
            {
                {
                    return EvalSenaryTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
                }
            }
            else
            {
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
        }
        /// <summary>
        /// Singleton check against Cc3D, the same rule as EvalQuaternaryTail and EvalOctonaryTail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalSenaryTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(VbConstantMappings.Cc3D)))
            {
                {
                    return cframe;
                }
            }
            else
            {
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
        }
        /// <summary>
        /// IdSymbol recogniser whose argument must be MsComCtlLib. It is the head matcher chosen by
        /// EvalQuinaryFlatMap.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalSeptenaryBranch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null)
            {
                {
                    return EvalSeptenaryTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
                }
            }
            else
            {
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
        }
        /// <summary>
        /// Succeeds with cframe only when the list is a single element equal to MsComCtlLib.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalSeptenaryTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(VbConstantMappings.MsComCtlLib)))
            {
                {
                    return cframe;
                }
            }
            else
            {
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
        }
        /// <summary>
        /// Another IdSymbol recogniser, paired with a Cc3D singleton check in EvalOctonaryTail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalOctonaryBranch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null)
            {
                {
                    return EvalOctonaryTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
                }
            }
            else
            {
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
        }
        /// <summary>
        /// Exactly one element equal to Cc3D returns cframe; nil, two or more elements, or a
        /// different value return the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalOctonaryTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(VbConstantMappings.Cc3D)))
            {
                {
                    return cframe;
                }
            }
            else
            {
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
        }
        /// <summary>
        /// Joins two alternatives into one stream. The first is the immediate zero check on exp,
        /// and the second is built by internal promise 36 from the same exp, frame, env and
        /// globals.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveWithPromise2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The incoming frame is saved in a local so the promise's argument array captures it
            // alongside exp.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cfrm = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable flw = null;
            // Gives cframe when exp equals ZeroValue, or the empty stream otherwise. Either way
            // flw is non-null before interleave is called on it.
            flw = CheckEmptyOrFrame(exp, cframe, env, globals);

            // The alternative is wrapped in a GenericPromise rather than computed here, and
            // interleave merges its results with those of flw.
            return
            flw.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 36, new object[] { exp, cfrm, env, globals }));
        }
        /// <summary>
        /// Pure delegation to EvalTridecimalBranch, keeping the same argument order.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalNonaryForward(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return EvalTridecimalBranch(exp, cframe, env, globals);
        }
        /// <summary>
        /// Pure delegation to EvaluateRetractForm with unchanged arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalDecimalForward(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return EvaluateRetractForm(exp, cframe, env, globals);
        }
        /// <summary>
        /// Pure delegation to EvaluateOnceForm with unchanged arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalUndecimalForward(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return EvaluateOnceForm(exp, cframe, env, globals);
        }
        /// <summary>
        /// Pure delegation to EvaluateLambdaForm with unchanged arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalDuodecimalForward(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return EvaluateLambdaForm(exp, cframe, env, globals);
        }
        /// <summary>
        /// Tests the whole expression, with no functor matching, for equality with ZeroValue via
        /// equalp.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEmptyOrFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Any expression that is not equalp to ZeroValue fails at once, and exp is
            // dereferenced here, so it must not be null.
            if (!exp.equalp(VbConstantMappings.ZeroValue))
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            // A match returns the caller's frame itself as the single success.
            return
            cframe;
        }
        /// <summary>
        /// DotSymbol recogniser reached through EvalNonaryForward. It hands the argument list to
        /// EvalTridecimalFlatMap.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalTridecimalBranch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.DotSymbol)) != null)
            {
                {
                    return EvalTridecimalFlatMap(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
                }
            }
            else
            {
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
        }
        /// <summary>
        /// Evaluates the head with EvalQuindecimalBranch, so the head must itself be a DotSymbol
        /// form, and chains the rest through internal function 32.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalTridecimalFlatMap(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                {
                    // Produces nested DotSymbol forms: the outer list's first element is walked by
                    // EvalQuindecimalFlatMap before function 32 handles the remaining elements for
                    // each resulting frame.
                    return EvalQuindecimalBranch(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 32, new object[] { exp.cdr, env, globals }));
                }
            }
            else
            {
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
        }
        /// <summary>
        /// Unwraps a one-element list and matches it with EvalQuattuordecimalBranch. This is the
        /// only path in the file that requires CcFlat.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalQuattuordecimalHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                {
                    return EvalQuattuordecimalBranch(exp.car, cframe, env, globals);
                }
            }
            else
            {
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
        }
        /// <summary>
        /// Accepts an IdSymbol form whose single argument must be CcFlat, checked in
        /// EvalQuattuordecimalTail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalQuattuordecimalBranch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null)
            {
                {
                    return EvalQuattuordecimalTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
                }
            }
            else
            {
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
        }
        /// <summary>
        /// Singleton check against CcFlat: (CcFlat) gives cframe, and every other list, including
        /// an empty one, gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalQuattuordecimalTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(VbConstantMappings.CcFlat)))
            {
                {
                    return cframe;
                }
            }
            else
            {
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
        }
        /// <summary>
        /// DotSymbol recogniser used as the head matcher of EvalTridecimalFlatMap. It forwards the
        /// argument list to EvalQuindecimalFlatMap.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalQuindecimalBranch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.DotSymbol)) != null)
            {
                {
                    return EvalQuindecimalFlatMap(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
                }
            }
            else
            {
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
        }
        /// <summary>
        /// Runs EvaluateAssertForm on the first element and passes the remaining elements to
        /// internal function 31 for each frame it yields.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalQuindecimalFlatMap(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                {
                    // The frame stream from EvaluateAssertForm drives the continuation, so an
                    // empty result from it makes the whole list fail.
                    return EvaluateAssertForm(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 31, new object[] { exp.cdr, env, globals }));
                }
            }
            else
            {
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
        }
        /// <summary>
        /// Unwraps a one-element list and passes its element to EvalSexdecimalBranch. For example,
        /// (A) is evaluated as A, while (A B) fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalSexdecimalHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                {
                    return EvalSexdecimalBranch(exp.car, cframe, env, globals);
                }
            }
            else
            {
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
        }
        /// <summary>
        /// IdSymbol recogniser whose lone argument must be AppearanceConstants, as in
        /// EvalPrimaryBranch and EvalFirstElement.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalSexdecimalBranch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null)
            {
                {
                    return EvalSexdecimalTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
                }
            }
            else
            {
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
        }
        /// <summary>
        /// Exactly one element equal to AppearanceConstants returns cframe; anything else returns
        /// the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalSexdecimalTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(VbConstantMappings.AppearanceConstants)))
            {
                {
                    return cframe;
                }
            }
            else
            {
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
        }
    }

}
