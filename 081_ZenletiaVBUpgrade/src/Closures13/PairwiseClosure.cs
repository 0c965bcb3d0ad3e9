/*
 * Dispatches a Scheme closure on an integer id from 0 to 3 to one of four bind/body pairs. The
 * bind half succeeds only for a one-element argument list, binding it to a fixed parameter symbol.
 * Otherwise it returns theEmptyStream as a failure marker. After a successful bind, the body half
 * runs in the captured environment extended by that frame, looks up a procedure, and calls it with
 * a cached one-element list. Those lists live in static ClosureCache fields and persist across
 * instances. When binding fails, apply derives its result from exp or throws.
 */
using ClosureSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_ef_nbqqjoht_2_mtq.ClosureSymbols;
namespace Zenletia.VBUpgrade.Closures13 {
    /// <summary>
    /// A Closure implementation for Scheme-Language Recursive Procedures
    /// </summary>
    [System.Serializable]
    public class PairwiseClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Bind the given parameter' vals to the names given in the parameter names 
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgument3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The new frame begins empty, so the result carries just the one parameter binding.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame binding = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Passes only when exp is a non-nil list whose cdr is nil. Tracing it: (x) binds; ()
            // fails on the nil test; (x y) fails because its cdr is (y).
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // The single argument is bound to z1238677. exp.car must be a Flowable, or the
                // cast throws.
                binding = binding.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.z1238677, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                // Returned as a Flowable so it can share a return type with the failure marker
                // below.
                return binding;
            }
            else
            {
                // This marker tells apply to skip the body and use its fallback rules.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Evaluate the body in the extended environment 
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBody3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The procedure symbol m238708 is resolved through the extended environment: the
            // parameter frame first, then the scope this closure captured.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable probp = env.lookupVariable(ClosureSymbols.m238708);
            // On the first call the list holding m239094 is created; after that the cached
            // instance in z1239095 is reused.
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound callArgs = (ClosureCache.z1239095 != null) ? ClosureCache.z1239095 : new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(ClosureCache.m239094, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            // Since the field is static, every instance and every copy made by getcopy hands the
            // callee this same list object.
            ClosureCache.z1239095 = callArgs;
            // exp is null for the inner call, and the inner result is returned directly.
            return probp.apply(callArgs, null, globals);
        }
        /// <summary>
        /// Bind the given parameter' vals to the names given in the parameter names 
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgument2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame binding = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Same arity rule: exactly one argument, bound under z1238677.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                binding = binding.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.z1238677, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return binding;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Evaluate the body in the extended environment 
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBody2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable probp = env.lookupVariable(ClosureSymbols.m238708);
            // Variant 2 differs only in its argument, m239086, which is cached in z1239087.
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound callArgs = (ClosureCache.z1239087 != null) ? ClosureCache.z1239087 : new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(ClosureCache.m239086, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            ClosureCache.z1239087 = callArgs;
            return probp.apply(callArgs, null, globals);
        }
        /// <summary>
        /// Bind the given parameter' vals to the names given in the parameter names 
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgument1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame binding = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // A list that is empty or has two or more elements produces the failure marker.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                binding = binding.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.z1238677, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return binding;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Evaluate the body in the extended environment 
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBody1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable probp = env.lookupVariable(ClosureSymbols.m238708);
            // Variant 1 caches its list of m239080 in z1239081.
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound callArgs = (ClosureCache.z1239081 != null) ? ClosureCache.z1239081 : new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(ClosureCache.m239080, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            ClosureCache.z1239081 = callArgs;
            return probp.apply(callArgs, null, globals);
        }
        /// <summary>
        /// Bind the given parameter' vals to the names given in the parameter names 
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgument0(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame binding = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                binding = binding.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.z1238677, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return binding;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Evaluate the body in the extended environment 
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBody0(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable probp = env.lookupVariable(ClosureSymbols.m238708);
            // Variant 0 caches its list of m239074 in z1239075. The lookup and call steps match
            // the other variants.
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound callArgs = (ClosureCache.z1239075 != null) ? ClosureCache.z1239075 : new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(ClosureCache.m239074, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            ClosureCache.z1239075 = callArgs;
            return probp.apply(callArgs, null, globals);
        }
        /// <summary>
        /// Unique id for the body closure
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// initialize the closure to the given environment
        /// </summary>
        public PairwiseClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env)
        {
            // The id fixes which pair apply uses for the life of the object. globals is ignored.
            this.closureid = cid;
        }
        /// <summary>
        /// The switch covers ids 0 to 3 only. For any other id, binding stays null, the fallback is
        /// skipped, and null is returned.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable Result_Value = null;
            // Starting at null instead of the marker is what keeps an unknown id out of the
            // fallback block.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable binding = null;
            switch (this.closureid)
            {
                case 3:
                    binding = this.BindArgument3(args, this.env, globals);
                    // Success is judged by reference inequality with the marker instance.
                    if (!(binding == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        // The frame taken from the bind result's head is adjoined to this.env, so
                        // the body sees the parameter over the captured scope.
                        Result_Value = this.EvaluateBody3(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)binding.getHead()), globals);
                    }
                    break;
                case 2:
                    binding = this.BindArgument2(args, this.env, globals);
                    if (!(binding == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        Result_Value = this.EvaluateBody2(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)binding.getHead()), globals);
                    }
                    break;
                case 1:
                    binding = this.BindArgument1(args, this.env, globals);
                    if (!(binding == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        Result_Value = this.EvaluateBody1(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)binding.getHead()), globals);
                    }
                    break;
                case 0:
                    binding = this.BindArgument0(args, this.env, globals);
                    if (!(binding == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        Result_Value = this.EvaluateBody0(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)binding.getHead()), globals);
                    }
                    break;
            }
            // Reached with the marker only after a failed bind, meaning the argument list did not
            // hold exactly one element.
            if (binding == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // The special symbol z1238699 turns a failed call into an empty stream. Otherwise
                // a symbol exp is returned unchanged, and anything else, null included, throws
                // OutOfTheLanguageException.
                if (exp == ClosureSymbols.z1238699)
                {
                    Result_Value = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                {
                    // For example, a failed call whose exp is a symbol other than z1238699
                    // evaluates to that very symbol.
                    Result_Value = exp;
                }
                else throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
            }
            // Holds the body's result, the fallback value, or null when the id matched no case.
            return Result_Value;
        }
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            // The copy has the same id but is tied to the environment passed in. The null globals
            // is harmless because the constructor does not use it.
            return new PairwiseClosure(this.closureid, env, null);
        }
    }
}
