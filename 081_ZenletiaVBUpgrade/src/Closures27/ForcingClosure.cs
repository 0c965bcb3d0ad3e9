/*
 * Provides a closure atom whose behaviour is chosen by an integer id, and a type constructor that
 * matches one-argument forms and installs two such closures as methods.
 * SingleArgFormConstructor.match binds the sole argument to Symbols.m124448. A ForcingClosure with
 * id 1 later reads that binding, stores it under Symbols.z1124485, forces all its solutions and
 * then applies the closure bound to Symbols.m124486. Id 0 instead yields
 * FormPropertyAtoms.EmptyString. execbody installs both closures only while the environment is not
 * yet initialized.
 */
namespace Zenletia.VBUpgrade.Closures27 {
    [System.Serializable]
    public class ForcingClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {

        /// <summary>
        /// Selects what apply does: 1 forces and applies, 0 returns the default result, and any
        /// other value leaves result null, so apply returns null. getcopy carries it over
        /// unchanged.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// Relies on Symbols.m124448 already being bound, as SingleArgFormConstructor.match
        /// arranges. forceAllSolutions runs on whatever setVariable returns, and only then is the
        /// closure under Symbols.m124486 applied with no arguments and a null exp.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForceAndApply(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            env.setVariable(Symbols.z1124485, env.lookupVariable(Symbols.m124448)).forceAllSolutions();
            return env.lookupVariable(Symbols.m124486).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
        }
        /// <summary>
        /// Ignores both env and globals, so the extended environment that apply builds has no
        /// effect on the result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetDefaultResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return FormPropertyAtoms.EmptyString;
        }
        public ForcingClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            closureid = cid;
        }

        /// <summary>
        /// Only an empty argument list runs a closure body. Any arguments set aHead to the empty
        /// stream, and the result is then resolved from exp further down.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable aHead = null;
            if (closureid == 1) {
                if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                    aHead = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    // Runs against env extended with the head of the empty PairFrame, not against
                    // env itself.
                    result = ForceAndApply(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)aHead.getHead()), globals);
                } else {
                    aHead = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            } else {
                if (closureid == 0) {
                    if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                        aHead = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        result = GetDefaultResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)aHead.getHead()), globals);
                    } else {
                        aHead = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                }
            }
            // Fallback for when the arguments did not fit. If exp is Symbols.z1124441, the result
            // is the empty stream. Any other symbol atom is returned unchanged, for example
            // apply(nonEmptyArgs, someSymbol, g) returns someSymbol. Any other expression throws
            // OutOfTheLanguageException.
            if (aHead == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                if (exp == Symbols.z1124441) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
                        result = exp;
                    } else {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            // The copy keeps closureid, is bound to the given env and receives null globals.
            return new ForcingClosure(this.closureid, env, null);
        }
    }
    [System.Serializable]
    public class SingleArgFormConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {

        /// <summary>
        /// Binds functor to a fresh constructor. That constructor also binds itself under
        /// Symbols.z1125195, so one instance ends up under two names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable RegisterSingleArgForm(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.defineVariable(functor, new SingleArgFormConstructor(env, globals));
        }
        /// <summary>
        /// The IsInitialized guard stops the two methods from being defined again when the body
        /// runs for an environment that is already set up.
        /// </summary>
        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!env.IsInitialized()) {
                env.defineMethod(Symbols.z1124479, new ForcingClosure(0, env, globals));
                env.defineMethod(Symbols.z1124483, new ForcingClosure(1, env, globals));
            }
        }
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame aFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Accepts exactly one argument. For (x), the frame binds Symbols.m124448 to x, which
            // ForcingClosure.ForceAndApply later reads. For () or (x y), the result is the empty
            // stream, meaning no match.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                aFrame = aFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m124448, exp.car));
                return aFrame;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Besides setting the inherited fields, construction registers this instance in e under
        /// its own type symbol.
        /// </summary>
        public SingleArgFormConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(Symbols.m124488) {
            env = e;
            globals = g;
            type = Symbols.z1125195;
            e.defineVariable(Symbols.z1125195, this);
        }
    }
}
