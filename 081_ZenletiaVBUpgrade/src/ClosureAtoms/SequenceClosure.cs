/*
 * Wraps four constant mappings in one closure type and picks the active one by closureid. When
 * applied, apply calls the matching Bind method, which accepts only a one-element argument list
 * and returns a frame binding ValueVariable to that element. apply adjoins that frame to the
 * captured environment, and the matching Emit method then looks up MappingFunction there and
 * applies it to a cached one-element list holding a fixed constant. When binding fails, apply
 * falls back on its exp argument: the fail marker yields the empty stream, a symbol is returned as
 * is, and anything else throws.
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
    /// The four Bind/Emit pairs differ only in the constant they emit, and apply chooses one pair
    /// by closureid.
    /// </summary>
    [System.Serializable]
    public class SequenceClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Matches the argument list against a single-element pattern. For args (x), exp.cdr is
        /// nil, so a fresh frame built from PairFrame.nil gets one binding of ValueVariable to x
        /// and is returned. For () (equal to Compound.nil) or for (x y), whose cdr is not nil, it
        /// returns KStream.theEmptyStream, which apply treats as no match. env and globals are not
        /// read.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindControlColor(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                // exp.car is cast to Flowable, so an element of another type throws
                // InvalidCastException here instead of failing the match.
                frame = frame.addBinding(new Binding(((SymbolAtom)SymbolNames.ValueVariable), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return frame;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Looks up MappingFunction in env, which apply has extended with the ValueVariable frame,
        /// and applies it with exp set to null. Its argument list holds only the NetControlColor
        /// constant, not the bound value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EmitControlColor(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // ReservedCompound030 is built on the first call and stored in the static field, so
            // every later call on any instance passes the same Compound object.
            return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(((SymbolAtom)SymbolNames.MappingFunction))))
                .apply((((VbConstantMappings.ReservedCompound030 != null) ? VbConstantMappings.ReservedCompound030 : (VbConstantMappings.ReservedCompound030 = (new Compound(VbConstantMappings.NetControlColor, (Compound)Compound.nil))))), 
                    null, (globals));
        }
        /// <summary>
        /// Uses the same one-element check as BindControlColor and serves closureid 2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAppWorkspaceColor(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                frame = frame.addBinding(new Binding(((SymbolAtom)SymbolNames.ValueVariable), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return frame;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Applies MappingFunction to the cached list in ReservedCompound023, which holds
        /// NetAppWorkspaceColor.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EmitAppWorkspaceColor(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(((SymbolAtom)SymbolNames.MappingFunction))))
                .apply((((VbConstantMappings.ReservedCompound023 != null) ? VbConstantMappings.ReservedCompound023 : (VbConstantMappings.ReservedCompound023 = (new Compound(VbConstantMappings.NetAppWorkspaceColor, (Compound)Compound.nil))))), 
                    null, (globals));
        }
        /// <summary>
        /// Uses the same one-element check and serves closureid 1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindActiveCaptionTextColor(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                frame = frame.addBinding(new Binding(((SymbolAtom)SymbolNames.ValueVariable), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return frame;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Emits NetActiveCaptionTextColor through ReservedCompound024, which is built once and
        /// then reused.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EmitActiveCaptionTextColor(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(((SymbolAtom)SymbolNames.MappingFunction))))
                .apply((((VbConstantMappings.ReservedCompound024 != null) ? VbConstantMappings.ReservedCompound024 : (VbConstantMappings.ReservedCompound024 = (new Compound(VbConstantMappings.NetActiveCaptionTextColor, (Compound)Compound.nil))))), 
                    null, (globals));
        }
        /// <summary>
        /// Uses the same one-element check and serves closureid 0.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindActiveCaptionColor(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                frame = frame.addBinding(new Binding(((SymbolAtom)SymbolNames.ValueVariable), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return frame;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Emits NetActiveCaptionColor through ReservedCompound025, which is built once and then
        /// reused.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EmitActiveCaptionColor(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(((SymbolAtom)SymbolNames.MappingFunction))))
                .apply((((VbConstantMappings.ReservedCompound025 != null) ? VbConstantMappings.ReservedCompound025 : (VbConstantMappings.ReservedCompound025 = (new Compound(VbConstantMappings.NetActiveCaptionColor, (Compound)Compound.nil))))), 
                    null, (globals));
        }
        /// <summary>
        /// Selects the branch of apply: 3 is ControlColor, 2 AppWorkspaceColor, 1
        /// ActiveCaptionTextColor and 0 ActiveCaptionColor.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// globals is not stored; only env goes to the base, and apply later reads it as env.
        /// </summary>
        public SequenceClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
                : base(env) {
            this.closureid = cid;
        }
        /// <summary>
        /// Runs the selected Bind method and, on a match, the matching Emit method under the
        /// extended environment. exp is not evaluated; it only decides the result when binding
        /// fails. For closureid 0 and args (v), BindActiveCaptionColor binds ValueVariable to v,
        /// and the result is MappingFunction applied to (NetActiveCaptionColor).
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable newenv = null;
            // An id outside 0 to 3 matches no case and leaves newenv and result null, so the
            // fallback below is skipped and null is returned.
            switch (closureid) {
                case 3:
                    newenv = BindControlColor(args, env, globals);
                    if (newenv != KStream.theEmptyStream) {
                        // The head of the returned frame is cast to Frame and adjoined to the
                        // captured env, so the emitter's lookup runs in env extended by that
                        // frame.
                        result = EmitControlColor(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(newenv.getHead()))))), globals);
                    }
                    break;
                case 2:
                    newenv = BindAppWorkspaceColor(args, env, globals);
                    if (newenv != KStream.theEmptyStream) {
                        result = EmitAppWorkspaceColor(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(newenv.getHead()))))), globals);
                    }
                    break;
                case 1:
                    newenv = BindActiveCaptionTextColor(args, env, globals);
                    if (newenv != KStream.theEmptyStream) {
                        result = EmitActiveCaptionTextColor(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(newenv.getHead()))))), globals);
                    }
                    break;
                case 0:
                    newenv = BindActiveCaptionColor(args, env, globals);
                    if (newenv != KStream.theEmptyStream) {
                        result = EmitActiveCaptionColor(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(newenv.getHead()))))), globals);
                    }
                    break;
            }
            // Reached only when the Bind call returned theEmptyStream, that is, when args was not
            // a one-element list.
            if (newenv == KStream.theEmptyStream) {
                // If exp equals FailMarker, a failed match becomes the empty stream; a symbol exp
                // is passed back unchanged; any other exp raises OutOfTheLanguageException
                // carrying it.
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
        /// Builds a new instance with the same closureid over the given environment; passing null
        /// for globals changes nothing, since the constructor ignores it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new SequenceClosure(this.closureid, env, null);
        }
    }
}
