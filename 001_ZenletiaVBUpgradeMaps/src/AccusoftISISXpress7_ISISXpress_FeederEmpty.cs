/*
 * Rewrites one form of the FeederEmpty event by pattern matching inside the Kablok runtime. apply
 * binds the incoming arguments to a pattern, and m928 takes the head of the bound value and tries
 * two matchers in order, m930 and then m938. Each matcher checks the expression's functor and
 * requires that nothing follows it. On success it yields the unchanged empty frame, and on failure
 * the empty stream. The first matcher that succeeds picks which nested result is built through the
 * callable bound to xxxx.m932, and if neither matches, Compound.nil is returned.
 */
namespace Zenletia.VBUpgrade.Maps {
    [System.Serializable]
    public class AccusoftISISXpress7_ISISXpress_FeederEmpty : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// The environment goes to ClosureAtom and is read back as this.env, so it is the base onto
        /// which apply binds xxxx.m926.
        /// </summary>
        public AccusoftISISXpress7_ISISXpress_FeederEmpty(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : 
                base(env) {
        }
        /// <summary>
        /// The exp parameter is not read here; only args and globals reach the match, and the
        /// result is whatever m928 returns.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Environment env;
            // Binds args against the pattern xxxx.m926 on top of the captured environment; m928
            // later looks xxxx.m926 up in this extended environment.
            env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(xxxx.m926, args, this.env);
            return this.m928(env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m928(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Only the head of the bound value is examined, so any further elements of it play no
            // part in choosing a branch.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(xxxx.m926).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable kframe;
            // Both matchers start from an empty frame, and neither adds bindings, so a successful
            // match yields this same empty frame.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Order matters: m930 is tried first, so an expression that satisfies it never reaches
            // m938. The assignment inside the condition keeps the match result for the adjoin
            // below.
            if ((kframe = this.m930(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                // The matched frame is adjoined before any lookup, so the callable at xxxx.m932 is
                // resolved in the extended environment.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) kframe.getHead());
                // The result is built from the innermost calls outward, and every inner call
                // passes null as exp along with the same globals. Its first element is quoted
                // xxxx.z1933, followed by the event name, the event-args type name, the handler
                // type name and a nested part. That nested part holds two entries: "PageNumber"
                // with a value from xxxx.z1935, and "StopScan" with a value from xxxx.m936. Each
                // entry is tied to a two-name reference that starts with "eventArgs".
                return env.lookupVariable(xxxx.m932).apply(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(xxxx.z1933).crossCons(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FeederEmpty")).crossCons(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Accusoft.ISISXpressSdk.FeederEmptyEventArgs")).crossCons(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Accusoft.ISISXpressSdk.IsisXpress.FeederEmptyEventHandler")).crossCons(env.lookupVariable(xxxx.m932).apply(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(xxxx.m934).crossCons(env.lookupVariable(xxxx.m932).apply(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(xxxx.m424).crossCons(env.lookupVariable(xxxx.m932).apply(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(xxxx.m908).crossCons(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PageNumber")).crossCons(env.lookupVariable(xxxx.m932).apply(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(xxxx.z1935).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(xxxx.m932).apply(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(xxxx.m450).crossCons(env.lookupVariable(xxxx.m932).apply(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(xxxx.m452).crossCons(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("eventArgs")).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(xxxx.m932).apply(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(xxxx.m452).crossCons(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PageNumber")).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossCons(env.lookupVariable(xxxx.m932).apply(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(xxxx.m908).crossCons(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StopScan")).crossCons(env.lookupVariable(xxxx.m932).apply(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(xxxx.m936).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(xxxx.m932).apply(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(xxxx.m450).crossCons(env.lookupVariable(xxxx.m932).apply(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(xxxx.m452).crossCons(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("eventArgs")).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(xxxx.m932).apply(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(xxxx.m452).crossCons(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StopScan")).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals);
            } else if ((kframe = this.m938(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) kframe.getHead());
                // Builds a shorter result: quoted xxxx.m940 with "FeederEmpty" and a nested call.
                // That call pairs the event-args type name with an xxxx.m424 list of the two
                // member names. It has no handler type name and no eventArgs references.
                return env.lookupVariable(xxxx.m932).apply(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(xxxx.m940).crossCons(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FeederEmpty")).crossCons(env.lookupVariable(xxxx.m932).apply(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(xxxx.z1941).crossCons(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Accusoft.ISISXpressSdk.FeederEmptyEventArgs")).crossCons(env.lookupVariable(xxxx.m932).apply(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(xxxx.m424).crossCons(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PageNumber")).crossCons(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.QuotedAtom(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StopScan")).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
            } else {
                kframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                // No pattern matched, so the empty compound is returned as the result rather than
                // raising an error.
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
        }
        /// <summary>
        /// Matcher for the second branch: it passes only when exp has functor xxxx.z1939, and it
        /// hands the argument check to z1937.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m938(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // A null from wfeFunctorCheckExpression counts as a failed match; a non-null result is
            // reassigned to exp and cast to Compound so its cdr can be read.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z1939)) != null) {
                return this.z1937(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Accepts only an empty argument list. For the bare functor the frame passes through
        /// unchanged, while a tail with even one argument gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1937(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matcher for the first branch, with the same shape as m938 but checking functor
        /// xxxx.z1931 and passing the tail to z1929.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m930(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z1931)) != null) {
                return this.z1929(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same rule as z1937: a nil tail returns cframe, and any other tail fails with the empty
        /// stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z1929(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
    }
}
