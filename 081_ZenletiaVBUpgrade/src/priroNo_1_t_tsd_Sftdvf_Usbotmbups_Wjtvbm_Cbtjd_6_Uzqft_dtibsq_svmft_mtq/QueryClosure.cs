/*
 * Implements several rewrite rules as one closure type, with closureid choosing the rule. Each
 * rule requires a one-element argument list and matches that form against a pattern, binding
 * variables into a Frame. It then adjoins the frame to the closure's environment and builds a new
 * form from functions looked up there. Rule 2 adds the public keyword to a type declaration that
 * has neither public nor private among its modifiers. Rule 0 rewrites a VB property form, mapping
 * rule 1 over its remaining elements, and rule 3 maps rule 4 over the body of a seq form. Matching
 * steps return a Frame or KStream.theEmptyStream, and steps that may yield several frames continue
 * through flatmap into call, keyed by label.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dtibsq_svmft_mtq
{
    /// <summary>
    /// Serializable, so the closureid field and the base environment travel with the instance.
    /// </summary>
    [Serializable]
    public class QueryClosure : ClosureAtom
    {
        /// <summary>
        /// Entry for rule 3. The negated test passes only when exp has exactly one element. For
        /// example, (f) passes, while () and (f g) return the empty stream.
        /// </summary>
        public Flowable BeginRuleQuery(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (!((exp == Compound.nil || exp.cdr != Compound.nil)))
            {
                return QueryFormula(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            };
        }
        
        /// <summary>
        /// Succeeds only when the single form is headed by the seq keyword. Its arguments, the cdr,
        /// become the body.
        /// </summary>
        public Flowable QueryFormula(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SymbolSeqKeyword)) != null)
            {
                return QueryBody(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            };
        }
        
        public Flowable QueryBody(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindBody(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// iseg is not read here. The whole body, from exp to the end of the list, is bound as a
        /// segment to SymbolBodyStatements.
        /// </summary>
        public Flowable BindBody(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolBodyStatements, new SegmentAtom(exp, Compound.nil)));
        }
        
        /// <summary>
        /// Builds (seq &lt;mapped body&gt;) by mapping a fresh rule-4 closure, which shares this
        /// environment, over every body statement and passing the results to the seq function.
        /// </summary>
        public Flowable ConstructCompoundQuery(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.SymbolSeqKeyword).apply(env.lookupVariable(SymbolCatalog.SymbolMapSegment).apply(new QueryClosure(4, env, globals).crossCons(env.lookupVariable(SymbolCatalog.SymbolBodyStatements).crossCons(Compound.nil)), null, globals).crossAppend(Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Entry for rule 4. It takes the same one-element check as BeginRuleQuery and binds the
        /// lone argument to SymbolStatement.
        /// </summary>
        public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (!((exp == Compound.nil || exp.cdr != Compound.nil)))
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolStatement, exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            };
        }
        
        /// <summary>
        /// Hands the bound statement to the module-to-class conversion function, so rule 4 is a
        /// thin adapter used by mapSegment.
        /// </summary>
        public Flowable RetrieveFirstBinding(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.SymbolConvertModuleDeclToClassDecl).apply(env.lookupVariable(SymbolCatalog.SymbolStatement).crossCons(Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Entry for rule 2. It requires exactly one argument and parses that argument as the rule
        /// head.
        /// </summary>
        public Flowable BeginRuleHead(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (!((exp == Compound.nil || exp.cdr != Compound.nil)))
            {
                return ParseHeadFormula(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            };
        }
        
        /// <summary>
        /// wfeCheckExpression must return a non-null Compound, because the next step casts it.
        /// </summary>
        public Flowable ParseHeadFormula(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
            {
                return ParseHeadClause((Compound) exp, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            };
        }
        
        /// <summary>
        /// An empty list fails. Otherwise the head must be the type-declaration keyword, either
        /// bare or wrapped as a typed expression whose inner expression is that keyword.
        /// </summary>
        public Flowable ParseHeadClause(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            bool matched = (exp == Compound.nil);
            if (!matched)
            {
                matched = (exp.car.equalp(SymbolCatalog.SymbolTypeDeclKeyword) || exp.car.typedExpressionp() && exp.car.getExpression().equalp(SymbolCatalog.SymbolTypeDeclKeyword));
                if (!matched)
                {
                    return KStream.theEmptyStream;
                };
                // The functor is kept as written, including any type wrapper, because
                // ResolveCondition evaluates it later to rebuild the form.
                cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolFunctor, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            };
            return CollectRuleBody(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Greedily takes leading elements that satisfy the RModifier type into SymbolModifiers,
        /// and binds whatever follows to SymbolRest.
        /// </summary>
        public Flowable CollectRuleBody(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable result = null;
            Frame cframe2 = cframe;
            // The Modifiers binding holds this SegmentAtom object. setEnd then widens it in place
            // as each element is accepted, so the binding already in cframe sees the final extent.
            // For example, with (m1 m2 x) where only m1 and m2 are modifiers, the segment ends at
            // (x).
            SegmentAtom idim = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolModifiers, idim));
            while (!(exp == Compound.nil))
            {
                // Type checks run against cframe2, a frame without the Modifiers binding. cframe,
                // which has that binding, is the frame passed on to BindRemainder.
                if ((result = CheckRuleType(exp.car, cframe2, env, globals)) != KStream.theEmptyStream)
                {
                    exp = exp.cdr;
                    // A multi-frame result is continued per frame through label 4, which resumes
                    // this loop with the rest of the list.
                    if (!result.isSingletonStream())
                    {
                        return result.flatmap(new GenericInternalFunction(this, 4, new object[] { exp, iseg, env, globals }));
                    }
                    else
                    {
                        // With a single frame the loop continues inline, carrying that frame
                        // forward for the next check.
                        cframe2 = (Frame) result.getHead();
                    };
                }
                else
                {
                    // The first non-modifier stops collection, and that element together with
                    // everything after it becomes Rest.
                    return BindRemainder(exp, cframe, env, globals);
                };
                idim.setEnd(exp);
            };
            return BindRemainder(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Acts as a filter: the frame passes through unchanged when exp has the RModifier type,
        /// otherwise the empty stream is returned.
        /// </summary>
        public Flowable CheckRuleType(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (!AMHelper.isType(SymbolCatalog.SymbolRModifier, exp, env, globals))
            {
                return KStream.theEmptyStream;
            };
            return cframe;
        }
        
        public Flowable BindRemainder(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindRemainderSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds the tail, from exp to the end of the list, as a segment to SymbolRest.
        /// </summary>
        public Flowable BindRemainderSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolRest, new SegmentAtom(exp, Compound.nil)));
        }
        
        /// <summary>
        /// Decides whether the public keyword must be added. The answer is FALSE only when the
        /// modifiers include neither public nor private.
        /// </summary>
        public Flowable ResolveCondition(Environment env, Globals globals)
        {
            // Asks whether the public keyword is in Modifiers. Label 3 then reduces that answer
            // and falls back to a private check when it is FALSE.
            Flowable str = env.lookupVariable(SymbolCatalog.SymbolSegmentIncludesQ).apply(env.lookupVariable(SymbolCatalog.SymbolPublicModifierKeyword).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.SymbolModifiers).crossCons(Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 3, new object[] { env, globals }));
            // On FALSE it rebuilds (functor public modifiers... rest...). Otherwise it rebuilds
            // (functor modifiers... rest...). In both cases the functor is evaluated against
            // env.optimize() to obtain the constructor. For example, with Modifiers (m1) and Rest
            // (x), the FALSE branch yields functor(public m1 x).
            return ((str.getHead() == Globals.FALSE) ? env.lookupVariable(SymbolCatalog.SymbolEval).apply(env.lookupVariable(SymbolCatalog.SymbolFunctor).crossCons(((Sexp) env.optimize()).crossCons(Compound.nil)), null, globals).apply(env.lookupVariable(SymbolCatalog.SymbolPublicModifierKeyword).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.SymbolModifiers).crossAppend(env.lookupVariable(SymbolCatalog.SymbolRest).crossAppend(Compound.nil))), null, globals) : env.lookupVariable(SymbolCatalog.SymbolEval).apply(env.lookupVariable(SymbolCatalog.SymbolFunctor).crossCons(((Sexp) env.optimize()).crossCons(Compound.nil)), null, globals).apply(env.lookupVariable(SymbolCatalog.SymbolModifiers).crossAppend(env.lookupVariable(SymbolCatalog.SymbolRest).crossAppend(Compound.nil)), null, globals));
        }
        
        /// <summary>
        /// A symbolic answer means the inclusion test did not reduce to a constant, so evaluation
        /// stops with an error.
        /// </summary>
        public Flowable ReduceConditional(Sexp arg, Environment env, Globals globals)
        {
            bool check = !arg.symbolicP();
            if (!check)
            {
                throw new UnknownErrorException("Condition not reducible to constant");
            };
            // Any non-FALSE answer means public was found and is returned as is. On FALSE the same
            // test is repeated for the private keyword.
            check = !(arg == Globals.FALSE);
            if (!check)
            {
                Flowable str = env.lookupVariable(SymbolCatalog.SymbolSegmentIncludesQ).apply(env.lookupVariable(SymbolCatalog.SymbolPrivateModifierKeyword).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.SymbolModifiers).crossCons(Compound.nil)), null, globals);
                return str.flatmap(new GenericInternalFunction(this, 2, new object[] { env, globals }));
            }
            else
            {
                return arg;
            };
        }
        
        /// <summary>
        /// Final step of the condition. It returns FALSE unchanged or the non-FALSE constant, and
        /// still rejects symbolic results.
        /// </summary>
        public Flowable ReduceConstantCondition(Sexp arg, Environment env, Globals globals)
        {
            bool check = !arg.symbolicP();
            if (!check)
            {
                throw new UnknownErrorException("Condition not reducible to constant");
            };
            check = !(arg == Globals.FALSE);
            if (!check)
            {
                return Globals.FALSE;
            }
            else
            {
                return arg;
            };
        }
        
        /// <summary>
        /// Entry for rule 0. It requires exactly one argument and expands it as a property form.
        /// </summary>
        public Flowable BeginQuerySequence(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (!((exp == Compound.nil || exp.cdr != Compound.nil)))
            {
                return ExpandSequence(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            };
        }
        
        public Flowable ExpandSequence(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable str = null;
            str = CheckSequenceFunctor(exp, cframe, env, globals);
            // Label 0 adds the whole original form to each matching frame.
            return str.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, env, globals }));
        }
        
        /// <summary>
        /// Binds the entire matched form to SymbolExpression so ResolveCallTarget can return or
        /// inspect it.
        /// </summary>
        public Flowable BindTrueFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolExpression, exp));
            return cframe;
        }
        
        /// <summary>
        /// Only forms headed by the VB property keyword match, and the arguments after that keyword
        /// are then split.
        /// </summary>
        public Flowable CheckSequenceFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SymbolVbPropertyKeyword)) != null)
            {
                return BindSequenceHead(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            };
        }
        
        /// <summary>
        /// The first argument is bound as a single element, not a segment, to SymbolModifiers. An
        /// argument list with no elements fails the match.
        /// </summary>
        public Flowable BindSequenceHead(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolModifiers, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            };
            return BindSequenceTail(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Everything after the modifiers is bound as a segment to SymbolRest.
        /// </summary>
        public Flowable BindSequenceTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolRest, new SegmentAtom(exp, Compound.nil)));
        }
        
        /// <summary>
        /// Runs the custom-map modifier query on the matched form. A FALSE result leads to a
        /// rewrite, and any other result returns the form untouched.
        /// </summary>
        public Flowable ResolveCallTarget(Environment env, Globals globals)
        {
            return ((MUtils.the_sexecuting(SymbolCatalog.SymbolGetCustommapModifiers, env.lookupVariable(SymbolCatalog.SymbolExpression)).apply(Compound.nil, null, globals).getHead() == Globals.FALSE) ? DefineClosureRule(env, globals) : env.lookupVariable(SymbolCatalog.SymbolExpression));
        }
        
        /// <summary>
        /// Each step is forced with forceAllSolutions so its binding is settled before the next
        /// lookup reads it.
        /// </summary>
        public Flowable DefineClosureRule(Environment env, Globals globals)
        {
            ((Sexp) env.defineVariable(SymbolCatalog.SymbolNewModifiers, env.lookupVariable(SymbolCatalog.SymbolMakeDefaultVisibilityInternal).apply(env.lookupVariable(SymbolCatalog.SymbolAddStaticToModifiers).apply(env.lookupVariable(SymbolCatalog.SymbolModifiers).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil), null, globals))).forceAllSolutions();
            // Replaces Rest in place with Rest mapped through a fresh rule-1 closure, so each
            // element goes through the module-to-class conversion.
            env.setVariable(SymbolCatalog.SymbolRest, env.lookupVariable(SymbolCatalog.SymbolMapSegment).apply(new QueryClosure(1, env, globals).crossCons(env.lookupVariable(SymbolCatalog.SymbolRest).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
            // Reassembles the property form from the new modifiers followed by the converted Rest
            // elements.
            return env.lookupVariable(SymbolCatalog.SymbolVbPropertyKeyword).apply(env.lookupVariable(SymbolCatalog.SymbolNewModifiers).crossCons(env.lookupVariable(SymbolCatalog.SymbolRest).crossAppend(Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Entry for rule 1. It matches the same way as rule 4 but binds the lone argument to
        /// SymbolX.
        /// </summary>
        public Flowable BeginSegmentQuery(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (!((exp == Compound.nil || exp.cdr != Compound.nil)))
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolX, exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            };
        }
        
        public Flowable RetrieveSegmentBinding(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.SymbolConvertModuleDeclToClassDecl).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons(Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Continuation dispatcher for the GenericInternalFunction instances created above. The
        /// layout of state depends on the label, matching the object array built where that label
        /// is created.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable retv = null;
            switch (label)
            {
                case 6:
                    // Labels 6, 5 and 1 receive a frame stream, adjoin its head frame to this
                    // closure's environment, and then run the builder for rules 3, 2 and 0. The
                    // adjoined environment is staged in the static InternalFunction.addjoinresult.
                    InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                    retv = ConstructCompoundQuery(InternalFunction.addjoinresult, (Globals) state[0]);
                    break;
                case 5:
                    InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                    retv = ResolveCondition(InternalFunction.addjoinresult, (Globals) state[0]);
                    break;
                case 4:
                    // Label 4 resumes modifier collection with the frame produced for the element
                    // just accepted.
                    retv = CollectRuleBody((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
                    break;
                case 3:
                    retv = ReduceConditional(arg, (Environment) state[0], (Globals) state[1]);
                    break;
                case 2:
                    retv = ReduceConstantCondition(arg, (Environment) state[0], (Globals) state[1]);
                    break;
                case 1:
                    InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                    retv = ResolveCallTarget(InternalFunction.addjoinresult, (Globals) state[0]);
                    break;
                case 0:
                    retv = BindTrueFrame((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    break;
            }
            return retv;
        }
        
        /// <summary>
        /// Selects the rule apply runs. It is assigned only by the constructor, and getcopy carries
        /// it over.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// globals is not stored; only env reaches the base closure.
        /// </summary>
        public QueryClosure(int cid, Environment env, Globals globals) : base (env)
        {
            closureid = cid;
        }
        
        /// <summary>
        /// exp acts as a mode flag. With SymbolCallXOperator every matching frame is streamed
        /// through flatmap; otherwise only the head frame of the match is used.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable retv = null;
            Flowable str = null;
            switch (closureid)
            {
                case 4:
                    str = BindFirstArgument(args, env, globals);
                    if (str != KStream.theEmptyStream)
                    {
                        retv = RetrieveFirstBinding(env.adjoin(((Frame) str.getHead())), globals);
                    };
                    break;
                case 1:
                    str = BeginSegmentQuery(args, env, globals);
                    if (str != KStream.theEmptyStream)
                    {
                        retv = RetrieveSegmentBinding(env.adjoin(((Frame) str.getHead())), globals);
                    };
                    break;
                case 3:
                    str = BeginRuleQuery(args, env, globals);
                    if (str != KStream.theEmptyStream)
                    {
                        if (exp != SymbolCatalog.SymbolCallXOperator)
                        {
                            retv = ConstructCompoundQuery(env.adjoin(((Frame) str.getHead())), globals);
                        }
                        else
                        {
                            retv = str.flatmap(new GenericInternalFunction(this, 6, new object[] { globals }));
                        };
                    };
                    break;
                case 2:
                    str = BeginRuleHead(args, env, globals);
                    if (str != KStream.theEmptyStream)
                    {
                        if (exp != SymbolCatalog.SymbolCallXOperator)
                        {
                            retv = ResolveCondition(env.adjoin(((Frame) str.getHead())), globals);
                        }
                        else
                        {
                            retv = str.flatmap(new GenericInternalFunction(this, 5, new object[] { globals }));
                        };
                    };
                    break;
                case 0:
                    str = BeginQuerySequence(args, env, globals);
                    if (str != KStream.theEmptyStream)
                    {
                        if (exp != SymbolCatalog.SymbolCallXOperator)
                        {
                            retv = ResolveCallTarget(env.adjoin(((Frame) str.getHead())), globals);
                        }
                        else
                        {
                            retv = str.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
                        };
                    };
                    break;
            }
            // A failed match in stream mode yields no solutions. Otherwise a symbol is returned as
            // is, and any other value raises OutOfTheLanguageException.
            if (str == KStream.theEmptyStream)
            {
                if (exp == SymbolCatalog.SymbolCallXOperator)
                {
                    retv = KStream.theEmptyStream;
                }
                else
                {
                    if (exp is SymbolAtom)
                    {
                        retv = exp;
                    }
                    else
                    {
                        throw new OutOfTheLanguageException(exp);
                    };
                };
            };
            return retv;
        }
        
        /// <summary>
        /// Rebinds the same rule to another environment and passes null for globals, which the
        /// constructor ignores.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new QueryClosure(closureid, env, null);
        }
    }
}
