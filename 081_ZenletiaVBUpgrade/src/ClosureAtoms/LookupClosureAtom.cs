/*
 * Defines a closure atom that selects one of four behaviours, numbered 0 to 3, by the id given at
 * construction. apply first checks that the argument list has exactly one element and binds it to
 * SymbolNames.ArgumentSymbol in a new frame adjoined to the captured environment. In that
 * environment it finds MappingFunction and calls it on a one-element list holding the case's
 * VbConstantMappings value. The lists live in static ReservedCompound fields that are filled on
 * first use and shared by every instance. When the arguments do not fit, apply falls back on its
 * exp argument: NoMatchSymbol gives the empty stream, a symbol atom is handed back, and any other
 * value throws OutOfTheLanguageException.
 */
namespace Zenletia.VBUpgrade.ClosureAtoms
{
    /// <summary>
    /// Serializable closure atom that adds only closureid; its environment is kept by the
    /// ClosureAtom base and read as env in apply.
    /// </summary>
    [System.Serializable()]
    public class LookupClosureAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {

        /// <summary>
        /// Matcher for case 3. It yields a frame holding one binding of ArgumentSymbol, or
        /// KStream.theEmptyStream, which apply checks by reference identity.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgumentCase3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Begins from the empty PairFrame so that only the binding added below ends up in the
            // result.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Passes only when exp is not nil and its cdr is nil. Traced: (v) passes, while nil
            // and (v w) go to the empty-stream branch.
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // exp.car is cast to Flowable for the binding value, and a run-time type that is
                // not Flowable makes this cast throw.
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.ClosureAtoms.SymbolNames.ArgumentSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            }
            else
            {
                // This exact singleton is what apply compares against, so another empty value
                // would not be treated as a mismatch.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body for case 3. Evaluated in the environment extended with the argument frame, it
        /// returns MappingFunction's result for the list (VbUserDefinedVariantType).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyConstantCase3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Resolved through the adjoined environment, so the argument frame is searched before
            // the closure's captured scopes.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable func = env.lookupVariable(Zenletia.VBUpgrade.ClosureAtoms.SymbolNames.MappingFunction);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound constantArgs;
            // The list is created on the first call and stored in ReservedCompound074. Every later
            // call by any LookupClosureAtom reuses the same instance, so changing it would affect
            // all of them.
            if (Zenletia.VBUpgrade.ClosureAtoms.VbConstantMappings.ReservedCompound074 != null)
            {
                constantArgs = Zenletia.VBUpgrade.ClosureAtoms.VbConstantMappings.ReservedCompound074;
            }
            else
            {
                constantArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.ClosureAtoms.VbConstantMappings.VbUserDefinedVariantType, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                Zenletia.VBUpgrade.ClosureAtoms.VbConstantMappings.ReservedCompound074 = constantArgs;
            }
            // default fills the exp slot because only the constant list is supplied; globals is
            // passed through.
            return func.apply(constantArgs, default, globals);
        }
        /// <summary>
        /// Matcher for case 2, applying the same exactly-one-element rule.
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
        /// Body for case 2. It calls MappingFunction on (VbVariantStringType), cached in
        /// ReservedCompound075.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyConstantCase2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable func = env.lookupVariable(Zenletia.VBUpgrade.ClosureAtoms.SymbolNames.MappingFunction);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound constantArgs;
            if (Zenletia.VBUpgrade.ClosureAtoms.VbConstantMappings.ReservedCompound075 != null)
            {
                constantArgs = Zenletia.VBUpgrade.ClosureAtoms.VbConstantMappings.ReservedCompound075;
            }
            else
            {
                constantArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.ClosureAtoms.VbConstantMappings.VbVariantStringType, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                Zenletia.VBUpgrade.ClosureAtoms.VbConstantMappings.ReservedCompound075 = constantArgs;
            }
            return func.apply(constantArgs, default, globals);
        }
        /// <summary>
        /// Matcher for case 1. A single-element list gives a frame, and anything else gives the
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
        /// Body for case 1. It uses VbVariantSingleType, cached in ReservedCompound076.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyConstantCase1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable func = env.lookupVariable(Zenletia.VBUpgrade.ClosureAtoms.SymbolNames.MappingFunction);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound constantArgs;
            if (Zenletia.VBUpgrade.ClosureAtoms.VbConstantMappings.ReservedCompound076 != null)
            {
                constantArgs = Zenletia.VBUpgrade.ClosureAtoms.VbConstantMappings.ReservedCompound076;
            }
            else
            {
                constantArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.ClosureAtoms.VbConstantMappings.VbVariantSingleType, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                Zenletia.VBUpgrade.ClosureAtoms.VbConstantMappings.ReservedCompound076 = constantArgs;
            }
            return func.apply(constantArgs, default, globals);
        }
        /// <summary>
        /// Matcher for case 0, identical in rule to the other three.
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
        /// Body for case 0. It uses VbVariantObjectType, cached in ReservedCompound077.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyConstantCase0(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable func = env.lookupVariable(Zenletia.VBUpgrade.ClosureAtoms.SymbolNames.MappingFunction);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound constantArgs;
            if (Zenletia.VBUpgrade.ClosureAtoms.VbConstantMappings.ReservedCompound077 != null)
            {
                constantArgs = Zenletia.VBUpgrade.ClosureAtoms.VbConstantMappings.ReservedCompound077;
            }
            else
            {
                constantArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.ClosureAtoms.VbConstantMappings.VbVariantObjectType, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                Zenletia.VBUpgrade.ClosureAtoms.VbConstantMappings.ReservedCompound077 = constantArgs;
            }
            return func.apply(constantArgs, default, globals);
        }
        /// <summary>
        /// Case selector read by apply. Only 0, 1, 2 and 3 map to a matcher/body pair.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The environment is handed to the ClosureAtom base, which apply later reads as env; cid
        /// is kept in closureid.
        /// </summary>
        public LookupClosureAtom(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// args holds the call's arguments, and exp is what decides the result when they do not
        /// match. Example: with closureid 0 and args (v), BindArgumentCase0 binds ArgumentSymbol to
        /// v, env is adjoined, and MappingFunction is applied to (VbVariantObjectType).
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = default;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable newargs = default;
            bool isComp;
            // Every case calls its matcher before its body, and skips the body when the matcher
            // returns the empty stream.
            switch (closureid)
            {
                case 3:
                    newargs = BindArgumentCase3(args, env, globals);
                    isComp = (object)newargs == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

                    if (!isComp)
                    {
                        // The frame's head is cast to Frame and adjoined to env, giving the
                        // environment in which the body resolves MappingFunction.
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
            // Evaluated after the switch. It is true when a case matched, and also when closureid
            // is not 0 to 3, since newargs keeps its default; apply then returns default.
            isComp = (object)newargs != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

            if (!isComp)
            {
                // First fallback: exp being the NoMatchSymbol object itself turns the mismatch
                // into the empty stream.
                isComp = (object)exp == (object)Zenletia.VBUpgrade.ClosureAtoms.SymbolNames.NoMatchSymbol;
                if (isComp)
                {
                    res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    // A symbol atom exp becomes the result unchanged, and a null exp is not a
                    // SymbolAtom, so it reaches the throw.
                    isComp = (object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
                    if (isComp)
                    {
                        res = exp;
                    }
                    else
                    {
                        // Every remaining fallback value is reported by throwing, with exp carried
                        // in the exception.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            // Returns the body's result, the empty stream, exp, or default if no case ran.
            return res;
        }

        /// <summary>
        /// The copy has the same case number and the given environment, since closureid is the only
        /// state this class adds.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new Zenletia.VBUpgrade.ClosureAtoms.LookupClosureAtom(closureid, env, null);
        }
    }
}
