/*
 * Implements a one-argument closure. apply binds the sole element of its argument list to Report
 * in a fresh frame and adjoins that frame to the captured env. It then calls the function env
 * binds to TrailerLinesOut with the values of CountNeededLines and Report. ThirdTypeConstructor
 * installs it with id 0 as ResTo. When the arguments do not match, the result comes from exp:
 * CallXOperator gives the empty stream, another symbol is returned itself, and anything else
 * throws.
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
    public class SecondClosureAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Gives a frame binding Report to the only element of exp, or KStream.theEmptyStream for
        /// an empty or longer list. For example, (t) binds Report to t, while (t u) fails. env and
        /// globals are not used.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame aux14 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The test is true only for a non-nil list whose cdr is nil.
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (!(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
                aux14 = aux14.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ReportSymbols.Report, exp.car));
                return aux14;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Every name is resolved in env: Report from the adjoined frame, and TrailerLinesOut and
        /// CountNeededLines from the frames around it. The argument list is built back to front
        /// onto Compound.nil as (CountNeededLines value, Report value), and the callee's exp is
        /// null.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplySecondClosure(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(ReportSymbols.TrailerLinesOut).apply(env.lookupVariable(ReportSymbols.CountNeededLines).crossCons(env.lookupVariable(ReportSymbols.Report).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        /// <summary>
        /// Selects apply's body. Only 0 binds and calls, and copies made by getcopy keep the same
        /// value.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// env is handed to the base class and cid is kept; globals is not stored.
        /// </summary>
        public SecondClosureAtom(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            closureid = cid;
        }
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable important5 = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable aux15 = null;
            int auxi5;
            auxi5 = closureid;
            bool auxb6;
            // A nonzero closureid skips binding, so important5 and aux15 stay null.
            if (auxi5 != 0)
            { }
            else
            {
                aux15 = BindSecondArguments(args, env, globals);
                auxb6 = aux15 == KStream.theEmptyStream;
                if (!auxb6)
                {
                    // The head of the bind result is the new frame. Adjoining it to env is what
                    // makes Report visible to ApplySecondClosure.
                    important5 = ApplySecondClosure(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)aux15.getHead()), globals);
                }
            }
            // Only an empty-stream bind result leads into the fallback, which keeps a successful
            // call result intact.
            auxb6 = !(aux15 == KStream.theEmptyStream);
            if (!auxb6)
            {
                // If exp is CallXOperator, unmatched arguments yield an empty stream instead of an
                // exception.
                auxb6 = !(exp == ReportSymbols.CallXOperator);
                if (!auxb6)
                {
                    important5 = KStream.theEmptyStream;
                }
                else
                {
                    // Other symbols are passed back unchanged as the result.
                    auxb6 = !(exp is SymbolAtom);
                    if (!auxb6)
                    {
                        important5 = exp;
                    }
                    else
                    {
                        // A non-symbol exp with unmatched arguments cannot be handled and throws
                        // with exp attached.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return important5;
        }
        /// <summary>
        /// The copy keeps closureid and uses the given env. The constructor never reads globals, so
        /// null is harmless.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new SecondClosureAtom(this.closureid, env, null);
        }
    }
}
