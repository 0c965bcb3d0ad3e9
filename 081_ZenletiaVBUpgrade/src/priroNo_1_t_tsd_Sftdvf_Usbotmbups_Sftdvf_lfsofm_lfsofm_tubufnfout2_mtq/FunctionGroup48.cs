/*
 * Registers a statement-level type constructor that accepts two or three arguments. The
 * constructor binds the instance under RStatement, and execbody installs ConditionalClosure id 0
 * as ResTo in an uninitialized environment. match binds the first two elements to CommandLine and
 * WaitFlag. MatchSequence handles the remainder: with no third element it sets VarFlag to FALSE,
 * and with exactly one it binds Var and sets VarFlag to TRUE. Any shorter or longer list produces
 * no frame; for lists of four or more, both interleaved alternatives are the empty stream.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout2_mtq {
    using System;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    
    
    [Serializable()]
    public class FunctionGroup48 : TypeConstructor {
        
        /// <summary>
        /// Static method that defines this special form into the current environment
        /// </summary>
        public static Flowable Register(SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            // Register adds the functor binding; the RStatement binding is already made by the
            // constructor.
            return env.defineVariable(functor, new FunctionGroup48(env, globals));
        }
        
        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if ((env.IsInitialized() == false)) {
                // Only ResTo is defined, and only while env is not initialized.
                env.defineMethod(KablokSymbols.ResTo, new ConditionalClosure(0, env, globals));
            }
        }
        
        public override Flowable match(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            // Fewer than one element fails at once with the empty stream.
            bool tmpvar1 = (exp == Compound.nil);
            if ((tmpvar1 == false)) {
                cframe = cframe.addBinding(new Binding(KablokSymbols.CommandLine, exp.car));
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            // A second element is required as well; a one-element list returns the empty stream
            // here.
            tmpvar1 = (exp == Compound.nil);
            if ((tmpvar1 == false)) {
                cframe = cframe.addBinding(new Binding(KablokSymbols.WaitFlag, exp.car));
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            // exp now holds whatever follows the first two elements.
            return MatchSequence(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Method with the body of the special form
        /// </summary>
        public Flowable MatchSequence(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            Flowable tmpvar2;
            // Each BindTail call receives a pair of a flag and a list, and succeeds only when that
            // list is Compound.nil. This is how the code checks whether anything is left over.
            bool tmpvar3 = (Compound.nil != exp);
            if ((tmpvar3 == false)) {
                // Two-argument case: for (c w), the remainder is nil, so Compound(FALSE, nil)
                // passes and VarFlag is bound to FALSE.
                return BindTail(new Compound(Globals.FALSE, exp), cframe, env, globals);
            }
            else {
                tmpvar2 = BindFirst(exp.car, cframe, env, globals);
                tmpvar3 = (tmpvar2 != KStream.theEmptyStream);
                if (tmpvar3) {
                    // For (c w x), the first alternative pairs TRUE with the empty tail and binds
                    // Var to x and VarFlag to TRUE. The second pairs FALSE with (x) and fails, so
                    // there is one result. For (c w x y), both alternatives fail.
                    return BindTail(new Compound(Globals.TRUE, exp.cdr), ((Frame)(tmpvar2)), env, globals).interleave(BindTail(new Compound(Globals.FALSE, exp), cframe, env, globals));
                }
                else {
                    // Taken only if BindFirst yields the empty stream.
                    return BindTail(new Compound(Globals.FALSE, exp), cframe, env, globals);
                }
            }
        }
        
        public Flowable BindFirst(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(KablokSymbols.Var, exp));
            return cframe;
        }
        
        public Flowable BindTail(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            // The nil test comes first so that reading exp.cdr is never attempted on Compound.nil.
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil))) {
                cframe = cframe.addBinding(new Binding(KablokSymbols.VarFlag, exp.car));
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public FunctionGroup48(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Globals g) : 
                base(KablokSymbols.SystemRun) {
            this.env = e;
            this.globals = g;
            // The instance records RStatement as its type and binds itself in e under that name.
            this.type = KablokSymbols.RStatement;
            e.defineVariable(KablokSymbols.RStatement, this);
        }
    }
}
