/*
 * Defines five runtime type constructors for the Kablok evaluator, each paired with a closure
 * class whose two instances become that type's methods. A constructor's Create binds the functor
 * symbol to a new instance, and the instance constructor also binds RObjectExpression or
 * RStringExpression in the same environment to itself. execbody installs closure id 0 under
 * ExpressionType and id 1 under ResTo, but only while the environment is uninitialized, and match
 * binds the whole expression as a segment under Parametros. When applied with no arguments,
 * closure 1 forwards Parametros to the type's ...Result variable and closure 0 calls ObjectType or
 * StringKeyword; with arguments, apply falls back to the exp symbol, the empty stream or an
 * exception.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using SegmentClosure2 = Zenletia.VBUpgrade.soltaRix.SegmentClosure2;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout2_mtq
{
    /// <summary>
    /// Type constructor keyed by RuntimeExit whose two methods are SegmentClosure2 instances; the
    /// other four constructors below follow the same pattern with their own closure classes.
    /// </summary>
    [System.Serializable]
    public class SegmentTypeConstructor2 : TypeConstructor
    {
        
        /// <summary>
        /// Returns whatever defineVariable yields. The constructor has already bound
        /// RObjectExpression to the same instance, so one call leaves the instance under two names.
        /// </summary>
        public static Flowable Create(SymbolAtom functor, Environment env, Globals globals)
        {
            return env.defineVariable(functor, new SegmentTypeConstructor2(env, globals));
        }

        public override void execbody(Environment env, Globals globals)
        {
            // The IsInitialized guard keeps a second run from replacing the methods. Ids 0 and 1
            // pick the branch taken inside the closure's apply.
            if (!env.IsInitialized())
            {
                env.defineMethod(KablokSymbols.ExpressionType, new SegmentClosure2(0, env, globals));
                env.defineMethod(KablokSymbols.ResTo, new SegmentClosure2(1, env, globals));
            }
        }

        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            // Starting from the empty frame means the returned frame holds exactly the one
            // Parametros binding.
            Frame cframe = PairFrame.nil;
            return this.BindSegment(exp, exp, cframe, env, globals);
        }

        public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // iseg, env and globals are not read. The whole compound exp, wrapped in a SegmentAtom
            // with Compound.nil, becomes the value of Parametros, which a closure's AppendArgs
            // later looks up. For example, matching (a b) returns a frame with one binding whose
            // value is a segment over (a b).
            return cframe = cframe.addBinding(new Binding(KablokSymbols.Parametros, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// The base receives RuntimeExit. Registering under RObjectExpression inside the
        /// constructor makes the instance visible in e before Create binds the functor.
        /// </summary>
        public SegmentTypeConstructor2(Environment e, Globals g) : base(KablokSymbols.RuntimeExit)
        {
            env = e;
            globals = g;
            type = KablokSymbols.RObjectExpression;
            e.defineVariable(KablokSymbols.RObjectExpression, this);
        }
    }
    /// <summary>
    /// Methods for ListTypeConstructor. The NumberUpkResult lookup pairs with that constructor's
    /// base symbol NumberUpk.
    /// </summary>
    [System.Serializable]
    public class AppendClosure3 : ClosureAtom
    {
        
        public Flowable AppendArgs(Environment env, Globals globals)
        {
            // Reads Parametros (bound by match), crossAppends Compound.nil onto it and passes the
            // result as the argument list to NumberUpkResult, with null as exp.
            return env.lookupVariable(KablokSymbols.NumberUpkResult).apply(env.lookupVariable(KablokSymbols.Parametros).crossAppend(Compound.nil), null, globals);
        }

        public Flowable InvokeWithoutArgs(Environment env, Globals globals)
        {
            // Calls ObjectType with an empty argument list; nothing from Parametros is used on
            // this path.
            return env.lookupVariable(KablokSymbols.ObjectType).apply(Compound.nil, null, globals);
        }

        /// <summary>
        /// 0 selects the ExpressionType behaviour and 1 the ResTo behaviour, as execbody assigns
        /// them. Any other value leaves both locals null, so apply returns null.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// globals is not stored; only env reaches the base, which supplies the env used in apply.
        /// </summary>
        public AppendClosure3(int cid, Environment env, Globals globals) : base(env)
        {
            this.closureid = cid;
        }

        /// <summary>
        /// Only an empty args list runs the method body. Any other args is treated as a mismatch,
        /// and the result then depends on exp alone.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            // Stays null if closureid is neither 0 nor 1.
            Flowable answer = null;
            Flowable alpha = null;
            switch (this.closureid)
            {
                case 1:
                    if (args == Compound.nil)
                    {
                        // alpha is set to the empty PairFrame. Its head is adjoined to the
                        // closure's env, and this value also keeps the empty-stream fallback below
                        // from running.
                        alpha = PairFrame.nil;
                        answer = this.AppendArgs(env.adjoin((Frame)alpha.getHead()), globals);
                    }
                    else
                    {
                        // Marks the mismatch so the fallback block runs; answer is still null at
                        // this point.
                        alpha = KStream.theEmptyStream;
                    }
                    break;
                case 0:
                    if (args == Compound.nil)
                    {
                        alpha = PairFrame.nil;
                        answer = this.InvokeWithoutArgs(env.adjoin((Frame)alpha.getHead()), globals);
                    }
                    else
                    {
                        alpha = KStream.theEmptyStream;
                    }
                    break;
            }
            // Reached only after a non-empty args in case 0 or 1.
            if ((alpha == KStream.theEmptyStream))
            {
                // A CallXOperator exp yields the empty stream rather than a value.
                if ((exp == KablokSymbols.CallXOperator))
                {
                    answer = KStream.theEmptyStream;
                }
                else
                {
                    // Any other symbol exp is returned unchanged as the answer.
                    if ((exp is SymbolAtom))
                    {
                        answer = exp;
                    }
                    else
                    {
                        // A non-symbol exp has no fallback and raises OutOfTheLanguageException.
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return answer;
        }

        /// <summary>
        /// Keeps the same closureid so the copy behaves the same against the new env. Passing null
        /// globals has no effect because the constructor discards it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new AppendClosure3(this.closureid, env, null);
        }
    }
    /// <summary>
    /// Keyed by NumberUpk, typed as RObjectExpression, with AppendClosure3 instances as its
    /// ExpressionType and ResTo methods.
    /// </summary>
    [System.Serializable]
    public class ListTypeConstructor : TypeConstructor
    {
        
        public static Flowable Create(SymbolAtom functor, Environment env, Globals globals)
        {
            return env.defineVariable(functor, new ListTypeConstructor(env, globals));
        }

        public override void execbody(Environment env, Globals globals)
        {
            if (!env.IsInitialized())
            {
                // Id 0 goes under ExpressionType and id 1 under ResTo; swapping them would swap
                // the ObjectType and NumberUpkResult behaviours.
                env.defineMethod(KablokSymbols.ExpressionType, new AppendClosure3(0, env, globals));
                env.defineMethod(KablokSymbols.ResTo, new AppendClosure3(1, env, globals));
            }
        }

        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            return this.BindSegment(exp, exp, cframe, env, globals);
        }

        public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Same single-binding frame as the other constructors, so AppendClosure3.AppendArgs
            // finds the matched expression under Parametros.
            return cframe = cframe.addBinding(new Binding(KablokSymbols.Parametros, new SegmentAtom(exp, Compound.nil)));
        }

        public ListTypeConstructor(Environment e, Globals g) : base(KablokSymbols.NumberUpk)
        {
            env = e;
            globals = g;
            type = KablokSymbols.RObjectExpression;
            // Binding RObjectExpression here overwrites any earlier binding of that symbol in e,
            // so the last constructor built in an environment wins.
            e.defineVariable(KablokSymbols.RObjectExpression, this);
        }
    }
    /// <summary>
    /// Methods for VectorTypeConstructor; StringAsciiResult pairs with that constructor's base
    /// symbol StringAscii.
    /// </summary>
    [System.Serializable]
    public class ListClosure : ClosureAtom
    {
        
        public Flowable AppendArgs(Environment env, Globals globals)
        {
            // Same pipeline as the other AppendArgs, but the Parametros value goes to
            // StringAsciiResult.
            return env.lookupVariable(KablokSymbols.StringAsciiResult).apply(env.lookupVariable(KablokSymbols.Parametros).crossAppend(Compound.nil), null, globals);
        }

        public Flowable InvokeWithoutArgs(Environment env, Globals globals)
        {
            // Calls StringKeyword rather than ObjectType, in line with the string-typed
            // constructor that installs this closure.
            return env.lookupVariable(KablokSymbols.StringKeyword).apply(Compound.nil, null, globals);
        }

        public int closureid = 0;
        public ListClosure(int cid, Environment env, Globals globals) : base(env)
        {
            this.closureid = cid;
        }

        /// <summary>
        /// Same dispatch as AppendClosure3.apply: an empty args list runs the body, and other args
        /// fall back on exp.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable answer = null;
            Flowable alpha = null;
            switch (this.closureid)
            {
                case 1:
                    if (args == Compound.nil)
                    {
                        alpha = PairFrame.nil;
                        answer = this.AppendArgs(env.adjoin((Frame)alpha.getHead()), globals);
                    }
                    else
                    {
                        alpha = KStream.theEmptyStream;
                    }
                    break;
                case 0:
                    if (args == Compound.nil)
                    {
                        alpha = PairFrame.nil;
                        answer = this.InvokeWithoutArgs(env.adjoin((Frame)alpha.getHead()), globals);
                    }
                    else
                    {
                        alpha = KStream.theEmptyStream;
                    }
                    break;
            }
            // Reached only when args was non-empty; a CallXOperator exp gives the empty stream,
            // another symbol is returned, and anything else throws.
            if ((alpha == KStream.theEmptyStream))
            {
                if ((exp == KablokSymbols.CallXOperator))
                {
                    answer = KStream.theEmptyStream;
                }
                else
                {
                    if ((exp is SymbolAtom))
                    {
                        answer = exp;
                    }
                    else
                    {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return answer;
        }

        public override ClosureAtom getcopy(Environment env)
        {
            // Copies carry the id over unchanged and take the new env.
            return new ListClosure(this.closureid, env, null);
        }
    }
    /// <summary>
    /// Keyed by StringAscii and typed RStringExpression, unlike the three RObjectExpression
    /// constructors in this file.
    /// </summary>
    [System.Serializable]
    public class VectorTypeConstructor : TypeConstructor
    {
        
        public static Flowable Create(SymbolAtom functor, Environment env, Globals globals)
        {
            return env.defineVariable(functor, new VectorTypeConstructor(env, globals));
        }

        public override void execbody(Environment env, Globals globals)
        {
            if (!env.IsInitialized())
            {
                // Installs ListClosure methods only on an uninitialized environment.
                env.defineMethod(KablokSymbols.ExpressionType, new ListClosure(0, env, globals));
                env.defineMethod(KablokSymbols.ResTo, new ListClosure(1, env, globals));
            }
        }

        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            return this.BindSegment(exp, exp, cframe, env, globals);
        }

        public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Binds the whole expression under Parametros for ListClosure.AppendArgs to read.
            return cframe = cframe.addBinding(new Binding(KablokSymbols.Parametros, new SegmentAtom(exp, Compound.nil)));
        }

        public VectorTypeConstructor(Environment e, Globals g) : base(KablokSymbols.StringAscii)
        {
            env = e;
            globals = g;
            type = KablokSymbols.RStringExpression;
            // Registers under RStringExpression, so it does not displace an RObjectExpression
            // binding in e.
            e.defineVariable(KablokSymbols.RStringExpression, this);
        }
    }
    /// <summary>
    /// Methods for PairTypeConstructor; NumberToBinstringResult pairs with that constructor's base
    /// symbol NumberToBinstring.
    /// </summary>
    [System.Serializable]
    public class VectorClosure : ClosureAtom
    {
        
        public Flowable AppendArgs(Environment env, Globals globals)
        {
            // Applies NumberToBinstringResult to Parametros with Compound.nil crossAppended.
            return env.lookupVariable(KablokSymbols.NumberToBinstringResult).apply(env.lookupVariable(KablokSymbols.Parametros).crossAppend(Compound.nil), null, globals);
        }

        public Flowable InvokeWithoutArgs(Environment env, Globals globals)
        {
            // Also uses StringKeyword, matching its string-typed constructor.
            return env.lookupVariable(KablokSymbols.StringKeyword).apply(Compound.nil, null, globals);
        }

        public int closureid = 0;
        public VectorClosure(int cid, Environment env, Globals globals) : base(env)
        {
            this.closureid = cid;
        }

        /// <summary>
        /// Same empty-args dispatch as the other closures; an id other than 0 or 1 returns null.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable answer = null;
            Flowable alpha = null;
            switch (this.closureid)
            {
                case 1:
                    if (args == Compound.nil)
                    {
                        alpha = PairFrame.nil;
                        answer = this.AppendArgs(env.adjoin((Frame)alpha.getHead()), globals);
                    }
                    else
                    {
                        alpha = KStream.theEmptyStream;
                    }
                    break;
                case 0:
                    if (args == Compound.nil)
                    {
                        alpha = PairFrame.nil;
                        answer = this.InvokeWithoutArgs(env.adjoin((Frame)alpha.getHead()), globals);
                    }
                    else
                    {
                        alpha = KStream.theEmptyStream;
                    }
                    break;
            }
            // The fallback runs only for non-empty args, never after a body has run.
            if ((alpha == KStream.theEmptyStream))
            {
                if ((exp == KablokSymbols.CallXOperator))
                {
                    answer = KStream.theEmptyStream;
                }
                else
                {
                    if ((exp is SymbolAtom))
                    {
                        answer = exp;
                    }
                    else
                    {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return answer;
        }

        public override ClosureAtom getcopy(Environment env)
        {
            // New closure with the same id bound to env.
            return new VectorClosure(this.closureid, env, null);
        }
    }
    /// <summary>
    /// Keyed by NumberToBinstring, typed RStringExpression, with VectorClosure methods.
    /// </summary>
    [System.Serializable]
    public class PairTypeConstructor : TypeConstructor
    {
        
        public static Flowable Create(SymbolAtom functor, Environment env, Globals globals)
        {
            return env.defineVariable(functor, new PairTypeConstructor(env, globals));
        }

        public override void execbody(Environment env, Globals globals)
        {
            if (!env.IsInitialized())
            {
                // The guard makes repeated execbody calls leave the existing methods in place.
                env.defineMethod(KablokSymbols.ExpressionType, new VectorClosure(0, env, globals));
                env.defineMethod(KablokSymbols.ResTo, new VectorClosure(1, env, globals));
            }
        }

        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            return this.BindSegment(exp, exp, cframe, env, globals);
        }

        public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // As with the other constructors, only Parametros is bound, starting from the empty
            // frame.
            return cframe = cframe.addBinding(new Binding(KablokSymbols.Parametros, new SegmentAtom(exp, Compound.nil)));
        }

        public PairTypeConstructor(Environment e, Globals g) : base(KablokSymbols.NumberToBinstring)
        {
            env = e;
            globals = g;
            type = KablokSymbols.RStringExpression;
            // Shares the RStringExpression name with VectorTypeConstructor, so whichever is
            // constructed later in the same e is what that name resolves to.
            e.defineVariable(KablokSymbols.RStringExpression, this);
        }
    }
    /// <summary>
    /// Methods for ProcedureTypeConstructor; NumberStrResult pairs with that constructor's base
    /// symbol NumberStr.
    /// </summary>
    [System.Serializable]
    public class PairClosure2 : ClosureAtom
    {
        
        public Flowable AppendArgs(Environment env, Globals globals)
        {
            // Applies NumberStrResult to the Parametros value with Compound.nil crossAppended.
            return env.lookupVariable(KablokSymbols.NumberStrResult).apply(env.lookupVariable(KablokSymbols.Parametros).crossAppend(Compound.nil), null, globals);
        }

        public Flowable InvokeWithoutArgs(Environment env, Globals globals)
        {
            // Uses ObjectType, matching the object-typed ProcedureTypeConstructor.
            return env.lookupVariable(KablokSymbols.ObjectType).apply(Compound.nil, null, globals);
        }

        public int closureid = 0;
        public PairClosure2(int cid, Environment env, Globals globals) : base(env)
        {
            this.closureid = cid;
        }

        /// <summary>
        /// An empty args list runs the id's body; otherwise exp decides between the empty stream,
        /// itself, or an OutOfTheLanguageException.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable answer = null;
            Flowable alpha = null;
            switch (this.closureid)
            {
                case 1:
                    if (args == Compound.nil)
                    {
                        alpha = PairFrame.nil;
                        answer = this.AppendArgs(env.adjoin((Frame)alpha.getHead()), globals);
                    }
                    else
                    {
                        alpha = KStream.theEmptyStream;
                    }
                    break;
                case 0:
                    if (args == Compound.nil)
                    {
                        alpha = PairFrame.nil;
                        answer = this.InvokeWithoutArgs(env.adjoin((Frame)alpha.getHead()), globals);
                    }
                    else
                    {
                        alpha = KStream.theEmptyStream;
                    }
                    break;
            }
            if ((alpha == KStream.theEmptyStream))
            {
                if ((exp == KablokSymbols.CallXOperator))
                {
                    answer = KStream.theEmptyStream;
                }
                else
                {
                    if ((exp is SymbolAtom))
                    {
                        answer = exp;
                    }
                    else
                    {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return answer;
        }

        public override ClosureAtom getcopy(Environment env)
        {
            // Preserves closureid; the globals argument is unused by the constructor.
            return new PairClosure2(this.closureid, env, null);
        }
    }
    /// <summary>
    /// Keyed by NumberStr, typed RObjectExpression, with PairClosure2 methods.
    /// </summary>
    [System.Serializable]
    public class ProcedureTypeConstructor : TypeConstructor
    {
        
        public static Flowable Create(SymbolAtom functor, Environment env, Globals globals)
        {
            return env.defineVariable(functor, new ProcedureTypeConstructor(env, globals));
        }

        public override void execbody(Environment env, Globals globals)
        {
            if (!env.IsInitialized())
            {
                // Id 0 becomes ExpressionType and id 1 becomes ResTo, mirroring every other
                // constructor here.
                env.defineMethod(KablokSymbols.ExpressionType, new PairClosure2(0, env, globals));
                env.defineMethod(KablokSymbols.ResTo, new PairClosure2(1, env, globals));
            }
        }

        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            return this.BindSegment(exp, exp, cframe, env, globals);
        }

        public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // The iseg argument equals exp here but is not read.
            return cframe = cframe.addBinding(new Binding(KablokSymbols.Parametros, new SegmentAtom(exp, Compound.nil)));
        }

        public ProcedureTypeConstructor(Environment e, Globals g) : base(KablokSymbols.NumberStr)
        {
            env = e;
            globals = g;
            type = KablokSymbols.RObjectExpression;
            // Like SegmentTypeConstructor2 and ListTypeConstructor, it claims RObjectExpression in
            // e during construction.
            e.defineVariable(KablokSymbols.RObjectExpression, this);
        }
    }
}
