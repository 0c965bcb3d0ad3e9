/*
 * Matches nested S-expression lists against fixed patterns and returns streams of binding frames,
 * where KStream.theEmptyStream marks failure and a Frame is returned directly as a result.
 * EvaluateClosure splits the input into a leading segment bound to S1 and a last element headed by
 * VariableSymbol. That element's arguments split in turn into a segment bound to S2 and a last
 * ObjectSymbol term with no arguments. The MethodMarkerSymbol methods compare what follows a third
 * argument with the value bound to AttributesSymbol. MatchSequenceFrom takes a run of
 * ImplementsMarkerSymbol items, then binds LetStmtSymbol and Modifiers2Symbol. Frames grow through
 * addBinding, SegmentAtom ends move with setEnd during a scan, and pending alternatives go to
 * interleave or flatmap with the values they need.
 */
using System;
using System.Runtime.CompilerServices;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_Wjtvbm_Cbtjd_6_wc_tubufnfou_mtq
{
    public partial class SegmentMatchClosure : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Starts the S1 segment at the head of the whole input, so exp and iseg are the same list
        /// on this first call and the segment begins empty.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateClosure(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)

        {return MatchSegmentSequence(exp, exp, cframe, env, globals);}


        /// <summary>
        /// Tries each split of exp into a leading segment, bound to S1, and a tail, which must be a
        /// single element that MatchFirstElement accepts. Example: for (a b c) the tails tried are
        /// (a b c), (b c), then (c); only (c) has one element, so S1 covers a b and c is matched.
        /// The first split that yields any result returns at once, with the rest of the scan
        /// deferred to a promise.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentSequence(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // vRes keeps the caller's frame without the S1 binding; it is the frame captured by
            // the promise below, not cframe.
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame vRes;
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable vtemp = null;

            vRes = cframe;//init vRes

            // Start is iseg and end is exp, so on the first call from EvaluateClosure the segment
            // is empty.
            global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom vSegm = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
                // From here cframe differs from vRes by this S1 binding, and every
                // MatchFirstElement call in the loop receives it.
                cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.S1Symbol, vSegm));
            while (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // A tail that is not exactly one element, or whose element fails, gives the empty
                // stream and the scan moves one element on.
                if ((vtemp = MatchFirstElement(exp, cframe, env, globals)) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // Only the first successful split is evaluated eagerly; the promise captures
                    // exp at that point, iseg, vRes, env and globals, and its stream is
                    // interleaved with vtemp.
                    return vtemp.interleave(new global::Zenletia.Kablok.Runtime.utils.GenericPromise(this, 21, new object[] {exp, iseg, vRes, env, globals}));
                }
                exp = exp.cdr;
                // setEnd is called on the same vSegm object that was put into the S1 binding,
                // moving its end to the new tail, one element per failed try.
                vSegm.setEnd(exp);
            }
            // Reached with exp at nil, where MatchFirstElement always gives the empty stream, so
            // an empty input or one with no accepted tail fails.
            return MatchFirstElement(exp, cframe, env, globals);
        }


        /// <summary>
        /// Accepts only a one-element list, such as (c) but not (b c) or nil, and matches that sole
        /// element.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstElement(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {if ((exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return this.MatchFunctorArguments(exp.car, cframe, env, globals);
            }
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }


        /// <summary>
        /// The check's result replaces exp; null means the head is not VariableSymbol and the match
        /// fails, otherwise the result is cast to Compound and its cdr, the arguments after the
        /// head, is matched.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorArguments(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VariableSymbol)) != null)
            {
                return MatchArgumentsFrom(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }


        /// <summary>
        /// Starts the S2 segment at the first argument, in the same way EvaluateClosure starts S1.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgumentsFrom(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)

        {return MatchArgumentSegment(exp, exp, cframe, env, globals);}


        /// <summary>
        /// Same split scan as MatchSegmentSequence, binding the leading arguments to S2 and
        /// requiring the last argument to satisfy MatchSingleTerm. Example: for arguments (x y z),
        /// S2 covers x y and z must be an ObjectSymbol term with nothing after its head; an empty
        /// argument list fails.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgumentSegment(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame vRes;
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable vtemp = null;

            vRes = cframe;//init vRes

            global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom vSegm = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
                cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.S2Symbol, vSegm));
            while (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                if ((vtemp = MatchSingleTerm(exp, cframe, env, globals)) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // As with S1, the promise captures vRes, the frame without the S2 binding,
                    // along with the position reached.
                    return vtemp.interleave(new global::Zenletia.Kablok.Runtime.utils.GenericPromise(this, 20, new object[] {exp, iseg, vRes, env, globals}));
                }
                exp = exp.cdr;
                // Moves the end of the same SegmentAtom that was bound to S2 past the rejected
                // element.
                vSegm.setEnd(exp);
            }
            return MatchSingleTerm(exp, cframe, env, globals);
        }


        /// <summary>
        /// Same one-element test as MatchFirstElement, leading to the ObjectSymbol check instead.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleTerm(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {if ((exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return this.MatchTermFunctor(exp.car, cframe, env, globals);
            }
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }


        /// <summary>
        /// Accepts only a term headed by ObjectSymbol; its remainder is handed to ReturnFrameIfNil.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTermFunctor(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.ObjectSymbol)) != null)
            {
                return ReturnFrameIfNil(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }


        /// <summary>
        /// Succeeds with the frame itself, already carrying the S1 and S2 bindings, only when
        /// nothing follows the head; a term with any argument fails.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfNil(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {if (exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }


        /// <summary>
        /// Begins from the empty PairFrame.nil, so no earlier bindings reach this match. The first
        /// element goes to MatchFunctorHead and each resulting frame goes to a flatmap function
        /// that captures exp.cdr, env and globals. An empty exp fails at once.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRootPattern(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame vEmptyEnv = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;//init vEmptyEnv

            if (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return MatchFunctorHead(exp.car, vEmptyEnv, env, globals).flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 18, new object[] {exp.cdr, env, globals}));
            }
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }


        /// <summary>
        /// Accepts only a one-element list and matches that element as a MethodMarkerSymbol term.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadElement(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {if ((exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return MatchHeadFunctor(exp.car, cframe, env, globals);
            }
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }


        /// <summary>
        /// Accepts only a term headed by MethodMarkerSymbol and passes its arguments to
        /// MatchTripleArguments.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadFunctor(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.MethodMarkerSymbol)) != null)
            {
                return MatchTripleArguments(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }


        /// <summary>
        /// Skips two arguments, binds the third to LetArgsSymbol and compares what follows with the
        /// value already bound to AttributesSymbol. Example: arguments (p q r s t) bind LetArgs to
        /// r and compare (s t) with that value. Fewer than three arguments give the empty stream.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTripleArguments(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        { bool vCond;

            vCond = exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;

            if (!vCond)
            {
                exp = exp.cdr;
            }
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            vCond = exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;

            if (!vCond)
            {
                exp = exp.cdr;
            }
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            vCond = exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;

            if (!vCond)
            {cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.LetArgsSymbol, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // AttributesSymbol must already be bound in cframe to a SegmentAtom or Compound,
            // otherwise MatchBoundValue throws; each result of the comparison goes to a flatmap
            // function that captures this cframe, env and globals.
            return MatchBoundValue(cframe.getValue(SymbolRegistry.AttributesSymbol), exp, cframe, env, globals).flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 17, new object[] {cframe, env, globals}));
        }


        /// <summary>
        /// Walks the bound elements from ini toward fin and the input exp in step. Once ini reaches
        /// fin, the remaining input is returned as the result, so leftover elements are passed on
        /// rather than rejected. Example: bound (s t) against input (s t u) leaves (u) once both
        /// are compared.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairwiseList(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ini, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound fin, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame frame, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable vtemp;
            // This also holds at once for an empty bound value, such as a Compound.nil value whose
            // fin is nil, and then exp is returned unchanged.
            if (ini == fin)
            {
                return exp;
            }
            else
            {
                // Input running out before the bound elements do returns
                // SymbolTable.KABLOK_SYSTEM_INDICATOR, not the empty stream.
                if (exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                {
                    return global::Zenletia.Kablok.Runtime.parser.SymbolTable.KABLOK_SYSTEM_INDICATOR;
                }
                else
                {
                    // Each step needs exp.car to equal ini.car; the element is then also matched
                    // with MatchValueTerm, and the flatmap function captures ini.cdr, fin,
                    // exp.cdr, frame, env and globals for the next step.
                    if (exp.car.equal(ini.car))
                    {
                        vtemp = MatchValueTerm(exp.car, frame, env, globals);
                        return vtemp.flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 16, new object[] {ini.cdr, fin, exp.cdr, frame, env, globals}));
                    }
                    else
                    {
                        // A mismatched element also returns KABLOK_SYSTEM_INDICATOR rather than
                        // the empty stream.
                        return global::Zenletia.Kablok.Runtime.parser.SymbolTable.KABLOK_SYSTEM_INDICATOR;
                    }

                }

            }

        }


        /// <summary>
        /// Turns the bound value into a start and end: a SegmentAtom gives its own start and end,
        /// while a Compound runs to Compound.nil. Any other value, null included, throws
        /// UnknownErrorException.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBoundValue(global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable bvalue, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame frame, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ini;
            global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound fin;


            if (bvalue is global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
            {
                ini = ((global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)bvalue).getStart();
                fin = ((global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)bvalue).getEnd();
            }
            else
            {
                if (bvalue is global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)
                {
                    ini = (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)bvalue;
                    fin = global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                }
                else
                {
                    throw new global::Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Invalid value");
                }
            }
            return MatchPairwiseList(ini, fin, exp, frame, env, globals);
        }


        /// <summary>
        /// Element matching for MatchPairwiseList goes straight to the AttributeListMarkerSymbol
        /// check.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchValueTerm(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)

        {return MatchTopLevelFunctor(exp, cframe, env, globals);}


        /// <summary>
        /// Starts the Imps segment empty at the head of exp.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceFrom(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)

        {return MatchSequenceSegment(exp, exp, cframe, env, globals);}


        /// <summary>
        /// Consumes a greedy run of leading elements that MatchSequenceItem accepts, binds that run
        /// to ImpsSymbol and hands the first rejected position to BindSequenceItem; a shorter run
        /// is never retried. Example: for (i1 i2 s m) where only i1 and i2 are accepted, Imps
        /// covers i1 i2, LetStmt is s and Modifiers2 is m.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceSegment(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable vres = null;

            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame vRes;

            // vRes is threaded through the loop: each accepted item's single result frame replaces
            // it, so the Imp binding made by the first item is present when later items are
            // matched.
            vRes = cframe;//init vRes

            global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom vSegm = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
                cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.ImpsSymbol, vSegm));
            while (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // Items are matched against vRes, not cframe, so the Imps binding itself is not in
                // the frames the items see.
                if ((vres = MatchSequenceItem(exp.car, vRes, env, globals)) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    exp = exp.cdr;
                    // A single result frame is taken over and the loop continues; several results
                    // stop the loop and go to flatmap with the already advanced exp, iseg, env and
                    // globals.
                    if (vres.isSingletonStream())
                    {
                        vRes = (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)vres.getHead();
                    }
                    else
                    {
                        return vres.flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 15, new object[] {exp, iseg, env, globals}));
                    }

                }
                else
                {
                    // The first rejected element ends the run; the frame passed on is cframe,
                    // which holds the Imps binding, not vRes.
                    return BindSequenceItem(exp, cframe, env, globals);
                }
                // Moves the Imps segment end past the accepted item; the flatmap and return paths
                // above skip this step.
                vSegm.setEnd(exp);
            }
            // Reached only when every element was accepted, so exp is nil here and
            // BindSequenceItem gives the empty stream.
            return BindSequenceItem(exp, cframe, env, globals);
        }


        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceItem(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)

        {return MatchSequenceFunctor(exp, cframe, env, globals);}


        /// <summary>
        /// Requires at least one element: binds LetStmtSymbol to the first and passes the rest to
        /// BindSequenceRest, so an empty remainder fails.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSequenceItem(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            if (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.LetStmtSymbol, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return BindSequenceRest(exp, exp, cframe, env, globals);
        }


        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSequenceRest(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Returns the extended frame itself as the result; the segment runs from exp to
            // Compound.nil, so Modifiers2 covers the whole remainder, which may be empty.
            return cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Modifiers2Symbol, new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }


        /// <summary>
        /// Accepts only a term headed by ImplementsMarkerSymbol and passes its arguments to
        /// MatchRepetition.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceFunctor(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.ImplementsMarkerSymbol)) != null)
            {
                return MatchRepetition(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }


        /// <summary>
        /// With no Imp binding yet, the arguments are recorded as Imp; once an earlier item has
        /// bound Imp, these arguments must repeat that list exactly.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRepetition(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {if (cframe.getValue(SymbolRegistry.ImpSymbol) != null)
            {
                return MatchBoundSegmentSequence(exp, cframe, env, globals);
            }
            else
            {
                return MatchRepetitionSegment(exp, exp, cframe, env, globals);
            }
        }


        /// <summary>
        /// ReturnFrameIfEmptyTail succeeds only on nil, and exp is never nil inside the loop, so
        /// each try there fails and the loop just walks to the end, moving the segment end. The
        /// final call then returns cframe with Imp bound to the whole argument list. Example:
        /// arguments (X Y) give Imp from X to nil; no arguments give an empty Imp.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRepetitionSegment(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame vRes;
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable vtemp = null;

            vRes = cframe;//init vRes

            global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom vSegm = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
                cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.ImpSymbol, vSegm));
            while (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                if ((vtemp = ReturnFrameIfEmptyTail(exp, cframe, env, globals)) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    return vtemp.interleave(new global::Zenletia.Kablok.Runtime.utils.GenericPromise(this, 14, new object[] {exp, iseg, vRes, env, globals}));
                }
                exp = exp.cdr;
                vSegm.setEnd(exp);
            }
            return ReturnFrameIfEmptyTail(exp, cframe, env, globals);
        }


        /// <summary>
        /// Compares exp element by element, using equalp, with the segment bound to ImpSymbol, then
        /// requires exp to end at the same point. Example: with Imp bound to (X Y), the arguments
        /// (X Y) succeed, (X) or (X Z) fail in the loop, and (X Y Z) fails in FinishBoundSegment.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBoundSegmentSequence(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound fin;
            global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ini;


            global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp vSexpXX;
            vSexpXX = cframe.getBinding(SymbolRegistry.ImpSymbol).firstValue();
            global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom vSegmXX;
            if (vSexpXX is global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
            {vSegmXX = (global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)vSexpXX;
                fin = vSegmXX.getEnd();
                ini = vSegmXX.getStart();
            }
            else
            {
                // Imp must hold a SegmentAtom, as MatchRepetitionSegment binds it; any other value
                // stops matching with an exception.
                throw new global::System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
            }
            while (ini != fin)
            {
                if (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                {
                    if (!exp.car.equalp(ini.car))
                    {
                        return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                }
                else
                {
                    return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                ini = ini.cdr;
                exp = exp.cdr;
            }
            // exp now holds whatever input lies past the bound segment.
            return FinishBoundSegment(exp, cframe, env, globals);
        }


        /// <summary>
        /// Succeeds with the unchanged frame, adding no binding, only when all input was consumed.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishBoundSegment(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {if (exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }


        /// <summary>
        /// Same nil test as ReturnFrameIfNil, used as the tail test of the MatchRepetitionSegment
        /// scan.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfEmptyTail(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {if (exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }


        /// <summary>
        /// Accepts only a term headed by AttributeListMarkerSymbol; its arguments go to Apply with
        /// the same frame, env and globals.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTopLevelFunctor(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.AttributeListMarkerSymbol)) != null)
            {
                return Apply(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }


    }


}
