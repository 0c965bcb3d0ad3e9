/*
 * Implements a closure that sets one of four variables to the single argument it is applied to,
 * the variable being chosen by closureid. apply runs the matching BindArgumentFrame method to bind
 * that argument to Value in a fresh frame. It then adjoins the frame to the captured environment
 * and runs the matching SetVariable method, which reads Value back and assigns it. When the
 * argument list does not hold exactly one element, apply takes its result from exp instead.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.AmbEvaluation
{
    /// <summary>
    /// Ids 0 to 3 set IsRefParam, IsOutParam, InsideCall and AspRequestQs respectively.
    /// </summary>
    [Serializable]
    public class VariableBindingClosure : ClosureAtom
    {
        /// <summary>
        /// Returns the frame typed as Flowable so apply can compare it against theEmptyStream; for
        /// args (x) the frame holds Value = x, while () or (x y) give the empty stream.
        /// </summary>
        public Flowable BindArgumentFrame3(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            // Both tests compare references, so only the shared nil instance counts as an empty
            // list or tail.
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
            {
                frame = frame.addBinding(new Binding(UpgradeSymbols.Value, (Flowable)exp.car));
                return frame;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Relies on apply having adjoined the argument frame, so Value resolves to the argument
        /// rather than to any outer binding of that name.
        /// </summary>
        public Flowable SetVariable3(Environment env, Globals globals)
        {
            return env.setVariable(UpgradeSymbols.AspRequestQs, env.lookupVariable(UpgradeSymbols.Value));
        }

        /// <summary>
        /// Same one-element check and binding as BindArgumentFrame3; only the SetVariable method
        /// that follows differs.
        /// </summary>
        public Flowable BindArgumentFrame2(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
            {
                frame = frame.addBinding(new Binding(UpgradeSymbols.Value, (Flowable)exp.car));
                return frame;
            }
            return KStream.theEmptyStream;
        }

        public Flowable SetVariable2(Environment env, Globals globals)
        {
            return env.setVariable(UpgradeSymbols.InsideCall, env.lookupVariable(UpgradeSymbols.Value));
        }

        public Flowable BindArgumentFrame1(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
            {
                frame = frame.addBinding(new Binding(UpgradeSymbols.Value, (Flowable)exp.car));
                return frame;
            }
            return KStream.theEmptyStream;
        }

        public Flowable SetVariable1(Environment env, Globals globals)
        {
            return env.setVariable(UpgradeSymbols.IsOutParam, env.lookupVariable(UpgradeSymbols.Value));
        }

        public Flowable BindArgumentFrame0(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
            {
                frame = frame.addBinding(new Binding(UpgradeSymbols.Value, (Flowable)exp.car));
                return frame;
            }
            return KStream.theEmptyStream;
        }

        public Flowable SetVariable0(Environment env, Globals globals)
        {
            return env.setVariable(UpgradeSymbols.IsRefParam, env.lookupVariable(UpgradeSymbols.Value));
        }

        /// <summary>
        /// Picks the case in apply; any value other than 0 to 3 matches no case, so frames stays
        /// null, the fallback block is skipped and apply returns null.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// The constructor stores only the id and passes env to the base; globals is not read.
        /// </summary>
        public VariableBindingClosure(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// The result is whatever setVariable returns on success; exp is consulted only when
        /// binding fails.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable frames = null;
            switch (closureid)
            {
                case 3:
                    frames = BindArgumentFrame3(args, env, globals);
                    if ((object)frames != (object)KStream.theEmptyStream)
                    {
                        // The frame is adjoined to the environment captured at construction, not
                        // to any caller environment.
                        result = SetVariable3(env.adjoin((Frame)frames.getHead()), globals);
                    }
                    break;
                case 2:
                    frames = BindArgumentFrame2(args, env, globals);
                    if ((object)frames != (object)KStream.theEmptyStream)
                    {
                        result = SetVariable2(env.adjoin((Frame)frames.getHead()), globals);
                    }
                    break;
                case 1:
                    frames = BindArgumentFrame1(args, env, globals);
                    if ((object)frames != (object)KStream.theEmptyStream)
                    {
                        result = SetVariable1(env.adjoin((Frame)frames.getHead()), globals);
                    }
                    break;
                case 0:
                    frames = BindArgumentFrame0(args, env, globals);
                    if ((object)frames != (object)KStream.theEmptyStream)
                    {
                        result = SetVariable0(env.adjoin((Frame)frames.getHead()), globals);
                    }
                    break;
            }

            // Reached only when the argument count was wrong; for example, applying id 2 to ()
            // with exp a symbol other than CallXOperator returns that symbol unchanged.
            if ((object)frames == (object)KStream.theEmptyStream)
            {
                // Identity comparison, so only the CallXOperator instance itself yields the empty
                // stream.
                if ((object)exp == (object)UpgradeSymbols.CallXOperator)
                {
                    result = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    result = exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return result;
        }

        /// <summary>
        /// Passing null globals is harmless because the constructor ignores that parameter; the
        /// copy keeps the id but captures the new environment.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new VariableBindingClosure(closureid, env, null);
        }
    }
}
