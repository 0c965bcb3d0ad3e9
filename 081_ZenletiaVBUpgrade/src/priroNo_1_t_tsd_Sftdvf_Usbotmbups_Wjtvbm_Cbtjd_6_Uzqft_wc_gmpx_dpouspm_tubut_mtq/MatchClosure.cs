/*
 * A closure whose behavior is chosen by closureid. Ids 3, 2 and 1 match the arguments with a
 * sequence, segment or alternative matcher, then expand the head, tail or rest template in the
 * closure environment adjoined with a match frame. Id 0 returns the second of exactly two
 * arguments. When exp is CallXOperator, every match frame is expanded lazily through call;
 * otherwise only the first frame is used. A failed match yields the empty stream, exp itself when
 * it is a symbol, or an exception.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq
{
    [Serializable]
    public partial class MatchClosure : ClosureAtom
    {
        /// <summary>
        /// Selects the case in apply and call; getcopy passes it on, so a copy keeps the same
        /// behavior.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// The globals argument is not kept; only the environment, passed to the base closure, and
        /// the id are stored.
        /// </summary>
        public MatchClosure(int cid, Environment env, Globals globals)
            : base(env)
        {
            this.closureid = cid;
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            // If closureid is not 0 to 3, temp stays null, the empty-stream fallback below is
            // skipped and null is returned.
            Flowable result = null;
            Flowable temp = null;

            switch (this.closureid)
            {
                case 3:
                    temp = MatchHeadPattern(args, this.env, globals);
                    if (temp != KStream.theEmptyStream)
                    {
                        // For any other exp, only the first frame of temp is expanded. With
                        // CallXOperator, every frame is expanded through call label 2, with
                        // globals carried in state[0].
                        if (exp != VbSymbolAtoms.CallXOperator)
                            result = ExpandHeadTemplate(this.env.adjoin(((Frame)((Flowable)temp.getHead()))), globals);
                        else
                            result = ((Flowable)temp).flatmap(
                                 (InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(
                                   (Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 2,
                                   globals
                            ));
                    }
                    break;
                // Same shape as case 3, with the tail pattern, the tail template and call label 1.
                case 2:
                    temp = MatchTailPattern(args, this.env, globals);
                    if (temp != KStream.theEmptyStream)
                    {
                        if (exp != VbSymbolAtoms.CallXOperator)
                        {
                            result = ExpandTailTemplate(this.env.adjoin(((Frame)((Flowable)temp.getHead()))), globals);
                        }
                        else
                            result = ((Flowable)temp).flatmap(
                                 (InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(
                                   (Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 1,
                                   globals
                            ));
                    }
                    break;
                // Same shape again, with the rest pattern, the rest template and call label 0.
                case 1:
                    temp = MatchRestPattern(args, this.env, globals);

                    if (temp != KStream.theEmptyStream)
                    {
                        if (exp != VbSymbolAtoms.CallXOperator)
                        {
                            result = ExpandRestTemplate(this.env.adjoin(((Frame)((Flowable)temp.getHead()))), globals);
                        }
                        else result = temp.flatmap((InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, globals)
                            );
                    }
                    break;
                case 0:
                    // BindTwoArguments returns a frame rather than a stream of frames, and this
                    // case has no CallXOperator branch, so a match gives the looked-up Code value
                    // even in that mode.
                    temp = BindTwoArguments(args, this.env, globals);
                    if (temp != KStream.theEmptyStream)
                    {
                        result = LookupResult(this.env.adjoin(((Frame)temp.getHead())), globals);
                    }
                    break;
            }

            if (temp == KStream.theEmptyStream)
            {
                // The fallback depends on exp: CallXOperator gives the empty stream, so a
                // flatmapping caller gets no results; a symbol is returned unchanged; any other
                // expression raises OutOfTheLanguageException.
                if (exp == VbSymbolAtoms.CallXOperator)
                {
                    result = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    result = exp;
                }
                else
                    throw new OutOfTheLanguageException(exp);
            }
            return result;
        }
        public override ClosureAtom getcopy(Environment env)
        {
            return new MatchClosure(this.closureid, env, null);
        }
        /// <summary>
        /// Invoked through the GenericInternalFunction objects built in apply: arg is one frame
        /// from the flatmapped match stream and state[0] is the globals stored at construction. A
        /// label other than 2, 1 or 0 returns null.
        /// </summary>
        public override Flowable call(int label, Object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                case 2:
                    // The extended environment is first written to the static field
                    // InternalFunction.addjoinresult, so that field holds the environment of the
                    // latest expansion.
                    InternalFunction.addjoinresult = this.env.adjoin(((Frame)arg.getHead()));
                    result = ExpandHeadTemplate(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 1:
                    InternalFunction.addjoinresult = this.env.adjoin(((Frame)arg.getHead()));
                    result = ExpandTailTemplate(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 0:
                    InternalFunction.addjoinresult = this.env.adjoin(((Frame)arg.getHead()));
                    result = ExpandRestTemplate(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
            }
            return result;
        }
    }
}
