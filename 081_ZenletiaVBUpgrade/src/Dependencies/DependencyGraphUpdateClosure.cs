/*
 * Exposes four mutating operations of a native DependencyGraph to the Kablok evaluator as one
 * closure class, with closureid choosing the operation: 0 registers an element, 1 marks an
 * element, 2 adds a dependency between two elements and 3 processes results. apply matches the
 * argument list against the shape each operation expects, binds the arguments into a frame and
 * runs the operation in the closure environment extended with it. Every operation passes through
 * an Entry, a Dispatch and an Invoke method. Dispatch fetches the graph from instance, and Invoke
 * unwraps the bound strings and calls the graph. Each operation returns nil, and argument
 * mismatches fall back to the call expression.
 */
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.kni;


namespace Zenletia.VBUpgrade.Dependencies
{
    [System.Serializable()]
    public class DependencyGraphUpdateClosure : ClosureAtom
    {
        public Flowable ProcessResultsEntry(Environment env, Globals globals)
        {
            return ProcessResultsDispatch(env, globals);
        }

        /// <summary>
        /// instance must hold a wrapped native object, as set by DependencyGraphType.execbody; any
        /// other value raises UnknownErrorException.
        /// </summary>
        public Flowable ProcessResultsDispatch(Environment env, Globals globals)
        {
            Flowable ins = env.lookupVariable(DependencySymbols.env_instance);
            if (ins is NativeTypedExpression)
            {
                return ProcessResultsInvoke(ins, env, globals);
            }
            else
            {
                throw new UnknownErrorException("Calling a method to a invalid type");
            }

        }

        /// <summary>
        /// Takes no bound arguments and returns nil once the graph has processed its results.
        /// </summary>
        public Flowable ProcessResultsInvoke(Flowable ins, Environment env, Globals globals)
        {
            ((DependencyGraph)((NativeTypedExpression)ins).getNativeInstance()).ProcessResults();

            return Compound.nil;
        }

