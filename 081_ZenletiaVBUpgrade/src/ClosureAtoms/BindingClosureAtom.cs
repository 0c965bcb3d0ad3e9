/*
 * Implements a closure whose behaviour is picked by a case number from 0 to 3, fixed when it is
 * built. A call succeeds only when its argument list has exactly one element. That element is
 * bound to SymbolNames.ArgumentSymbol in a fresh frame, and the MappingFunction found through the
 * closure's environment is then called on a one-element list holding the case's VbConstantMappings
 * value. Each case pairs a BindArgumentCase matcher, which builds the frame or returns the empty
 * stream, with an ApplyConstantCase body that looks up and invokes the function. Every constant
 * list is built once and kept in a static ReservedCompound field, so all instances and all calls
 * share it. On a mismatch, apply's exp argument decides the outcome: NoMatchSymbol gives the empty
 * stream, another symbol atom is returned as is, and anything else throws
 * OutOfTheLanguageException.
 */
namespace Zenletia.VBUpgrade.ClosureAtoms
{
    /// <summary>
    /// Serializable closure atom whose only added per-instance state is closureid; the captured
    /// environment lives in the ClosureAtom base and is read as env in apply.
    /// </summary>
    [System.Serializable()]
    public class BindingClosureAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {

        /// <summary>
        /// Matcher for case 3. It returns a frame binding ArgumentSymbol to the single list
        /// element, or KStream.theEmptyStream as the no-match marker that apply tests by reference.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgumentCase3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Starting from the empty PairFrame means the returned frame holds just the one
            // binding added below.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // True only for a non-nil list whose cdr is nil, that is, exactly one element. For
            // example, (a) binds a, while nil and (a b) both take the no-match branch.
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // The element is cast to Flowable, so a car that is not a Flowable at run time
                // throws here instead of counting as a mismatch.
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.ClosureAtoms.SymbolNames.ArgumentSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            }
            else
            {
                // apply compares against this singleton by reference, so a mismatch must return
                // exactly this object.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body for case 3. It runs in the environment that apply extended with the argument frame
        /// and returns whatever MappingFunction returns for the list (NetDockNone). The list passed
        /// is the constant list alone.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyConstantCase3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The lookup goes through the adjoined environment, so the new frame is searched first
            // and then the closure's own scopes.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable func = env.lookupVariable(Zenletia.VBUpgrade.ClosureAtoms.SymbolNames.MappingFunction);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound constantArgs;
            // Lazy cache: the first call builds the list and stores it in ReservedCompound070.
            // Later calls from any BindingClosureAtom reuse that same Compound, so a change to it
            // would be seen by every later call.
            if (Zenletia.VBUpgrade.ClosureAtoms.VbConstantMappings.ReservedCompound070 != null)
            {
                constantArgs = Zenletia.VBUpgrade.ClosureAtoms.VbConstantMappings.ReservedCompound070;
            }
            else
            {
                constantArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.ClosureAtoms.VbConstantMappings.NetDockNone, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                Zenletia.VBUpgrade.ClosureAtoms.VbConstantMappings.ReservedCompound070 = constantArgs;
            }
            // The exp slot is filled with default because the constant list is the only input;
            // globals is forwarded unchanged.
            return func.apply(constantArgs, default, globals);
        }
        /// <summary>
        /// Matcher for case 2, with the same one-element rule as case 3.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgumentCase2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.ClosureAtoms.SymbolNames.ArgumentSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body for case 2. It applies MappingFunction to (NetDockLeft), cached in
        /// ReservedCompound071.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyConstantCase2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable func = env.lookupVariable(Zenletia.VBUpgrade.ClosureAtoms.SymbolNames.MappingFunction);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound constantArgs;
            if (Zenletia.VBUpgrade.ClosureAtoms.VbConstantMappings.ReservedCompound071 != null)
            {
                constantArgs = Zenletia.VBUpgrade.ClosureAtoms.VbConstantMappings.ReservedCompound071;
            }
            else
            {
                constantArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.ClosureAtoms.VbConstantMappings.NetDockLeft, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                Zenletia.VBUpgrade.ClosureAtoms.VbConstantMappings.ReservedCompound071 = constantArgs;
            }
            return func.apply(constantArgs, default, globals);
        }
        /// <summary>
        /// Matcher for case 1. A one-element list yields a frame, and any other list yields the
        /// empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgumentCase1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.ClosureAtoms.SymbolNames.ArgumentSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body for case 1. It uses NetDockBottom, cached in ReservedCompound072.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyConstantCase1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable func = env.lookupVariable(Zenletia.VBUpgrade.ClosureAtoms.SymbolNames.MappingFunction);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound constantArgs;
            if (Zenletia.VBUpgrade.ClosureAtoms.VbConstantMappings.ReservedCompound072 != null)
            {
                constantArgs = Zenletia.VBUpgrade.ClosureAtoms.VbConstantMappings.ReservedCompound072;
            }
            else
            {
                constantArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.ClosureAtoms.VbConstantMappings.NetDockBottom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                Zenletia.VBUpgrade.ClosureAtoms.VbConstantMappings.ReservedCompound072 = constantArgs;
            }
            return func.apply(constantArgs, default, globals);
        }
        /// <summary>
        /// Matcher for case 0, with the same rule as the other cases.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgumentCase0(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.ClosureAtoms.SymbolNames.ArgumentSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body for case 0. It uses VariantTypeObjectName, cached in ReservedCompound073.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyConstantCase0(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable func = env.lookupVariable(Zenletia.VBUpgrade.ClosureAtoms.SymbolNames.MappingFunction);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound constantArgs;
            if (Zenletia.VBUpgrade.ClosureAtoms.VbConstantMappings.ReservedCompound073 != null)
            {
                constantArgs = Zenletia.VBUpgrade.ClosureAtoms.VbConstantMappings.ReservedCompound073;
            }
            else
            {
                constantArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.ClosureAtoms.VbConstantMappings.VariantTypeObjectName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                Zenletia.VBUpgrade.ClosureAtoms.VbConstantMappings.ReservedCompound073 = constantArgs;
            }
            return func.apply(constantArgs, default, globals);
        }
        /// <summary>
        /// Chooses which matcher/body pair apply runs. Only 0, 1, 2 and 3 have a case.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// env goes to the ClosureAtom base, where apply reads it back; cid becomes closureid.
        /// </summary>
        public BindingClosureAtom(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// args is the actual argument list and exp is the fallback used when args do not match.
        /// Example: with closureid 2 and args (x), BindArgumentCase2 returns a frame binding
        /// ArgumentSymbol to x, env is adjoined with it, and the result is MappingFunction applied
        /// to (NetDockLeft).
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = default;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable newargs = default;
            bool isComp;
            // Each case runs its matcher first and calls the body only when the matcher did not
            // return the empty stream.
            switch (closureid)
            {
                case 3:
                    newargs = BindArgumentCase3(args, env, globals);
                    isComp = (object)newargs == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

                    if (!isComp)
                    {
                        // The head of the returned frame, cast to Frame, is adjoined to the
                        // closure's env to form the environment the body looks up MappingFunction
                        // in.
                        res = ApplyConstantCase3(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newargs.getHead())), globals);
                    }
                    break;
                case 2:
                    newargs = BindArgumentCase2(args, env, globals);
                    isComp = (object)newargs == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

                    if (!isComp)
                    {
                        res = ApplyConstantCase2(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newargs.getHead())), globals);
                    }
                    break;
                case 1:
                    newargs = BindArgumentCase1(args, env, globals);
                    isComp = (object)newargs == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

                    if (!isComp)
                    {
                        res = ApplyConstantCase1(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newargs.getHead())), globals);
                    }
                    break;
                case 0:
                    newargs = BindArgumentCase0(args, env, globals);
                    isComp = (object)newargs == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

                    if (!isComp)
                    {
                        res = ApplyConstantCase0(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)newargs.getHead())), globals);
                    }
                    break;
            }
            // Recomputed after the switch. It is true when a case matched, and also when closureid
            // is outside 0 to 3, because newargs then stays default; in that case apply returns
            // default.
            isComp = (object)newargs != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

            if (!isComp)
            {
                // Fallback after a mismatch: an exp that is the very NoMatchSymbol instance yields
                // the empty stream.
                isComp = (object)exp == (object)Zenletia.VBUpgrade.ClosureAtoms.SymbolNames.NoMatchSymbol;
                if (isComp)
                {
                    res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    // Any other symbol atom is returned as the result. A null exp fails this type
                    // test and reaches the throw.
                    isComp = (object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
                    if (isComp)
                    {
                        res = exp;
                    }
                    else
                    {
                        // Every other non-symbol fallback value is rejected with the exp attached
                        // to the exception.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            // res is the body's result, the empty stream, exp, or default when no case ran.
            return res;
        }

        /// <summary>
        /// A copy keeps the case number but binds to the supplied environment, since closureid is
        /// the only state this class adds.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new Zenletia.VBUpgrade.ClosureAtoms.BindingClosureAtom(closureid, env, null);
        }
    }
}
