/*
 * Compiled rule bodies and pattern clauses that evaluate by looking callables up in the
 * environment and applying them to argument lists built with crossCons. Each clause takes an
 * expression and a frame and returns either that frame extended with bindings or the shared empty
 * stream, and callers test the result by reference against theEmptyStream to decide whether to try
 * the next clause. Two dispatchers, m68158 and z168143, compute a subject and try three clauses in
 * fixed order. The matching frame is adjoined to the environment before the body runs, and
 * OutOfTheLanguageException is thrown when no clause fits. m68128 instead runs a segment clause
 * through flatmap and falls back to an empty frame. Several bodies assign a variable and call
 * forceAllSolutions on it so that later lookups read a fully computed value.
 */
namespace Zenletia.VBUpgrade.Closures21 {
    public partial class RuleClosure : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Argument clause for a one-element argument list. It binds that single element to
        /// Symbols.z168171 in cframe and returns the extended frame as the match result; any other
        /// shape yields the empty stream.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable m68172(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Matches only a non-nil list whose cdr is nil, i.e. exactly one argument. For
            // example, (a) matches and binds a, while () and (a b) both fail.
            if (!(exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.z168171, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return cframe;
            }
            else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }
        /// <summary>
        /// Computes z168141 in two passes. The second pass feeds the first result back through the
        /// m68168 callable, so the two statements must stay in this order.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable m68156(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // forceAllSolutions makes the m68158 result fully evaluated before the next statement
            // reads z168141 back out of env.
            env.setVariable(Symbols.z168141, m68158(env, globals)).forceAllSolutions();
            // Overwrites z168141 with m68168 applied to the list (z167769 z168141). The result of
            // that assignment is returned as this body's value.
            return env.setVariable(Symbols.z168141, env.lookupVariable(Symbols.m68168).apply(
                env.lookupVariable(Symbols.z167769).crossCons(env.lookupVariable(Symbols.z168141).crossCons(
                    global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
                    )), null, globals));
        }
        /// <summary>
        /// Dispatcher that computes a subject and picks one of three cases. A nil subject returns
        /// nil. A nil-functor form whose only argument is nil also returns nil. A z168153 form with
        /// one argument binds that argument to m68162 and continues in z168165. Any other subject
        /// throws OutOfTheLanguageException.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable m68158(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Builds the matcher by applying m68144 to a one-element list. That element is the
            // z167823 operation on m67768, applied to the list (z167717).
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable matcher = env.lookupVariable(Symbols.m68144).apply(
                global::Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.z167823,
                    env.lookupVariable(Symbols.m67768)).apply(
                        env.lookupVariable(Symbols.z167717).crossCons(
                            global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(
                            global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
            // The zero-argument call list is the compound (nil . nil), created on first use and
            // stored in SexpConstants.CachedCompoundFour. From then on it is reused here and in
            // z168143 rather than allocated again.
            global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound noArgs;
            if (SexpConstants.CachedCompoundFour != null) noArgs = SexpConstants.CachedCompoundFour; else {
                noArgs = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                SexpConstants.CachedCompoundFour = noArgs;
            }
            // Only the first solution of the matcher is used as the subject; any further solutions
            // are ignored.
            global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp subject = matcher.apply(noArgs, null, globals).getHead();
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            bool noMatch;
            // The first clause is tried against a fresh PairFrame.nil. A reference comparison with
            // theEmptyStream tells whether it failed.
            noMatch = (match = z168159(subject, global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (!noMatch) {
                return global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
            else {
                // Tried only after the nil case fails. It matches a form whose functor is nil and
                // whose single argument is itself nil, and like the first case it returns nil
                // without running any body.
                noMatch = (match = z168161(subject, frame, env, globals)) == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!noMatch) {
                    return global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                }
                else {
                    // Last case: a z168153 form with exactly one argument. On success, match holds
                    // the frame that binds that argument to m68162.
                    noMatch = (match = m68164(subject, frame, env, globals)) == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (!noMatch) {
                        // The frame is adjoined before the call so that z168165 can look up m68162
                        // through env.
                        env = env.adjoin(((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(match.getHead())));
                        return z168165(env, globals);
                    }
                    else {
                        // Reached when none of the three clauses match the subject; no fallback
                        // value is produced.
                        throw new global::Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(SexpConstants.MatchCaseAtom);
                    }
                }
            }
        }
        /// <summary>
        /// Body run after the z168153 case matches, with m68162 bound in env. It first defines
        /// z167801 from m68096 applied to (z167717) and then chooses among three results using two
        /// FALSE tests.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable z168165(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(Symbols.z167801, env.lookupVariable(Symbols.m68096).apply(
                env.lookupVariable(Symbols.z167717).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)))).forceAllSolutions();
            // If z167785 on (z167693, z168095-of-z167801) is not FALSE, the result is z167677
            // applied to m68162. Otherwise, z168167 is applied to (m67996). If that is FALSE, the
            // result is m68166 on (z167769 m67996). If it is not FALSE, the result is z167681 on
            // the z167677 results for m68162 and m67996. Only the head of each test result is
            // compared with Globals.FALSE.
            return ((global::System.Object)env.lookupVariable(Symbols.z167785).apply(
                env.lookupVariable(Symbols.z167693).crossCons(global::Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.z168095,
                    env.lookupVariable(Symbols.z167801)).crossCons(
                    global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() == ((global::System.Object)global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) ? 
                env.lookupVariable(Symbols.z168167).apply(env.lookupVariable(Symbols.m67996).crossCons(
                    global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == ((global::System.Object)global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? 
                env.lookupVariable(Symbols.m68166).apply(env.lookupVariable(Symbols.z167769).crossCons(env.lookupVariable(Symbols.m67996).crossCons(
                    global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals) : 
                env.lookupVariable(Symbols.z167681).apply(env.lookupVariable(Symbols.z167677).apply(env.lookupVariable(Symbols.m68162).crossCons(
                    global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.z167677).apply(env.lookupVariable(Symbols.m67996).crossCons(
                    global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(
                    global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals) : 
                env.lookupVariable(Symbols.z167677).apply(env.lookupVariable(Symbols.m68162).crossCons(
                    global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        /// <summary>
        /// Clause for a z168153 form. It strips the functor and passes the argument list to
        /// z168163, which requires exactly one argument.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable m68164(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // wfeFunctorCheckExpression returns null when the head is not z168153. On success its
            // result is used as a compound whose cdr is the argument list.
            if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z168153)) != null) {
                return z168163(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }
        /// <summary>
        /// Binds the single argument to m68162 in cframe. Argument lists that are empty or have two
        /// or more elements fail with the empty stream.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable z168163(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m68162, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return cframe;
            }
            else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }
        /// <summary>
        /// Clause for a form whose functor is nil itself. The arguments are checked by m68160.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable z168161(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Here the functor passed to the check is Compound.nil rather than a symbol, so only a
            // form headed by nil passes.
            if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) != null) {
                return m68160(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }
        /// <summary>
        /// Accepts an argument list holding exactly one element that is nil, such as (()). It adds
        /// no bindings and returns cframe unchanged.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable m68160(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // All three conditions must hold for the match: the list is non-empty, it has no
            // second element, and its first element is nil. For example, (x) fails because its car
            // is not nil.
            if (!(exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.car != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return cframe;
            }
            else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }
        /// <summary>
        /// Matches only a nil subject. It returns cframe with no new bindings; anything else gives
        /// the empty stream.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable z168159(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(expr == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else return cframe;
        }
        /// <summary>
        /// Second dispatcher, with the same three-case shape as m68158. Its subject comes from
        /// m68144 applied to the result of z168145 on (m67848). The one-argument case binds m68150
        /// instead of m68162.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable z168143(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable matcher = env.lookupVariable(Symbols.m68144).apply(
                env.lookupVariable(Symbols.z168145).apply(env.lookupVariable(Symbols.m67848).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(
                    global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
            // The same cached (nil . nil) argument list as in m68158, shared through
            // SexpConstants.CachedCompoundFour.
            global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound noArgs;
            if (SexpConstants.CachedCompoundFour != null) noArgs = SexpConstants.CachedCompoundFour; else {
                noArgs = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                SexpConstants.CachedCompoundFour = noArgs;
            }
            global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp subject = matcher.apply(noArgs, null, globals).getHead();
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            bool noMatch;
            // Nil subject: returns nil immediately.
            noMatch = (match = z168147(subject, global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (!noMatch) {
                return global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
            else {
                // Nil-functor form with a single nil argument: also returns nil.
                noMatch = (match = z168149(subject, frame, env, globals)) == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!noMatch) {
                    return global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                }
                else {
                    // A z168153 form with one argument binds that argument to m68150. The frame is
                    // adjoined before the body below reads it.
                    noMatch = (match = m68152(subject, frame, env, globals)) == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (!noMatch) {
                        env = env.adjoin(((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(match.getHead())));
                        // Result is z167681 applied to two values: z167677 of the bound m68150,
                        // and z167677 of m68154 applied to (m67848).
                        return env.lookupVariable(Symbols.z167681).apply(env.lookupVariable(Symbols.z167677).apply(env.lookupVariable(Symbols.m68150).crossCons(
                            global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(
                            env.lookupVariable(Symbols.z167677).apply(env.lookupVariable(Symbols.m68154).apply(env.lookupVariable(Symbols.m67848).crossCons(
                                global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(
                                global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
                    }
                    else {
                        // No clause matched the subject; this raises the same exception as m68158.
                        throw new global::Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(SexpConstants.MatchCaseAtom);
                    }
                }
            }
        }
        /// <summary>
        /// Clause for a z168153 form. It delegates the argument list to z168151, which binds
        /// m68150.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable m68152(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z168153)) != null) {
                return z168151(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }
        /// <summary>
        /// Binds the single argument to m68150. As in z168163, argument lists of length zero or two
        /// or more fail.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable z168151(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.m68150, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return cframe;
            }
            else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }
        /// <summary>
        /// Nil-functor clause for z168143. It has the same test as z168161, with arguments checked
        /// by m68148.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable z168149(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) != null) {
                return m68148(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }
        /// <summary>
        /// Accepts only an argument list whose one element is nil, and returns cframe without new
        /// bindings.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable m68148(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.car != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return cframe;
            }
            else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }
        /// <summary>
        /// Matches a nil subject only, returning cframe unchanged.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable z168147(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(expr == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else return cframe;
        }
        /// <summary>
        /// Computes z168021 in a child environment and returns it when m67702 judges it FALSE.
        /// Otherwise it returns z167677 applied to m67996.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable z168139(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // A new Environment wrapping env is created before setVariable, so z168021 is assigned
            // in this body's own scope.
            env = new global::Zenletia.Kablok.Runtime.evaluator.environments.Environment(env);
            // z168021 is m67844 applied to (z167717 m67996). It is forced so that the two later
            // lookups both read the computed value.
            env.setVariable(Symbols.z168021, env.lookupVariable(Symbols.m67844).apply(env.lookupVariable(Symbols.z167717).crossCons(env.lookupVariable(Symbols.m67996).crossCons(
                global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
            // The test uses only the head of m67702's result. When that head is Globals.FALSE, the
            // value of z168021 itself is returned.
            return env.lookupVariable(Symbols.m67702).apply(env.lookupVariable(Symbols.z168021).crossCons(
                global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == ((global::System.Object)global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? 
                    env.lookupVariable(Symbols.z168021) : env.lookupVariable(Symbols.z167677).apply(env.lookupVariable(Symbols.m67996).crossCons(
                    global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        /// <summary>
        /// Matches the head of z167717 against the segment clause m68134, passing each resulting
        /// frame through a GenericInternalFunction. The last argument of the z168137 call then
        /// depends on whether any frame survives: with a match it is the result of calling m68138
        /// with no arguments, and without one it is z167769 again.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable m68128(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Only the first solution of z167717 is used as the subject.
            global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp subject = env.lookupVariable(Symbols.z167717).getHead();
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // flatmap maps each frame from m68134 through a GenericInternalFunction built on this
            // closure, with env and globals captured in its argument array. The outputs are
            // concatenated into one stream.
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(m68134(subject, frame, env, globals).flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new global::System.Object[] { env, globals }))));
            bool found;
            // Any non-empty result counts as found; only its first element is used below.
            found = (match = matches) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (found) {
                // The first surviving frame is adjoined so that m68138 and other lookups can see
                // its bindings.
                env = env.adjoin(((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(match.getHead())));
                // Applies the z168137 operation on m68042 to the list (z167769, m68138()), where
                // m68138 is called with an empty argument list.
                return global::Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.z168137,
                    env.lookupVariable(Symbols.m68042)).apply(
                        env.lookupVariable(Symbols.z167769).crossCons(env.lookupVariable(Symbols.m68138).apply(
                            global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(
                            global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            }
            else {
                // The no-match path adjoins PairFrame.nil's head, adding no bindings. It then
                // makes the same call with z167769 passed twice.
                match = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                env = env.adjoin(((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(match.getHead())));
                return global::Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.z168137,
                    env.lookupVariable(Symbols.m68042)).apply(
                        env.lookupVariable(Symbols.z167769).crossCons(env.lookupVariable(Symbols.z167769).crossCons(
                        global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            }
            
        }
        /// <summary>
        /// Converts the result of m67702 into a strict boolean by flipping it twice. The test
        /// argument is z167777 applied to (z167701 m68132).
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable z168133(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable falseValue, inner;
            // If m67702's head is not FALSE, inner becomes FALSE; otherwise inner becomes TRUE.
            if (env.lookupVariable(Symbols.m67702).apply(env.lookupVariable(Symbols.z167777).apply(env.lookupVariable(Symbols.z167701).crossCons(env.lookupVariable(Symbols.m68132).crossCons(
                global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(
                global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != ((global::System.Object)global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                falseValue = global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                inner = falseValue;
            }
            else inner = global::Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
            // Second flip: a non-FALSE inner gives FALSE, and a FALSE inner gives TRUE. For
            // example, a non-FALSE test yields inner FALSE and then result TRUE, while a FALSE
            // test yields inner TRUE and then result FALSE.
            if (inner.getHead() != ((global::System.Object)global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                falseValue = global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                result = falseValue;
            }
            else result = global::Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            // The result is always exactly Globals.TRUE or Globals.FALSE, whatever non-FALSE value
            // m67702 produced.
            return result;
        }
        /// <summary>
        /// Pattern entry used by m68128; it delegates directly to z168131.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable m68134(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return z168131(exp, cframe, env, globals);
        }
        /// <summary>
        /// Clause for a z168125 form. On a functor match, its whole argument list is passed on to
        /// be bound as a segment.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable z168131(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z168125)) != null) {
                return m68130(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }
        /// <summary>
        /// Passes the argument list twice, as both exp and iseg, to z168129.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable m68130(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return z168129(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Never fails once reached: it returns cframe with z167623 bound. Because of this, m68134
        /// yields the empty stream only when the z168125 functor check fails.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable z168129(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The binding wraps the full argument list from exp in a SegmentAtom ending at nil, so
            // z167623 covers every argument. For example, (a b c) binds all three.
            return cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.z167623, new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
    }
}
