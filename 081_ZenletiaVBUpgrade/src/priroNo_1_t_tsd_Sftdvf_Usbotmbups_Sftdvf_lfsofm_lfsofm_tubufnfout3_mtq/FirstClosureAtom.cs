/*
 * Implements a one-argument closure. apply requires an argument list of exactly one element and
 * binds that element to Report in a fresh frame. It adjoins the frame to the captured env and
 * calls the function env binds to GlobalAggregatesUseOut with the values of BooleanName and
 * Report. SecondTypeConstructor installs this closure with id 0 as ResTo. If the arguments do not
 * match, the result is chosen from exp: CallXOperator gives the empty stream, another symbol is
 * returned itself, and anything else throws.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout3_mtq
{
    [Serializable]
    public class FirstClosureAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Produces a frame binding Report to the sole element of exp, or KStream.theEmptyStream
        /// when exp is empty or has more than one element. For example, (r) binds Report to r,
        /// while (r s) fails. env and globals are not read.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame aux2 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The condition holds only for a non-nil list whose cdr is nil.
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (!(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
                aux2 = aux2.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ReportSymbols.Report, exp.car));
                return aux2;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// All three names are resolved in env. Report comes from the adjoined frame, so
        /// BooleanName and GlobalAggregatesUseOut must be visible from the enclosing environment.
        /// The arguments are consed from the back onto Compound.nil, giving (BooleanName value,
        /// Report value), and the callee's exp is null.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyFirstClosure(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(ReportSymbols.GlobalAggregatesUseOut).apply(env.lookupVariable(ReportSymbols.BooleanName).crossCons(env.lookupVariable(ReportSymbols.Report).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        /// <summary>
        /// Picks the body that apply runs. Only 0 leads to binding and the call, and getcopy
        /// preserves the value.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Only env goes to the base class; globals is dropped, and cid becomes closureid.
        /// </summary>
        public FirstClosureAtom(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            closureid = cid;
        }
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable important1 = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable aux3 = null;
            int auxi1;
            auxi1 = closureid;
            bool auxb2;
            // A nonzero id skips binding and leaves important1 and aux3 null.
            if (auxi1 != 0)
            { }
            else
            {
                aux3 = BindFirstArguments(args, env, globals);
                auxb2 = aux3 == KStream.theEmptyStream;
                if (!auxb2)
                {
                    // The head of the bind result is the frame itself. Adjoining it to env is what
                    // lets ApplyFirstClosure resolve Report.
                    important1 = ApplyFirstClosure(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)aux3.getHead()), globals);
                }
            }
            // The fallback is taken only when binding yielded the empty stream, so a computed call
            // result survives.
            auxb2 = !(aux3 == KStream.theEmptyStream);
            if (!auxb2)
            {
                // If the caller's exp is CallXOperator, an unmatched argument list produces an
                // empty result instead of an error.
                auxb2 = !(exp == ReportSymbols.CallXOperator);
                if (!auxb2)
                {
                    important1 = KStream.theEmptyStream;
                }
                else
                {
                    // Any other symbol is returned unchanged as the result.
                    auxb2 = !(exp is SymbolAtom);
                    if (!auxb2)
                    {
                        important1 = exp;
                    }
                    else
                    {
                        // A non-symbol exp with unmatched arguments is treated as outside the
                        // language.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return important1;
        }
        /// <summary>
        /// The copy keeps closureid and is rebound to the given env. The constructor ignores
        /// globals, so null is harmless.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new FirstClosureAtom(this.closureid, env, null);
        }
    }
}
