/*
 * Implements a closure that stands for one of four steps, chosen by closureid. Each step applies
 * the closure bound to ConstructorKeyword to a one-element list that holds a type name. Steps 0, 2
 * and 3 use lists cached in static TypeNameAtoms fields. Step 1 asks the feature manager whether
 * TabControlExtensionFeature is on, and then takes its type name either from the helpers'
 * ClassRefStrSymbol closure or from TabControlName. apply runs a step only for a one-element
 * argument list, whose element is bound to XSymbol in a frame placed before the closure's
 * environment. Otherwise exp decides the result.
 */
namespace Zenletia.VBUpgrade.Closures10 {
    using System;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    
    /// <summary>
    /// Marked [Serializable]; apart from the base class, the only state it holds is closureid.
    /// </summary>
    [Serializable()]
    public class GuardedStepClosure : ClosureAtom {
        
        /// <summary>
        /// Passes only when exp has exactly one element. For (a), XSymbol is bound to a in a fresh
        /// frame. For () or (a b), the result is KStream.theEmptyStream, which apply treats as no
        /// match.
        /// </summary>
        public Flowable GuardedBindArgForStep3(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            if ((((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil)) == false)) {
                frame = frame.addBinding(new Binding(SymbolRegistry.XSymbol, ((Flowable)(exp.car))));
                return frame;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// ConstructorKeyword is resolved on every call from the adjoined environment. The list
        /// (SaveFileDialogName) is created once and shared through ReservedCompound14.
        /// </summary>
        public Flowable GuardedRunStep3(Environment env, Globals globals) {
            Flowable constructorClosure = env.lookupVariable(SymbolRegistry.ConstructorKeyword);
            if ((TypeNameAtoms.ReservedCompound14 == null)) {
                TypeNameAtoms.ReservedCompound14 = new Compound(((Sexp)(TypeNameAtoms.SaveFileDialogName)), ((Compound)(Compound.nil)));
            }
            return constructorClosure.apply(TypeNameAtoms.ReservedCompound14, null, globals);
        }
        
        public Flowable GuardedBindArgForStep2(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            if ((((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil)) == false)) {
                frame = frame.addBinding(new Binding(SymbolRegistry.XSymbol, ((Flowable)(exp.car))));
                return frame;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Steps 2 and 0 have the same shape as step 3, using OpenFileDialogName with
        /// ReservedCompound15 and Vb6UpdateModeName with ReservedCompound17.
        /// </summary>
        public Flowable GuardedRunStep2(Environment env, Globals globals) {
            Flowable constructorClosure = env.lookupVariable(SymbolRegistry.ConstructorKeyword);
            if ((TypeNameAtoms.ReservedCompound15 == null)) {
                TypeNameAtoms.ReservedCompound15 = new Compound(((Sexp)(TypeNameAtoms.OpenFileDialogName)), ((Compound)(Compound.nil)));
            }
            return constructorClosure.apply(TypeNameAtoms.ReservedCompound15, null, globals);
        }
        
        public Flowable GuardedBindArgForStep1(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            if ((((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil)) == false)) {
                frame = frame.addBinding(new Binding(SymbolRegistry.XSymbol, ((Flowable)(exp.car))));
                return frame;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable GuardedRunStep1(Environment env, Globals globals) {
            Flowable constructorClosure = env.lookupVariable(SymbolRegistry.ConstructorKeyword);
            Flowable tmpRes;
            // The feature query runs on every call. The closure that MUtils.the_sexecuting yields
            // for IsFeatureOnSymbol and the SwitchableFeatureManager value is applied to the
            // one-element list holding the feature value, and the head of the result is compared
            // with Globals.FALSE. Only that exact value selects the plain TabControlName; any
            // other head takes the extension branch.
            if (((MUtils.the_sexecuting(SymbolRegistry.IsFeatureOnSymbol, env.lookupVariable(SymbolRegistry.SwitchableFeatureManager)).apply(env.lookupVariable(SymbolRegistry.TabControlExtensionFeature).crossCons(((Flowable)(Compound.nil))), null, globals).getHead() == Globals.FALSE) 
                        == false)) {
                // The helper closure is obtained the same way from the HelpersSymbol value and
                // applied to the cached (TabControlExtensionName) list; its result becomes the
                // type name.
                Flowable helperClosure = MUtils.the_sexecuting(SymbolRegistry.ClassRefStrSymbol, env.lookupVariable(SymbolRegistry.HelpersSymbol));
                if ((TypeNameAtoms.ReservedCompound16 == null)) {
                    TypeNameAtoms.ReservedCompound16 = new Compound(((Sexp)(TypeNameAtoms.TabControlExtensionName)), ((Compound)(Compound.nil)));
                }
                tmpRes = helperClosure.apply(TypeNameAtoms.ReservedCompound16, null, globals);
            }
            else {
                // When the feature is off, the TabControlName atom is used directly and no helper
                // is called.
                tmpRes = TypeNameAtoms.TabControlName;
            }
            // Unlike the other steps, this one builds its one-element list anew on each call,
            // because tmpRes depends on the feature state at that moment.
            return constructorClosure.apply(tmpRes.crossCons(((Flowable)(Compound.nil))), null, globals);
        }
        
        public Flowable GuardedBindArgForStep0(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            if ((((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil)) == false)) {
                frame = frame.addBinding(new Binding(SymbolRegistry.XSymbol, ((Flowable)(exp.car))));
                return frame;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable GuardedRunStep0(Environment env, Globals globals) {
            Flowable constructorClosure = env.lookupVariable(SymbolRegistry.ConstructorKeyword);
            if ((TypeNameAtoms.ReservedCompound17 == null)) {
                TypeNameAtoms.ReservedCompound17 = new Compound(((Sexp)(TypeNameAtoms.Vb6UpdateModeName)), ((Compound)(Compound.nil)));
            }
            return constructorClosure.apply(TypeNameAtoms.ReservedCompound17, null, globals);
        }
        
        /// <summary>
        /// Selects the step that apply runs; only the values 0 to 3 have a case.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// Only cid and env are kept; globals is not stored.
        /// </summary>
        public GuardedStepClosure(int cid, Environment env, Globals globals) : 
                base(env) {
            this.closureid = cid;
        }
        
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable finalRes = null;
            Flowable tmpArgsClo = null;
            // An id outside 0 to 3 matches no case, so tmpArgsClo and finalRes both stay null and
            // apply returns null.
            switch (this.closureid) {
                case 3:
                    tmpArgsClo = this.GuardedBindArgForStep3(args, this.env, globals);
                    // The frame comes back through getHead and is cast to Frame before adjoin
                    // places it ahead of this.env for the step.
                    if ((tmpArgsClo != KStream.theEmptyStream)) {
                        finalRes = this.GuardedRunStep3(this.env.adjoin(((Frame)(tmpArgsClo.getHead()))), globals);
                    }
                    break;
                case 2:
                    tmpArgsClo = this.GuardedBindArgForStep2(args, this.env, globals);
                    if ((tmpArgsClo != KStream.theEmptyStream)) {
                        finalRes = this.GuardedRunStep2(this.env.adjoin(((Frame)(tmpArgsClo.getHead()))), globals);
                    }
                    break;
                case 1:
                    tmpArgsClo = this.GuardedBindArgForStep1(args, this.env, globals);
                    if ((tmpArgsClo != KStream.theEmptyStream)) {
                        finalRes = this.GuardedRunStep1(this.env.adjoin(((Frame)(tmpArgsClo.getHead()))), globals);
                    }
                    break;
                case 0:
                    tmpArgsClo = this.GuardedBindArgForStep0(args, this.env, globals);
                    if ((tmpArgsClo != KStream.theEmptyStream)) {
                        finalRes = this.GuardedRunStep0(this.env.adjoin(((Frame)(tmpArgsClo.getHead()))), globals);
                    }
                    break;
            }
            // This branch is reached only after a rejected argument list. CallXOperatorSymbol
            // yields the empty stream, and any other SymbolAtom is returned as it is.
            if ((tmpArgsClo == KStream.theEmptyStream)) {
                if ((exp == SymbolRegistry.CallXOperatorSymbol)) {
                    finalRes = KStream.theEmptyStream;
                }
                else {
                    if ((exp is SymbolAtom)) {
                        finalRes = exp;
                    }
                    else {
                        // Any exp that is not a SymbolAtom ends in OutOfTheLanguageException.
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return finalRes;
        }

        /// <summary>
        /// The copy keeps closureid and binds the given environment; globals is passed as null
        /// because the constructor ignores it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new GuardedStepClosure(closureid, env, null);
        }
    }
}
