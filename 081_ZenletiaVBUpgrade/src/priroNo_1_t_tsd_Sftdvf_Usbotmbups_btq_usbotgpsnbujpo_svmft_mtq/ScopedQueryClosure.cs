/*
 * Two closure atom types for the Kablok evaluator. Each one, when applied, uses its closureid to
 * pick one of four fixed query routines. apply first asks the matching BuildFrame method to turn
 * the argument list into a frame that binds XSymbol, and only a list of exactly one element gets a
 * frame; anything else yields the empty-stream object. When a frame comes back, it is adjoined to
 * the closure's captured environment and the matching RunStep method runs there: it forces a
 * logging call through the EwiLog value, then applies the IdKeyword value to a cached one-element
 * list holding that routine's query constant. When no frame comes back, apply falls back on its
 * exp argument, and the Alt class repeats the same shape with the Alt constants from
 * SerializableMarker.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq {
    /// <summary>
    /// The Serializable attribute lets serializers that honour it write the instance's fields,
    /// closureid among them; the captured environment is held by the ClosureAtom base.
    /// </summary>
    [System.Serializable()]
    public class ScopedQueryClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Reads only the argument list exp, never env or globals, and yields either a Frame or
        /// KStream.theEmptyStream. Both come back typed as Flowable, so apply tells them apart by
        /// reference comparison with the empty-stream object.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildFrame3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Starts from the shared empty PairFrame.nil; the value returned by addBinding is the
            // one kept and returned.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The double negation reduces to: exp is not Compound.nil and exp.cdr is Compound.nil,
            // which means exactly one argument. Example: (a) passes, () fails on the first test,
            // and (a b) fails because its cdr is (b). Both tests are reference comparisons with
            // the nil object.
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                // Binds XSymbol to the single argument exp.car, cast to Flowable.
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            } else {
                // Zero arguments or two or more give the empty-stream object, which apply resolves
                // through its fallback on exp.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Runs in the environment apply built, which is the captured env with the new frame
        /// adjoined. It works in two steps in a fixed order: first a logging call whose result is
        /// forced and dropped, then the call whose stream becomes the closure's result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunStep3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Builds a three-element argument list by chaining crossCons down to Compound.nil: the
            // value bound to UndeclaredConstantLog, then QueryConstant3, then LogContext. It
            // applies the EwiLog value to that list with a null exp. forceAllSolutions is called
            // on the returned Flowable before the next statement, which keeps the logging work
            // ahead of the query step; its return value is not kept.
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SerializableMarker.QueryConstant3).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SerializableMarker.LogContext).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
            // QueryConstantList3 is a static cache on SerializableMarker. On first use it is null,
            // so a one-element Compound holding QueryConstant3 is built, stored and passed; later
            // calls reuse that same list. The IdKeyword value found in env is cast to Flowable and
            // applied to the list with a null exp, and its stream is the method's result.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.IdKeyword)).apply(((object)SerializableMarker.QueryConstantList3 == null ? SerializableMarker.QueryConstantList3 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SerializableMarker.QueryConstant3, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) : SerializableMarker.QueryConstantList3), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            return result;
        }
        /// <summary>
        /// Its body is identical to BuildFrame3. A change to the argument rule has to be made in
        /// all four builders here and in the four Alt builders to keep every closureid consistent.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildFrame2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // True only for a list of exactly one element, for example (x).
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same two-step pattern as RunStep3, but with QueryConstant2 in both the log list and the
        /// query list, so the log entry and the query name the same constant.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunStep2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The log list here is (UndeclaredConstantLog value, QueryConstant2, LogContext); only
            // the middle element differs between the RunStep methods.
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SerializableMarker.QueryConstant2).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SerializableMarker.LogContext).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
            // Uses its own cache field, QueryConstantList2. If two steps shared one cache, a later
            // step would be handed the other step's constant.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.IdKeyword)).apply(((object)SerializableMarker.QueryConstantList2 == null ? SerializableMarker.QueryConstantList2 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SerializableMarker.QueryConstant2, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) : SerializableMarker.QueryConstantList2), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            return result;
        }
        /// <summary>
        /// Builder for closureid 1. Like the others it never reads env or globals, so its outcome
        /// depends only on the shape of exp.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildFrame1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Example: args (42) gives a frame binding XSymbol to 42, while args () gives the
            // empty stream.
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Query routine for closureid 1, built around QueryConstant1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunStep1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // EwiLog and UndeclaredConstantLog are looked up in the env passed in, on each call,
            // rather than once when the closure is created.
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SerializableMarker.QueryConstant1).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SerializableMarker.LogContext).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
            // The first call builds and stores QueryConstantList1; every later call passes that
            // same Compound instance.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.IdKeyword)).apply(((object)SerializableMarker.QueryConstantList1 == null ? SerializableMarker.QueryConstantList1 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SerializableMarker.QueryConstant1, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) : SerializableMarker.QueryConstantList1), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            return result;
        }
        /// <summary>
        /// Builder for closureid 0, which is also the initial value of the closureid field.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildFrame0(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Query routine for closureid 0, using QueryConstant0 for the log list and the cached
        /// one-element QueryConstantList0 for the query.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunStep0(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SerializableMarker.QueryConstant0).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SerializableMarker.LogContext).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.IdKeyword)).apply(((object)SerializableMarker.QueryConstantList0 == null ? SerializableMarker.QueryConstantList0 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SerializableMarker.QueryConstant0, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) : SerializableMarker.QueryConstantList0), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            return result;
        }
        /// <summary>
        /// Selects which BuildFrame and RunStep pair apply uses; the values 0 to 3 each match a
        /// case. The field is public and writable, so changing it after construction changes what
        /// later apply calls do. getcopy carries it over to the copy.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Only cid and env are kept. env goes to the ClosureAtom base and becomes the env that
        /// apply adjoins frames onto; globals is accepted but not stored.
        /// </summary>
        public ScopedQueryClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env) {
            closureid = cid;
        }
        /// <summary>
        /// The evaluator calls this with the argument list args; exp is only consulted when args
        /// does not have exactly one element. Example with closureid 2 and args (v): BuildFrame2
        /// returns a frame binding XSymbol to v, the frame is adjoined to the captured env,
        /// RunStep2 logs and then queries, and its stream is returned. With args (v w) the frame
        /// step fails and the outcome depends on exp.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Both variables start null, because a closureid outside 0 to 3 matches no case and
            // nothing assigns them.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable new_env = null;
            // There is no default case, so an unmatched closureid leaves new_env and result at
            // null.
            switch (this.closureid) {
                case 3: 
                    new_env = this.BuildFrame3(args, env, globals);
                    if ((object)new_env != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        // getHead of the returned value is cast back to Frame and adjoined to the
                        // captured env, which gives the environment RunStep3 runs in.
                        result = this.RunStep3(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)new_env.getHead())), globals);
                    }
                    break;
                case 2: 
                    new_env = this.BuildFrame2(args, env, globals);
                    if ((object)new_env != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        // This line is only reached when BuildFrame2 produced a frame; the
                        // empty-stream object is never passed on to RunStep2.
                        result = this.RunStep2(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)new_env.getHead())), globals);
                    }
                    break;
                case 1: 
                    new_env = this.BuildFrame1(args, env, globals);
                    if ((object)new_env != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        result = this.RunStep1(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)new_env.getHead())), globals);
                    }
                    break;
                case 0: 
                    new_env = this.BuildFrame0(args, env, globals);
                    if ((object)new_env != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        // Same adjoin-then-run step for closureid 0, run against the env the
                        // closure captured when it was built or copied.
                        result = this.RunStep0(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)new_env.getHead())), globals);
                    }
                    break;
            }
            // Fallback for a failed frame build, reached after the switch. It tests identity with
            // the same empty-stream object the builders return.
            if ((object)new_env == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                // exp is compared by reference with the CallXOperatorSymbol object. A match makes
                // the call return the empty stream instead of throwing.
                if ((object)exp == (object)SymbolCatalog.CallXOperatorSymbol) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else if ((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
                    // Any other symbol atom is returned as the result itself.
                    result = exp;
                } else {
                    // Any exp that is neither the CallXOperatorSymbol object nor a SymbolAtom ends
                    // the call with an OutOfTheLanguageException that carries exp.
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            // Holds one of three things: the RunStep stream, the fallback value, or null when no
            // case matched.
            return result;
        }
        /// <summary>
        /// Makes a new closure over a different environment with the same closureid, so the copy
        /// runs the same routine. globals is passed as null, which the constructor ignores anyway.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new ScopedQueryClosure(this.closureid, env, null);
        }
    }
    /// <summary>
    /// Same dispatch and fallback as ScopedQueryClosure. The only difference is that its RunStep
    /// methods use the AltQueryConstant values and the AltQueryConstantList caches from
    /// SerializableMarker.
    /// </summary>
    [System.Serializable()]
    public class ScopedQueryClosureAlt : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Builder for closureid 3 of the Alt class. It uses the same exactly-one-argument rule and
        /// XSymbol binding as the other builders.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AltBuildFrame3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Passes only when exp is a single-element list; for example (p) passes, while (p q)
            // and () fall through to the empty stream.
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Alt query routine for closureid 3: it logs with AltQueryConstant3, then applies
        /// IdKeyword to the one-element AltQueryConstantList3.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AltRunStep3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // LogContext is the same shared value the other class passes, so log entries from both
            // classes carry the same context element.
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SerializableMarker.AltQueryConstant3).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SerializableMarker.LogContext).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
            // The Alt caches are separate static fields from the non-Alt ones; each is built once,
            // on first use, and then reused.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.IdKeyword)).apply(((object)SerializableMarker.AltQueryConstantList3 == null ? SerializableMarker.AltQueryConstantList3 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SerializableMarker.AltQueryConstant3, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) : SerializableMarker.AltQueryConstantList3), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            return result;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AltBuildFrame2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Alt routine for closureid 2, using AltQueryConstant2 in both the log list and the query
        /// list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AltRunStep2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SerializableMarker.AltQueryConstant2).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SerializableMarker.LogContext).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.IdKeyword)).apply(((object)SerializableMarker.AltQueryConstantList2 == null ? SerializableMarker.AltQueryConstantList2 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SerializableMarker.AltQueryConstant2, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) : SerializableMarker.AltQueryConstantList2), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            return result;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AltBuildFrame1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Alt routine for closureid 1. As in the other routines, the log call's result is forced
        /// and discarded before the query call.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AltRunStep1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SerializableMarker.AltQueryConstant1).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SerializableMarker.LogContext).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.IdKeyword)).apply(((object)SerializableMarker.AltQueryConstantList1 == null ? SerializableMarker.AltQueryConstantList1 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SerializableMarker.AltQueryConstant1, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) : SerializableMarker.AltQueryConstantList1), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            return result;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AltBuildFrame0(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Alt routine for closureid 0, the initial closureid.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AltRunStep0(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SerializableMarker.AltQueryConstant0).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SerializableMarker.LogContext).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.IdKeyword)).apply(((object)SerializableMarker.AltQueryConstantList0 == null ? SerializableMarker.AltQueryConstantList0 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SerializableMarker.AltQueryConstant0, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) : SerializableMarker.AltQueryConstantList0), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            return result;
        }
        /// <summary>
        /// Chooses the Alt builder and routine pair. It has the same 0 to 3 range as the other
        /// class, and other ids lead to the same null outcome.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// globals is ignored; env goes to the base and is the environment that apply extends with
        /// the new frame.
        /// </summary>
        public ScopedQueryClosureAlt(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env) {
            closureid = cid;
        }
        /// <summary>
        /// Dispatch mirrors ScopedQueryClosure.apply: build the frame from args, run the routine if
        /// that worked, and otherwise resolve through exp.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable new_env = null;
            switch (this.closureid) {
                case 3: 
                    new_env = this.AltBuildFrame3(args, env, globals);
                    if ((object)new_env != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        // Only reached when the builder returned a frame; that frame's head is
                        // adjoined to the captured env for AltRunStep3.
                        result = this.AltRunStep3(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)new_env.getHead())), globals);
                    }
                    break;
                case 2: 
                    new_env = this.AltBuildFrame2(args, env, globals);
                    if ((object)new_env != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        result = this.AltRunStep2(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)new_env.getHead())), globals);
                    }
                    break;
                case 1: 
                    new_env = this.AltBuildFrame1(args, env, globals);
                    if ((object)new_env != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        result = this.AltRunStep1(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)new_env.getHead())), globals);
                    }
                    break;
                case 0: 
                    new_env = this.AltBuildFrame0(args, env, globals);
                    if ((object)new_env != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        result = this.AltRunStep0(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)new_env.getHead())), globals);
                    }
                    break;
            }
            // Same fallback as the other class: CallXOperatorSymbol gives the empty stream, other
            // symbol atoms are returned as they are, and anything else throws.
            if ((object)new_env == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                if ((object)exp == (object)SymbolCatalog.CallXOperatorSymbol) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else if ((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
                    result = exp;
                } else {
                    // Thrown with exp for any exp that is neither CallXOperatorSymbol nor a
                    // SymbolAtom.
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            return result;
        }
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            // The copy keeps closureid and takes the new env; the null globals is ignored by the
            // constructor.
            return new ScopedQueryClosureAlt(this.closureid, env, null);
        }
    }
}
