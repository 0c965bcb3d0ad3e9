/*
 * Defines a type constructor whose match binds the single element of a one-element expression to
 * BooleanName. Its execbody installs a FlattenPatternClosure created with 0 as the ResTo method of
 * an environment that is not yet initialized. During construction the instance binds itself under
 * RReportProperty in the given environment, so DefineFirstInEnvironment leaves it bound both there
 * and under functor.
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
    public class FirstTypeConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
    {
        /// <summary>
        /// Building the instance already binds RReportProperty; this method then binds functor and
        /// returns the result of defineVariable.
        /// </summary>
        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineFirstInEnvironment(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return (env.defineVariable(functor, new FirstTypeConstructor(env, globals)));
        }
        /// <summary>
        /// ResTo is defined only when env.IsInitialized() reports false, so calling execbody again
        /// on an initialized env adds nothing.
        /// </summary>
        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(env.IsInitialized()))
            {
                env.defineMethod(ReportSymbols.ResTo, new FlattenPatternClosure(0, env, globals));
            }
        }
        /// <summary>
        /// Accepts exactly one element: (b) yields a frame with BooleanName bound to b, while () or
        /// (b c) yields KStream.theEmptyStream. env and globals are not read.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame aux1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (!(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
                aux1 = aux1.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ReportSymbols.BooleanName, exp.car));
                return aux1;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The inherited env, globals and type fields are assigned before defineVariable publishes
        /// the instance, so readers of RReportProperty see it fully set. RptNeedSort is passed to
        /// the base constructor.
        /// </summary>
        public FirstTypeConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(ReportSymbols.RptNeedSort)
        {
            env = e;
            globals = g;
            type = ReportSymbols.RReportProperty;
            e.defineVariable(ReportSymbols.RReportProperty, this);
        }
    }
}
