/*
 * Defines a type constructor with two roles. Its match accepts a single-element expression and
 * binds that element to CountNeededLines. Its execbody installs a FourthClosureAtom with id 0 as
 * the ResTo method of an environment that is not yet initialized. The constructor also binds
 * RReportProperty in the given environment to the new instance, so after DefineFifthInEnvironment
 * the same object can be reached both under functor and under RReportProperty.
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
    public class FifthTypeConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
    {
        /// <summary>
        /// Builds the constructor, which registers itself under RReportProperty during
        /// construction, then binds it under functor. The method returns whatever defineVariable
        /// returns.
        /// </summary>
        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineFifthInEnvironment(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return (env.defineVariable(functor, new FifthTypeConstructor(env, globals)));
        }
        /// <summary>
        /// The IsInitialized guard stops repeated execbody calls from redefining ResTo. The
        /// installed closure reads CountNeededLines, the same name that match binds.
        /// </summary>
        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(env.IsInitialized()))
            {
                env.defineMethod(ReportSymbols.ResTo, new FourthClosureAtom(0, env, globals));
            }
        }
        /// <summary>
        /// Uses the single-element rule found in the closures' bind methods. For example, (n)
        /// yields a frame with CountNeededLines bound to n, while () or (n m) yields
        /// KStream.theEmptyStream. env and globals are not read.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame aux11 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (!(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
                aux11 = aux11.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ReportSymbols.CountNeededLines, exp.car));
                return aux11;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The inherited env, globals and type fields are set before the instance is published
        /// through defineVariable, so a lookup of RReportProperty sees a fully set object.
        /// FirstHeaderLines is passed to the base constructor.
        /// </summary>
        public FifthTypeConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(ReportSymbols.FirstHeaderLines)
        {
            env = e;
            globals = g;
            type = ReportSymbols.RReportProperty;
            e.defineVariable(ReportSymbols.RReportProperty, this);
        }
    }
}
