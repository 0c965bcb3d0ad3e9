/*
 * Matches s-expressions against fixed shapes for an AmbClosure, with one small method per step.
 * Most steps take the expression, the frame of bindings collected so far, the environment and the
 * globals. A step that checks a functor hands the argument list (the cdr) to the next step. A step
 * that consumes an argument adds a binding to the frame and continues on the rest. A full match
 * returns the extended frame itself as the Flowable, and any mismatch returns
 * KStream.theEmptyStream, so an empty stream means failure; sequence steps instead flat-map a
 * first match through a GenericInternalFunction chosen by index 0, 1 or 2.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq
{
    using System;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.utils;

    public partial class AmbClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Entry for the shape (m49768 X (z149749 K)). The check against m49768 returns a non-null
        /// expression on success, and the cdr of that expression is the argument list passed on.
        /// </summary>
        public Flowable EvalDefine(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
           {
                {
                    // Assigning the check's result back to exp is what lets the next line cast it
                    // to Compound; a null result fails the match with the empty stream.
                    if (((exp = (Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m49768))) != null))
                    {
                        return BindNamedFormArgs(((Compound)exp).cdr, cframe, env, globals);
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                }
            }
        }

        /// <summary>
        /// Binds the first argument to m51252 and then demands exactly one argument left, so (X (G
        /// K)) proceeds while (X) or (X A B) fails.
        /// </summary>
        public Flowable BindNamedFormArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
           {
                {
                    // An empty argument list has nothing to bind, so it fails before any binding
                    // is added.
                    bool isEmpty = ((exp == Compound.nil));
                    if (!(isEmpty))
                    {
                        // The frame variable is replaced by the result of addBinding; later steps
                        // and the final return see the binding only through this variable.
                        cframe = ((Frame)(cframe.addBinding(new Binding(SymbolCatalog.m51252, ((Flowable)exp.car)))));
                        exp = ((Compound)exp.cdr);
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                }

               {
                    // True when nothing is left after the bound argument or when more than one
                    // item is left. For example, after binding X from (X Y) the rest is (Y), whose
                    // cdr is nil, so Y goes on to EvalSecondForm.
                    bool notSingle = ((exp == Compound.nil || !(exp.cdr == Compound.nil)));
                    if (!(notSingle))
                    {
                        return EvalSecondForm(exp.car, cframe, env, globals);
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                }
            }
        }

        /// <summary>
        /// Requires Y to pass the z149749 functor check and passes its arguments to the end-marker
        /// test.
        /// </summary>
        public Flowable EvalSecondForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
           {
                {
                    if (((exp = (Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z149749))) != null))
                    {
                        return ParseEndMarker(((Compound)exp).cdr, cframe, env, globals);
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                }
            }
        }

        public Flowable ParseEndMarker(Compound exp, Frame cframe, Environment env, Globals globals)
        {
           {
                {
                    // Fails unless the list holds exactly one item and that item is equalp to
                    // Keywords.m53488; for example (m53488) matches, while () or (m53488 m53488)
                    // does not.
                    bool mismatch = ((exp == Compound.nil || !(exp.cdr == Compound.nil) || !((exp.car.equalp(Keywords.m53488)))));
                    if (!(mismatch))
                    {
                        // Success: the frame carrying the m51252 binding from BindNamedFormArgs is
                        // returned as the result.
                        return cframe;
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                }
            }
        }

        /// <summary>
        /// Entry for a form that passes the z149757 functor check; its arguments are then matched
        /// as a sequence by EvalFlatMapBody.
        /// </summary>
        public Flowable EvalSeqForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
           {
                {
                    if (((exp = (Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z149757))) != null))
                    {
                        return EvalFlatMapBody(((Compound)exp).cdr, cframe, env, globals);
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                }
            }
        }

        /// <summary>
        /// Needs at least one argument, and the first must match the EvalFirstFormArg shape. The
        /// results of that match are flat-mapped through the continuation that the
        /// GenericInternalFunction holds.
        /// </summary>
        public Flowable EvalFlatMapBody(Compound exp, Frame cframe, Environment env, Globals globals)
        {
           {
                {
                    bool isEmpty = ((exp == Compound.nil));
                    if (!(isEmpty))
                    {
                        // The continuation uses index 2 and carries the remaining arguments with
                        // env and globals. If the first argument fails, flat-mapping the empty
                        // stream leaves nothing for the continuation.
                        Flowable result = ((EvalFirstFormArg(exp.car, cframe, env, globals))).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
                        return result;
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                }
            }
        }

        /// <summary>
        /// Same sequence pattern as EvalFlatMapBody, but the first argument must match
        /// EvalExpressionMatch and the continuation uses index 1.
        /// </summary>
        public Flowable EvalSequenceTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
           {
                {
                    bool isEmpty = ((exp == Compound.nil));
                    if (!(isEmpty))
                    {
                        Flowable result = ((EvalExpressionMatch(exp.car, cframe, env, globals))).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
                        return result;
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                }
            }
        }

        /// <summary>
        /// Binds the whole list, empty or not, as one segment, so this step never fails.
        /// </summary>
        public Flowable BindSegmentAll(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindSegment2(exp, exp, cframe, env, globals);
        }

        public Flowable BindSegment2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
           {
                {
                    // The segment wraps exp with Compound.nil as its second part and is bound to
                    // m50694. The updated frame is both stored in cframe and returned.
                    return cframe = ((Frame)(cframe.addBinding(new Binding(SymbolCatalog.m50694, ((Flowable)(new SegmentAtom(exp, Compound.nil)))))));
                }
            }
        }

        /// <summary>
        /// Matches a form that passes the m50608 functor check, whose arguments must hold a first
        /// item followed by any number of further items.
        /// </summary>
        public Flowable EvalExpressionMatch(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
           {
                {
                    if (((exp = (Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m50608))) != null))
                    {
                        return BindMatchArgs(((Compound)exp).cdr, cframe, env, globals);
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                }
            }
        }

        /// <summary>
        /// Binds the first argument to z153499 and the remaining list to m49754 as a segment. For
        /// example, (A B C) binds A and the segment (B C), and (A) binds A and an empty segment.
        /// </summary>
        public Flowable BindMatchArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
           {
                {

                   {
                        bool isEmpty = ((exp == Compound.nil));
                        if (!(isEmpty))
                        {
                            cframe = ((Frame)(cframe.addBinding(new Binding(SymbolCatalog.z153499, ((Flowable)exp.car)))));
                            exp = ((Compound)exp.cdr);
                        }
                        else
                        {
                            // Only an empty argument list fails here, since the segment step
                            // accepts any remainder.
                            return KStream.theEmptyStream;
                        }
                    }

                   {
                        Flowable result = ((BindRestSegment(exp, exp, cframe, env, globals)));
                        return result;
                    }
                }
            }
        }

        /// <summary>
        /// Like BindSegment2, but the segment is bound to m49754.
        /// </summary>
        public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
           {
                {
                    return cframe = ((Frame)(cframe.addBinding(new Binding(SymbolCatalog.m49754, ((Flowable)(new SegmentAtom(exp, Compound.nil)))))));
                }
            }
        }

        /// <summary>
        /// Requires the m49768 functor again, but here it leads into the sequence matcher
        /// EvalOrderedArgs rather than the binding step that EvalDefine uses.
        /// </summary>
        public Flowable EvalFirstFormArg(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
           {
                {
                    if (((exp = (Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m49768))) != null))
                    {
                        return EvalOrderedArgs(((Compound)exp).cdr, cframe, env, globals);
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                }
            }
        }

        /// <summary>
        /// Matches the first argument with EvalHeadForm and flat-maps its results through the
        /// continuation at index 0 with the remaining arguments.
        /// </summary>
        public Flowable EvalOrderedArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
           {
                {
                    bool isEmpty = ((exp == Compound.nil));
                    if (!(isEmpty))
                    {
                        Flowable result = ((EvalHeadForm(exp.car, cframe, env, globals))).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
                        return result;
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                }
            }
        }

        /// <summary>
        /// Accepts a list with exactly one element and matches that element with EvalCheckedArg; an
        /// empty list, or a list of two or more, fails.
        /// </summary>
        public Flowable EvalSingleArg(Compound exp, Frame cframe, Environment env, Globals globals)
        {
           {
                {
                    bool notSingle = ((exp == Compound.nil || !(exp.cdr == Compound.nil)));
                    if (!(notSingle))
                    {
                        return EvalCheckedArg(exp.car, cframe, env, globals);
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                }
            }
        }

        /// <summary>
        /// Requires the z149749 functor; unlike EvalSecondForm and EvalTailForm, the keyword it
        /// then expects is z150599.
        /// </summary>
        public Flowable EvalCheckedArg(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
           {
                {
                    if (((exp = (Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z149749))) != null))
                    {
                        return ParseTrailingKeyword(((Compound)exp).cdr, cframe, env, globals);
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                }
            }
        }

        public Flowable ParseTrailingKeyword(Compound exp, Frame cframe, Environment env, Globals globals)
        {
           {
                {
                    // Exactly one item equalp to Keywords.z150599 passes; anything else, including
                    // m53488, fails.
                    bool mismatch = ((exp == Compound.nil || !(exp.cdr == Compound.nil) || !((exp.car.equalp(Keywords.z150599)))));
                    if (!(mismatch))
                    {
                        return cframe;
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                }
            }
        }

        /// <summary>
        /// Repeats the EvalDefine shape (m49768 X (z149749 m53488)) through its own chain of
        /// BindKeywordArgs, EvalTailForm and ParseKeywordEnd.
        /// </summary>
        public Flowable EvalHeadForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
           {
                {
                    if (((exp = (Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m49768))) != null))
                    {
                        return BindKeywordArgs(((Compound)exp).cdr, cframe, env, globals);
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                }
            }
        }

        /// <summary>
        /// Binds the first argument to m51252 and requires exactly one more argument, which must
        /// match EvalTailForm.
        /// </summary>
        public Flowable BindKeywordArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
           {
                {
                    bool isEmpty = ((exp == Compound.nil));
                    if (!(isEmpty))
                    {
                        cframe = ((Frame)(cframe.addBinding(new Binding(SymbolCatalog.m51252, ((Flowable)exp.car)))));
                        exp = ((Compound)exp.cdr);
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                }

               {
                    // For (X (G K)) the rest after X is ((G K)), a single item, so matching goes
                    // on; (X) leaves an empty list and fails.
                    bool notSingle = ((exp == Compound.nil || !(exp.cdr == Compound.nil)));
                    if (!(notSingle))
                    {
                        return EvalTailForm(exp.car, cframe, env, globals);
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                }
            }
        }

        /// <summary>
        /// Checks the z149749 functor and passes its arguments on to the closing-keyword test.
        /// </summary>
        public Flowable EvalTailForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
           {
                {
                    if (((exp = (Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z149749))) != null))
                    {
                        return ParseKeywordEnd(((Compound)exp).cdr, cframe, env, globals);
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                }
            }
        }

        public Flowable ParseKeywordEnd(Compound exp, Frame cframe, Environment env, Globals globals)
        {
           {
                {
                    // Same test as ParseEndMarker: exactly one argument, and it must be equalp to
                    // Keywords.m53488.
                    bool mismatch = ((exp == Compound.nil || !(exp.cdr == Compound.nil) || !((exp.car.equalp(Keywords.m53488)))));
                    if (!(mismatch))
                    {
                        // The frame returned here holds the m51252 binding added by
                        // BindKeywordArgs.
                        return cframe;
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                }
            }
        }

    } // End of AmbClosure

} // End of namespace
