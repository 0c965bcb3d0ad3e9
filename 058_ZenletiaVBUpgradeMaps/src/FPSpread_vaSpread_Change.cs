/*
 * Each of the three ClosureAtom subclasses maps one call form to a call on another closure. apply
 * binds the incoming args with MUtils.mmpat under xxxx.z14327, and the dispatcher method reads
 * that variable's head back as the expression to match. The dispatcher tries two matchers in a
 * fixed order. Each matcher checks the expression against a head value through WfeHelper and then
 * requires that nothing follows it. On the first success the resulting frame is adjoined to the
 * environment, and the closure bound to xxxx.z14333 is applied to a list of quoted constants; if
 * both matchers fail the result is Compound.nil.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.VBUpgrade.Maps;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Maps
{    
    /// <summary>
    /// Declares no fields of its own, so the environment handed to the ClosureAtom base is the only
    /// scope that apply works from.
    /// </summary>
    [Serializable]
    public class FPSpread_vaSpread_Change : ClosureAtom
    {
        public FPSpread_vaSpread_Change(Environment env) : base(env) { }

        /// <summary>
        /// The exp parameter is never read; matching works only on args.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env_ = null;
            // mmpat returns the environment that m4366 then searches for xxxx.z14327, so that
            // variable must be bound there before dispatch starts.
            env_ = MUtils.mmpat(xxxx.z14327, args, env);
            return m4366(env_, globals);
        }

        /// <summary>
        /// Returns whatever the xxxx.z14333 closure returns for the first form that matches, or
        /// Compound.nil when neither does.
        /// </summary>
        public Flowable m4366(Environment env, Globals globals)
        {
            // Only the head of the bound value is matched; anything after it plays no part in
            // choosing a branch.
            Sexp exp = env.lookupVariable(xxxx.z14327).getHead();
            Flowable result_ = null;
            // Matching starts from the empty frame, and neither matcher adds bindings, so a
            // success hands back this same frame.
            Frame cframe = PairFrame.nil;
            {
                // Success is tested by reference against KStream.theEmptyStream, the one value
                // every matcher returns on failure. The xxxx.m4332 form is tried first, so an
                // expression that fits both forms always takes this branch.
                bool temp_bool_40_ = (result_ = m4368(exp, cframe, env, globals)) == KStream.theEmptyStream;
                if (temp_bool_40_ == false)
                {
                    // The head of the matcher's result, cast to Frame, is adjoined before
                    // xxxx.z14333 is looked up, so that lookup runs in the extended environment.
                    env = env.adjoin((Frame)result_.getHead());
                    // Nested crossCons calls ending in Compound.nil build a five-element list of
                    // quoted values: xxxx.m4334, the event name "Change", the sender type
                    // "object", the event-argument type string, and xxxx.z14369. The list goes to
                    // the xxxx.z14333 closure with a null expression.
                    return env.lookupVariable(xxxx.z14333).apply((((Sexp)new QuotedAtom((Sexp)xxxx.m4334)).crossCons(((Sexp)new QuotedAtom((Sexp)new StringAtom("Change"))).crossCons(((Sexp)new QuotedAtom((Sexp)new StringAtom("object"))).crossCons(((Sexp)new QuotedAtom((Sexp)new StringAtom("FarPoint.Win.Spread.ChangeEventArgs"))).crossCons(((Sexp)new QuotedAtom((Sexp)xxxx.z14369)).crossCons((Flowable)Compound.nil)))))), null, globals);
                }
                else
                {
                    // This fallback is reached only when the first matcher fails, and it reuses
                    // cframe unchanged because the first attempt did not alter it.
                    temp_bool_40_ = (result_ = z14371(exp, cframe, env, globals)) == KStream.theEmptyStream;
                    if (temp_bool_40_ == false)
                    {
                        env = env.adjoin((Frame)result_.getHead());
                        // This call is shorter, with three elements: xxxx.z14339, the name
                        // "Change", and xxxx.m4372, with no type strings.
                        return env.lookupVariable(xxxx.z14333).apply((((Sexp)new QuotedAtom((Sexp)xxxx.z14339)).crossCons(((Sexp)new QuotedAtom((Sexp)new StringAtom("Change"))).crossCons(((Sexp)new QuotedAtom((Sexp)xxxx.m4372)).crossCons((Flowable)Compound.nil)))), null, globals);
                    }
                    else
                    {
                        // Neither form matched, so the empty compound is returned as the closure's
                        // result rather than raising an error.
                        result_ = PairFrame.nil;
                        return Compound.nil;
                    }
                }
            }
        }

        /// <summary>
        /// This is the second matcher; it succeeds only when the helper accepts exp against
        /// xxxx.m4338 and the returned compound has nothing after its head.
        /// </summary>
        public Flowable z14371(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Compound sexp_;
            // A null from the helper is turned into the empty stream, so callers test one failure
            // value. A non-null result is assumed to be a Compound by the cast.
            if ((sexp_ = (Compound)WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)xxxx.m4338)) != null)
            {
                return m4370(sexp_.cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// An empty tail passes the frame through unchanged, and any further element fails. For
        /// example, a compound whose cdr is Compound.nil matches, while one with a second element
        /// yields the empty stream.
        /// </summary>
        public Flowable m4370(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            {
                bool temp_bool_47_ = exp == Compound.nil;
                if (temp_bool_47_ == true)
                {
                    return cframe;
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
        }

        /// <summary>
        /// This is the first matcher, built like z14371 but checked against xxxx.m4332.
        /// </summary>
        public Flowable m4368(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Compound sexp_;
            if ((sexp_ = (Compound)WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)xxxx.m4332)) != null)
            {
                return z14367(sexp_.cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// This applies the same empty-tail test as m4370 to the first matcher's remainder.
        /// </summary>
        public Flowable z14367(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            {
                bool temp_bool_41_ = exp == Compound.nil;
                if (temp_bool_41_ == true)
                {
                    return cframe;
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
        }
    }

    /// <summary>
    /// It follows the same structure as the class above under its own method names; only the values
    /// passed on a match differ.
    /// </summary>
    [Serializable]
    public class FPSpread_vaSpread_Click : ClosureAtom
    {
        public FPSpread_vaSpread_Click(Environment env) : base(env) { }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env_ = null;
            // The same pattern variable, xxxx.z14327, is bound here as in the other two classes.
            env_ = MUtils.mmpat(xxxx.z14327, args, env);
            return z14377(env_, globals);
        }

        public Flowable z14377(Environment env, Globals globals)
        {
            Sexp exp = env.lookupVariable(xxxx.z14327).getHead();
            Flowable result_ = null;
            Frame cframe = PairFrame.nil;
            {
                // As in the class above, the xxxx.m4332 form is tried before the xxxx.m4338 form.
                bool temp_bool_32_ = (result_ = z14379(exp, cframe, env, globals)) == KStream.theEmptyStream;
                if (temp_bool_32_ == false)
                {
                    env = env.adjoin((Frame)result_.getHead());
                    // Unlike the other two classes, this call carries six elements: after
                    // xxxx.m4380, "CellClick", "object" and the event-argument type string comes a
                    // handler type string, and then xxxx.z14381. The event name passed is
                    // "CellClick", not "Click".
                    return env.lookupVariable(xxxx.z14333).apply((((Sexp)new QuotedAtom((Sexp)xxxx.m4380)).crossCons(((Sexp)new QuotedAtom((Sexp)new StringAtom("CellClick"))).crossCons(((Sexp)new QuotedAtom((Sexp)new StringAtom("object"))).crossCons(((Sexp)new QuotedAtom((Sexp)new StringAtom("FarPoint.Win.Spread.CellClickEventArgs"))).crossCons(((Sexp)new QuotedAtom((Sexp)new StringAtom("FarPoint.Win.Spread.CellClickEventHandler"))).crossCons(((Sexp)new QuotedAtom((Sexp)xxxx.z14381)).crossCons((Flowable)Compound.nil))))))), null, globals);
                }
                else
                {
                    temp_bool_32_ = (result_ = z14383(exp, cframe, env, globals)) == KStream.theEmptyStream;
                    if (temp_bool_32_ == false)
                    {
                        env = env.adjoin((Frame)result_.getHead());
                        // The fallback call also names "CellClick" and ends with xxxx.m4384.
                        return env.lookupVariable(xxxx.z14333).apply((((Sexp)new QuotedAtom((Sexp)xxxx.z14339)).crossCons(((Sexp)new QuotedAtom((Sexp)new StringAtom("CellClick"))).crossCons(((Sexp)new QuotedAtom((Sexp)xxxx.m4384)).crossCons((Flowable)Compound.nil)))), null, globals);
                    }
                    else
                    {
                        result_ = PairFrame.nil;
                        return Compound.nil;
                    }
                }
            }
        }

        /// <summary>
        /// This matcher pairs with z14383's caller as the fallback; it checks against xxxx.m4338,
        /// like z14371 above.
        /// </summary>
        public Flowable z14383(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Compound sexp_;
            if ((sexp_ = (Compound)WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)xxxx.m4338)) != null)
            {
                return m4382(sexp_.cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable m4382(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            {
                bool temp_bool_39_ = exp == Compound.nil;
                if (temp_bool_39_ == true)
                {
                    return cframe;
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
        }

        /// <summary>
        /// This matcher pairs with the first branch and checks against xxxx.m4332.
        /// </summary>
        public Flowable z14379(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Compound sexp_;
            if ((sexp_ = (Compound)WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)xxxx.m4332)) != null)
            {
                return m4378(sexp_.cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Like m4378's counterparts above, it accepts only an empty remainder.
        /// </summary>
        public Flowable m4378(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            {
                bool temp_bool_33_ = exp == Compound.nil;
                if (temp_bool_33_ == true)
                {
                    return cframe;
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
        }
    }

    /// <summary>
    /// This is the third variant; both of its branches pass the name "ColumnWidthChanged".
    /// </summary>
    [Serializable]
    public class FPSpread_vaSpread_ColWidthChange : ClosureAtom
    {
        public FPSpread_vaSpread_ColWidthChange(Environment env) : base(env) { }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env_ = null;
            env_ = MUtils.mmpat(xxxx.z14327, args, env);
            return z14389(env_, globals);
        }

        public Flowable z14389(Environment env, Globals globals)
        {
            Sexp exp = env.lookupVariable(xxxx.z14327).getHead();
            Flowable result_ = null;
            Frame cframe = PairFrame.nil;
            {
                bool temp_bool_30_ = (result_ = z14391(exp, cframe, env, globals)) == KStream.theEmptyStream;
                if (temp_bool_30_ == false)
                {
                    env = env.adjoin((Frame)result_.getHead());
                    // This call passes five quoted values, as the Change class does, starting with
                    // the same xxxx.m4334 but ending with xxxx.m4348.
                    return env.lookupVariable(xxxx.z14333).apply((((Sexp)new QuotedAtom((Sexp)xxxx.m4334)).crossCons(((Sexp)new QuotedAtom((Sexp)new StringAtom("ColumnWidthChanged"))).crossCons(((Sexp)new QuotedAtom((Sexp)new StringAtom("object"))).crossCons(((Sexp)new QuotedAtom((Sexp)new StringAtom("FarPoint.Win.Spread.ColumnWidthChangedEventArgs"))).crossCons(((Sexp)new QuotedAtom((Sexp)xxxx.m4348)).crossCons((Flowable)Compound.nil)))))), null, globals);
                }
                else
                {
                    // It is reached only when the xxxx.m4332 form fails to match.
                    temp_bool_30_ = (result_ = z14393(exp, cframe, env, globals)) == KStream.theEmptyStream;
                    if (temp_bool_30_ == false)
                    {
                        env = env.adjoin((Frame)result_.getHead());
                        // The second branch passes only three quoted values, led by xxxx.z14339,
                        // instead of the sender and argument types. Here the event name given is
                        // "ColumnWidthChanged".
                        return env.lookupVariable(xxxx.z14333).apply((((Sexp)new QuotedAtom((Sexp)xxxx.z14339)).crossCons(((Sexp)new QuotedAtom((Sexp)new StringAtom("ColumnWidthChanged"))).crossCons(((Sexp)new QuotedAtom((Sexp)xxxx.m4340)).crossCons((Flowable)Compound.nil)))), null, globals);
                    }
                    else
                    {
                        result_ = PairFrame.nil;
                        return Compound.nil;
                    }
                }
            }
        }

        /// <summary>
        /// This is the fallback matcher against xxxx.m4338; on success it returns the frame from
        /// m4392 unchanged.
        /// </summary>
        public Flowable z14393(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Compound sexp_;
            if ((sexp_ = (Compound)WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)xxxx.m4338)) != null)
            {
                return m4392(sexp_.cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable m4392(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            {
                bool temp_bool_38_ = exp == Compound.nil;
                if (temp_bool_38_ == true)
                {
                    return cframe;
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
        }

        /// <summary>
        /// This is the first matcher, against xxxx.m4332, and it delegates the tail check to m4390.
        /// </summary>
        public Flowable z14391(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Compound sexp_;
            if ((sexp_ = (Compound)WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)xxxx.m4332)) != null)
            {
                return m4390(sexp_.cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Any element after the head makes this return the empty stream, which sends z14389 to its
        /// fallback branch.
        /// </summary>
        public Flowable m4390(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            {
                bool temp_bool_31_ = exp == Compound.nil;
                if (temp_bool_31_ == true)
                {
                    return cframe;
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
        }
    }
}
