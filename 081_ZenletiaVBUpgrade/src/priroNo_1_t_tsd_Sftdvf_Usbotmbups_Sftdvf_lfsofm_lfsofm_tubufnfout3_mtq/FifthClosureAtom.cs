/*
 * Implements a one-argument closure. apply checks that the argument list holds exactly one element
 * and binds that element to Report in a new frame. It adjoins the frame to the closure's captured
 * env and calls whatever function env binds to RptPrintDefaultOut, passing the values of
 * BooleanName and Report. If the argument list does not fit, the outcome depends on exp.
 * CallXOperator gives the empty stream, any other symbol is returned unchanged, and anything else
 * throws OutOfTheLanguageException.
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
    public class FifthClosureAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Returns a frame with one binding when exp is a list of exactly one element, and
        /// KStream.theEmptyStream to signal no match otherwise. Example: (a) gives Report bound to
        /// a, while () and (a b) both give the empty stream. env and globals are not read.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFifthArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame aux12 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The negated test passes only when exp is not nil and its cdr is nil, which means a
            // single-element list.
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (!(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
                aux12 = aux12.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ReportSymbols.Report, exp.car));
                return aux12;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The callee and both arguments are all looked up by name in env, so env must already
        /// resolve RptPrintDefaultOut, BooleanName and Report. crossCons onto Compound.nil builds
        /// the list from the back, giving (BooleanName value, Report value). The callee receives
        /// null as its exp.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyFifthClosure(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(ReportSymbols.RptPrintDefaultOut).apply(env.lookupVariable(ReportSymbols.BooleanName).crossCons(env.lookupVariable(ReportSymbols.Report).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        /// <summary>
        /// Chooses the body that apply runs. Only 0 takes the bind-and-call path, and getcopy
        /// carries the value over to copies.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// globals is accepted but not stored: env goes to the base class and cid is kept in
        /// closureid.
        /// </summary>
        public FifthClosureAtom(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            closureid = cid;
        }
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable important4 = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable aux13 = null;
            int auxi4;
            auxi4 = closureid;
            bool auxb5;
            // Any nonzero closureid skips binding entirely and leaves both important4 and aux13
            // null.
            if (auxi4 != 0)
            { }
            else
            {
                aux13 = BindFifthArguments(args, env, globals);
                auxb5 = aux13 == KStream.theEmptyStream;
                if (!auxb5)
                {
                    // getHead yields the frame built by BindFifthArguments. Adjoining it to env is
                    // what lets ApplyFifthClosure find Report.
                    important4 = ApplyFifthClosure(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)aux13.getHead()), globals);
                }
            }
            // The fallback runs only when binding returned the empty stream, so a successful call
            // result is never replaced.
            auxb5 = !(aux13 == KStream.theEmptyStream);
            if (!auxb5)
            {
                // When the caller's exp is CallXOperator, a failed match becomes an empty result
                // instead of an error.
                auxb5 = !(exp == ReportSymbols.CallXOperator);
                if (!auxb5)
                {
                    important4 = KStream.theEmptyStream;
                }
                else
                {
                    // Any other symbol is handed back unchanged; for example, exp = foo returns
                    // foo.
                    auxb5 = !(exp is SymbolAtom);
                    if (!auxb5)
                    {
                        important4 = exp;
                    }
                    else
                    {
                        // A non-symbol exp combined with an unmatched argument list is rejected,
                        // and the exception carries exp.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return important4;
        }
        /// <summary>
        /// The copy keeps closureid and takes the new env. Passing null globals is harmless because
        /// the constructor never reads that argument.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new FifthClosureAtom(this.closureid, env, null);
        }
    }
}
