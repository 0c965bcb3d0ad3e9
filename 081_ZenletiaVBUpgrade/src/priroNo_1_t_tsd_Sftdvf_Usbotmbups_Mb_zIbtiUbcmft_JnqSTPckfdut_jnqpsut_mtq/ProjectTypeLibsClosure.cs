/*
 * Exposes a native VBSLD.CVBProject to the Kablok evaluator. ProjectTypeConstructor binds its
 * single argument to TheInstance and attaches ProjectTypeLibsClosure twice: id 0 as
 * Getmapstypelibs and id 1 as Getruntimeclass. Getmapstypelibs takes no arguments and hands the
 * wrapped GetMapsTypeLibs result to the procedure bound to WrapVbsldCtypelibmanager.
 * Getruntimeclass takes exactly one argument and binds it to TheType. It then reads that value
 * back as a string and hands the wrapped GetRuntimeClass result to the procedure bound to
 * WrapVbsldCruntimeclass.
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
    public class ProjectTypeLibsClosure : ClosureAtom 
    {
        public int closureid = 0;
        public ProjectTypeLibsClosure(int cid, Environment env, Globals globals) : base(env) { this.closureid = cid; }

        /// <summary>
        /// Argument matcher for Getruntimeclass: (name) yields a frame binding TheType to name,
        /// while () or (a b) yield the empty stream, which apply treats as no match.
        /// </summary>
        public Flowable MatchClassName(Compound exp, Environment env, Globals globals)
        {
            Frame p = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                p = p.addBinding (new Binding (SymbolNames.TheType, (Flowable) exp.car));
return p;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable InvokeRuntimeClassMethod(Environment env, Globals globals)
        {
            // The runtime class is resolved first, then passed as a one-element argument list to
            // the wrapper procedure with a null expression.
            return env.lookupVariable(SymbolNames.WrapVbsldCruntimeclass).apply(
this.ResolveRuntimeClass( env, globals).crossCons(Compound.nil), null, globals);
        }

        public Flowable ResolveRuntimeClass(Environment env, Globals globals)
        {
            // TheType comes from the frame that apply adjoins after MatchClassName succeeds, so
            // this method relies on that frame being present.
            Flowable instance = env.lookupVariable(SymbolNames.TheInstance );
            if (instance is NativeTypedExpression)
            {
                VBSLD.CVBProject obj = (VBSLD.CVBProject) ((NativeTypedExpression) instance).getNativeInstance();
                // The bound TheType value is converted with unWrapAsString before it is used to
                // look up the class by name.
                string typeName = ImportUtils.unWrapAsString( env.lookupVariable(SymbolNames.TheType ));
                return ImportUtils.wrapNetObject(obj.GetRuntimeClass(typeName));
            }
            else
            {
                throw new UnknownErrorException("Calling a method to a invalid type");
            }
        }

        public Flowable InvokeTypeLibs(Environment env, Globals globals)
        {
            return env.lookupVariable (SymbolNames.WrapVbsldCtypelibmanager).apply(
this.ResolveTypeLibs( env, globals).crossCons(Compound.nil), null, globals);
        }

        public Flowable ResolveTypeLibs(Environment env, Globals globals)
        {
            Flowable instance = env.lookupVariable (SymbolNames.TheInstance );
            if (instance is NativeTypedExpression)
            {
                VBSLD.CVBProject obj = (VBSLD.CVBProject) ((NativeTypedExpression) instance).getNativeInstance();
                return ImportUtils.wrapNetObject(obj.GetMapsTypeLibs());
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
                case 1: // MatchClassName
                    // Unlike case 0, argument checking is left to MatchClassName, and the method
                    // runs only when the returned frame is not the empty stream.
                    frame = MatchClassName(args, this.env, globals);
                    if (frame != KStream.theEmptyStream) { evaluation = InvokeRuntimeClassMethod (this.env.adjoin((Frame)frame.getHead()), globals); }
                    break;
                case 0: // InvokeTypeLibs
                    // Getmapstypelibs accepts only an empty argument list; any argument sets frame
                    // to the empty stream.
                    if (args == Compound.nil) {
                        frame = PairFrame.nil;
                        evaluation = InvokeTypeLibs (this.env.adjoin((Frame)frame.getHead()), globals);
                    }
                    else
                    {
                        frame = KStream.theEmptyStream;
                    }
                    break;
            }
            
            
            // Both cases end their no-match path here. For example, Getruntimeclass with two
            // arguments gives the empty stream when exp is Callxoperator, exp itself when exp is a
            // symbol, and OutOfTheLanguageException otherwise.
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
            // The copy keeps the id, so a copied Getruntimeclass still runs MatchClassName on its
            // arguments.
            return new ProjectTypeLibsClosure(this.closureid, env,null);
        }
    }
	#endregion

	#region TypeConstructors
    [System.Serializable]
    public class ProjectTypeConstructor : TypeConstructor 
    {
        public static Flowable DefineProjectType(SymbolAtom functor, Environment env, Globals globals) { return env.defineVariable(functor, new ProjectTypeConstructor(env, globals)); }

        public override void execbody(Environment env, Globals globals)
        {
            if (!env.IsInitialized())
            {
                env.defineMethod(SymbolNames.Getmapstypelibs, new ProjectTypeLibsClosure(0, env,globals));
                // These ids must agree with the cases in ProjectTypeLibsClosure.apply: 0 is the
                // no-argument type-lib call and 1 is the one-argument runtime-class call.
                env.defineMethod(SymbolNames.Getruntimeclass, new ProjectTypeLibsClosure(1, env,globals));
            }
        }

        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame p = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                // Exactly one argument becomes TheInstance, which both closure methods later read
                // and cast to CVBProject.
                p = p.addBinding (new Binding (SymbolNames.TheInstance, (Flowable) exp.car));
return p;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

		public ProjectTypeConstructor(Environment e, Globals g) : base(SymbolNames.VbsldCvbproject)
        {
            this.env = e; this.globals = g;
            this.type = SymbolNames.TvbsldCvbproject;
            // Also binds itself under TvbsldCvbproject, besides the functor binding that
            // DefineProjectType makes.
            e.defineVariable(SymbolNames.TvbsldCvbproject, this); 
        }
    }
	#endregion

}
