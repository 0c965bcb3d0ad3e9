/*
 * Defines a type constructor whose match binds the single element of a one-element expression to
 * CountNeededLines. Its execbody installs a ThirdClosureAtom with id 0 as ResTo when the
 * environment is not yet initialized, and that closure reads the same CountNeededLines name.
 * During construction the instance also binds itself under RReportProperty in the given
 * environment, alongside the functor binding made by DefineFourthInEnvironment.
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
    public class FourthTypeConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
    {
        /// <summary>
        /// The constructor registers RReportProperty first; this method then binds functor to the
        /// same instance and returns the result of defineVariable.
        /// </summary>
        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineFourthInEnvironment(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return (env.defineVariable(functor, new FourthTypeConstructor(env, globals)));
        }
        /// <summary>
        /// Guarded by IsInitialized, so ResTo is defined only for an environment that reports it is
        /// not yet initialized; later calls leave it alone.
        /// </summary>
        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(env.IsInitialized()))
            {
                env.defineMethod(ReportSymbols.ResTo, new ThirdClosureAtom(0, env, globals));
            }
        }
        /// <summary>
        /// Matches one-element lists only: (n) yields a frame with CountNeededLines bound to n,
        /// while () or (n m) yields KStream.theEmptyStream. env and globals are not read.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame aux8 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (!(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
                aux8 = aux8.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ReportSymbols.CountNeededLines, exp.car));
                return aux8;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The inherited fields are assigned before defineVariable exposes the instance under
        /// RReportProperty, so it is complete when found. HeaderLines is passed to the base
        /// constructor.
        /// </summary>
        public FourthTypeConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(ReportSymbols.HeaderLines)
        {
            env = e;
            globals = g;
            type = ReportSymbols.RReportProperty;
            e.defineVariable(ReportSymbols.RReportProperty, this);
        }
    }
}
