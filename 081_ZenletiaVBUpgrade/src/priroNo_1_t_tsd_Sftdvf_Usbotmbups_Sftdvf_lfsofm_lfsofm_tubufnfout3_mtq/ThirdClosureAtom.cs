/*
 * Implements a one-argument closure. apply binds the one element of its argument list to Report,
 * adjoins that frame to the captured env, and calls the function bound to HeaderLinesOut with the
 * values of CountNeededLines and Report. FourthTypeConstructor installs this closure with id 0 as
 * ResTo. An unmatched argument list falls back on exp: CallXOperator gives the empty stream,
 * another symbol is returned as is, and anything else throws OutOfTheLanguageException.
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
    public class ThirdClosureAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Returns a frame binding Report to the only element of exp, or KStream.theEmptyStream
        /// when there is no element or more than one. For example, (h) works, while () and (h k) do
        /// not. env and globals are not read.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThirdArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame aux6 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The check succeeds only for a non-nil exp whose cdr is nil.
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (!(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
                aux6 = aux6.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ReportSymbols.Report, exp.car));
                return aux6;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Looks up HeaderLinesOut, CountNeededLines and Report in env, with Report coming from the
        /// adjoined frame and the other two from enclosing frames. crossCons onto Compound.nil
        /// forms (CountNeededLines value, Report value), and null is passed as the callee's exp.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyThirdClosure(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(ReportSymbols.HeaderLinesOut).apply(env.lookupVariable(ReportSymbols.CountNeededLines).crossCons(env.lookupVariable(ReportSymbols.Report).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        /// <summary>
        /// Chooses what apply does. Only 0 binds and calls, and getcopy carries the value to
        /// copies.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Stores cid and hands env to the base; globals is discarded.
        /// </summary>
        public ThirdClosureAtom(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            closureid = cid;
        }
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable important2 = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable aux7 = null;
            int auxi2;
            auxi2 = closureid;
            bool auxb3;
            // With a nonzero id, binding is skipped and important2 and aux7 remain null.
            if (auxi2 != 0)
            { }
            else
            {
                aux7 = BindThirdArguments(args, env, globals);
                auxb3 = aux7 == KStream.theEmptyStream;
                if (!auxb3)
                {
                    // getHead yields the frame from BindThirdArguments. Adjoining it lets
                    // ApplyThirdClosure find Report.
                    important2 = ApplyThirdClosure(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)aux7.getHead()), globals);
                }
            }
            // The fallback runs only when the bind returned the empty stream, so a call result is
            // kept.
            auxb3 = !(aux7 == KStream.theEmptyStream);
            if (!auxb3)
            {
                // When exp is CallXOperator, a failed match turns into an empty stream instead of
                // an error.
                auxb3 = !(exp == ReportSymbols.CallXOperator);
                if (!auxb3)
                {
                    important2 = KStream.theEmptyStream;
                }
                else
                {
                    // Any other symbol is returned unchanged.
                    auxb3 = !(exp is SymbolAtom);
                    if (!auxb3)
                    {
                        important2 = exp;
                    }
                    else
                    {
                        // A non-symbol exp with unmatched arguments raises an exception that
                        // carries exp.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return important2;
        }
        /// <summary>
        /// The copy keeps closureid over the supplied env. The null globals is harmless because the
        /// constructor never reads it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new ThirdClosureAtom(this.closureid, env, null);
        }
    }
}
