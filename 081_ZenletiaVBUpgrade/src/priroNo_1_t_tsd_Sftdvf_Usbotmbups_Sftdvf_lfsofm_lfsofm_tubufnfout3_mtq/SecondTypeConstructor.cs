/*
 * Defines a type constructor whose match binds the single element of a one-element expression to
 * BooleanName. Its execbody installs a FirstClosureAtom with id 0 as ResTo on an environment that
 * is not yet initialized, and that closure reads the same BooleanName. During construction the
 * instance binds itself under RReportProperty in the given environment, in addition to the functor
 * binding made by DefineSecondInEnvironment.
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
    public class SecondTypeConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
    {
        /// <summary>
        /// RReportProperty is bound while the instance is constructed; this method then binds
        /// functor and returns whatever defineVariable returns.
        /// </summary>
        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineSecondInEnvironment(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return (env.defineVariable(functor, new SecondTypeConstructor(env, globals)));
        }
        /// <summary>
        /// The IsInitialized check means ResTo is defined once per uninitialized env, not on every
        /// execbody call.
        /// </summary>
        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(env.IsInitialized()))
            {
                env.defineMethod(ReportSymbols.ResTo, new FirstClosureAtom(0, env, globals));
            }
        }
        /// <summary>
        /// Only one-element lists match: (b) yields a frame with BooleanName bound to b, while ()
        /// or (b c) yields KStream.theEmptyStream. env and globals are not read.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame aux4 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (!(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
                aux4 = aux4.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ReportSymbols.BooleanName, exp.car));
                return aux4;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The inherited env, globals and type fields are set before defineVariable publishes the
        /// instance, so a lookup of RReportProperty finds it fully set. GlobalAggregatesUse is
        /// passed to the base constructor.
        /// </summary>
        public SecondTypeConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(ReportSymbols.GlobalAggregatesUse)
        {
            env = e;
            globals = g;
            type = ReportSymbols.RReportProperty;
            e.defineVariable(ReportSymbols.RReportProperty, this);
        }
    }
}
