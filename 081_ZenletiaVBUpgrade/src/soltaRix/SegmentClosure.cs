/*
 * A closure that accepts any argument list and binds the whole list, as one segment, to Object.
 * Its body applies the value of FormFocusEventResult to InputMark, CondCode and Object. The
 * FormFocusEvent constructor binds InputMark and CondCode in its match and installs this closure
 * as ResTo. Without CallxOperator, apply runs the body once on the first frame of the match. With
 * CallxOperator, it flatmaps every frame through call, using label 0 and a state array that
 * carries globals.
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
    public class SegmentClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// No shape check is made. Every argument list, the empty one included, is handed to
        /// BindSegment from an empty PairFrame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return BindSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Puts the entire argument list into one SegmentAtom bound to Object.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return (cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Object, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
        }
        
        /// <summary>
        /// The list is assembled from the inside out. Object goes through crossAppend with
        /// Compound.nil, and then CondCode and InputMark are consed in front with crossCons. The
        /// values come from env at call time.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Body(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.FormFocusEventResult).apply((env.lookupVariable(SymbolCatalog.InputMark).crossCons((env.lookupVariable(SymbolCatalog.CondCode).crossCons((env.lookupVariable(SymbolCatalog.Object).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))
                        , null, globals);
        }

        /// <summary>
        /// Invoked for each frame by the flatmap in apply. Label 0 pairs with the label given to
        /// GenericInternalFunction, and state[0] holds the Globals placed in that array.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable local_result = null;
            switch (label)
            {
                case 0:
                {
                    // The adjoined environment goes through the static
                    // InternalFunction.addjoinresult before Body receives it, so the value is set
                    // just before it is read.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(arg.getHead());
                    local_result = Body(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                }
                break;
            }
            return local_result;
        }

        /// <summary>
        /// Only id 0 has a branch in apply. Other ids return null.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// The constructor ignores globals, which lets getcopy pass null.
        /// </summary>
        public SegmentClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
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
                    // A non-empty stream from MatchArgs leads to the body, and the empty stream
                    // leads to the fallback below.
                    reslet = MatchArgs(args, env, globals);
                    if ((reslet) != (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        if ((exp) != (SymbolCatalog.CallxOperator))
                        {
                            // Only the first frame of reslet is adjoined and evaluated when exp is
                            // not CallxOperator.
                            local_result = Body(env.adjoin(reslet.getHead()), globals);
                        }
                        else
                        {
                            // With CallxOperator every frame is passed through call, and the
                            // per-frame streams are merged by flatmap.
                            local_result = reslet.flatmap(
                             new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { globals }))
                            ;
                        }
                    }
                    
                    // Runs only if MatchArgs produced the empty stream. CallxOperator gives the
                    // empty stream, a symbol exp is returned as is, and anything else throws
                    // OutOfTheLanguageException.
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
        /// The copy keeps closureid but takes the environment passed in.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new SegmentClosure(closureid, env, null);
        }
    }
}
