/*
 * A closure that takes any argument list and binds the whole list, as one segment, to Object. It
 * then applies the value of FormAfterFieldResult to a list built from InputMark, CondCode and
 * Object. InputMark and CondCode are the names the FormAfterField constructor's match binds, and
 * that constructor installs this closure as ResTo. apply has two ways to run the body. Without
 * CallxOperator it runs Body once on the first frame. With CallxOperator it flatmaps the frame
 * stream through call, which receives globals through a one-element state array.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.soltaRix
{
    [System.Serializable]
    public class SegmentAppendClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Starts from an empty PairFrame and makes no length check, so any args, including
        /// Compound.nil, go straight to BindSegment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return BindSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds Object to a SegmentAtom over the whole argument list in a single binding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return (cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Object, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
        }
        
        /// <summary>
        /// Object is combined with Compound.nil through crossAppend, and then CondCode and
        /// InputMark are placed in front through crossCons. All three names are looked up in env
        /// when Body runs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Body(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.FormAfterFieldResult).apply((env.lookupVariable(SymbolCatalog.InputMark).crossCons((env.lookupVariable(SymbolCatalog.CondCode).crossCons((env.lookupVariable(SymbolCatalog.Object).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))
                        , null, globals);
        }

        /// <summary>
        /// Callback used by the flatmap in apply. Label 0 matches the label given to
        /// GenericInternalFunction there, and state[0] is cast back to the Globals stored in that
        /// array.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable local_result = null;
            switch (label)
            {
                case 0:
                {
                    // The extended environment is written to the static
                    // InternalFunction.addjoinresult, a field shared beyond this instance, and
                    // then read back as Body's environment.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(arg.getHead());
                    local_result = Body(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                }
                break;
            }
            return local_result;
        }

        /// <summary>
        /// Only id 0 is handled in apply. Any other id returns null.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// globals is not stored, so getcopy can pass null.
        /// </summary>
        public SegmentAppendClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env)
        {
            this.closureid = cid;
        }

        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable local_result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable reslet = null;
            switch (closureid)
            {
                case 0:
                {
                    // The match result decides the path: a non-empty stream runs the body, and the
                    // empty stream takes the fallback below.
                    reslet = MatchArgs(args, env, globals);
                    if ((reslet) != (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        if ((exp) != (SymbolCatalog.CallxOperator))
                        {
                            // Outside CallxOperator only the head frame of reslet is used,
                            // adjoined to the captured environment.
                            local_result = Body(env.adjoin(reslet.getHead()), globals);
                        }
                        else
                        {
                            // Under CallxOperator every frame in reslet is mapped through call
                            // with label 0, and the results are flattened into one stream.
                            local_result = reslet.flatmap(
                             new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { globals }))
                            ;
                        }
                    }
                    
                    // Reached only when MatchArgs returned the empty stream. CallxOperator then
                    // yields the empty stream, a symbol exp is returned unchanged, and any other
                    // exp raises OutOfTheLanguageException.
                    if ((reslet) == (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        if ((exp) == (SymbolCatalog.CallxOperator))
                        {
                            local_result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        else
                        {
                            if ((exp) is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                            {
                                local_result = exp;
                            }
                            else
                            {
                                throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                            }
                        }
                    }
                    
                }
                break;
            }
            return local_result;
        }

        /// <summary>
        /// The copy keeps closureid and is bound to the environment passed in.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new SegmentAppendClosure(closureid, env, null);
        }
    }
}
