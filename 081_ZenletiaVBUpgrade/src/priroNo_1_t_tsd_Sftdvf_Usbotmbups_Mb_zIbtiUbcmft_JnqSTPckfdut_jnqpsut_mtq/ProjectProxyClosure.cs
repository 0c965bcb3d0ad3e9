/*
 * Adapts two native types for the Kablok evaluator, each pairing a type constructor with a closure
 * class. Each constructor binds its single argument to TheInstance and, in execbody, attaches
 * closures whose closureid chooses the behaviour. For a QUALARAProjectInfo, GetProxy returns the
 * native proxy number as an IntegerAtom. For a QUALARAObject, GetProxy does the same, and
 * Getsimpobject wraps GetSImpObject and passes it to the procedure bound to WrapRsobjectsCobject.
 * Each of these methods takes no arguments, and extra arguments fall through to the no-match
 * handling at the end of apply.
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
    public class ProjectProxyClosure : ClosureAtom 
    {
        /// <summary>
        /// apply handles only 0, which ProjectInfoTypeConstructor attaches as GetProxy.
        /// </summary>
        public int closureid = 0;
        public ProjectProxyClosure(int cid, Environment env, Globals globals) : base(env) { this.closureid = cid; }

        public Flowable GetProjectProxyId(Environment env, Globals globals)
        {
            return this.ResolveProjectProxyId( env, globals);
        }

        public Flowable ResolveProjectProxyId(Environment env, Globals globals)
        {
            Flowable instance = env.lookupVariable (SymbolNames.TheInstance );
            if (instance is NativeTypedExpression)
            {
                RSObjects.QUALARAProjectInfo obj = (RSObjects.QUALARAProjectInfo) ((NativeTypedExpression) instance).getNativeInstance();
                // The proxy number is returned as a plain IntegerAtom, with no wrapper procedure
                // applied, unlike the methods that return native objects.
                int proxyId = obj._GetProxy();
                return new IntegerAtom(proxyId);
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
            switch(this.closureid)
            {
                case 0: // GetProjectProxyId
                    // With no arguments the method runs in the captured environment adjoined with
                    // the head of the empty frame, so it adds no argument bindings.
                    if (args == Compound.nil) {
                        frame = PairFrame.nil;
                        evaluation = this.GetProjectProxyId (this.env.adjoin((Frame)frame.getHead()), globals);
                    }
                    else
                    {
                        frame = KStream.theEmptyStream;
                    }
                    break;
            }
            
            
            // When no case matched: Callxoperator as exp gives the empty stream, any other
            // SymbolAtom is returned as is, and every other expression throws
            // OutOfTheLanguageException.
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
            // Copies keep the id but bind to the given environment; globals is not stored by the
            // constructor, so null drops nothing.
            return new ProjectProxyClosure(this.closureid, env, null);
        }
    }
	#endregion

	#region TypeConstructors
    [System.Serializable]
    public class ProjectInfoTypeConstructor : TypeConstructor 
    {
        /// <summary>
        /// Binds the constructor under the caller's functor; building it also binds it under
        /// TrsobjectsCrsprojectinfo.
        /// </summary>
        public static Flowable DefineProjectInfoType(SymbolAtom functor, Environment env, Globals globals) { return env.defineVariable(functor, new ProjectInfoTypeConstructor(env, globals)); }

        public override void execbody(Environment env, Globals globals)
        {
            // GetProxy is attached only while the environment reports that it is not yet
            // initialized.
            if (!env.IsInitialized())
            {
                env.defineMethod(SymbolNames.GetProxy, new ProjectProxyClosure(0, env,globals));
            }
        }

        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame p = PairFrame.nil;
            // A one-element list binds TheInstance to its element; an empty or longer list yields
            // the empty stream, which signals no match.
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

		public ProjectInfoTypeConstructor(Environment e, Globals g) : base(SymbolNames.RsobjectsCrsprojectinfo)
        {
            this.env = e; this.globals = g;
            this.type = SymbolNames.TrsobjectsCrsprojectinfo;
            e.defineVariable(SymbolNames.TrsobjectsCrsprojectinfo, this); 
        }
    }
    [System.Serializable]
    public class ObjectTypeConstructor : TypeConstructor 
    {
        public static Flowable DefineObjectType(SymbolAtom functor, Environment env, Globals globals) { return env.defineVariable(functor, new ObjectTypeConstructor(env, globals)); }

        public override void execbody(Environment env, Globals globals)
        {
            if (!env.IsInitialized())
            {
                // One closure class serves both methods. Id 0 is Getsimpobject and id 1 is
                // GetProxy, and these ids must agree with the cases in ObjectHandleClosure.apply.
                env.defineMethod(SymbolNames.Getsimpobject, new ObjectHandleClosure(0, env,globals));
                env.defineMethod(SymbolNames.GetProxy, new ObjectHandleClosure(1, env,globals));
            }
        }

        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame p = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                // The same one-argument rule as the other constructors applies: (x) binds
                // TheInstance to x, and any other length does not match.
                p = p.addBinding (new Binding (SymbolNames.TheInstance, (Flowable) exp.car));
return p;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

		public ObjectTypeConstructor(Environment e, Globals g) : base(SymbolNames.RsobjectsCrsobject)
        {
            this.env = e; this.globals = g;
            this.type = SymbolNames.TrsobjectsCrsobject;
            // Also binds itself under TrsobjectsCrsobject, besides the functor binding that
            // DefineObjectType makes.
            e.defineVariable(SymbolNames.TrsobjectsCrsobject, this); 
        }
    }
    [System.Serializable]
    public class ObjectHandleClosure : ClosureAtom 
    {
        /// <summary>
        /// 0 selects the Getsimpobject behaviour and 1 the GetProxy behaviour, as assigned in
        /// ObjectTypeConstructor.execbody.
        /// </summary>
        public int closureid = 0;
        public ObjectHandleClosure(int cid, Environment env, Globals globals) : base(env) { this.closureid = cid; }

        public Flowable GetObjectProxyId(Environment env, Globals globals)
        {
            return this.ResolveObjectProxyId( env, globals);
        }

        public Flowable ResolveObjectProxyId(Environment env, Globals globals)
        {
            Flowable instance = env.lookupVariable (SymbolNames.TheInstance );
            if (instance is NativeTypedExpression)
            {
                // A native value that is not a QUALARAObject makes this cast throw
                // InvalidCastException.
                RSObjects.QUALARAObject obj = (RSObjects.QUALARAObject) ((NativeTypedExpression) instance).getNativeInstance();
                int proxyId = obj._GetProxy();
                return new IntegerAtom(proxyId);
            }
            else
            {
                throw new UnknownErrorException("Calling a method to a invalid type");
            }
        }

        public Flowable InvokeObjectMethod(Environment env, Globals globals)
        {
            // The native simple object is wrapped, turned into a one-element argument list with
            // crossCons, and applied through the procedure bound to WrapRsobjectsCobject with a
            // null expression.
            return env.lookupVariable (SymbolNames.WrapRsobjectsCobject).apply(
this.ResolveSImpObject( env, globals).crossCons(Compound.nil), null, globals);
        }

        public Flowable ResolveSImpObject(Environment env, Globals globals)
        {
            Flowable instance = env.lookupVariable (SymbolNames.TheInstance );
            if (instance is NativeTypedExpression)
            {
                RSObjects.QUALARAObject obj = (RSObjects.QUALARAObject) ((NativeTypedExpression) instance).getNativeInstance();
                return ImportUtils.wrapNetObject(obj.GetSImpObject());
            }
            else
            {
                throw new UnknownErrorException("Calling a method to a invalid type");
            }
        }

		/// <summary>
		/// Both cases accept only an empty argument list, and each id maps to one case, so the
		/// order of the cases has no effect.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable evaluation = null;
            Flowable frame = null;
            switch(closureid)
            {
                case 1: // GetObjectProxyId
                    if (args == Compound.nil) {
                        frame = PairFrame.nil;
                        evaluation = GetObjectProxyId (this.env.adjoin((Frame)frame.getHead()), globals);
                    }
                    else
                    {
                        frame = KStream.theEmptyStream;
                    }
                    break;
                case 0: // InvokeObjectMethod
                    if (args == Compound.nil) {
                        frame = PairFrame.nil;
                        evaluation = InvokeObjectMethod (this.env.adjoin((Frame)frame.getHead()), globals);
                    }
                    else
                    {
                        frame = KStream.theEmptyStream;
                    }
                    break;
            }
            
            
            // For example, GetProxy called with one argument sets frame to the empty stream. The
            // result is then the empty stream if exp is Callxoperator, or exp itself if it is a
            // symbol.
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
            // The copy keeps closureid so it dispatches the same way in the new environment.
            return new ObjectHandleClosure(this.closureid, env,null);
        }
    }
	#endregion

}
