/*
 * Runs a Scheme closure whose behavior is chosen by an integer id from 0 to 3, where each id pairs
 * a BindArgumentN method with an EvaluateBodyN method. apply dispatches on the id. The bind step
 * accepts exactly one argument and returns a one-binding frame, or theEmptyStream to signal no
 * match. On a match, that frame is adjoined to the captured environment, and the body looks up a
 * procedure there and applies it to a one-element argument list. The argument lists are built once
 * and kept in static ClosureCache fields, one pair per body variant. On no match, apply falls back
 * on its exp argument: it returns an empty stream, returns a symbol unchanged, or throws.
 */
using ClosureSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_ef_nbqqjoht_2_mtq.ClosureSymbols;
namespace Zenletia.VBUpgrade.Closures13 {
    /// <summary>
    /// A Closure implementation for Scheme-Language Recursive Procedures
    /// </summary>
    [System.Serializable]
    public class ListTraversalClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Bind the given parameter' vals to the names given in the parameter names 
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgument3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Starts from the empty frame, so the returned frame holds only the single binding
            // added below.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame binding = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Accepts only a list of exactly one element: exp must not be nil and its cdr must be
            // nil. For (a) the test passes. For () the nil check fails, and for (a b) the cdr is
            // not nil, so both go to the else branch.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // Binds the symbol z1238677 to the sole argument. exp.car is cast to Flowable, so
                // a car of any other type makes this cast throw InvalidCastException.
                binding = binding.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.z1238677, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                // The frame travels back typed as Flowable. apply tells it apart from a failed
                // bind only by reference comparison with theEmptyStream.
                return binding;
            }
            else
            {
                // theEmptyStream acts as the no-match marker. apply reacts to it by skipping the
                // body and resolving the result from its exp argument.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Evaluate the body in the extended environment 
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBody3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Looks up m238708 in the extended environment, so the new parameter frame is searched
            // before the captured scope. The name looked up here is a different field from the one
            // BindArgument3 bound.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable probp = env.lookupVariable(ClosureSymbols.m238708);
            // Reuses the cached one-element list holding m239068 if an earlier call built it, and
            // creates it otherwise. Each of the four body variants in this class keeps its list in
            // its own pair of ClosureCache fields.
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound callArgs = (ClosureCache.z1239069 != null) ? ClosureCache.z1239069 : new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(ClosureCache.m239068, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            // Because the field is static, every later call from any instance or getcopy result
            // passes this same Compound object to the callee.
            ClosureCache.z1239069 = callArgs;
            // exp is passed as null. Whatever the looked-up procedure returns becomes this
            // closure's result unchanged.
            return probp.apply(callArgs, null, globals);
        }
        /// <summary>
        /// Bind the given parameter' vals to the names given in the parameter names 
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgument2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame binding = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Same one-element test as in BindArgument3: only a list whose cdr is nil yields a
            // frame, and the parameter symbol is the same z1238677.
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
            // Variant 2 caches its list of m239060 in z1239061, so it calls the same looked-up
            // procedure with a different argument.
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound callArgs = (ClosureCache.z1239061 != null) ? ClosureCache.z1239061 : new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(ClosureCache.m239060, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            ClosureCache.z1239061 = callArgs;
            return probp.apply(callArgs, null, globals);
        }
        /// <summary>
        /// Bind the given parameter' vals to the names given in the parameter names 
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgument1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame binding = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // One-element check again; for () or (a b) the marker is returned and apply falls back
            // on exp.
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
            // Variant 1 builds its list from m239054 and stores it in z1239055 on first use.
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound callArgs = (ClosureCache.z1239055 != null) ? ClosureCache.z1239055 : new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(ClosureCache.m239054, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            ClosureCache.z1239055 = callArgs;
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
            // Variant 0 uses m239048 and z1239049; the lookup and apply steps match the other
            // variants.
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound callArgs = (ClosureCache.z1239049 != null) ? ClosureCache.z1239049 : new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(ClosureCache.m239048, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            ClosureCache.z1239049 = callArgs;
            return probp.apply(callArgs, null, globals);
        }
        /// <summary>
        /// Unique id for the body closure
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// initialize the closure to the given environment
        /// </summary>
        public ListTraversalClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env)
        {
            // Only the id is kept. globals is accepted but not stored, and the field's initial 0
            // is always overwritten here.
            this.closureid = cid;
        }
        /// <summary>
        /// Dispatches on closureid. An id outside 0 to 3 matches no case, so binding and
        /// Result_Value stay null and the call returns null without examining exp.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable Result_Value = null;
            // binding starts as null rather than the marker, so an unmatched id skips the fallback
            // below.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable binding = null;
            switch (this.closureid)
            {
                case 3:
                    binding = this.BindArgument3(args, this.env, globals);
                    // Anything other than the exact marker instance counts as a successful bind.
                    if (!(binding == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        // The head of the bind result is cast to Frame and adjoined to this.env,
                        // which is the environment given to the constructor or to getcopy.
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
            // binding holds the marker only when the argument list did not have exactly one
            // element. After a successful bind, the body's result is kept and this block is
            // skipped.
            if (binding == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // If exp is the symbol z1238699, a wrong-arity call yields an empty stream. A
                // non-symbol exp, including null, ends in OutOfTheLanguageException.
                if (exp == ClosureSymbols.z1238699)
                {
                    Result_Value = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                {
                    // Any other symbol is returned as is, so a wrong-arity call made with a symbol
                    // exp evaluates to that symbol.
                    Result_Value = exp;
                }
                else throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
            }
            // Holds the body's result, the fallback value, or null for an unknown id.
            return Result_Value;
        }
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            // The copy keeps the id but binds to the supplied environment. globals is passed as
            // null, which the constructor does not use.
            return new ListTraversalClosure(this.closureid, env, null);
        }
    }
}
