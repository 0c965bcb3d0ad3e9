/*
 * Exposes object methods as closures that forward each call to a global function, passing the
 * receiver along. The two TypeConstructor subclasses bind themselves under a type symbol. Their
 * match binds a one-element argument list to PThis, and their execbody binds method symbols to
 * closure instances told apart by a small integer id. Each ClosureAtom subclass's apply switches
 * on that id, checks the shape of the argument list, and extends its captured environment with a
 * frame. A helper then looks up a function symbol and applies it to PThis plus any bound argument.
 * When the arguments don't fit, apply falls back to a shared rule based on the calling expression.
 */
namespace Zenletia.VBUpgrade.Closures3 {

    /// <summary>
    /// Closure behind the four methods that StreamTypeConstructor2.execbody defines with ids 0 to
    /// 3. Each id is a method that takes no arguments and hands the receiver to one function
    /// symbol.
    /// </summary>
    [System.Serializable]
    public class StreamOperator : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {

        /// <summary>
        /// Body for id 3, defined under IsInParam. Looks up CmethodParamInfoIsInParam through env
        /// and applies it with a null calling expression to a one-element list, built by consing
        /// the PThis value onto Compound.nil. The cast assumes the callee returns a Flowable.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CallOperator3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolCatalog.CmethodParamInfoIsInParam).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.PThis).crossCons(
                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals));
        }

        /// <summary>
        /// Body for id 2, defined under IsOptional. Uses the same one-argument forwarding as
        /// CallOperator3, but the target is CmethodParamInfoIsOptional.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CallOperator2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolCatalog.CmethodParamInfoIsOptional).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.PThis).crossCons(
                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals));
        }

        /// <summary>
        /// Body for id 1, defined under GetParamType. Forwards the PThis value alone to
        /// CmethodParamInfoGetParamType.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CallOperator1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolCatalog.CmethodParamInfoGetParamType).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.PThis).crossCons(
                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals));
        }

        /// <summary>
        /// Body for id 0, defined under KgetName. Forwards the PThis value alone to
        /// CmethodParamInfoKgetName. PThis must resolve through env, and the type constructor's
        /// match is where this code binds it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CallOperator0(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolCatalog.CmethodParamInfoKgetName).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.PThis).crossCons(
                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals));
        }

        /// <summary>
        /// Chooses the branch in apply. The values in use are 0 to 3; the constructor sets the
        /// value and getcopy carries it over.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// The constructor does not store globals. Only the id and the environment handed to the
        /// base class affect later calls.
        /// </summary>
        public StreamOperator(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env) {
            this.closureid = cid;
        }

        /// <summary>
        /// Runs method closureid. args is the evaluated argument list; exp is the calling
        /// expression and matters only when the arguments don't fit. Every id in this class takes
        /// no arguments, so only args that is reference-equal to Compound.nil gets through. The
        /// body then runs in the captured env, extended by the frame taken from PairFrame.nil.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // passed records how argument matching went: the empty frame on success,
            // theEmptyStream on a mismatch. It stays null for an id outside 0 to 3, in which case
            // apply skips the fallback and returns null.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable passed = null;
            switch (closureid) {
                case 3:
                    // Example: an empty argument list runs CallOperator3. A one-element list sets
                    // passed to theEmptyStream, leaves result null and skips the call.
                    if ((object)args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                        passed = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        // env here is the closure's own captured environment, set through
                        // base(env); it is not a parameter of apply. adjoin extends it with a
                        // frame before the helper does its lookups.
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)CallOperator3(env.adjoin((
                                        (Zenletia.Kablok.Runtime.evaluator.environments.Frame)passed.getHead())), globals);
                    }
                    else
                        passed = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                // Cases 2, 1 and 0 repeat case 3 with their own helpers. Keep this id-to-helper
                // pairing in step with the method symbols that StreamTypeConstructor2.execbody
                // binds to each id.
                case 2:
                    if ((object)args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                        passed = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)CallOperator2(env.adjoin((
                                        (Zenletia.Kablok.Runtime.evaluator.environments.Frame)passed.getHead())), globals);
                    }
                    else
                        passed = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 1:
                    if ((object)args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                        passed = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)CallOperator1(env.adjoin((
                                        (Zenletia.Kablok.Runtime.evaluator.environments.Frame)passed.getHead())), globals);
                    }
                    else
                        passed = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
                case 0:
                    if ((object)args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                        passed = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)CallOperator0(env.adjoin((
                                        (Zenletia.Kablok.Runtime.evaluator.environments.Frame)passed.getHead())), globals);
                    }
                    else
                        passed = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
            }
            // Mismatch fallback. A CallXOperator calling expression turns the failure into
            // theEmptyStream. Any other symbol is returned unchanged as the result. Every other
            // expression, null included, raises OutOfTheLanguageException carrying exp.
            if ((object)passed == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                if ((object)exp == SymbolCatalog.CallXOperator) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    result = exp;
                else
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
            }
            // On a match, this is whatever the helper returned. After a mismatch it is
            // theEmptyStream or the calling symbol.
            return result;
        }

        /// <summary>
        /// Builds a closure with the same method id over another environment. The null globals
        /// changes nothing, because the constructor ignores that argument.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new Zenletia.VBUpgrade.Closures3.StreamOperator(this.closureid, env, globals: null);
        }
    }

    /// <summary>
    /// Type constructor for CmethodParamInfo. Its instance is bound under that symbol, its match
    /// unwraps a single receiver, and its execbody installs ten method closures.
    /// </summary>
    [System.Serializable]
    public class StreamTypeConstructor2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {

        /// <summary>
        /// The new constructor already binds itself under CmethodParamInfo while it is being built;
        /// this call also binds it under functor. It returns what defineVariable returns, cast to
        /// Flowable.
        /// </summary>
        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineOnEnvironment(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.defineVariable(functor, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.VBUpgrade.Closures3.StreamTypeConstructor2(env, globals)));
        }

        /// <summary>
        /// Installs the method table only while env reports that it isn't initialized; once it
        /// does, a later call adds nothing. StreamOperator ids 0 to 3 go to KgetName, GetParamType,
        /// IsOptional and IsInParam, in the same order as CallOperator0 to CallOperator3.
        /// </summary>
        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!env.IsInitialized()) {
                env.defineMethod(SymbolCatalog.KgetName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.VBUpgrade.Closures3.StreamOperator(0, env, globals));
                env.defineMethod(SymbolCatalog.GetParamType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.VBUpgrade.Closures3.StreamOperator(1, env, globals));
                env.defineMethod(SymbolCatalog.IsOptional, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.VBUpgrade.Closures3.StreamOperator(2, env, globals));
                env.defineMethod(SymbolCatalog.IsInParam, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.VBUpgrade.Closures3.StreamOperator(3, env, globals));
                // Ids start again at 0 for each closure class, so an id means something only
                // together with its class. The last six entries are DispatchClosure ids 0 to 3 and
                // NullaryClosure ids 0 and 1.
                env.defineMethod(SymbolCatalog.IsOutParam, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.VBUpgrade.Closures3.DispatchClosure(0, env, globals));
                env.defineMethod(SymbolCatalog.IsPtrParam, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.VBUpgrade.Closures3.DispatchClosure(1, env, globals));
                env.defineMethod(SymbolCatalog.HasDefaultValue, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.VBUpgrade.Closures3.DispatchClosure(2, env, globals));
                env.defineMethod(SymbolCatalog.KgetDefaultValue, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.VBUpgrade.Closures3.DispatchClosure(3, env, globals));
                env.defineMethod(SymbolCatalog.IsByRef, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.VBUpgrade.Closures3.NullaryClosure(0, env, globals));
                env.defineMethod(SymbolCatalog.IsParamArray, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.VBUpgrade.Closures3.NullaryClosure(1, env, globals));
            }
        }

        /// <summary>
        /// Accepts exactly one element. For exp = (r) it returns a frame binding PThis to r. Both
        /// nil and a longer list such as (r s) give theEmptyStream. The nil test comes first so
        /// exp.cdr is never read on nil.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((object)exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                bindings = bindings.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.PThis, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return bindings;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Hands the cast symbol to the base class and sets the inherited env, globals and type
        /// fields. It then binds itself in e, so the object can be reached under CmethodParamInfo
        /// as soon as it exists.
        /// </summary>
        public StreamTypeConstructor2(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : 
                base(SymbolCatalog.CastToCmethodParamInfo) {
            this.env = e;
            this.globals = g;
            this.type = SymbolCatalog.CmethodParamInfo;
            e.defineVariable(SymbolCatalog.CmethodParamInfo, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)this);
        }
    }

    /// <summary>
    /// Closure for the four CvardefsInfo methods. Unlike the other operators here, ids 1 and 2 each
    /// take one argument, which goes into a frame before the target is called.
    /// </summary>
    [System.Serializable]
    public class PairOperator : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {

        /// <summary>
        /// Body for id 3, defined under GetTypeInfo. Forwards the PThis value alone to
        /// CvardefsInfoGetTypeInfo.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CallOperator3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolCatalog.CvardefsInfoGetTypeInfo).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.PThis).crossCons(
                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals));
        }

        /// <summary>
        /// Argument matcher for id 2, defined under FindVar. A one-element list (n) gives a frame
        /// binding StrVarName to n. Nil or a longer list gives theEmptyStream, which apply treats
        /// as a mismatch.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((object)exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                bindings = bindings.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.StrVarName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return bindings;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Body for id 2. Builds the two-element list (receiver, name) from PThis and the
        /// StrVarName value, then applies CvardefsInfoFindVar to it. Both lookups go through env,
        /// so env must be the one adjoined with the frame from BindArgument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueFromPair(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolCatalog.CvardefsInfoFindVar).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.PThis).crossCons(
                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.StrVarName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
        }

        /// <summary>
        /// Argument matcher for id 1, defined under GetVar. Same one-element rule as BindArgument,
        /// but it binds IIndex instead of StrVarName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((object)exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                bindings = bindings.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.IIndex, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return bindings;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Body for id 1. Applies CvardefsInfoGetVar to the list (receiver, index), taking the
        /// index from IIndex. Example: args (k) makes BindHead bind IIndex to k, so the callee
        /// receives PThis followed by k.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueFromHead(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolCatalog.CvardefsInfoGetVar).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.PThis).crossCons(
                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.IIndex).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
        }

        /// <summary>
        /// Body for id 0, defined under GetNumVars. Forwards the PThis value alone to
        /// CvardefsInfoGetNumVars.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CallOperator0(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolCatalog.CvardefsInfoGetNumVars).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.PThis).crossCons(
                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals));
        }

        /// <summary>
        /// Chooses the branch in apply: 0 and 3 take no arguments, 1 and 2 take one. The
        /// constructor sets it and getcopy copies it.
        /// </summary>
        public int closureid = 0;

        public PairOperator(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env) {
            this.closureid = cid;
        }

        /// <summary>
        /// Dispatches and falls back like StreamOperator.apply, but ids 1 and 2 leave the argument
        /// check to BindHead and BindArgument. head holds theEmptyStream on a mismatch and the
        /// match result otherwise. An unknown id leaves head null, and null is returned.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable head = null;
            switch (closureid) {
                case 3:
                    // Ids 3 and 0 need args to be exactly Compound.nil. Any argument sends them to
                    // the fallback.
                    if ((object)args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                        head = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)CallOperator3(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                                        (head.getHead())), globals);
                    }
                    else {
                        head = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                case 2:
                    // Exactly one argument must be present. With none, or with two, head becomes
                    // theEmptyStream and the fallback below decides the result.
                    head = BindArgument(args, env, globals);
                    if ((object)head != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        // ContinueFromPair reads StrVarName, so it depends on the frame adjoined
                        // here, which comes from head through getHead, carrying that binding.
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)ContinueFromPair(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                                        (head.getHead())), globals);
                    }
                    break;
                case 1:
                    // Same one-argument rule as case 2, but the bound name is IIndex and the body
                    // is ContinueFromHead.
                    head = BindHead(args, env, globals);
                    if ((object)head != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)ContinueFromHead(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                                        (head.getHead())), globals);
                    }
                    break;
                case 0:
                    if ((object)args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                        head = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)CallOperator0(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                                        (head.getHead())), globals);
                    }
                    else {
                        head = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
            }
            // Shared fallback: theEmptyStream for a CallXOperator calling expression, the symbol
            // itself for any other symbol, and OutOfTheLanguageException for everything else.
            if ((object)head == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                if ((object)exp == SymbolCatalog.CallXOperator) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    result = exp;
                else
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
            }
            // The helper's result when the arguments matched; otherwise the value chosen by the
            // fallback.
            return result;
        }

        /// <summary>
        /// Same method id over a new environment. The null globals is never stored by the
        /// constructor.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new Zenletia.VBUpgrade.Closures3.PairOperator(this.closureid, env, globals: null);
        }
    }

    /// <summary>
    /// Type constructor for CvardefsInfo, set up like StreamTypeConstructor2 but with a table of
    /// four methods, all of them PairOperator closures.
    /// </summary>
    [System.Serializable]
    public class PairTypeConstructor2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {

        /// <summary>
        /// Builds the constructor, which binds itself under CvardefsInfo, and also binds it under
        /// functor. It returns the value from defineVariable.
        /// </summary>
        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineOnEnvironment(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.defineVariable(functor, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.VBUpgrade.Closures3.PairTypeConstructor2(env, globals)));
        }

        /// <summary>
        /// Installs the four methods once, while env is not initialized. GetNumVars is id 0, GetVar
        /// is id 1 with one index argument, FindVar is id 2 with one name argument, and GetTypeInfo
        /// is id 3.
        /// </summary>
        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!env.IsInitialized()) {
                env.defineMethod(SymbolCatalog.GetNumVars, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.VBUpgrade.Closures3.PairOperator(0, env, globals));
                env.defineMethod(SymbolCatalog.GetVar, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.VBUpgrade.Closures3.PairOperator(1, env, globals));
                env.defineMethod(SymbolCatalog.FindVar, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.VBUpgrade.Closures3.PairOperator(2, env, globals));
                env.defineMethod(SymbolCatalog.GetTypeInfo, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.VBUpgrade.Closures3.PairOperator(3, env, globals));
            }
        }

        /// <summary>
        /// Matches only a one-element list, binding PThis to its single element. Nil or a list of
        /// two or more gives theEmptyStream.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame bindings = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((object)exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                bindings = bindings.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.PThis, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return bindings;
            }
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Sets the inherited env, globals and type fields, then binds the instance under
        /// CvardefsInfo in e as soon as it is built.
        /// </summary>
        public PairTypeConstructor2(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : 
                base(SymbolCatalog.CastToCvardefsInfo) {
            this.env = e;
            this.globals = g;
            this.type = SymbolCatalog.CvardefsInfo;
            e.defineVariable(SymbolCatalog.CvardefsInfo, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)this);
        }
    }

    /// <summary>
    /// Closure with a single method id, 0, which hands the receiver to CvarInfoGetTypeInfo.
    /// </summary>
    [System.Serializable]
    public class ThunkOperator : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {

        /// <summary>
        /// Body for id 0. Applies CvarInfoGetTypeInfo to a one-element list holding the PThis
        /// value, with a null calling expression.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CallOperator0(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolCatalog.CvarInfoGetTypeInfo).apply(
                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.PThis).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals));
        }

        /// <summary>
        /// Only 0 has a branch in apply. Any other value leaves head null, and apply then returns
        /// null.
        /// </summary>
        public int closureid = 0;

        public ThunkOperator(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env) {
            this.closureid = cid;
        }

        /// <summary>
        /// Id 0 takes no arguments. Compound.nil runs CallOperator0 in env extended by the frame
        /// from PairFrame.nil. Any other argument list sets head to theEmptyStream and goes to the
        /// fallback.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable head = null;
            switch (closureid) {
                case 0:
                    if ((object)args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                        head = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)CallOperator0(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                                        (head.getHead())), globals);
                    }
                    else {
                        head = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
            }
            // Mismatch fallback, as in the other operators: theEmptyStream for CallXOperator, the
            // symbol itself for other symbols, and an exception for anything else, including null.
            if ((object)head == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                if ((object)exp == SymbolCatalog.CallXOperator) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    result = exp;
                else
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
            }
            return result;
        }

        /// <summary>
        /// Copies the id into a closure over env. The constructor drops the globals argument.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new Zenletia.VBUpgrade.Closures3.ThunkOperator(this.closureid, env, globals: null);
        }
    }

    /// <summary>
    /// Closure for four methods that take no arguments. Ids 0 to 3 hand the receiver to
    /// CvarInfoKgetName, CvarInfoKgetValue, CvarInfoGetVarType and CvarInfoGetVarKind, in that
    /// order.
    /// </summary>
    [System.Serializable]
    public class ControlOperator : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {

        /// <summary>
        /// Body for id 3. Applies CvarInfoGetVarKind to a one-element list holding the PThis value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CallOperator3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolCatalog.CvarInfoGetVarKind).apply(
                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.PThis).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals));
        }

        /// <summary>
        /// Body for id 2. Applies CvarInfoGetVarType to the PThis value alone.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CallOperator2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolCatalog.CvarInfoGetVarType).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.PThis).crossCons(
                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals));
        }

        /// <summary>
        /// Body for id 1. Applies CvarInfoKgetValue to the PThis value alone.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CallOperator1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolCatalog.CvarInfoKgetValue).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.PThis).crossCons(
                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals));
        }

        /// <summary>
        /// Body for id 0. Applies CvarInfoKgetName to the PThis value alone.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CallOperator0(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(SymbolCatalog.CvarInfoKgetName).apply((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.PThis).crossCons(
                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals));
        }

        /// <summary>
        /// Chooses among the four branches of apply. The constructor sets it and getcopy carries it
        /// over.
        /// </summary>
        public int closureid = 0;

        public ControlOperator(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env) {
            this.closureid = cid;
        }

        /// <summary>
        /// All four ids need args to be exactly Compound.nil. On a match, the helper runs in the
        /// captured env adjoined with the frame from PairFrame.nil. Any argument sets head to
        /// theEmptyStream, and an unknown id leaves head and result null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable head = null;
            switch (closureid) {
                // Example: for id 3 with empty args, head is the empty frame and result is what
                // CvarInfoGetVarKind returns. With args (x), head becomes theEmptyStream and
                // result is left for the fallback.
                case 3:
                    if ((object)args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                        head = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)CallOperator3(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                                        (head.getHead())), globals);
                    }
                    else {
                        head = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                case 2:
                    if ((object)args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                        head = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)CallOperator2(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                                        (head.getHead())), globals);
                    }
                    else {
                        head = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                case 1:
                    if ((object)args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                        head = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)CallOperator1(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                                        (head.getHead())), globals);
                    }
                    else {
                        head = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
                case 0:
                    if ((object)args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                        head = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)CallOperator0(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                                        (head.getHead())), globals);
                    }
                    else {
                        head = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    break;
            }
            // After a mismatch, a CallXOperator calling expression yields theEmptyStream and any
            // other symbol is returned as the result. A non-symbol exp, null included, throws
            // OutOfTheLanguageException.
            if ((object)head == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                if ((object)exp == SymbolCatalog.CallXOperator) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    result = exp;
                else
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
            }
            // Null only when closureid is outside 0 to 3. Otherwise it is the helper's result or
            // the fallback's value.
            return result;
        }

        /// <summary>
        /// Rebuilds the closure with the same id over the given environment. The constructor does
        /// not keep globals, so the null has no effect.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new Zenletia.VBUpgrade.Closures3.ControlOperator(this.closureid, env, globals: null);
        }
    }
}
