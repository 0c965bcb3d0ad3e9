/*
 * Exposes three read-style operations of a native DependencyGraph to the Kablok evaluator as one
 * closure class, with closureid choosing the operation: 0 writes a report, 1 fetches the next
 * marked element and 2 fetches the next unmarked element. apply checks the argument list against
 * the shape the operation expects and binds any arguments into a frame. It then runs the operation
 * in the closure's environment extended by that frame. Each operation passes from an Entry method
 * to a Dispatch method, which reads the graph from the instance variable; that variable must hold
 * a wrapped native object. When the arguments do not fit, apply returns a fallback based on the
 * call expression instead of running the operation.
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
    public class DependencyGraphQueryClosure : ClosureAtom
    {
        public Flowable GetNextUnMarkedElementEntry(Environment env, Globals globals)
        {
            return GetNextUnMarkedElementDispatch(env, globals);
        }

        /// <summary>
        /// Anything other than a wrapped native value in instance raises UnknownErrorException; the
        /// element string the graph returns is wrapped back into a runtime value.
        /// </summary>
        public Flowable GetNextUnMarkedElementDispatch(Environment env, Globals globals)
        {
            Flowable ins = env.lookupVariable(DependencySymbols.env_instance);
            if (ins is NativeTypedExpression)
            {
                return ImportUtils.wrapString(((DependencyGraph)((NativeTypedExpression)ins).getNativeInstance()).GetNextUnMarkedElement());
            }
            else
            {
                throw new UnknownErrorException("Calling a method to a invalid type");
            }

        }

        public Flowable GetNextMarkedElementEntry(Environment env, Globals globals)
        {
            return GetNextMarkedElementDispatch(env, globals);
        }

        public Flowable GetNextMarkedElementDispatch(Environment env, Globals globals)
        {
            Flowable ins = env.lookupVariable(DependencySymbols.env_instance);
            if (ins is NativeTypedExpression)
            {
                return ImportUtils.wrapString(((DependencyGraph)((NativeTypedExpression)ins).getNativeInstance()).GetNextMarkedElement());
            }
            else
            {
                throw new UnknownErrorException("Calling a method to a invalid type");
            }

        }

        /// <summary>
        /// Accepts exactly two arguments, binding the first to path and the second to projectname;
        /// for ("a" "b") the frame holds path="a" and projectname="b", while one or three arguments
        /// return the empty stream, which apply reads as a mismatch.
        /// </summary>
        public Flowable BindWriteReportArgs(Compound exp, Environment env, Globals globals)
        {
            Frame extension = PairFrame.nil;

            if (exp.Length() == 2)
            {
                extension = extension.addBinding(new Binding(DependencySymbols.env_path, (Flowable)exp.car));
                exp = exp.cdr;
                extension = extension.addBinding(new Binding(DependencySymbols.env_projectname, (Flowable)exp.car));
                exp = exp.cdr;
                return extension;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable WriteReportEntry(Environment env, Globals globals)
        {
            return WriteReportDispatch(env, globals);
        }

        public Flowable WriteReportDispatch(Environment env, Globals globals)
        {
            Flowable ins = env.lookupVariable(DependencySymbols.env_instance);
            if (ins is NativeTypedExpression)
            {
                return WriteReportInvoke(ins, env, globals);
            }
            else
            {
                throw new UnknownErrorException("Calling a method to a invalid type");
            }

        }

        /// <summary>
        /// Both bound values are unwrapped as strings, and nil is returned because writing the
        /// report yields no value for the caller.
        /// </summary>
        public Flowable WriteReportInvoke(Flowable ins, Environment env, Globals globals)
        {
            ((DependencyGraph)((NativeTypedExpression)ins).getNativeInstance()).WriteReport(ImportUtils.unWrapAsString(env.lookupVariable(DependencySymbols.env_path)), ImportUtils.unWrapAsString(env.lookupVariable(DependencySymbols.env_projectname)));

            return Compound.nil;
        }


        /// <summary>
        /// Selects the operation in apply: 0 write-report, 1 get-next-marked-element, 2
        /// get-next-unmarked-element, matching the methods defined in DependencyGraphType.execbody.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// globals is not stored; only the environment reaches the base closure.
        /// </summary>
        public DependencyGraphQueryClosure(int cid,Environment env, Globals globals):base(env)
        {
            this.closureid = cid;
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable rst = (Flowable)null;
            Flowable extension = (Flowable)null;
            switch (this.closureid)
            {
                // The element queries take no arguments, so any non-empty argument list makes the
                // call a mismatch.
                case 2:
                    if ((args) == (Compound.nil))
                    {
                        extension = PairFrame.nil;
                        rst = GetNextUnMarkedElementEntry(env.adjoin((Frame)extension.getHead()), globals);
                    }
                    else
                    {
                        extension = KStream.theEmptyStream;
                    }
                    break;
                case 1:
                    if ((args) == (Compound.nil))
                    {
                        extension = PairFrame.nil;
                        rst = GetNextMarkedElementEntry(env.adjoin((Frame)extension.getHead()), globals);
                    }
                    else
                    {
                        extension = KStream.theEmptyStream;
                    }
                    break;
                case 0:
                    extension = BindWriteReportArgs(args, env, globals);
                    if ((extension) != (KStream.theEmptyStream))
                    {
                        rst = WriteReportEntry(env.adjoin((Frame)extension.getHead()), globals);
                    }
                    break;
            }

            // On a mismatch the result depends on the call expression: the callxoperator symbol
            // yields the empty stream, any other symbol is returned unchanged, and anything else
            // raises OutOfTheLanguageException.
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
        /// Rebuilds the closure over a new environment with the same closureid; passing null
        /// globals loses nothing, because the constructor ignores that argument.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return (ClosureAtom)new DependencyGraphQueryClosure(closureid, env, null);
        }
    }
}
