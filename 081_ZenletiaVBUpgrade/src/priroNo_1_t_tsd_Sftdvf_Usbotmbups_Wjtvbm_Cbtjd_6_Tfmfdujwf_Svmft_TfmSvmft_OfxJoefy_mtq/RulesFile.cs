/*
 * Rewrites `:vb6-listbox-additem` calls found inside code tied to a variable name, dropping a
 * trailing argument equal to that name and passing the result back to `fix-newindex-adds`.
 * `NewIndexRuleLoader.initialize` installs these closures in the interpreter environment and
 * registers one more match closure with the selective rules manager. Each `NewIndexClosure` picks
 * its behaviour from `closureid` in `apply`. It either binds its two arguments into a frame, or
 * matches the code against an `AddItemMatcher` or `AddItemPairMatcher` pattern. On success it
 * evaluates a rebuilt call in an environment adjoined with the matched frame. When the `exp`
 * argument is `callxoperator`, every matching frame is routed through `call`; otherwise only the
 * first is used.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_OfxJoefy_mtq
{
    /// <summary>
    /// Closures of the NewIndex selective rules
    /// </summary>
    [System.Serializable]
    public class NewIndexClosure : ClosureAtom
    {
        // (/var-name/ /code/)
        public Flowable BindNameAndCode(Compound exp, Environment env, Globals globals)
        {
            // Bindings accumulate onto an empty frame. The frame itself is the success value,
            // while a mismatch returns the empty stream, which `apply` tests for.
            Frame cframe = PairFrame.nil;

            // Accepts exactly two arguments: `(lst body)` binds `var-name` to `lst` and `code` to
            // `body`. Any other count gives no match.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding
                    (new Binding(Symbols.VarNameSymbol, (Flowable)exp.car));
                exp = exp.cdr;

                cframe = cframe.addBinding
                    (new Binding(Symbols.CodeSymbol, (Flowable)exp.car));
                exp = exp.cdr;

                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        // (fix-newindex-adds var-name code)
        public Flowable InvokeFixNewIndexAdds(Environment env, Globals globals)
        {
            // Looks up `fix-newindex-adds` and applies it to the list `(var-name code)`. Both
            // values are read back from the environment that `apply` adjoined with this closure's
            // frame, so this case hands all its work to `fix-newindex-adds`.
            return env.lookupVariable(Symbols.FixNewIndexAddsSymbol)
                .apply(
                    env.lookupVariable(Symbols.VarNameSymbol).crossCons(
                    env.lookupVariable(Symbols.CodeSymbol).crossCons(
                    Compound.nil)), null, globals);
        }

        // (/var-name/ (^ sch (:vb6-listbox-additem x y z)))
        public Flowable MatchAddItemArgs(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;

            // An empty argument list cannot supply `var-name`, so it fails at once.
            bool hasMoreElements = exp != Compound.nil;

            if (hasMoreElements)
            {
                // `var-name` must be bound before matching, because both matchers compare the
                // trailing additem argument against this binding.
                cframe = cframe.addBinding
                    (new Binding(Symbols.VarNameSymbol, (Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }

            // Exactly one element must follow `var-name`: the code to search. Extra or missing
            // elements give no match.
            bool hasSingleElement = exp != Compound.nil && exp.cdr == Compound.nil;
            if (hasSingleElement)
            {
                // `MatchSchArgs` applies the `AddItemMatcher` to the code, starting from the
                // `var-name` frame, and yields a stream of frames. Each frame is then flatmapped
                // through a `SchMatcherInternalFunction` tied to the `sch` symbol, with a fresh
                // matcher list for the same code.
                return new MatchSchArgs().apply(
                    new SchMatcherFuncList(
                    new AddItemMatcher(env), null),
                    exp.car, cframe, env, globals).flatmap(
                    new SchMatcherInternalFunction(
                    Symbols.SchSymbol,
                    new SchMatcherFuncList(
                    new AddItemMatcher(env), null), exp.car, env));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        // (fix-newindex-adds var-name (^ sch (:vb6-listbox-additem x y z)))
        public Flowable BuildAddItemRule(Environment env, Globals globals)
        {
            // Evaluates rather than quotes the rule body. `:vb6-listbox-additem` is applied to `x
            // y z`, `^` is applied to `sch` and that call, and `fix-newindex-adds` is applied to
            // `var-name` and the `^` result. Every name is looked up in the environment adjoined
            // with the matched frame, and the trailing `var-name` argument that `AddItemMatcher`
            // required is left out of the rebuilt call.
            return env.lookupVariable(Symbols.FixNewIndexAddsSymbol)
                .apply(
                env.lookupVariable(Symbols.VarNameSymbol).crossCons(
                env.lookupVariable(Symbols.CaretSymbol).apply(
                env.lookupVariable(Symbols.SchSymbol).crossCons(
                env.lookupVariable(Symbols.ListBoxAddItemSymbol).apply(
                env.lookupVariable(Symbols.FirstVarSymbol).crossCons(
                env.lookupVariable(Symbols.SecondVarSymbol).crossCons(
                env.lookupVariable(Symbols.ThirdVarSymbol).crossCons(
                Compound.nil))), null, globals).crossCons(
                Compound.nil)), null, globals).crossCons(
                Compound.nil)), null, globals);
        }

        // (/var-name/ (^ sch (:vb6-listbox-additem x y)))
        public Flowable MatchAddItemPair(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;

            bool hasMoreElements = exp != Compound.nil;

            if (hasMoreElements)
            {
                cframe = cframe.addBinding
                    (new Binding(Symbols.VarNameSymbol, (Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }

            // Same shape check as `MatchAddItemArgs`: `var-name` followed by exactly one code
            // element.
            bool hasSingleElement = exp != Compound.nil && exp.cdr == Compound.nil;
            if (hasSingleElement)
            {
                // Uses `AddItemPairMatcher`, so only additem calls with two arguments plus a
                // trailing `var-name` match.
                return new MatchSchArgs().apply(
                    new SchMatcherFuncList(
                    new AddItemPairMatcher(env), null),
                    exp.car, cframe, env, globals).flatmap(
                    new SchMatcherInternalFunction(
                    Symbols.SchSymbol,
                    new SchMatcherFuncList(
                    new AddItemPairMatcher(env), null), exp.car, env));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        // (fix-newindex-adds var-name (^ sch (:vb6-listbox-additem x y)))
        public Flowable BuildRemoveUnusedRule(Environment env, Globals globals)
        {
            // Rebuilds the two-argument form. With `var-name` `lst`, a match on
            // `(:vb6-listbox-additem a b lst)` re-applies the inner call to `a` and `b` only, and
            // the result goes with `var-name` back to `fix-newindex-adds`.
            return env.lookupVariable(Symbols.FixNewIndexAddsSymbol)
                .apply(
                env.lookupVariable(Symbols.VarNameSymbol).crossCons(
                env.lookupVariable(Symbols.CaretSymbol).apply(
                env.lookupVariable(Symbols.SchSymbol).crossCons(
                env.lookupVariable(Symbols.ListBoxAddItemSymbol).apply(
                env.lookupVariable(Symbols.FirstVarSymbol).crossCons(
                env.lookupVariable(Symbols.SecondVarSymbol).crossCons(
                Compound.nil)), null, globals).crossCons(
                Compound.nil)), null, globals).crossCons(
                Compound.nil)), null, globals);
        }

        // (/var-name/ /code/)
        public Flowable BindNameAndCodeFrame(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;

            // Binds the same two names as `BindNameAndCode`, but its frame only feeds
            // `LookupCode`, so no further rule runs.
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding
                    (new Binding(Symbols.VarNameSymbol, (Flowable)exp.car));
                exp = exp.cdr;

                cframe = cframe.addBinding
                    (new Binding(Symbols.CodeSymbol, (Flowable)exp.car));
                exp = exp.cdr;

                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        // Leaves the code unchanged
        public Flowable LookupCode(Environment env, Globals globals)
        {
            // Returns the code bound by `BindNameAndCodeFrame`, unchanged.
            return env.lookupVariable(Symbols.CodeSymbol);
        }

        /// <summary>
        /// Callback run by `GenericInternalFunction` for each frame of a flatmapped match stream.
        /// `label` picks the rule builder, and `state[0]` carries the `Globals` that `apply`
        /// packed.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;

            switch (label)
            {
                case 1:
                    // The frame is the head of `arg`, adjoined to the closure environment. The
                    // adjoined environment is also stored in the shared static
                    // `InternalFunction.addjoinresult` before the builder runs.
                    InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                    result = BuildAddItemRule(InternalFunction.addjoinresult,
                                              (Globals)state[0]);
                    break;

                // Label 0 is what case 1 of `apply` passes, pairing with the two-argument match.
                case 0:
                    InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                    result = BuildRemoveUnusedRule(InternalFunction.addjoinresult,
                                                   (Globals)state[0]);
                    break;
            }

            // Any label other than 0 or 1 leaves `result` null.
            return result;
        }

        /// <summary>
        /// Selects the branch of `apply`. Values 0 to 3 are handled there.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Only `env` is passed on to the base closure; it supplies the `env` field used by `apply`
        /// and `call`.
        /// </summary>
        public NewIndexClosure(int cid, Environment env, Globals globals) :
            base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// `args` holds the call arguments, and `exp` sets the mode. `callxoperator` asks for every
        /// solution as a stream. Any other value takes the first match only and, when nothing
        /// matches, is itself returned if it is a symbol.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable aux = null;
            bool hasMoreElements;
            object[] state;
            switch (closureid)
            {
                // Case 3, installed as `rem-unused-newindex-variables`, binds both arguments and
                // forwards them to `fix-newindex-adds`.
                case 3:
                    aux = BindNameAndCode(args, env, globals);
                    hasMoreElements = aux != KStream.theEmptyStream;

                    if (hasMoreElements)
                    {
                        result = InvokeFixNewIndexAdds(env.adjoin((Frame)(object)aux.getHead()),
                                                       globals);
                    }
                    break;

                case 2:
                    aux = MatchAddItemArgs(args, env, globals);
                    hasMoreElements = aux != KStream.theEmptyStream;

                    if (hasMoreElements)
                    {
                        // Outside `callxoperator` mode only the head frame is used, so a single
                        // rewrite is built.
                        hasMoreElements = exp != Symbols.CallXOperatorSymbol;

                        if (hasMoreElements)
                        {
                            result = BuildAddItemRule(env.adjoin((Frame)(object)aux.getHead()),
                                                      globals);
                        }
                        else
                        {
                            // In `callxoperator` mode `Globals` is packed into `state` so that
                            // `call` can recover it for each frame. Label 1 routes to
                            // `BuildAddItemRule`.
                            state = new object[1];
                            state[0] = globals;

                            result = aux.flatmap(new GenericInternalFunction(
                                this, 1, state));
                        }
                    }
                    break;

                case 1:
                    aux = MatchAddItemPair(args, env, globals);
                    hasMoreElements = aux != KStream.theEmptyStream;

                    if (hasMoreElements)
                    {
                        hasMoreElements = exp != Symbols.CallXOperatorSymbol;

                        if (hasMoreElements)
                        {
                            result = BuildRemoveUnusedRule(env.adjoin((Frame)(object)aux.getHead()),
                                                           globals);
                        }
                        else
                        {
                            // Label 0 routes each frame to `BuildRemoveUnusedRule`.
                            state = new object[1];
                            state[0] = globals;

                            result = aux.flatmap(new GenericInternalFunction(
                                this, 0, state));
                        }
                    }
                    break;

                // Case 0 returns the code untouched when given exactly two arguments.
                case 0:
                    aux = BindNameAndCodeFrame(args, env, globals);
                    hasMoreElements = aux != KStream.theEmptyStream;

                    if (hasMoreElements)
                    {
                        result = LookupCode(env.adjoin((Frame)(object)aux.getHead()),
                                            globals);
                    }
                    break;
            }

            // Rechecked here because `aux` holds the binding or match result of whichever case
            // ran.
            hasMoreElements = aux != KStream.theEmptyStream;

            if (!hasMoreElements)
            {
                // No match: in `callxoperator` mode the empty stream means no solutions, a symbol
                // `exp` is returned as the value, and any other `exp` raises
                // `OutOfTheLanguageException`.
                if (exp == Symbols.CallXOperatorSymbol)
                {
                    result = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    result = exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                }
            }

            return result;
        }

        public override ClosureAtom getcopy(Environment env)
        {
            // A copy keeps `closureid` but binds to the given environment. The constructor does
            // not keep `globals`, so null is passed.
            return new NewIndexClosure(closureid, env, null);
        }

        /// <summary>
        /// Matches (:vb6-listbox-additem x y z var-name)
        /// </summary>
        [System.Serializable]
        public class AddItemMatcher : SchMatcherFunc
        {
            private Environment env = null;

            public AddItemMatcher(Environment e)
            {
                env = e;
            }

            public Flowable MatchAddItem(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                // When the functor check returns non-null, its result is treated as a `Compound`
                // whose `cdr` is the additem argument list; otherwise there is no match.
                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,
                            Symbols.ListBoxAddItemSymbol)) != null)
                {
                    return BindAddItemFrame(((Compound)exp).cdr, cframe, env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }

            public Flowable BindAddItemFrame(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                // Requires exactly four arguments: `x`, `y`, `z` and a fourth that must equal
                // `var-name`.
                if (exp.Length() == 4)
                {
                    cframe = cframe.addBinding(new Binding(Symbols.FirstVarSymbol, (Flowable)exp.car));
                    exp = exp.cdr;
                    cframe = cframe.addBinding(new Binding(Symbols.SecondVarSymbol, (Flowable)exp.car));
                    exp = exp.cdr;
                    cframe = cframe.addBinding(new Binding(Symbols.ThirdVarSymbol, (Flowable)exp.car));
                    exp = exp.cdr;
                    // Relies on `var-name` already being in `cframe` from `MatchAddItemArgs`, and
                    // compares the fourth argument with it through `equalp`. With `var-name`
                    // `lst`, `(:vb6-listbox-additem a b c lst)` binds `x=a`, `y=b`, `z=c`, while
                    // `(... a b c other)` gives the empty stream.
                    if (!cframe.getBinding(Symbols.VarNameSymbol).firstValue().equalp(exp.car))
                    {
                        return KStream.theEmptyStream;
                    }

                    exp = exp.cdr;

                    // The extended frame itself is the single success value.
                    return cframe;
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }

            /// <summary>
            /// Entry point called by the sch matcher machinery; delegates to `MatchAddItem`.
            /// </summary>
            public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                return MatchAddItem(exp, cframe, env, globals);
            }
        }

        /// <summary>
        /// Matches (:vb6-listbox-additem x y var-name)
        /// </summary>
        [System.Serializable]
        public class AddItemPairMatcher : SchMatcherFunc
        {
            private Environment env = null;

            public AddItemPairMatcher(Environment e)
            {
                env = e;
            }

            public Flowable MatchAddItemPairEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,
                            Symbols.ListBoxAddItemSymbol)) != null)
                {
                    return BindAddItemPairFrame(((Compound)exp).cdr, cframe, env, globals);
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }

            public Flowable BindAddItemPairFrame(Compound exp, Frame cframe, Environment env, Globals globals)
            {
                // Requires exactly three arguments: `x`, `y` and a third that must equal
                // `var-name`. For example, `(a b lst)` with `var-name` `lst` binds `x=a` and
                // `y=b`.
                if (exp.Length() == 3)
                {
                    cframe = cframe.addBinding(new Binding(Symbols.FirstVarSymbol, (Flowable)exp.car));
                    exp = exp.cdr;
                    cframe = cframe.addBinding(new Binding(Symbols.SecondVarSymbol, (Flowable)exp.car));
                    exp = exp.cdr;
                    // `var-name` comes from the frame built by `MatchAddItemPair`; `equalp`
                    // compares it with the third argument.
                    if (!cframe.getBinding(Symbols.VarNameSymbol).firstValue().equalp(exp.car))
                    {
                        return KStream.theEmptyStream;
                    }

                    exp = exp.cdr;

                    return cframe;
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }

            public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
            {
                return MatchAddItemPairEntry(exp, cframe, env, globals);
            }
        }
    }

    /// <summary>
    /// Symbols used in the rule expressions
    /// </summary>
    [System.Serializable]
    public class Symbols
    {
        public Symbols()
        {
        }

        /// <summary>
        /// Each field is fetched once by name from `SymbolTable.getSymbol` when the type is first
        /// used. Every lookup, binding and comparison in the closures goes through these static
        /// fields.
        /// </summary>
        public static SymbolAtom IndexNameSymbol = SymbolTable.getSymbol("index-name");
        public static SymbolAtom RulesManagerSymbol = SymbolTable.getSymbol("*selective-rules-manager*");
        public static SymbolAtom RegisterRuleSymbol = SymbolTable.getSymbol("register-rule");
        public static SymbolAtom FindIdSymbol = SymbolTable.getSymbol("find-id");
        public static SymbolAtom NewIndexDefaultSymbol = SymbolTable.getSymbol("selective-rule-newindex-default");
        public static SymbolAtom DefListSymbol = SymbolTable.getSymbol(":def-list");
        public static SymbolAtom DefSymbol = SymbolTable.getSymbol(":def");
        public static SymbolAtom IntegerSymbol = SymbolTable.getSymbol(":integer");
        public static SymbolAtom NopSymbol = SymbolTable.getSymbol(":nop");
        public static SymbolAtom RemUnusedNewIndexSymbol = SymbolTable.getSymbol("rem-unused-newindex-variables");
        public static SymbolAtom ThirdVarSymbol = SymbolTable.getSymbol("z");
        public static SymbolAtom CallXOperatorSymbol = SymbolTable.getSymbol("callxoperator");
        public static SymbolAtom SecondVarSymbol = SymbolTable.getSymbol("y");
        public static SymbolAtom FirstVarSymbol = SymbolTable.getSymbol("x");
        public static SymbolAtom ListBoxAddItemSymbol = SymbolTable.getSymbol(":vb6-listbox-additem");
        public static SymbolAtom SchSymbol = SymbolTable.getSymbol("sch");
        public static SymbolAtom CaretSymbol = SymbolTable.getSymbol("^");
        public static SymbolAtom VarNameSymbol = SymbolTable.getSymbol("var-name");
        public static SymbolAtom CodeSymbol = SymbolTable.getSymbol("code");
        public static SymbolAtom FixNewIndexAddsSymbol = SymbolTable.getSymbol("fix-newindex-adds");
    }

    [System.Serializable]
    public partial class Constants
    {
        public Constants()
        {
        }

        /// <summary>
        /// Option name passed as the first argument to `register-rule`, paired with
        /// `MatchClosureAtom` 3.
        /// </summary>
        public static StringAtom RemoveUnusedOption = new StringAtom("NewIndex-Remove-When-Not-Used");
        public static IntegerAtom NoneInteger = new IntegerAtom(-1L);
    }

    /// <summary>
    /// `initialize` must run against the target environment before `fix-newindex-adds` or
    /// `rem-unused-newindex-variables` can be looked up there.
    /// </summary>
    [System.Serializable]
    public class NewIndexRuleLoader : FileBase
    {
        /// <summary>
        /// Installs `NewIndexClosure` 0, 1 and 2, in that order, under `fix-newindex-adds`.
        /// `rem-unused-newindex-variables` gets `NewIndexClosure` 3 and then `MatchClosureAtom` 0,
        /// and `selective-rule-newindex-default` gets `MatchClosureAtom` 1 and 2. Every
        /// `defineVariable` result is forced with `forceAllSolutions`, and the method returns 1.
        /// </summary>
        public int initialize(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(Symbols.FixNewIndexAddsSymbol, new NewIndexClosure(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(Symbols.FixNewIndexAddsSymbol, new NewIndexClosure(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(Symbols.FixNewIndexAddsSymbol, new NewIndexClosure(2, env, globals))).forceAllSolutions();

            ((Sexp)env.defineVariable(Symbols.RemUnusedNewIndexSymbol, new NewIndexClosure(3, env, globals))).forceAllSolutions();

            ((Sexp)env.defineVariable(Symbols.RemUnusedNewIndexSymbol, new MatchClosureAtom(0, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(Symbols.NewIndexDefaultSymbol, new MatchClosureAtom(1, env, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(Symbols.NewIndexDefaultSymbol, new MatchClosureAtom(2, env, globals))).forceAllSolutions();
            // `MUtils.the_sexecuting` receives `register-rule` and the manager looked up from
            // `*selective-rules-manager*`. Its result is applied to
            // `("NewIndex-Remove-When-Not-Used" MatchClosureAtom 3)`, and all solutions are
            // forced.
            MUtils.the_sexecuting(Symbols.RegisterRuleSymbol, env.lookupVariable(Symbols.RulesManagerSymbol))
                .apply(Constants.RemoveUnusedOption.crossCons(new MatchClosureAtom(3, env, globals).crossCons(Compound.nil)), null, globals).forceAllSolutions();
            return 1;
        }

        public NewIndexRuleLoader()
        {
        }
    }
}
