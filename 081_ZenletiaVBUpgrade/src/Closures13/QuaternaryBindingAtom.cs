/*
 * Implements four one-parameter closures, chosen by closureid 3 to 0, that all end in a call.
 * After the one-argument check binds ClosureSymbols.z1238677 in a fresh frame adjoined to the
 * inherited env, each body looks up ClosureSymbols.m238708 and applies it to its own one-element
 * list. Each list is built from a ClosureCache value on first use and stored in another
 * ClosureCache field, so the four bodies differ only in that pair of fields. A wrong argument
 * count sends apply to the fallback, which returns the empty stream, echoes a symbol exp, or
 * throws.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime;
using ClosureSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_ef_nbqqjoht_2_mtq.ClosureSymbols;
namespace Zenletia.VBUpgrade.Closures13
{
    /// <summary>
    /// A serializable closure atom; getcopy preserves closureid, so the copy runs the same body.
    /// </summary>
    [Serializable()]
    public class QuaternaryBindingAtom: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Picks the body: 3, 2, 1 and 0 are handled, and other values make apply return null.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Stores only the id; env is passed to the base constructor and globals is not read.
        /// </summary>
        public QuaternaryBindingAtom(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            {
                closureid = cid;
            }
        }
        
        
        /// <summary>
        /// Case 3 binder: returns a fresh frame binding ClosureSymbols.z1238677 to the sole
        /// argument, or KStream.theEmptyStream if the list does not have exactly one element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperandOne(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Passes when exp is not Compound.nil and exp.cdr is Compound.nil, so (v) binds v,
            // while Compound.nil and (v w) are rejected.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // Adds one binding to PairFrame.nil; exp.car is cast to Flowable.
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.z1238677, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            }
            else
            {
                // Returned as a sentinel that apply compares by reference.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Case 3 body: looks up ClosureSymbols.m238708 in the extended environment and applies it
        /// to the list held in ClosureCache.z1239877.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeCachedOperatorOne(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Flowable op = env.lookupVariable(ClosureSymbols.m238708);
            // On the first call the list is made from ClosureCache.m239876 and saved, so each
            // later call, from any instance, hands the callee the same Compound.
            Compound operands = (ClosureCache.z1239877 ??
            (ClosureCache.z1239877 = new Compound(ClosureCache.m239876, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            // null is sent as the callee's exp, and its result is returned as is.
            return op.apply(operands, null, globals);
        }
        
        /// <summary>
        /// Case 2 binder, with the same rule as BindOperandOne.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperandTwo(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.z1238677, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Case 2 body: the same lookup, with the list cached in ClosureCache.z1239869 and built
        /// from ClosureCache.m239868.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeCachedOperatorTwo(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Flowable op = env.lookupVariable(ClosureSymbols.m238708);
            Compound operands = (ClosureCache.z1239869 ??
            (ClosureCache.z1239869 = new Compound(ClosureCache.m239868, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return op.apply(operands, null, globals);
        }
        
        /// <summary>
        /// Case 1 binder, with the same rule.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperandThree(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.z1238677, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Case 1 body: the list is cached in ClosureCache.z1239863 and built from
        /// ClosureCache.m239862.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeCachedOperatorThree(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Flowable op = env.lookupVariable(ClosureSymbols.m238708);
            Compound operands = (ClosureCache.z1239863 ??
            (ClosureCache.z1239863 = new Compound(ClosureCache.m239862, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return op.apply(operands, null, globals);
        }
        
        /// <summary>
        /// Case 0 binder, with the same rule.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperandFour(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.z1238677, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Case 0 body: the list is cached in ClosureCache.z1239857 and built from
        /// ClosureCache.m239856.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeCachedOperatorFour(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The lookup runs in the environment that apply extended, so ClosureSymbols.m238708 is
            // resolved after the argument frame has been adjoined.
            Flowable op = env.lookupVariable(ClosureSymbols.m238708);
            Compound operands = (ClosureCache.z1239857 ??
            (ClosureCache.z1239857 = new Compound(ClosureCache.m239856, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return op.apply(operands, null, globals);
        }
        
        /// <summary>
        /// Binds the single argument for the clause picked by closureid and returns the result of
        /// that clause's call. Example: id 0 with args (v) applies the value of
        /// ClosureSymbols.m238708 to the list in ClosureCache.z1239857, while id 0 with args (v w)
        /// goes to the fallback.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable newEnv = null;
            // One case runs per call; every case pairs a binder with the body that takes its
            // frame.
            switch (closureid)
            {
                case 3:
                    newEnv = BindOperandOne(args, env, globals);
                    if (newEnv != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        // The frame's head, cast to Frame, is adjoined to the inherited env; the
                        // body sees only that extended environment.
                        ret = InvokeCachedOperatorOne(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newEnv.getHead()), globals);
                    }
                    
                    break;
                case 2:
                    newEnv = BindOperandTwo(args, env, globals);
                    if (newEnv != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        ret = InvokeCachedOperatorTwo(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newEnv.getHead()), globals);
                    }
                    
                    break;
                case 1:
                    newEnv = BindOperandThree(args, env, globals);
                    if (newEnv != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        ret = InvokeCachedOperatorThree(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newEnv.getHead()), globals);
                    }
                    
                    break;
                case 0:
                    newEnv = BindOperandFour(args, env, globals);
                    if (newEnv != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        ret = InvokeCachedOperatorFour(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newEnv.getHead()), globals);
                    }
                    
                    break;
                // An id outside 0..3 leaves newEnv null, so no fallback runs and null is returned.
                default:
                    break;
            }
            
            // Reached only when the binder rejected the argument list.
            if (newEnv == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // If exp is the very object ClosureSymbols.z1238699, the result is the empty
                // stream.
                if (exp == ClosureSymbols.z1238699)
                {
                    ret = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                {
                    // A symbol exp is returned as the value.
                    ret = exp;
                }
                else
                {
                    // Any other exp throws an OutOfTheLanguageException holding exp.
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
                
                
            }
            
            // Holds the callee's result, the fallback value, or null for an unhandled id.
            return ret;
        }
        
        
        /// <summary>
        /// Returns a new atom with the same closureid on the supplied env; passing null for globals
        /// has no effect, because the constructor does not read it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new QuaternaryBindingAtom(closureid, env, null);
        }
        
    }
    
}
