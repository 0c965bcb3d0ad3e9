/*
 * Pattern matchers that test parsed s-expressions against fixed shapes and return a stream of
 * frames, where an empty stream means no match. Each shape check is split into a method that
 * checks the functor and a method that checks the argument list. On a match, the caller's frame
 * comes back as is, with no new bindings. The dot matcher chains on by flatmapping the frames from
 * its first-argument match into an internal function that carries the remaining arguments.
 */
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
using Object = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq
{
    public partial class StreamClosure : ClosureAtom
    {
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDotExpression2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The assignment replaces exp with the checker's result, and a non-null result is then
            // cast to Compound so that its cdr can be read as the argument list.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)RuleSymbols.DotSymbol)) != null)
            {
                return MatchDotArguments2(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchDotArguments2(Object exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Object.nil)
            {
                // Only the first argument is tested here, and it must be an id that equals
                // MsComCtlLib.
                Flowable flowable = this.MatchMsComCtlLibId(exp.car, cframe, env, globals);

                // The rest of the argument list, the environment and the globals are captured for
                // the function that flatmap applies to each frame from the first match. If the
                // first match yields nothing, flatmap has nothing to pass on.
                return flowable.flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchSingleColumnLeftArgument(Object exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly one argument is required, so nil and lists of two or more arguments fail.
            if ((exp != Object.nil) && (exp.cdr == Object.nil))
            {
                return this.MatchColumnLeftId(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchColumnLeftId(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)RuleSymbols.IdSymbol)) != null)
            {
                return MatchColumnLeftIdArguments(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchColumnLeftIdArguments(Object exp, Frame cframe, Environment env, Globals globals)
        {
            // For (id X), the cdr is nil, and the match succeeds when X equalp LvwColumnLeft. For
            // (id X Y), the cdr is not nil, so the empty stream is returned.
            if ((exp != Object.nil) && (exp.cdr == Object.nil) && exp.car.equalp((Sexp)VbConstantMappings.LvwColumnLeft))
            {
                // A Frame is returned directly as a Flowable, so the unchanged input frame is the
                // match result.
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchMsComCtlLibId(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)RuleSymbols.IdSymbol)) != null)
            {
                return MatchMsComCtlLibIdArguments(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchMsComCtlLibIdArguments(Object exp, Frame cframe, Environment env, Globals globals)
        {
            // This follows the same single-argument rule as the column test, but it compares
            // against MsComCtlLib instead.
            if ((exp != Object.nil) && (exp.cdr == Object.nil) && exp.car.equalp((Sexp)VbConstantMappings.MsComCtlLib))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchColumnLeftIdentifier(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)RuleSymbols.IdSymbol)) != null)
            {
                return MatchColumnLeftIdentifierArguments(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// This applies the same one-argument LvwColumnLeft test as MatchColumnLeftIdArguments.
        /// </summary>
        public Flowable MatchColumnLeftIdentifierArguments(Object exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Object.nil) && (exp.cdr == Object.nil) && exp.car.equalp((Sexp)VbConstantMappings.LvwColumnLeft))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
    } //-- class StreamClosure
} //-- namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq
