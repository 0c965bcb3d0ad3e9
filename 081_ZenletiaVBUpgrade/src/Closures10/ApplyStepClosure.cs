/*
 * Implements a closure that stands for one of four fixed steps, chosen by closureid. Each step
 * passes a cached one-element type-name list to the closure that the environment binds to
 * ConstructorKeyword. apply accepts only an argument list of exactly one element. It binds that
 * element to XSymbol in a fresh frame, puts the frame in front of the closure's environment and
 * runs the chosen step. When the arguments do not fit, exp decides the result: an empty stream for
 * CallXOperatorSymbol, the symbol itself for any other SymbolAtom, and an exception otherwise.
 */
namespace Zenletia.VBUpgrade.Closures10 {
    using System;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    
    /// <summary>
    /// Marked [Serializable]; apart from the base class, the only state it holds is closureid.
    /// </summary>
    [Serializable()]
    public class ApplyStepClosure : ClosureAtom {
        
        /// <summary>
        /// The test is false only when exp is non-empty and its cdr is nil, so exactly one argument
        /// passes. For (a) it returns a frame binding XSymbol to a. For () or (a b) it returns
        /// KStream.theEmptyStream, which apply reads as a failed match.
        /// </summary>
        public Flowable BindArgForStep3(Compound exp, Environment env, Globals globals) {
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
        /// ConstructorKeyword is looked up in the adjoined environment on every call, so the
        /// closure bound to that name at call time receives the list.
        /// </summary>
        public Flowable RunStep3(Environment env, Globals globals) {
            Flowable constructorClosure = env.lookupVariable(SymbolRegistry.ConstructorKeyword);
            // The list (ToolStripSeparatorName) is built on first use and then reused by later
            // calls through the static ReservedCompound10.
            if ((TypeNameAtoms.ReservedCompound10 == null)) {
                TypeNameAtoms.ReservedCompound10 = new Compound(((Sexp)(TypeNameAtoms.ToolStripSeparatorName)), ((Compound)(Compound.nil)));
            }
            // The constructor's result becomes this step's result; exp is passed as null.
            return constructorClosure.apply(TypeNameAtoms.ReservedCompound10, null, globals);
        }
        
        public Flowable BindArgForStep2(Compound exp, Environment env, Globals globals) {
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
        /// Steps 2, 1 and 0 follow RunStep3 exactly, differing only in the type-name atom and in
        /// the ReservedCompound field that caches its list.
        /// </summary>
        public Flowable RunStep2(Environment env, Globals globals) {
            Flowable constructorClosure = env.lookupVariable(SymbolRegistry.ConstructorKeyword);
            if ((TypeNameAtoms.ReservedCompound11 == null)) {
                TypeNameAtoms.ReservedCompound11 = new Compound(((Sexp)(TypeNameAtoms.PrintDialogName)), ((Compound)(Compound.nil)));
            }
            return constructorClosure.apply(TypeNameAtoms.ReservedCompound11, null, globals);
        }
        
        public Flowable BindArgForStep1(Compound exp, Environment env, Globals globals) {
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
        
        public Flowable RunStep1(Environment env, Globals globals) {
            Flowable constructorClosure = env.lookupVariable(SymbolRegistry.ConstructorKeyword);
            if ((TypeNameAtoms.ReservedCompound12 == null)) {
                TypeNameAtoms.ReservedCompound12 = new Compound(((Sexp)(TypeNameAtoms.ColorDialogName)), ((Compound)(Compound.nil)));
            }
            return constructorClosure.apply(TypeNameAtoms.ReservedCompound12, null, globals);
        }
        
        public Flowable BindArgForStep0(Compound exp, Environment env, Globals globals) {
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
        
        public Flowable RunStep0(Environment env, Globals globals) {
            Flowable constructorClosure = env.lookupVariable(SymbolRegistry.ConstructorKeyword);
            if ((TypeNameAtoms.ReservedCompound13 == null)) {
                TypeNameAtoms.ReservedCompound13 = new Compound(((Sexp)(TypeNameAtoms.FontDialogName)), ((Compound)(Compound.nil)));
            }
            return constructorClosure.apply(TypeNameAtoms.ReservedCompound13, null, globals);
        }
        
        /// <summary>
        /// Selects the step that apply runs; only the values 0 to 3 have a case.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// Only cid and env are kept; globals is not stored.
        /// </summary>
        public ApplyStepClosure(int cid, Environment env, Globals globals) : 
                base(env) {
            this.closureid = cid;
        }
        
        /// <summary>
        /// Each case binds first and runs its step only when binding succeeded. The frame comes
        /// back through getHead and is cast to Frame before adjoin adds it to this.env.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable finalRes = null;
            Flowable tmpArgsClo = null;
            // An id outside 0 to 3 matches no case, so tmpArgsClo and finalRes both stay null and
            // apply returns null.
            switch (this.closureid) {
                case 3:
                    tmpArgsClo = this.BindArgForStep3(args, this.env, globals);
                    if ((tmpArgsClo != KStream.theEmptyStream)) {
                        finalRes = this.RunStep3(this.env.adjoin(((Frame)(tmpArgsClo.getHead()))), globals);
                    }
                    break;
                case 2:
                    tmpArgsClo = this.BindArgForStep2(args, this.env, globals);
                    if ((tmpArgsClo != KStream.theEmptyStream)) {
                        finalRes = this.RunStep2(this.env.adjoin(((Frame)(tmpArgsClo.getHead()))), globals);
                    }
                    break;
                case 1:
                    tmpArgsClo = this.BindArgForStep1(args, this.env, globals);
                    if ((tmpArgsClo != KStream.theEmptyStream)) {
                        finalRes = this.RunStep1(this.env.adjoin(((Frame)(tmpArgsClo.getHead()))), globals);
                    }
                    break;
                case 0:
                    tmpArgsClo = this.BindArgForStep0(args, this.env, globals);
                    if ((tmpArgsClo != KStream.theEmptyStream)) {
                        finalRes = this.RunStep0(this.env.adjoin(((Frame)(tmpArgsClo.getHead()))), globals);
                    }
                    break;
            }
            // This branch is reached only when the chosen step rejected args. For example, args (a
            // b) with exp equal to CallXOperatorSymbol yields the empty stream.
            if ((tmpArgsClo == KStream.theEmptyStream)) {
                if ((exp == SymbolRegistry.CallXOperatorSymbol)) {
                    finalRes = KStream.theEmptyStream;
                }
                else {
                    // Any other symbol is returned unchanged as the result.
                    if ((exp is SymbolAtom)) {
                        finalRes = exp;
                    }
                    else {
                        // Any exp that is not a SymbolAtom ends here.
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return finalRes;
        }

        /// <summary>
        /// The copy keeps closureid but takes the given environment; globals is passed as null
        /// because the constructor does not keep it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new ApplyStepClosure(closureid, env, null);
        }
    }
}