        /// <summary>
        /// Needs exactly two arguments: ("a" "b") binds element-id1="a" and element-id2="b", which
        /// reach AddDependency in that order, while any other count returns the empty stream.
        /// </summary>
        public Flowable BindAddDependencyArgs(Compound exp, Environment env, Globals globals)
        {
            Frame extension = PairFrame.nil;

            if (exp.Length() == 2)
            {
                extension = extension.addBinding(new Binding(DependencySymbols.env_element_id1, (Flowable)exp.car));
                exp = exp.cdr;
                extension = extension.addBinding(new Binding(DependencySymbols.env_element_id2, (Flowable)exp.car));
                exp = exp.cdr;
                return extension;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable AddDependencyEntry(Environment env, Globals globals)
        {
            return AddDependencyDispatch(env, globals);
        }

        public Flowable AddDependencyDispatch(Environment env, Globals globals)
        {
            Flowable ins = env.lookupVariable(DependencySymbols.env_instance);
            if (ins is NativeTypedExpression)
            {
                return AddDependencyInvoke(ins, env, globals);
            }
            else
            {
                throw new UnknownErrorException("Calling a method to a invalid type");
            }

        }

        /// <summary>
        /// Both values are read back from the frame built by BindAddDependencyArgs and unwrapped as
        /// strings before the call.
        /// </summary>
        public Flowable AddDependencyInvoke(Flowable ins, Environment env, Globals globals)
        {
            ((DependencyGraph)((NativeTypedExpression)ins).getNativeInstance()).AddDependency(ImportUtils.unWrapAsString(env.lookupVariable(DependencySymbols.env_element_id1)), ImportUtils.unWrapAsString(env.lookupVariable(DependencySymbols.env_element_id2)));

            return Compound.nil;
        }

        /// <summary>
        /// Accepts exactly one argument: the test rejects the empty list and any list whose tail is
        /// not nil, so (x) binds element-id=x while (x y) fails.
        /// </summary>
        public Flowable BindMarkElementArgs(Compound exp, Environment env, Globals globals)
        {
            Frame extension = PairFrame.nil;

            if (!(((exp) == (Compound.nil)) || ((exp.cdr) != (Compound.nil))))
            {
                extension = extension.addBinding(new Binding(DependencySymbols.env_element_id, (Flowable)exp.car));
                return extension;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MarkElementEntry(Environment env, Globals globals)
        {
            return MarkElementDispatch(env, globals);
        }

        public Flowable MarkElementDispatch(Environment env, Globals globals)
        {
            Flowable ins = env.lookupVariable(DependencySymbols.env_instance);
            if (ins is NativeTypedExpression)
            {
                return MarkElementInvoke(ins, env, globals);
            }
            else
            {
                throw new UnknownErrorException("Calling a method to a invalid type");
            }

        }

        public Flowable MarkElementInvoke(Flowable ins, Environment env, Globals globals)
        {
            ((DependencyGraph)((NativeTypedExpression)ins).getNativeInstance()).MarkElement(ImportUtils.unWrapAsString(env.lookupVariable(DependencySymbols.env_element_id)));

            return Compound.nil;
        }

        /// <summary>
        /// Uses the same one-argument rule and element-id binding as BindMarkElementArgs, so
        /// register and mark share one variable name.
        /// </summary>
        public Flowable BindRegisterElementArgs(Compound exp, Environment env, Globals globals)
        {
            Frame extension = PairFrame.nil;

            if (!(((exp) == (Compound.nil)) || ((exp.cdr) != (Compound.nil))))
            {
                extension = extension.addBinding(new Binding(DependencySymbols.env_element_id, (Flowable)exp.car));
                return extension;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable RegisterElementEntry(Environment env, Globals globals)
        {
            return RegisterElementDispatch(env, globals);
        }

        public Flowable RegisterElementDispatch(Environment env, Globals globals)
        {
            Flowable ins = env.lookupVariable(DependencySymbols.env_instance);
            if (ins is NativeTypedExpression)
            {
                return RegisterElementInvoke(ins, env, globals);
            }
            else
            {
                throw new UnknownErrorException("Calling a method to a invalid type");
            }

        }

        /// <summary>
        /// Reads element-id from the adjoined frame; the value must unwrap as a string.
        /// </summary>
        public Flowable RegisterElementInvoke(Flowable ins, Environment env, Globals globals)
        {
            ((DependencyGraph)((NativeTypedExpression)ins).getNativeInstance()).RegisterElement(ImportUtils.unWrapAsString(env.lookupVariable(DependencySymbols.env_element_id)));

            return Compound.nil;
        }


        /// <summary>
        /// Operation selector: 0 register-element, 1 mark-element, 2 add-dependency, 3
        /// process-results, matching the methods defined in DependencyGraphType.execbody.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Only env is passed to the base closure; cid picks the operation, and globals is dropped.
        /// </summary>
        public DependencyGraphUpdateClosure(int cid,Environment env, Globals globals):base(env)
        {
            this.closureid = cid;
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable rst = (Flowable)null;
            Flowable extension = (Flowable)null;
            switch (this.closureid)
            {
                // process-results accepts only an empty argument list; any arguments make the call
                // a mismatch.
                case 3:
                    if ((args) == (Compound.nil))
                    {
                        extension = PairFrame.nil;
                        rst = ProcessResultsEntry(env.adjoin((Frame)extension.getHead()), globals);
                    }
                    else
                    {
                        extension = KStream.theEmptyStream;
                    }
                    break;
                case 2:
                    // Bind methods return either a frame or the empty stream, so this comparison
                    // decides whether the operation runs at all.
                    extension = BindAddDependencyArgs(args, env, globals);
                    if ((extension) != (KStream.theEmptyStream))
                    {
                        rst = AddDependencyEntry(env.adjoin((Frame)extension.getHead()), globals);
                    }
                    break;
                case 1:
                    extension = BindMarkElementArgs(args, env, globals);
                    if ((extension) != (KStream.theEmptyStream))
                    {
                        rst = MarkElementEntry(env.adjoin((Frame)extension.getHead()), globals);
                    }
                    break;
                case 0:
                    extension = BindRegisterElementArgs(args, env, globals);
                    if ((extension) != (KStream.theEmptyStream))
                    {
                        rst = RegisterElementEntry(env.adjoin((Frame)extension.getHead()), globals);
                    }
                    break;
            }

            // When the arguments did not fit, a callxoperator call yields the empty stream, any
            // other symbol expression is handed back as is, and any other expression raises
            // OutOfTheLanguageException.
            if (extension == KStream.theEmptyStream)
            {
                if ((exp) == (DependencySymbols.t_callxoperator))
                {
                    rst = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    rst = exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                }
            }

            return rst;
        }

        /// <summary>
        /// Copies keep the operation selector but close over the supplied environment; the
        /// constructor does not use globals.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return (ClosureAtom)new DependencyGraphUpdateClosure(closureid, env, null);
        }
    }
}
