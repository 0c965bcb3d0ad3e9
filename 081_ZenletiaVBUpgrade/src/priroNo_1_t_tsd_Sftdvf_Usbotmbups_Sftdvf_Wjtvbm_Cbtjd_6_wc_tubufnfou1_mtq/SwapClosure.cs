/*
 * Implements four small interpreter procedures in one closure class, choosing the body by
 * closureid when apply is called. Ids 3 and 1 accept exactly one argument, bind it in a fresh
 * frame and copy it into a variable of the closure's environment. Ids 2 and 0 accept no arguments
 * and either read UseCustomMapModifiers or set IsIndexerQuery to TRUE. When the argument count
 * does not fit, apply falls back on exp instead of running a body, and getcopy rebuilds the same
 * id over another environment.
 */
using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_Wjtvbm_Cbtjd_6_wc_tubufnfou1_mtq;
using Zenletia.VBUpgrade;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using streams = Zenletia.Kablok.Runtime.evaluator.streams;
using environments = Zenletia.Kablok.Runtime.evaluator.environments;
using atoms = Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using exceptions = Zenletia.Kablok.Runtime.exceptions;
using System;
using VbSyntaxSymbols = Zenletia.VBUpgrade.VbRescueTranslator.VbSyntaxSymbols;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_Wjtvbm_Cbtjd_6_wc_tubufnfou1_mtq
{
    [Serializable]
    public class SwapClosure : ClosureAtom
    {
        /// <summary>
        /// Builds a one-binding frame naming the sole argument Value; any other argument count
        /// yields the empty stream, which apply treats as a mismatch.
        /// </summary>
        public streams.Flowable BindFirstArgument(Compound exp, environments.Environment env, Globals globals)
        {
            environments.Frame frame = environments.PairFrame.nil;

            // Exactly one argument: (a) passes, while () fails the first test and (a b) fails the
            // second.
            if(exp != Compound.nil && exp.cdr == Compound.nil)
            {
                frame = frame.addBinding(new environments.Binding(VbSyntaxSymbols.Value, (streams.Flowable)(exp.car)));
                return frame;
            } else {
                return streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Reads Value from the adjoined argument frame and stores it in IsInheritClassImplQuery;
        /// the setVariable result becomes apply's result.
        /// </summary>
        public streams.Flowable AssignFromFirst(environments.Environment env, Globals globals)
        {
            return env.setVariable(VbSyntaxSymbols.IsInheritClassImplQuery, env.lookupVariable(VbSyntaxSymbols.Value));
        }
        public streams.Flowable ReadTarget(environments.Environment env, Globals globals)
        {
            return env.lookupVariable(VbSyntaxSymbols.UseCustomMapModifiers);
        }
        /// <summary>
        /// Same one-argument check as BindFirstArgument, but the argument is bound as NewValue.
        /// </summary>
        public streams.Flowable BindSecondArgument(Compound exp, environments.Environment env, Globals globals)
        {
            environments.Frame frame = environments.PairFrame.nil;

            if(exp != Compound.nil && exp.cdr == Compound.nil)
            {
                frame = frame.addBinding(new environments.Binding(VbSyntaxSymbols.NewValue, (streams.Flowable)(exp.car)));
                return frame;
            } else {
                return streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Copies NewValue from the argument frame into UseCustomMapModifiers, the variable that
        /// ReadTarget returns.
        /// </summary>
        public streams.Flowable AssignToTarget(environments.Environment env, Globals globals)
        {
            return env.setVariable(VbSyntaxSymbols.UseCustomMapModifiers, env.lookupVariable(VbSyntaxSymbols.NewValue));
        }
        public streams.Flowable SetTrue(environments.Environment env, Globals globals)
        {
            return env.setVariable(VbSyntaxSymbols.IsIndexerQuery, (streams.Flowable)(Globals.TRUE));
        }
        /// <summary>
        /// Selects the body apply runs: 3, 2, 1 or 0.
        /// </summary>
        public int closureid = (int)0;
        /// <summary>
        /// globals is not stored; only the id and the environment handed to the base are kept.
        /// </summary>
        public SwapClosure(int cid, environments.Environment env, Globals globals)
        : base(env)
        {
            closureid = cid;
        }
        public override streams.Flowable apply(Compound args, streams.Flowable exp, Globals globals)
        {
            streams.Flowable result = (streams.Flowable)(null);
            streams.Flowable bindings = (streams.Flowable)(null);

            // Each case leaves bindings as either a frame, in which case the body runs in env
            // adjoined with its head, or the empty stream to flag a wrong argument count.
            switch(closureid)
            {
                case(3):
                    bindings = BindFirstArgument(args, env, globals);
                    if((bindings != streams.KStream.theEmptyStream))
                    {
                        result = AssignFromFirst(env.adjoin((environments.Frame)bindings.getHead()), globals);
                    }
                    else { break;}
                    break;
                case(2):
                    // Zero-argument bodies still adjoin the empty frame, so they run in an
                    // extended environment like the one-argument bodies.
                    if(args == Compound.nil)
                    {
                        bindings = environments.PairFrame.nil;
                        result = ReadTarget(env.adjoin((environments.Frame)bindings.getHead()), globals);
                    } else {
                        bindings = streams.KStream.theEmptyStream;
                    }
                    break;
                case(1):
                    bindings = BindSecondArgument(args, env, globals);
                    if((bindings != streams.KStream.theEmptyStream))
                    {
                        result = AssignToTarget(env.adjoin((environments.Frame)bindings.getHead()), globals);
                    }
                    else { break;}
                    break;
                case(0):
                    if(args == Compound.nil)
                    {
                        bindings = environments.PairFrame.nil;
                        result = SetTrue(env.adjoin((environments.Frame)bindings.getHead()), globals);
                    } else {
                        bindings = streams.KStream.theEmptyStream;
                    }
                    break;
            }
            // On a mismatch, exp decides the outcome instead of a body.
            if((bindings == streams.KStream.theEmptyStream))
            {
                // Passing (1 2) to id 2 with exp equal to CallXOperator makes the call yield the
                // empty stream.
                if((exp == VbSyntaxSymbols.CallXOperator))
                {
                    result = streams.KStream.theEmptyStream;
                } else if((exp is atoms.SymbolAtom))
                {
                    // Any other symbol exp is returned unchanged as the result.
                    result = exp;
                } else
                {
                    // A non-symbol exp cannot stand in for the failed call and is reported as
                    // outside the language.
                    throw new exceptions.OutOfTheLanguageException(exp);
                }
            }
            return result;
        }
        /// <summary>
        /// The copy keeps the closureid but runs against env; null is passed for globals because
        /// the constructor does not use it.
        /// </summary>
        public override ClosureAtom getcopy(environments.Environment env)
        {
            return new SwapClosure(this.closureid, env, null);
        }
    }
}
