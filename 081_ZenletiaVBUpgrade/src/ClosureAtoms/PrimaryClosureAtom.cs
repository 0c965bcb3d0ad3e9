/*
 * Runs a one-argument closure: it binds the single argument to SymbolNames.z1239907 in a new frame
 * over the captured environment, then applies whatever SymbolNames.m239938 resolves to there to a
 * one-element compound holding a VbConstantMappings type value chosen by closureid. Each Bind
 * method either builds that frame or returns the empty stream when the argument count is wrong.
 * Each ApplyCached method keeps its compound in a static VbConstantMappings field that is built on
 * first use. When binding fails, apply returns the empty stream or exp itself, or throws.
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
    public class PrimaryClosureAtom : ClosureAtom
    {
        /// <summary> closureId can be 0,1,2 or 3</summary>
        public int closureid = 0;

        /// <summary>
        /// globals is ignored here; the atom keeps only the environment, through the base
        /// constructor, and the id.
        /// </summary>
        public PrimaryClosureAtom(int cid, Environment env, Globals globals)
            : base(env)
        {
            this.closureid = cid;
        }

        /// <summary>
        /// Applies a closure body.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            // value stays null unless a case runs its apply step or the fallback below assigns it.
            Flowable value = null;
            Flowable first_exp = null;
            bool skip = false;
            switch (this.closureid)
            {
                case 3:

                    // Binding succeeds only when args has exactly one element; otherwise the empty
                    // stream marks the mismatch and the call is skipped.
                    first_exp = BindCarOperand(args, this.env, globals);
                    skip = first_exp == KStream.theEmptyStream;
                    if (!skip)
                    {
                        // adjoin places the new frame in front of the captured environment, so the
                        // lookup inside ApplyCachedOperands sees the bound argument as well as the
                        // outer names.
                        value = ApplyCachedOperands(this.env.adjoin((Frame)first_exp.getHead()), globals);
                    }
                    break;
                case 2:

                    first_exp = BindCarLeft(args, this.env, globals);
                    skip = first_exp == KStream.theEmptyStream;
                    if (!skip)
                    {
                        value = ApplyCachedLeft(this.env.adjoin((Frame)first_exp.getHead()), globals);
                    }
                    break;
                case 1:

                    first_exp = BindCarValue(args, this.env, globals);
                    skip = first_exp == KStream.theEmptyStream;
                    if (!skip)
                    {
                        value = ApplyCachedValues(this.env.adjoin((Frame)first_exp.getHead()), globals);
                    }
                    break;
                case 0:

                    first_exp = BindCarItem(args, this.env, globals);
                    skip = first_exp == KStream.theEmptyStream;
                    if (!skip)
                    {
                        value = ApplyCachedItems(this.env.adjoin((Frame)first_exp.getHead()), globals);
                    }
                    break;
            }

            // The fallback runs only when binding failed. Example: for args (a b) with exp equal
            // to SymbolNames.z1239929, the empty stream is returned; with any other SymbolAtom,
            // exp is returned unchanged; with a non-symbol exp, OutOfTheLanguageException is
            // thrown. If closureid is outside 0 to 3, first_exp is still null rather than the
            // empty stream, so this block is skipped and null is returned.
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
        /// Builds a fresh atom with the same closureid over the given environment; null is passed
        /// for globals because the constructor does not use it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new PrimaryClosureAtom(this.closureid, env, null);
        }

        /// <summary>
        /// Example: args (x) yields a frame binding SymbolNames.z1239907 to x; args nil or (x y)
        /// yields the empty stream.
        /// </summary>
        public Flowable BindCarOperand(Compound exp, Environment env, Globals globals)
        {
            // Starting from PairFrame.nil means the returned frame holds only this one binding.
            Frame bindings = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                bindings = bindings.addBinding(new Binding(SymbolNames.z1239907, (Flowable)exp.car));
                return bindings;
            }
            return KStream.theEmptyStream;
        }


        /// <summary>
        /// Resolves SymbolNames.m239938 in env, which already includes the argument frame, and
        /// applies it to (VbVariantNullType) with a null exp.
        /// </summary>
        public Flowable ApplyCachedOperands(Environment env, Globals globals)
        {
            Flowable v137_root = env.lookupVariable(SymbolNames.m239938);
            Compound je = VbConstantMappings.ReservedCompound078;
            // The compound is created once and stored back in ReservedCompound078, so later calls
            // from every instance reuse the same object.
            if (je == null)
            {
                je = new Compound(VbConstantMappings.VbVariantNullType, Compound.nil);
                VbConstantMappings.ReservedCompound078 = je;
            }
            return v137_root.apply(je, null, globals);
        }

        /// <summary>
        /// Same one-element check and binding as BindCarOperand; only the closureid that selects it
        /// differs.
        /// </summary>
        public Flowable BindCarLeft(Compound exp, Environment env, Globals globals)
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
        /// Same lookup and call as ApplyCachedOperands, but passes VbVariantIntegerType through the
        /// ReservedCompound079 cache.
        /// </summary>
        public Flowable ApplyCachedLeft(Environment env, Globals globals)
        {
            Flowable v137_root = env.lookupVariable(SymbolNames.m239938);
            Compound je = VbConstantMappings.ReservedCompound079;
            if (je == null)
            {
                je = new Compound(VbConstantMappings.VbVariantIntegerType, Compound.nil);
                VbConstantMappings.ReservedCompound079 = je;
            }
            return v137_root.apply(je, null, globals);
        }

        /// <summary>
        /// Accepts only a one-element args list and binds its car to SymbolNames.z1239907, as the
        /// other Bind methods do.
        /// </summary>
        public Flowable BindCarValue(Compound exp, Environment env, Globals globals)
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
        /// Passes VbVariantShortType, built once into ReservedCompound080, to the function found
        /// under SymbolNames.m239938.
        /// </summary>
        public Flowable ApplyCachedValues(Environment env, Globals globals)
        {
            Flowable v137_root = env.lookupVariable(SymbolNames.m239938);
            Compound je = VbConstantMappings.ReservedCompound080;
            if (je == null)
            {
                je = new Compound(VbConstantMappings.VbVariantShortType, Compound.nil);
                VbConstantMappings.ReservedCompound080 = je;
            }
            return v137_root.apply(je, null, globals);
        }

        /// <summary>
        /// Returns the one-binding frame for case 0, or the empty stream when args is nil or longer
        /// than one element.
        /// </summary>
        public Flowable BindCarItem(Compound exp, Environment env, Globals globals)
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
        /// Passes VbVariantErrorType through the ReservedCompound081 cache; the lookup sees the
        /// frame adjoined in apply.
        /// </summary>
        public Flowable ApplyCachedItems(Environment env, Globals globals)
        {
            Flowable v137_root = env.lookupVariable(SymbolNames.m239938);
            Compound je = VbConstantMappings.ReservedCompound081;
            if (je == null)
            {
                je = new Compound(VbConstantMappings.VbVariantErrorType, Compound.nil);
                VbConstantMappings.ReservedCompound081 = je;
            }
            return v137_root.apply(je, null, globals);
        }

    }

}

#endregion VBUpgrade end
