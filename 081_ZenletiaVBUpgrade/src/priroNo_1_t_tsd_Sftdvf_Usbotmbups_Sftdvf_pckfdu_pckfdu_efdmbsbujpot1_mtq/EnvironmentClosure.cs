/*
 * Defines zero-argument type constructors and the closures they install as methods in an
 * interpreter environment. Each `Register...Type` method builds a constructor and binds it under a
 * given functor. The constructor's own body also binds it under a rule symbol. `execbody` then
 * adds closures to the environment, each tagged with an id. When one of these closures is applied
 * to an empty argument list, its id picks a helper: most helpers look up a symbol in the
 * environment and apply it with no arguments, and one returns a fixed atom. Non-empty arguments
 * fall through to a shared fallback that returns the empty stream, echoes a symbol or throws.
 */
using System;

using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator;

using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

using Zenletia.Kablok.Runtime.exceptions;

using Zenletia.Kablok.Runtime.evaluator.streams;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_pckfdu_pckfdu_efdmbsbujpot1_mtq
{
    [Serializable]
    public class EnvironmentClosure : ClosureAtom
    {
    
        /// <summary>
        /// Picks which helper `apply` runs: `execbody` gives id 0 to the `ExpressionType` method
        /// (`ApplySecondary`) and id 1 to the `ResTo` method (`ApplyPrimary`).
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// The `globals` argument is not stored, which is why `getcopy` can pass null.
        /// </summary>
        public EnvironmentClosure(int cid, Environment env, Globals globals) : base(env) {
            closureid = cid;
        }

        /// <summary>
        /// Only an empty argument list matches. It adds an empty frame to the closure's environment
        /// and returns the chosen helper's result. Any other argument list sets `bindings` to the
        /// empty stream and leaves the result to the fallback below.
        /// </summary>
        public override Flowable apply (Compound args, Flowable exp, Globals globals) {
            Flowable result = null;
            Flowable bindings = null;			

            switch (closureid) {
            case 1:
                if (args == Compound.nil) {

                    bindings = PairFrame.nil;
                    // The head of `PairFrame.nil` is cast to `Frame` and adjoined, so the helper
                    // runs in a child of the captured environment with no new bindings.
                    result = ApplyPrimary(env.adjoin((Frame) bindings.getHead()), globals);

                } else {
                    bindings = KStream.theEmptyStream;
                }
                break;
            case 0:
                if (args == Compound.nil) {

                    bindings = PairFrame.nil;
                    result = ApplySecondary(env.adjoin((Frame) bindings.getHead()), globals);

                } else {
                    bindings = KStream.theEmptyStream;
                }
                break;
            }

            
			
            // Fallback when the arguments did not match: for args (x) and exp `foo`, a
            // `SymbolAtom`, `apply` returns `foo` itself; for exp `CallXOperator` it returns the
            // empty stream.
            if (bindings == KStream.theEmptyStream) {

                if (exp == ParserSymbols.CallXOperator) {
				
                    result = KStream.theEmptyStream;

                } else if (exp is SymbolAtom) {

                    // The symbol is returned unevaluated rather than looked up.
                    result = (SymbolAtom) exp;

                } else {

                    // this is the case when a type var or an obj var is not well-typed
				
                    throw new OutOfTheLanguageException(exp);
                }
            }
			
            return result;

        }

        public Flowable ApplyPrimary(Environment env, Globals globals) {
            // Resolves `BaseSymbolArrow` in the given environment and applies it with no arguments
            // and a null expression. If that value is another closure of this kind, the empty
            // argument list takes its matching branch.
            return env.lookupVariable(ParserSymbols.BaseSymbolArrow).apply(Compound.nil,null, globals);
        }

        public Flowable ApplySecondary(Environment env, Globals globals) {
            // Same pattern as `ApplyPrimary`, but resolves `ObjectType`.
            return env.lookupVariable(ParserSymbols.ObjectType).apply(Compound.nil,null, globals);
        }

        /// <summary>
        /// Rebinds the same id to a new environment; null `globals` is harmless because the
        /// constructor ignores it.
        /// </summary>
        public override ClosureAtom getcopy (Environment env) {
            return new EnvironmentClosure(closureid, env, null);
        }

    }

    [Serializable]
    public class StreamTypeConstructor : TypeConstructor
    {
        /// <summary>
        /// The constructor already binds the new instance under `RuleIdentifier`, so after this
        /// call it is reachable under both that symbol and `functor`; the result of the second
        /// `defineVariable` is returned.
        /// </summary>
        public static Flowable RegisterStreamType(SymbolAtom functor, Environment env,  Globals globals) {
            return env.defineVariable(functor, new StreamTypeConstructor(env, globals));
        }

        /// <summary>
        /// The `IsInitialized` guard keeps the methods from being defined again when the body runs
        /// on an environment that is already set up.
        /// </summary>
        public override void execbody (Environment env, Globals globals) {

            if (!env.IsInitialized()) {

                // Id 0 makes this method call `ApplySecondary`.
                env.defineMethod(ParserSymbols.ExpressionType,  new EnvironmentClosure(0, env, globals));

                // Id 1 makes `ResTo` call `ApplyPrimary`.
                env.defineMethod(ParserSymbols.ResTo,   new EnvironmentClosure(1, env, globals));

            }
        }

        /// <summary>
        /// Accepts only an empty expression: `Compound.nil` yields the empty frame, a success with
        /// no bindings, and anything else yields the empty stream, which means no match.
        /// </summary>
        public override Flowable match(Compound exp, Environment env, Globals globals) {

            Frame bindings = PairFrame.nil;

            if (exp == Compound.nil) {
                return bindings;
            } else {
                return KStream.theEmptyStream;
            }
        }

       

        /// <summary>
        /// `env`, `globals` and `type` are assigned before the self-registration, so the instance
        /// is fully set up when it becomes visible in `e`.
        /// </summary>
        public StreamTypeConstructor(Environment e, Globals g) : base(ParserSymbols.BaseSymbol){
            env = e;
            globals = g;
			type = ParserSymbols.RuleIdentifier;
            e.defineVariable(ParserSymbols.RuleIdentifier, this);

         }

    }

    [Serializable]
    public class SequenceClosure : ClosureAtom
    {
    
        /// <summary>
        /// Id 0 selects `ApplySecondary` (`ExpressionType` method) and id 1 selects `ApplyPrimary`
        /// (`ResTo` method), as in `EnvironmentClosure`.
        /// </summary>
        public int closureid = 0;

        public SequenceClosure(int cid, Environment env, Globals globals) : base(env) {
            closureid = cid;
        }

        /// <summary>
        /// Same dispatch and fallback as `EnvironmentClosure.apply`; only the symbol resolved by
        /// `ApplyPrimary` differs.
        /// </summary>
        public override Flowable apply (Compound args, Flowable exp, Globals globals) {
            Flowable result = null;
            Flowable bindings = null;			

            switch (closureid) {
            case 1:
                if (args == Compound.nil) {

                    bindings = PairFrame.nil;
                    // Runs `ApplyPrimary` in a child of the captured environment with no new
                    // bindings.
                    result = ApplyPrimary(env.adjoin((Frame) bindings.getHead()), globals);

                } else {
                    bindings = KStream.theEmptyStream;
                }
                break;
            case 0:
                if (args == Compound.nil) {

                    bindings = PairFrame.nil;
                    result = ApplySecondary(env.adjoin((Frame) bindings.getHead()), globals);

                } else {
                    bindings = KStream.theEmptyStream;
                }
                break;
            }

            
			
            // Unmatched arguments: a `CallXOperator` expression gives the empty stream, a symbol
            // is echoed, and anything else throws.
            if (bindings == KStream.theEmptyStream) {

                if (exp == ParserSymbols.CallXOperator) {
				
                    result = KStream.theEmptyStream;

                } else if (exp is SymbolAtom) {

                    result = (SymbolAtom) exp;

                } else {

                    // this is the case when a type var or an obj var is not well-typed
				
                    throw new OutOfTheLanguageException(exp);
                }
            }
			
            return result;

        }

        public Flowable ApplyPrimary(Environment env, Globals globals) {
            // Resolves `ThisSymbolArrow` and applies it with no arguments.
            return env.lookupVariable(ParserSymbols.ThisSymbolArrow).apply(Compound.nil,null, globals);
        }

        public Flowable ApplySecondary(Environment env, Globals globals) {
            return env.lookupVariable(ParserSymbols.ObjectType).apply(Compound.nil,null, globals);
        }

        public override ClosureAtom getcopy (Environment env) {
            // Keeps the id and ignores `globals`, as the constructor does.
            return new SequenceClosure(closureid, env, null);
        }

    }

    [Serializable]
    public class SequenceTypeConstructor : TypeConstructor
    {
        /// <summary>
        /// Binds the new constructor under `functor`; its constructor has already bound it under
        /// `RuleIdentifier`.
        /// </summary>
        public static Flowable RegisterSequenceType(SymbolAtom functor, Environment env,  Globals globals) {
            return env.defineVariable(functor, new SequenceTypeConstructor(env, globals));
        }

        /// <summary>
        /// Installs the two `SequenceClosure` methods only on an uninitialized environment.
        /// </summary>
        public override void execbody (Environment env, Globals globals) {

            if (!env.IsInitialized()) {

                env.defineMethod(ParserSymbols.ExpressionType,  new SequenceClosure(0, env, globals));

                env.defineMethod(ParserSymbols.ResTo,   new SequenceClosure(1, env, globals));

            }
        }

        /// <summary>
        /// Only the empty expression matches, producing an empty frame; any other expression gives
        /// the empty stream.
        /// </summary>
        public override Flowable match(Compound exp, Environment env, Globals globals) {

            Frame bindings = PairFrame.nil;

            if (exp == Compound.nil) {
                return bindings;
            } else {
                return KStream.theEmptyStream;
            }
        }

       

        /// <summary>
        /// Built on `ThisSymbol`, so the `ResTo` method resolves the matching `ThisSymbolArrow`
        /// name.
        /// </summary>
        public SequenceTypeConstructor(Environment e, Globals g) : base(ParserSymbols.ThisSymbol){
            env = e;
            globals = g;
			type = ParserSymbols.RuleIdentifier;
            e.defineVariable(ParserSymbols.RuleIdentifier, this);

         }

    }

    [Serializable]
    public class ForceClosure : ClosureAtom
    {
    
        /// <summary>
        /// Only id 0 is handled by the switch; `execbody` installs it as `ResTo`.
        /// </summary>
        public int closureid = 0;

        public ForceClosure(int cid, Environment env, Globals globals) : base(env) {
            closureid = cid;
        }

        /// <summary>
        /// With empty args the result comes from `ResolveForce`; otherwise the shared fallback
        /// decides between the empty stream, the symbol itself or an exception.
        /// </summary>
        public override Flowable apply (Compound args, Flowable exp, Globals globals) {
            Flowable result = null;
            Flowable bindings = null;			

            switch (closureid) {
            case 0:
                if (args == Compound.nil) {

                    bindings = PairFrame.nil;
                    // Runs `ResolveForce` in a child of the captured environment with no new
                    // bindings.
                    result = ResolveForce(env.adjoin((Frame) bindings.getHead()), globals);

                } else {
                    bindings = KStream.theEmptyStream;
                }
                break;
            }

            
			
            // Same fallback rules as the other closures in this file.
            if (bindings == KStream.theEmptyStream) {

                if (exp == ParserSymbols.CallXOperator) {
				
                    result = KStream.theEmptyStream;

                } else if (exp is SymbolAtom) {

                    result = (SymbolAtom) exp;

                } else {

                    // this is the case when a type var or an obj var is not well-typed
				
                    throw new OutOfTheLanguageException(exp);
                }
            }
			
            return result;

        }

        public Flowable ResolveForce(Environment env, Globals globals) {
            // Resolves `ListTypeArrow` and applies it with no arguments.
            return env.lookupVariable(ParserSymbols.ListTypeArrow).apply(Compound.nil,null, globals);
        }

        public override ClosureAtom getcopy (Environment env) {
            // Copies the id into a closure bound to the new environment.
            return new ForceClosure(closureid, env, null);
        }

    }

    [Serializable]
    public class ForceTypeConstructor : TypeConstructor
    {
        public static Flowable RegisterForceType(SymbolAtom functor, Environment env,  Globals globals) {
            // Second binding of the instance; the constructor binds it under `RuleType`.
            return env.defineVariable(functor, new ForceTypeConstructor(env, globals));
        }

        public override void execbody (Environment env, Globals globals) {

            if (!env.IsInitialized()) {

                // Only a single method is installed here: `ResTo`, backed by `ResolveForce`.
                env.defineMethod(ParserSymbols.ResTo,   new ForceClosure(0, env, globals));

            }
        }

        /// <summary>
        /// Accepts only `Compound.nil`, returning an empty frame; anything else fails with the
        /// empty stream.
        /// </summary>
        public override Flowable match(Compound exp, Environment env, Globals globals) {

            Frame bindings = PairFrame.nil;

            if (exp == Compound.nil) {
                return bindings;
            } else {
                return KStream.theEmptyStream;
            }
        }

       

        /// <summary>
        /// Unlike the two constructors above, this one sets `type` and self-registers under
        /// `RuleType` rather than `RuleIdentifier`.
        /// </summary>
        public ForceTypeConstructor(Environment e, Globals g) : base(ParserSymbols.ListType){
            env = e;
            globals = g;
			type = ParserSymbols.RuleType;
            e.defineVariable(ParserSymbols.RuleType, this);

         }

    }

    [Serializable]
    public class ConstantClosure : ClosureAtom
    {
    
        /// <summary>
        /// Id 0 selects `ReturnConstant` (`GetAccessor` method) and id 1 selects `ResolveNext`
        /// (`ResTo` method).
        /// </summary>
        public int closureid = 0;

        public ConstantClosure(int cid, Environment env, Globals globals) : base(env) {
            closureid = cid;
        }

        /// <summary>
        /// Dispatches on `closureid` like the other closures. For empty args, id 0 yields a fixed
        /// atom with no environment lookup and id 1 yields the applied `ObjectTypeArrow` value.
        /// </summary>
        public override Flowable apply (Compound args, Flowable exp, Globals globals) {
            Flowable result = null;
            Flowable bindings = null;			

            switch (closureid) {
            case 1:
                if (args == Compound.nil) {

                    bindings = PairFrame.nil;
                    result = ResolveNext(env.adjoin((Frame) bindings.getHead()), globals);

                } else {
                    bindings = KStream.theEmptyStream;
                }
                break;
            case 0:
                if (args == Compound.nil) {

                    bindings = PairFrame.nil;
                    // The adjoined environment is built but `ReturnConstant` does not use it.
                    result = ReturnConstant(env.adjoin((Frame) bindings.getHead()), globals);

                } else {
                    bindings = KStream.theEmptyStream;
                }
                break;
            }

            
			
            // Non-empty arguments reach the shared fallback.
            if (bindings == KStream.theEmptyStream) {

                if (exp == ParserSymbols.CallXOperator) {
				
                    result = KStream.theEmptyStream;

                } else if (exp is SymbolAtom) {

                    result = (SymbolAtom) exp;

                } else {

                    // this is the case when a type var or an obj var is not well-typed
				
                    throw new OutOfTheLanguageException(exp);
                }
            }
			
            return result;

        }

        public Flowable ResolveNext(Environment env, Globals globals) {
            // Resolves `ObjectTypeArrow` and applies it with no arguments.
            return env.lookupVariable(ParserSymbols.ObjectTypeArrow).apply(Compound.nil,null, globals);
        }

        public Flowable ReturnConstant(Environment env, Globals globals) {
            // Returns the same static atom on every call, whatever environment is passed in.
            return StringAtoms.GetObjectAtom;
        }

        public override ClosureAtom getcopy (Environment env) {
            // Copies the id into a closure bound to the new environment.
            return new ConstantClosure(closureid, env, null);
        }

    }

    [Serializable]
    public class ConstantTypeConstructor : TypeConstructor
    {
        public static Flowable RegisterConstantType(SymbolAtom functor, Environment env,  Globals globals) {
            // Binds the instance under `functor`, in addition to `RuleType`.
            return env.defineVariable(functor, new ConstantTypeConstructor(env, globals));
        }

        public override void execbody (Environment env, Globals globals) {

            if (!env.IsInitialized()) {

                // Id 0 binds `GetAccessor` to the constant-returning branch.
                env.defineMethod(ParserSymbols.GetAccessor,  new ConstantClosure(0, env, globals));

                // Id 1 binds `ResTo` to `ResolveNext`.
                env.defineMethod(ParserSymbols.ResTo,   new ConstantClosure(1, env, globals));

            }
        }

        /// <summary>
        /// Empty expression gives an empty frame; anything else gives the empty stream.
        /// </summary>
        public override Flowable match(Compound exp, Environment env, Globals globals) {

            Frame bindings = PairFrame.nil;

            if (exp == Compound.nil) {
                return bindings;
            } else {
                return KStream.theEmptyStream;
            }
        }

       

        /// <summary>
        /// Built on `ObjectType` and self-registers under `RuleType`.
        /// </summary>
        public ConstantTypeConstructor(Environment e, Globals g) : base(ParserSymbols.ObjectType){
            env = e;
            globals = g;
			type = ParserSymbols.RuleType;
            e.defineVariable(ParserSymbols.RuleType, this);

         }

    }

    [Serializable]
    public class DelayClosure : ClosureAtom
    {
    
        /// <summary>
        /// Only id 0 is handled; `execbody` installs it as `ResTo`.
        /// </summary>
        public int closureid = 0;

        public DelayClosure(int cid, Environment env, Globals globals) : base(env) {
            closureid = cid;
        }

        /// <summary>
        /// With empty args it returns `ResolveDelayed`'s result; otherwise the shared fallback
        /// applies.
        /// </summary>
        public override Flowable apply (Compound args, Flowable exp, Globals globals) {
            Flowable result = null;
            Flowable bindings = null;			

            switch (closureid) {
            case 0:
                if (args == Compound.nil) {

                    bindings = PairFrame.nil;
                    // Runs `ResolveDelayed` in a child of the captured environment with no new
                    // bindings.
                    result = ResolveDelayed(env.adjoin((Frame) bindings.getHead()), globals);

                } else {
                    bindings = KStream.theEmptyStream;
                }
                break;
            }

            
			
            // Same fallback rules as the other closures.
            if (bindings == KStream.theEmptyStream) {

                if (exp == ParserSymbols.CallXOperator) {
				
                    result = KStream.theEmptyStream;

                } else if (exp is SymbolAtom) {

                    result = (SymbolAtom) exp;

                } else {

                    // this is the case when a type var or an obj var is not well-typed
				
                    throw new OutOfTheLanguageException(exp);
                }
            }
			
            return result;

        }

        public Flowable ResolveDelayed(Environment env, Globals globals) {
            // Resolves `AwtFontArrow` and applies it with no arguments.
            return env.lookupVariable(ParserSymbols.AwtFontArrow).apply(Compound.nil,null, globals);
        }

        public override ClosureAtom getcopy (Environment env) {
            // Copies the id into a closure bound to the new environment.
            return new DelayClosure(closureid, env, null);
        }

    }

    [Serializable]
    public class DelayTypeConstructor : TypeConstructor
    {
        public static Flowable RegisterDelayType(SymbolAtom functor, Environment env,  Globals globals) {
            // Binds the instance under `functor`, in addition to `RuleType`.
            return env.defineVariable(functor, new DelayTypeConstructor(env, globals));
        }

        public override void execbody (Environment env, Globals globals) {

            if (!env.IsInitialized()) {

                // Installs a single `ResTo` method backed by `ResolveDelayed`.
                env.defineMethod(ParserSymbols.ResTo,   new DelayClosure(0, env, globals));

            }
        }

        /// <summary>
        /// Only `Compound.nil` matches, giving an empty frame.
        /// </summary>
        public override Flowable match(Compound exp, Environment env, Globals globals) {

            Frame bindings = PairFrame.nil;

            if (exp == Compound.nil) {
                return bindings;
            } else {
                return KStream.theEmptyStream;
            }
        }

       

        /// <summary>
        /// Built on `AwtFont` and self-registers under `RuleType`.
        /// </summary>
        public DelayTypeConstructor(Environment e, Globals g) : base(ParserSymbols.AwtFont ){
            env = e;
            globals = g;
			type = ParserSymbols.RuleType;
            e.defineVariable(ParserSymbols.RuleType, this);

         }

    }

    [Serializable]
    public class TailClosure : ClosureAtom
    {
    
        /// <summary>
        /// Only id 0 is handled by the switch.
        /// </summary>
        public int closureid = 0;

        public TailClosure(int cid, Environment env, Globals globals) : base(env) {
            closureid = cid;
        }

        /// <summary>
        /// With empty args it returns `ResolveTail`'s result; otherwise the shared fallback
        /// applies.
        /// </summary>
        public override Flowable apply (Compound args, Flowable exp, Globals globals) {
            Flowable result = null;
            Flowable bindings = null;			

            switch (closureid) {
            case 0:
                if (args == Compound.nil) {

                    bindings = PairFrame.nil;
                    // Runs `ResolveTail` in a child of the captured environment with no new
                    // bindings.
                    result = ResolveTail(env.adjoin((Frame) bindings.getHead()), globals);

                } else {
                    bindings = KStream.theEmptyStream;
                }
                break;
            }

            
			
            // Same fallback rules as the other closures.
            if (bindings == KStream.theEmptyStream) {

                if (exp == ParserSymbols.CallXOperator) {
				
                    result = KStream.theEmptyStream;

                } else if (exp is SymbolAtom) {

                    result = (SymbolAtom) exp;

                } else {

                    // this is the case when a type var or an obj var is not well-typed
				
                    throw new OutOfTheLanguageException(exp);
                }
            }
			
            return result;

        }

        public Flowable ResolveTail(Environment env, Globals globals) {
            // Resolves `AwtColorArrow` and applies it with no arguments.
            return env.lookupVariable(ParserSymbols.AwtColorArrow).apply(Compound.nil,null, globals);
        }

        public override ClosureAtom getcopy (Environment env) {
            // Copies the id into a closure bound to the new environment; `globals` is unused.
            return new TailClosure(closureid, env, null);
        }

    }
}
