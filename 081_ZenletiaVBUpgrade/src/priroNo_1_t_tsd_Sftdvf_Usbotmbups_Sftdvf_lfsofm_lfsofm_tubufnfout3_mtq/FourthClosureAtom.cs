/*
 * Implements a one-argument closure. apply binds the single element of its argument list to Report
 * in a new frame and adjoins that frame to the captured env. It then calls the function env binds
 * to FirstHeaderLinesOut with the values of CountNeededLines and Report. FifthTypeConstructor
 * installs it with id 0 as ResTo. A non-matching argument list falls back on exp: CallXOperator
 * gives the empty stream, another symbol is returned unchanged, and anything else throws
 * OutOfTheLanguageException.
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
    public class FourthClosureAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Returns a frame binding Report to the only element of exp, or KStream.theEmptyStream
        /// otherwise. For example, (p) succeeds, while () and (p q) both fail. env and globals are
        /// unused.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFourthArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame aux9 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The test passes only when exp is non-nil and its cdr is nil, that is, for a
            // single-element list.
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (!(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
                aux9 = aux9.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ReportSymbols.Report, exp.car));
                return aux9;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The callee and its arguments are looked up by name in env. Report comes from the
        /// adjoined frame, so FirstHeaderLinesOut and CountNeededLines must resolve from enclosing
        /// frames. crossCons onto Compound.nil builds (CountNeededLines value, Report value), and
        /// the callee receives null as its exp.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyFourthClosure(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(ReportSymbols.FirstHeaderLinesOut).apply(env.lookupVariable(ReportSymbols.CountNeededLines).crossCons(env.lookupVariable(ReportSymbols.Report).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        /// <summary>
        /// Decides the body run by apply. Only 0 takes the bind-and-call path, and getcopy keeps
        /// the value.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The constructor passes env to the base, stores cid, and does not keep globals.
        /// </summary>
        public FourthClosureAtom(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            closureid = cid;
        }
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable important3 = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable aux10 = null;
            int auxi3;
            auxi3 = closureid;
            bool auxb4;
            // Any nonzero closureid bypasses binding, leaving important3 and aux10 null.
            if (auxi3 != 0)
            { }
            else
            {
                aux10 = BindFourthArguments(args, env, globals);
                auxb4 = aux10 == KStream.theEmptyStream;
                if (!auxb4)
                {
                    // getHead returns the bound frame. Adjoining it lets ApplyFourthClosure
                    // resolve Report alongside the names already in env.
                    important3 = ApplyFourthClosure(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)aux10.getHead()), globals);
                }
            }
            // The fallback runs only after a failed bind, so it never overwrites a call result.
            auxb4 = !(aux10 == KStream.theEmptyStream);
            if (!auxb4)
            {
                // If exp is CallXOperator, a failed match gives an empty stream instead of an
                // error.
                auxb4 = !(exp == ReportSymbols.CallXOperator);
                if (!auxb4)
                {
                    important3 = KStream.theEmptyStream;
                }
                else
                {
                    // Any other symbol comes back unchanged as the result.
                    auxb4 = !(exp is SymbolAtom);
                    if (!auxb4)
                    {
                        important3 = exp;
                    }
                    else
                    {
                        // Anything that is not a symbol, paired with unmatched arguments, raises
                        // an exception carrying exp.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return important3;
        }
        /// <summary>
        /// The copy keeps closureid over the new env. The null globals is harmless because the
        /// constructor ignores it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new FourthClosureAtom(this.closureid, env, null);
        }
    }
}
