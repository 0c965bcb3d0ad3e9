/*
 * Implements four one-parameter closure bodies, selected by closureid 3 to 0, that share one arity
 * rule. A Bind method accepts exactly one argument and returns a frame binding
 * ClosureSymbols.z1238677 to it, or else KStream.theEmptyStream. apply adjoins that frame to the
 * inherited env and runs the matching body. Cases 3, 2 and 1 return fixed ClosureCache values, and
 * case 0 applies the value of ClosureSymbols.m238708 to a lazily cached list. When the count is
 * wrong, apply returns the empty stream, echoes a symbol exp, or throws.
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
    /// A serializable closure atom; a copy made by getcopy runs the same clause as the original.
    /// </summary>
    [Serializable()]
    public class MixedBindingAtom: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Chooses among the four clauses in apply (3, 2, 1, 0); a negative or larger id runs none
        /// of them, and apply returns null.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Keeps the id; env goes to the base constructor and globals is ignored.
        /// </summary>
        public MixedBindingAtom(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            {
                closureid = cid;
            }
        }
        
        
        /// <summary>
        /// Case 3 binder: returns a new frame with ClosureSymbols.z1238677 bound to the single
        /// argument, or the empty stream when exp is Compound.nil or has more than one element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLeadOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Example: args (x) has a nil tail and passes. Compound.nil fails at the first test,
            // and (x y) has a non-nil tail, so both are rejected.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // The value is exp.car cast to Flowable; a car that is not a Flowable makes the
                // cast throw.
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.z1238677, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            }
            else
            {
                // apply recognises failure by comparing against this very object.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Case 3 body: returns ClosureCache.z1239851, the same object that BinaryBindingAtom
        /// returns for its case 2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnCachedEmpty(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return ClosureCache.z1239851;
        }
        
        /// <summary>
        /// Case 2 binder, identical in rule and result to BindLeadOperand.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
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
        /// Case 2 body: returns ClosureCache.m239844 unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnCachedConstant(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return ClosureCache.m239844;
        }
        
        /// <summary>
        /// Case 1 binder, with the same one-argument rule.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThirdOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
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
        /// Case 1 body: returns ClosureCache.z1239839 unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnCachedResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return ClosureCache.z1239839;
        }
        
        /// <summary>
        /// Case 0 binder, with the same one-argument rule; its frame feeds InvokeCachedForm.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFourthOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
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
        /// Case 0 body: applies the value found for ClosureSymbols.m238708 to a one-element list of
        /// ClosureCache.z1239833.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeCachedForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Resolved through the environment that apply built, which includes the argument
            // frame.
            Flowable op = env.lookupVariable(ClosureSymbols.m238708);
            // The list is created on the first call and kept in ClosureCache.m239834; every later
            // call, from any instance, reuses the same object.
            Compound operands = (ClosureCache.m239834 ??
            (ClosureCache.m239834 = new Compound(ClosureCache.z1239833, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            // The callee gets null as its exp, and its result becomes this closure's result.
            return op.apply(operands, null, globals);
        }
        
        /// <summary>
        /// Dispatches on closureid, binds the single argument and runs the matching body; exp is
        /// read only on the failure path. Example: id 2 with args (x) returns ClosureCache.m239844,
        /// while id 2 with args Compound.nil and a SymbolAtom exp returns exp.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable newEnv = null;
            // Exactly one case runs; each pairs a binder with the body that receives its frame.
            switch (closureid)
            {
                case 3:
                    newEnv = BindLeadOperand(args, env, globals);
                    if (newEnv != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        // The frame's head, cast to Frame, is adjoined to the inherited env to
                        // form the body's environment.
                        ret = ReturnCachedEmpty(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newEnv.getHead()), globals);
                    }
                    
                    break;
                case 2:
                    newEnv = BindSecondOperand(args, env, globals);
                    if (newEnv != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        ret = ReturnCachedConstant(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newEnv.getHead()), globals);
                    }
                    
                    break;
                case 1:
                    newEnv = BindThirdOperand(args, env, globals);
                    if (newEnv != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        ret = ReturnCachedResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newEnv.getHead()), globals);
                    }
                    
                    break;
                case 0:
                    newEnv = BindFourthOperand(args, env, globals);
                    if (newEnv != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        ret = InvokeCachedForm(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newEnv.getHead()), globals);
                    }
                    
                    break;
                // An id outside 0..3 leaves newEnv null, so the fallback check fails and null is
                // returned.
                default:
                    break;
            }
            
            // Entered only when the chosen binder rejected the argument count.
            if (newEnv == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // An identity match with ClosureSymbols.z1238699 yields the empty stream.
                if (exp == ClosureSymbols.z1238699)
                {
                    ret = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                {
                    // Other symbols come back as the result.
                    ret = exp;
                }
                else
                {
                    // Any non-symbol exp raises an OutOfTheLanguageException with exp attached.
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
                
                
            }
            
            // Holds the body's result, the fallback value, or null for an unknown id.
            return ret;
        }
        
        
        /// <summary>
        /// Returns a new atom with this closureid on the given env; the constructor never reads the
        /// null globals.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new MixedBindingAtom(closureid, env, null);
        }
        
    }
    
}
