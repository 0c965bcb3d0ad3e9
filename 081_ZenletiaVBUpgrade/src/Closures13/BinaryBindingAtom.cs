/*
 * Implements one-parameter closures whose body is chosen by closureid. apply passes the argument
 * list to a Bind method. That method accepts exactly one argument and returns a frame binding
 * ClosureSymbols.z1238677 to it, or KStream.theEmptyStream for any other count. On success the
 * frame is adjoined to the inherited env and the body runs: cases 2 and 1 return a fixed
 * ClosureCache value, and case 0 applies whatever ClosureSymbols.m238708 resolves to. On a count
 * mismatch apply returns the empty stream, returns exp, or throws, depending on exp.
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
    /// A serializable closure atom whose behaviour is fixed by closureid; getcopy rebinds it to
    /// another environment.
    /// </summary>
    [Serializable()]
    public class BinaryBindingAtom: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Selects the clause in apply: 2, 1 and 0 are handled, and any other value makes apply
        /// return null.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Only the id is stored here; globals is not read.
        /// </summary>
        public BinaryBindingAtom(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            {
                closureid = cid;
            }
        }
        
        
        /// <summary>
        /// Succeeds only for a list of exactly one element and returns a fresh one-binding frame.
        /// BindSecondArgument and BindThirdArgument do identical work for cases 1 and 0.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // True when exp is not Compound.nil and its tail is Compound.nil: a one-element list
            // (a) passes and binds a, while Compound.nil and (a b) fail.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // One binding is added to PairFrame.nil; exp.car must be a Flowable, otherwise the
                // cast throws.
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.z1238677, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            }
            else
            {
                // This is the failure marker that apply tests for by identity.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Body for case 2: yields ClosureCache.z1239851 as is.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnCachedNil(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return ClosureCache.z1239851;
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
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
        /// Body for case 1: yields the shared ClosureCache.m239888, the same instance on every
        /// call.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnCachedList(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return ClosureCache.m239888;
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThirdArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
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
        /// Body for case 0: resolves the operator in the environment that apply extended and
        /// applies it to a fixed list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeCachedOperator(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Flowable op = env.lookupVariable(ClosureSymbols.m238708);
            // The list is built on first use from ClosureCache.m239882 and kept in
            // ClosureCache.z1239883, so later calls from any instance reuse it.
            Compound operands = (ClosureCache.z1239883 ??
            (ClosureCache.z1239883 = new Compound(ClosureCache.m239882, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            // Passes null as exp and returns the callee's result unchanged.
            return op.apply(operands, null, globals);
        }
        
        /// <summary>
        /// Runs the clause chosen by closureid; exp matters only when binding fails. Example: with
        /// id 1, args (a) returns ClosureCache.m239888, while args (a b) goes to the fallback.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable newEnv = null;
            switch (closureid)
            {
                case 2:
                    newEnv = BindFirstArgument(args, env, globals);
                    if (newEnv != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        // The head of the returned frame, cast to Frame, is adjoined to the
                        // inherited env before the body runs.
                        ret = ReturnCachedNil(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newEnv.getHead()), globals);
                    }
                    
                    break;
                case 1:
                    newEnv = BindSecondArgument(args, env, globals);
                    if (newEnv != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        ret = ReturnCachedList(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newEnv.getHead()), globals);
                    }
                    
                    break;
                case 0:
                    newEnv = BindThirdArgument(args, env, globals);
                    if (newEnv != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        ret = InvokeCachedOperator(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newEnv.getHead()), globals);
                    }
                    
                    break;
                // An unlisted id leaves newEnv null, so the fallback below is skipped and null is
                // returned.
                default:
                    break;
            }
            
            if (newEnv == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // When exp is the object ClosureSymbols.z1238699, the result is the empty stream.
                if (exp == ClosureSymbols.z1238699)
                {
                    ret = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                {
                    // Any other symbol is handed back unchanged.
                    ret = exp;
                }
                else
                {
                    // A non-symbol exp ends in an OutOfTheLanguageException that carries exp.
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
                
                
            }
            
            return ret;
        }
        
        
        /// <summary>
        /// A copy keeps closureid but takes the new env; passing null for globals makes no
        /// difference, since the constructor never reads it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new BinaryBindingAtom(closureid, env, null);
        }
        
    }
    
}
