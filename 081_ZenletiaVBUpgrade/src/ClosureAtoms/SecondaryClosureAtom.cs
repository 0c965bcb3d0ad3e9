/*
 * Works like its sibling closure atom: one argument is bound to SymbolNames.z1239907 in a frame
 * adjoined to the captured environment, and the function under SymbolNames.m239938 is then applied
 * to a single VbConstantMappings type value. closureid picks the type: 3 Empty, 2 Double, 1
 * Decimal, 0 Date. Each apply helper caches its one-element compound in a static
 * VbConstantMappings field on first use. If the argument count is wrong, apply returns the empty
 * stream or exp itself, or throws.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.ClosureAtoms
{
    #region VBUpgrade 

    [Serializable()]
    public class SecondaryClosureAtom : ClosureAtom
    {
        /// <summary> closureId can be 0,1,2 or 3</summary>
        public int closureid = 0;

        /// <summary>
        /// The globals parameter is unused; only the id and the captured environment, passed to the
        /// base, are kept.
        /// </summary>
        public SecondaryClosureAtom(int cid, Environment env, Globals globals)
            : base(env)
        {
            this.closureid = cid;
        }

        // Applies a closure body.
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            // If closureid is not 0 to 3, no case assigns value or first_exp, and apply ends up
            // returning null.
            Flowable value = null;
            Flowable first_exp = null;
            bool skip = false;

            switch (this.closureid)
            {
                case 3:

                    // Any args other than a one-element list gives the empty stream, so
                    // ApplyCachedRight is never reached for it.
                    first_exp = BindCarRight(args, this.env, globals);
                    skip = first_exp == KStream.theEmptyStream;
                    if (!skip)
                    {
                        // The bound frame sits in front of this.env, so the argument is visible to
                        // the function lookup, and outer names still resolve.
                        value = ApplyCachedRight(this.env.adjoin((Frame)first_exp.getHead()), globals);
                    }
                    break;
                case 2:

                    first_exp = BindCarRest(args, this.env, globals);
                    skip = first_exp == KStream.theEmptyStream;
                    if (!skip)
                    {
                        value = ApplyCachedRest(this.env.adjoin((Frame)first_exp.getHead()), globals);
                    }
                    break;
                case 1:

                    first_exp = BindCarTail(args, this.env, globals);
                    skip = first_exp == KStream.theEmptyStream;
                    if (!skip)
                    {
                        value = ApplyCachedTail(this.env.adjoin((Frame)first_exp.getHead()), globals);
                    }
                    break;
                case 0:

                    first_exp = BindCarHead(args, this.env, globals);
                    skip = first_exp == KStream.theEmptyStream;
                    if (!skip)
                    {
                        value = ApplyCachedHead(this.env.adjoin((Frame)first_exp.getHead()), globals);
                    }
                    break;
            }

            // Reached with the empty stream only after a failed bind. Example: args nil and exp
            // equal to SymbolNames.z1239929 gives the empty stream; a SymbolAtom exp is returned
            // as is; anything else throws OutOfTheLanguageException. A null first_exp skips this
            // block.
            skip = !(first_exp == KStream.theEmptyStream);
            if (!skip)
            {
                skip = !(exp == SymbolNames.z1239929);
                if (!skip)
                {
                    value = KStream.theEmptyStream;
                }
                else
                {
                    skip = !(exp is SymbolAtom);
                    if (!skip)
                    {
                        value = (exp);
                    }
                    else
                    {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return value;
        }


        /// <summary>
        /// Same closureid over a new environment; null for globals is harmless because the
        /// constructor ignores it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new SecondaryClosureAtom(this.closureid, env, null);
        }


        /// <summary>
        /// Example: args (v) gives a frame with SymbolNames.z1239907 bound to v; args (v w) gives
        /// the empty stream.
        /// </summary>
        public Flowable BindCarRight(Compound exp, Environment env, Globals globals)
        {
            // The frame starts empty, so it holds just the one binding.
            Frame bindings = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                bindings = bindings.addBinding(new Binding(SymbolNames.z1239907, (Flowable)exp.car));
                return bindings;
            }
            return KStream.theEmptyStream;
        }


        /// <summary>
        /// Applies the function under SymbolNames.m239938 in env to (VbVariantEmptyType) with a
        /// null exp.
        /// </summary>
        public Flowable ApplyCachedRight(Environment env, Globals globals)
        {
            Flowable v137_root = env.lookupVariable(SymbolNames.m239938);
            Compound je = VbConstantMappings.ReservedCompound082;
            // Created on the first call and stored in ReservedCompound082; every later call, from
            // any instance, shares it.
            if (je == null)
            {
                je = new Compound(VbConstantMappings.VbVariantEmptyType, Compound.nil);
                VbConstantMappings.ReservedCompound082 = je;
            }
            return v137_root.apply(je, null, globals);
        }

        /// <summary>
        /// Identical arity check and binding; case 2 of apply selects it.
        /// </summary>
        public Flowable BindCarRest(Compound exp, Environment env, Globals globals)
        {
            Frame bindings = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                bindings = bindings.addBinding(new Binding(SymbolNames.z1239907, (Flowable)exp.car));
                return bindings;
            }
            return KStream.theEmptyStream;
        }


        /// <summary>
        /// Uses VbVariantDoubleType, cached once in ReservedCompound083.
        /// </summary>
        public Flowable ApplyCachedRest(Environment env, Globals globals)
        {
            Flowable v137_root = env.lookupVariable(SymbolNames.m239938);
            Compound je = VbConstantMappings.ReservedCompound083;
            if (je == null)
            {
                je = new Compound(VbConstantMappings.VbVariantDoubleType, Compound.nil);
                VbConstantMappings.ReservedCompound083 = je;
            }
            return v137_root.apply(je, null, globals);
        }

        /// <summary>
        /// One-element check and binding for case 1 of apply.
        /// </summary>
        public Flowable BindCarTail(Compound exp, Environment env, Globals globals)
        {
            Frame bindings = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                bindings = bindings.addBinding(new Binding(SymbolNames.z1239907, (Flowable)exp.car));
                return bindings;
            }
            return KStream.theEmptyStream;
        }


        /// <summary>
        /// Uses VbVariantDecimalType, cached in ReservedCompound086.
        /// </summary>
        public Flowable ApplyCachedTail(Environment env, Globals globals)
        {
            Flowable v137_root = env.lookupVariable(SymbolNames.m239938);
            Compound je = VbConstantMappings.ReservedCompound086;
            if (je == null)
            {
                je = new Compound(VbConstantMappings.VbVariantDecimalType, Compound.nil);
                VbConstantMappings.ReservedCompound086 = je;
            }
            return v137_root.apply(je, null, globals);
        }

        /// <summary>
        /// One-element check and binding for case 0 of apply.
        /// </summary>
        public Flowable BindCarHead(Compound exp, Environment env, Globals globals)
        {
            Frame bindings = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                bindings = bindings.addBinding(new Binding(SymbolNames.z1239907, (Flowable)exp.car));
                return bindings;
            }
            return KStream.theEmptyStream;
        }


        /// <summary>
        /// Uses VbVariantDateType, cached in ReservedCompound084, and calls the function found in
        /// the adjoined environment.
        /// </summary>
        public Flowable ApplyCachedHead(Environment env, Globals globals)
        {
            Flowable v137_root = env.lookupVariable(SymbolNames.m239938);
            Compound je = VbConstantMappings.ReservedCompound084;
            if (je == null)
            {
                je = new Compound(VbConstantMappings.VbVariantDateType, Compound.nil);
                VbConstantMappings.ReservedCompound084 = je;
            }
            return v137_root.apply(je, null, globals);
        }

    }

}

#endregion VBUpgrade end
