/*
 * Implements a closure whose behavior is picked by an integer id given at construction. apply
 * tests the argument list against one of four patterns and, on a match, runs the paired body in
 * env extended by the resulting frame. Ids 1 to 3 take exactly one argument and call the function
 * bound to ColonConstructor. Id 0 takes exactly two arguments, binds them as Args and Expr, and
 * calls the function bound to ColonId. Each body's argument list is cached in a static
 * VbNameMappings field, so every instance shares it.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq
{
    [System.Serializable()]
    public class PairBindingClosure : ClosureAtom
    {
        /// <summary>
        /// Matches only a list of exactly one element; a nil list, or one with a non-nil tail,
        /// yields the empty stream, which apply treats as no match. For example, (x) matches, while
        /// () and (x y) do not. The returned frame is PairFrame.nil, so the argument is bound to no
        /// name.
        /// </summary>
        public Flowable CheckArgsThree(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (!((exp == Compound.nil || exp.cdr != Compound.nil)))
            {
                return frame;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The first call builds a one-element list holding MsgBoxStyleTypeText and stores it in
        /// PendingCompound75. Later calls, from any instance, pass that same Compound, and the
        /// looked-up function receives null as its exp.
        /// </summary>
        public Flowable ApplyThree(Environment env, Globals globals)
        {
            Flowable function = env.lookupVariable(SymbolCatalog.ColonConstructor);
            Compound argList;
            if (VbNameMappings.PendingCompound75 != null) argList = VbNameMappings.PendingCompound75; else { argList = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbNameMappings.MsgBoxStyleTypeText, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil); VbNameMappings.PendingCompound75 = argList; }
            return function.apply(argList, null, globals);
        }
        public Flowable CheckArgsTwo(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (!((exp == Compound.nil || exp.cdr != Compound.nil)))
            {
                return frame;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Works like ApplyThree, but caches VariantTypeTypeText in PendingCompound76.
        /// </summary>
        public Flowable ApplyTwo(Environment env, Globals globals)
        {
            Flowable function = env.lookupVariable(SymbolCatalog.ColonConstructor);
            Compound argList;
            if (VbNameMappings.PendingCompound76 != null) argList = VbNameMappings.PendingCompound76; else { argList = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbNameMappings.VariantTypeTypeText, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil); VbNameMappings.PendingCompound76 = argList; }
            return function.apply(argList, null, globals);
        }
        public Flowable CheckArgsOne(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (!((exp == Compound.nil || exp.cdr != Compound.nil)))
            {
                return frame;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Works like ApplyThree, but caches DialogResultTypeText in PendingCompound77.
        /// </summary>
        public Flowable ApplyOne(Environment env, Globals globals)
        {
            Flowable function = env.lookupVariable(SymbolCatalog.ColonConstructor);
            Compound argList;
            if (VbNameMappings.PendingCompound77 != null) argList = VbNameMappings.PendingCompound77; else { argList = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbNameMappings.DialogResultTypeText, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil); VbNameMappings.PendingCompound77 = argList; }
            return function.apply(argList, null, globals);
        }
        /// <summary>
        /// Accepts only a two-element list, binding the first element to Args and the second to
        /// Expr in a fresh frame. For (a b), Args is a and Expr is b; any other length returns the
        /// empty stream.
        /// </summary>
        public Flowable BindPairArgs(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (exp.Length() == 2)
            {
                frame = frame.addBinding(new Binding(SymbolCatalog.Args, (Flowable)exp.car));
                exp = exp.cdr;
                frame = frame.addBinding(new Binding(SymbolCatalog.Expr, (Flowable)exp.car));
                exp = exp.cdr;
                return frame;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The Args and Expr bindings reach the called function only through env, since its
        /// argument list is the cached TotalSecondsText list in PendingCompound78.
        /// </summary>
        public Flowable ApplyPairArgs(Environment env, Globals globals)
        {
            Flowable function = env.lookupVariable(SymbolCatalog.ColonId);
            Compound argList;
            if (VbNameMappings.PendingCompound78 != null) argList = VbNameMappings.PendingCompound78; else { argList = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbNameMappings.TotalSecondsText, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil); VbNameMappings.PendingCompound78 = argList; }
            return function.apply(argList, null, globals);
        }
        /// <summary>
        /// Selects the check and body pair in apply: 0 pairs BindPairArgs with ApplyPairArgs, and 1
        /// to 3 pair CheckArgsOne to CheckArgsThree with the matching Apply method.
        /// </summary>
        public int closureid = 0;
        public PairBindingClosure(int cid, Environment env, Globals globals) : base(env)
        {
            this.closureid = cid;
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable matched = null;
            // An id outside 0 to 3 matches no case, so matched and result stay null and apply
            // returns null.
            switch (closureid)
            {
                case 3:
                    matched = CheckArgsThree(args, env, globals);
                    if (matched != KStream.theEmptyStream)
                    {
                        // The body runs in env extended by the head of the matched value, not in
                        // env itself.
                        result = ApplyThree(env.adjoin(((Frame)(object)matched.getHead())), globals);
                    }
                    break;
                case 2:
                    matched = CheckArgsTwo(args, env, globals);
                    if (matched != KStream.theEmptyStream)
                    {
                        result = ApplyTwo(env.adjoin(((Frame)(object)matched.getHead())), globals);
                    }
                    break;
                case 1:
                    matched = CheckArgsOne(args, env, globals);
                    if (matched != KStream.theEmptyStream)
                    {
                        result = ApplyOne(env.adjoin(((Frame)(object)matched.getHead())), globals);
                    }
                    break;
                case 0:
                    matched = BindPairArgs(args, env, globals);
                    if (matched != KStream.theEmptyStream)
                    {
                        result = ApplyPairArgs(env.adjoin(((Frame)(object)matched.getHead())), globals);
                    }
                    break;
            }
            // On no match, exp decides the result. CallxOperator yields the empty stream, any
            // other SymbolAtom is returned unchanged, and anything else raises
            // OutOfTheLanguageException carrying exp.
            if (matched == KStream.theEmptyStream)
            {
                if (exp == SymbolCatalog.CallxOperator)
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
        /// Makes a closure with the same id over the given environment; passing null for globals
        /// has no effect, because the constructor does not use it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new PairBindingClosure(closureid, env, null);
        }
    }
}
