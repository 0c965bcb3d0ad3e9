/*
 * Exposes a native RSObjects.Globals object to the Kablok evaluator. GlobalsTypeConstructor binds
 * its single argument to TheInstance and attaches GlobalsProjectClosure as Getproject. Calling
 * Getproject with no arguments reads GetProject from the native instance, wraps it, and hands it
 * to the procedure bound to WrapRsobjectsCrsprojectinfo. A call with arguments does not match and
 * falls back to a symbol or empty-stream result.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.kni;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_JnqSTPckfdut_jnqpsut_mtq
{
    #region Closures
    [System.Serializable]
    public class GlobalsProjectClosure : ClosureAtom 
    {
        /// <summary>
        /// Selects the behaviour apply runs; execbody gives 0 for Getproject, the only id this
        /// class handles.
        /// </summary>
        public int closureid = 0;
        public GlobalsProjectClosure(int cid, Environment env, Globals globals) : base(env) { this.closureid = cid; }

        public Flowable InvokeGetProject(Environment env, Globals globals)
        {
            // The wrapped project becomes a one-element argument list through crossCons onto nil
            // and is applied with a null expression, so the result is whatever that wrapper
            // procedure returns.
            return env.lookupVariable(SymbolNames.WrapRsobjectsCrsprojectinfo).apply(
this.ResolveProject( env, globals).crossCons(Compound.nil), null, globals);
        }

        public Flowable ResolveProject(Environment env, Globals globals)
        {
            Flowable instance = env.lookupVariable (SymbolNames.TheInstance );
            if (instance is NativeTypedExpression)
            {
                // If TheInstance holds a native value of another type, this cast throws
                // InvalidCastException, not the UnknownErrorException below.
                RSObjects.Globals obj = (RSObjects.Globals) ((NativeTypedExpression) instance).getNativeInstance();
                return ImportUtils.wrapNetObject(obj.GetProject());
            }
            else
            {
                throw new UnknownErrorException("Calling a method to a invalid type");
            }
        }

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable evaluation = null;
            Flowable frame = null;
            switch(closureid)
            {
                case 0: // InvokeGetProject
                    if (args == Compound.nil) {
                        frame = PairFrame.nil;
                        evaluation = InvokeGetProject (this.env.adjoin((Frame)frame.getHead()), globals);
                    }
                    else
                    {
                        frame = KStream.theEmptyStream;
                    }
                    break;
            }
            
            
            // When nothing matched, the result depends on exp. For example, one argument with exp
            // equal to Callxoperator gives the empty stream, a symbol exp is returned unchanged,
            // and any other expression throws.
            if (frame == KStream.theEmptyStream)
            {
                if (exp == SymbolNames.Callxoperator) { evaluation = KStream.theEmptyStream; } else
                {
                    if (exp is SymbolAtom) { evaluation = exp; } else { throw new OutOfTheLanguageException(exp); }
                }
            }
            return evaluation;
        }

        public override ClosureAtom getcopy(Environment env)
        {
            // The copy keeps the id but closes over the new environment; the constructor never
            // stores globals, so passing null drops nothing.
            return new GlobalsProjectClosure(this.closureid, env,null);
        }
    }
	#endregion

	#region TypeConstructors
    [System.Serializable]
    public class GlobalsTypeConstructor : TypeConstructor 
    {
        public static Flowable DefineGlobalsType(SymbolAtom functor, Environment env, Globals globals) { return env.defineVariable(functor, new GlobalsTypeConstructor(env, globals)); }

        public override void execbody(Environment env, Globals globals)
        {
            if (!env.IsInitialized())
            {
                env.defineMethod(SymbolNames.Getproject, new GlobalsProjectClosure(0, env,globals));
            }
        }

        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame p = PairFrame.nil;
            // Exactly one argument is accepted: (x) binds TheInstance to x, while () or (x y) give
            // the empty stream as the no-match value.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                p = p.addBinding (new Binding (SymbolNames.TheInstance, (Flowable) exp.car));
return p;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

		public GlobalsTypeConstructor(Environment e, Globals g) : base(SymbolNames.RsobjectsGlobals)
        {
            this.env = e; this.globals = g;
            this.type = SymbolNames.TrsobjectsGlobals;
            // The constructor also binds itself under TrsobjectsGlobals, in addition to the
            // binding DefineGlobalsType makes under the caller's functor.
            e.defineVariable(SymbolNames.TrsobjectsGlobals, this); 
        }
    }
	#endregion

}
