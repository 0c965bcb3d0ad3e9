/*
 * Has the same shape as SequenceClosure but serves a different set of four constants, chosen by
 * closureid. apply first runs a Bind method that succeeds only for a one-element argument list and
 * returns a frame binding ValueVariable to that element. apply adjoins the frame to the captured
 * environment, and the paired Emit method looks up MappingFunction there and applies it to a
 * lazily built, statically cached one-element list of a constant. A failed binding is resolved
 * from exp: the fail marker gives the empty stream, a symbol is returned, and anything else throws
 * OutOfTheLanguageException.
 */
namespace Zenletia.VBUpgrade.ClosureAtoms {
    using System;
    using Zenletia.Kablok.Runtime;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser;
    /// <summary>
    /// Each Bind/Emit pair below is tied to one closureid value in apply and to one
    /// ReservedCompound field.
    /// </summary>
    [System.Serializable]
    public class SequenceClosureAlt : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Returns a one-binding frame (ValueVariable to exp.car) when exp is exactly one element
        /// long. Example: for (c), cdr is nil and the frame is returned; for an empty list or (c
        /// d), the result is theEmptyStream, which apply reads as no match. env and globals play no
        /// part.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindActiveBorderColor(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                // The cast of exp.car to Flowable throws InvalidCastException for an element of
                // another type, rather than reporting no match.
                frame = frame.addBinding(new Binding(((SymbolAtom)SymbolNames.ValueVariable), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return frame;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Fetches MappingFunction from the adjoined env, casts it to Flowable and applies it with
        /// a null exp to a list holding only NetActiveBorderColor; the bound value is not part of
        /// that list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EmitActiveBorderColor(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The null check fills ReservedCompound026 on first use, so later calls from every
            // instance share one Compound.
            return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(((SymbolAtom)SymbolNames.MappingFunction))))
                .apply((((VbConstantMappings.ReservedCompound026 != null) ? VbConstantMappings.ReservedCompound026 : (VbConstantMappings.ReservedCompound026 = (new Compound(VbConstantMappings.NetActiveBorderColor, (Compound)Compound.nil))))), 
                    null, (globals));
        }
        /// <summary>
        /// Uses the same single-element test and serves closureid 2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindControlDarkColor(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                frame = frame.addBinding(new Binding(((SymbolAtom)SymbolNames.ValueVariable), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return frame;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Passes the cached ReservedCompound027 list, holding NetControlDarkColor, to
        /// MappingFunction.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EmitControlDarkColor(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(((SymbolAtom)SymbolNames.MappingFunction))))
                .apply((((VbConstantMappings.ReservedCompound027 != null) ? VbConstantMappings.ReservedCompound027 : (VbConstantMappings.ReservedCompound027 = (new Compound(VbConstantMappings.NetControlDarkColor, (Compound)Compound.nil))))), 
                    null, (globals));
        }
        /// <summary>
        /// Uses the same single-element test and serves closureid 1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindControlLightColor(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                frame = frame.addBinding(new Binding(((SymbolAtom)SymbolNames.ValueVariable), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return frame;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Passes the cached ReservedCompound028 list, holding NetControlLightColor, to
        /// MappingFunction.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EmitControlLightColor(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(((SymbolAtom)SymbolNames.MappingFunction))))
                .apply((((VbConstantMappings.ReservedCompound028 != null) ? VbConstantMappings.ReservedCompound028 : (VbConstantMappings.ReservedCompound028 = (new Compound(VbConstantMappings.NetControlLightColor, (Compound)Compound.nil))))), 
                    null, (globals));
        }
        /// <summary>
        /// Uses the same single-element test and serves closureid 0.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindControlLightLightColor(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                frame = frame.addBinding(new Binding(((SymbolAtom)SymbolNames.ValueVariable), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return frame;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Passes the cached ReservedCompound029 list, holding NetControlLightLightColor, to
        /// MappingFunction.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EmitControlLightLightColor(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(((SymbolAtom)SymbolNames.MappingFunction))))
                .apply((((VbConstantMappings.ReservedCompound029 != null) ? VbConstantMappings.ReservedCompound029 : (VbConstantMappings.ReservedCompound029 = (new Compound(VbConstantMappings.NetControlLightLightColor, (Compound)Compound.nil))))), 
                    null, (globals));
        }
        /// <summary>
        /// Maps to apply's branches: 3 is ActiveBorderColor, 2 ControlDarkColor, 1
        /// ControlLightColor and 0 ControlLightLightColor.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Only env reaches the base constructor; globals is dropped.
        /// </summary>
        public SequenceClosureAlt(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
                : base(env) {
            this.closureid = cid;
        }
        /// <summary>
        /// Binds args with the chosen Bind method, then emits under env extended by the resulting
        /// frame. exp matters only on a failed bind. Trace: closureid 2 with args (v) binds
        /// ValueVariable to v and returns MappingFunction applied to (NetControlDarkColor); with
        /// args (v w) it takes the fallback instead.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable newenv = null;
            // No case handles ids outside 0 to 3; newenv stays null, which differs from
            // theEmptyStream, so the method returns null without using exp.
            switch (closureid) {
                case 3:
                    newenv = BindActiveBorderColor(args, env, globals);
                    if (newenv != KStream.theEmptyStream) {
                        // newenv's head is cast to Frame and adjoined to the closure's env, giving
                        // the Emit lookup an environment that includes the new binding.
                        result = EmitActiveBorderColor(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(newenv.getHead()))))), globals);
                    }
                    break;
                case 2:
                    newenv = BindControlDarkColor(args, env, globals);
                    if (newenv != KStream.theEmptyStream) {
                        result = EmitControlDarkColor(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(newenv.getHead()))))), globals);
                    }
                    break;
                case 1:
                    newenv = BindControlLightColor(args, env, globals);
                    if (newenv != KStream.theEmptyStream) {
                        result = EmitControlLightColor(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(newenv.getHead()))))), globals);
                    }
                    break;
                case 0:
                    newenv = BindControlLightLightColor(args, env, globals);
                    if (newenv != KStream.theEmptyStream) {
                        result = EmitControlLightLightColor(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(newenv.getHead()))))), globals);
                    }
                    break;
            }
            // True only when the Bind method rejected args as not exactly one element.
            if (newenv == KStream.theEmptyStream) {
                // FailMarker turns the failure into the empty stream, a SymbolAtom exp is returned
                // unchanged, and any other exp is thrown inside OutOfTheLanguageException.
                if (exp == SymbolNames.FailMarker) {
                    result = KStream.theEmptyStream;
                }
                else {
                    if (exp is SymbolAtom) {
                        result = exp;
                    }
                    else {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Copies the closure onto another environment while keeping closureid; the null globals
        /// argument is harmless because the constructor never uses it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new SequenceClosureAlt(this.closureid, env, null);
        }
    }
}
