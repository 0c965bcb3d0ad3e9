/*
 * Pattern matching over s-expression trees, where each step checks one node's functor or argument
 * count and binds pieces into a Frame. A successful match returns the extended Frame, which serves
 * as its own one-result stream; any mismatch returns KStream.theEmptyStream. Multi-part nodes are
 * handled by matching the head argument and then flatmapping a GenericInternalFunction that
 * carries the remaining arguments, env and globals. A predicate found in the environment can
 * filter a match. SolveEnvironmentCore reads the bound Expression, tries three shape analyzers in
 * order, and evaluates the first that succeeds.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.streams;
using VbRuntimeNames = Zenletia.VBUpgrade.Mappings.VbRuntimeNames;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq
{
    public partial class PatternClosureAtom : ClosureAtom
    {
        /// <summary>
        /// Succeeds only when exp is a DotType node; its argument list then goes to
        /// BindTwoVariables.
        /// </summary>
        public  Flowable ScanFirstPattern( Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotType)) != null)
            {
                return BindTwoVariables(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Needs exactly two arguments. For (a b), X1 is bound to a and S1 to b, and the frame is
        /// returned; (a) or (a b c) give the empty stream.
        /// </summary>
        public  Flowable BindTwoVariables( Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                // addBinding returns the extended frame, so it is reassigned each time and later
                // steps see every binding made before them.
                cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolX1, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolS1, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches a DotType node and hands its arguments to ChainSecondPattern.
        /// </summary>
        public  Flowable ScanSecondPattern( Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotType)) != null)
            {
                return ChainSecondPattern(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// An empty argument list fails. Otherwise the first argument must match ScanFirstTarget,
        /// and every frame it yields is passed with the remaining arguments to the flatmapped
        /// function.
        /// </summary>
        public  Flowable ChainSecondPattern( Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (! (exp == Compound.nil))
            {
                return ScanFirstTarget(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 30, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The condition holds only for a list of exactly one element: not nil, and with a nil cdr.
        /// That element must then satisfy ScanSingleTarget.
        /// </summary>
        public  Flowable ExpectSingleElement( Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (! (exp == Compound.nil || ! (exp.cdr == Compound.nil)))
            {
                return ScanSingleTarget(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The element must be an IdType node, whose arguments RequireNoArguments then checks.
        /// </summary>
        public  Flowable ScanSingleTarget( Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdType)) != null)
            {
                return RequireNoArguments(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Despite its name, this needs exactly one argument, and that argument must be equalp to
        /// VbRuntimeNames.Strikethrough. The frame comes back unchanged, because nothing is bound
        /// here.
        /// </summary>
        public  Flowable RequireNoArguments( Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (! (exp == Compound.nil || exp.cdr != Compound.nil || ! exp.car.equalp(VbRuntimeNames.Strikethrough)))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Second DotType level: the node's arguments go on to ChainFirstTarget.
        /// </summary>
        public  Flowable ScanFirstTarget( Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotType)) != null)
            {
                return ChainFirstTarget(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Same head-then-rest scheme as ChainSecondPattern, but the first argument must be a
        /// CallType node, checked by ScanThirdTarget.
        /// </summary>
        public  Flowable ChainFirstTarget( Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (! (exp == Compound.nil))
            {
                return ScanThirdTarget(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 29, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Exactly one remaining argument is allowed, and it is passed to ScanOperandTwo.
        /// </summary>
        public  Flowable ExpectSingleOperand( Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (! (exp == Compound.nil || ! (exp.cdr == Compound.nil)))
            {
                return ScanOperandTwo(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Accepts only an IdType node; its arguments are handed to BindOperandOne.
        /// </summary>
        public  Flowable ScanOperandTwo( Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdType)) != null)
            {
                return BindOperandOne(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// For a one-element list (f), FontString is bound to f; an empty or longer list fails.
        /// </summary>
        public  Flowable BindOperandOne( Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (! (exp == Compound.nil || ! (exp.cdr == Compound.nil)))
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.FontString, exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The node must carry the CallType functor; its arguments then go through
        /// ChainThirdTarget.
        /// </summary>
        public  Flowable ScanThirdTarget( Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallType)) != null)
            {
                return ChainThirdTarget(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The callee position, the first argument, must match ScanFifthTarget. The call's
        /// remaining arguments travel with each resulting frame into the flatmapped function.
        /// </summary>
        public  Flowable ChainThirdTarget( Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (! (exp == Compound.nil))
            {
                return ScanFifthTarget(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 28, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Needs a one-element list whose single element is checked by ScanFourthTarget.
        /// </summary>
        public  Flowable ExpectOneElement( Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (! (exp == Compound.nil || ! (exp.cdr == Compound.nil)))
            {
                return ScanFourthTarget(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Accepts only a ParamListType node and checks its arguments with BindFourthOperand.
        /// </summary>
        public  Flowable ScanFourthTarget( Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListType)) != null)
            {
                return BindFourthOperand(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The parameter list must hold exactly one item, which is bound to ColumnIndex.
        /// </summary>
        public  Flowable BindFourthOperand( Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (! (exp == Compound.nil || ! (exp.cdr == Compound.nil)))
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.ColumnIndex, exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Innermost DotType check; its arguments go to ChainFifthTarget.
        /// </summary>
        public  Flowable ScanFifthTarget( Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotType)) != null)
            {
                return ChainFifthTarget(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The first argument is bound to X unconditionally by BindMatchedDatum.
        /// ResolveMatchResult2 then keeps or drops that frame according to the environment's
        /// predicate, and only the frames it keeps continue with the remaining arguments.
        /// </summary>
        public  Flowable ChainFifthTarget( Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (! (exp == Compound.nil))
            {
                return ResolveMatchResult2(BindMatchedDatum(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 27, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds Y to the sole remaining element, and fails if the list does not hold exactly one.
        /// </summary>
        public  Flowable ExpectSingleItem( Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (! (exp == Compound.nil || ! (exp.cdr == Compound.nil)))
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolY, exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// An empty match short-circuits. Otherwise the frame is adjoined to env so the predicate
        /// call can see X.
        /// </summary>
        public  Flowable ResolveMatchResult2( Flowable matchresult, Environment env, Globals globals)
        {
            Flowable a = null;
            if (matchresult == KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            else
            {
                a = LookupAndApply(env.adjoin((Frame)matchresult), globals);
                if (a == KStream.theEmptyStream)
                {
                    a = KStream.theEmptyStream;
                }
                else
                {
                    // A single result is treated as a boolean. Any value other than Globals.FALSE
                    // (compared by reference) keeps the original frame, while FALSE rejects it.
                    if (a.isSingletonStream())
                    {
                        if (a != Globals.FALSE)
                        {
                            a = matchresult;
                        }
                        else
                        {
                            a = KStream.theEmptyStream;
                        }
                    }
                    else
                    {
                        // A result with several values is not collapsed here; each value is
                        // flatmapped with the original frame carried along.
                        a = a.flatmap(new GenericInternalFunction(this, 26, new object[] { matchresult }));
                    }
                }
                return a;
            }
        }

        /// <summary>
        /// Looks up the predicate bound under IsExpressionTruedbgridToComponentOne and applies it
        /// to a one-element list holding the value of X.
        /// </summary>
        public  Flowable LookupAndApply( Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.IsExpressionTruedbgridToComponentOne).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons(Compound.nil), null, globals);
        }

        /// <summary>
        /// Always succeeds, binding X to the whole expression with no shape check.
        /// </summary>
        public  Flowable BindMatchedDatum( Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolX, exp));
            return cframe;
        }

        /// <summary>
        /// Matches a DotType node and passes its arguments to BindPatternPair.
        /// </summary>
        public  Flowable ScanSixthTarget( Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotType)) != null)
            {
                return BindPatternPair(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds X to the first argument. Then exactly one more argument must follow, so the list
        /// length is 2 overall; a nil list fails before anything is bound.
        /// </summary>
        public  Flowable BindPatternPair( Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolX, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            // After the shift, exp is the tail; a nil tail or one with more than one element
            // fails.
            if (! (exp == Compound.nil || exp.cdr != Compound.nil))
            {
                return ScanSeventhTarget(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The second argument must be an IdType node, and its arguments go to RequireEmptyTail.
        /// </summary>
        public  Flowable ScanSeventhTarget( Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdType)) != null)
            {
                return RequireEmptyTail(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Same test as RequireNoArguments: a single argument that is equalp to Strikethrough, with
        /// the frame returned unchanged.
        /// </summary>
        public  Flowable RequireEmptyTail( Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (! (exp == Compound.nil || exp.cdr != Compound.nil || ! exp.car.equalp(VbRuntimeNames.Strikethrough)))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Starts from an empty PairFrame rather than an incoming one. A one-element argument list
        /// yields a frame with Expression bound to that element, and this is the binding
        /// SolveEnvironmentCore later reads.
        /// </summary>
        public  Flowable BuildPatternFrame( Compound exp, Environment env, Globals globals)
        {
            Frame a = PairFrame.nil;
            if (! (exp == Compound.nil || ! (exp.cdr == Compound.nil)))
            {
                a = a.addBinding(new Binding(SymbolCatalog.Expression, exp.car));
                return a;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public  Flowable SolveEnvironment( Environment env, Globals globals)
        {
            return SolveEnvironmentCore(env, globals);
        }

        public  Flowable SolveEnvironmentCore( Environment env, Globals globals)
        {
            // getHead takes the first value of Expression's binding; every analyzer below starts
            // from the same empty frame c.
            Sexp a = env.lookupVariable(SymbolCatalog.Expression).getHead();
            Flowable b = null;
            Frame c = PairFrame.nil;
            // The analyzers are tried in order and the first non-empty result wins. Only the head
            // frame of that result is adjoined, so any further frames are ignored.
            if ((b = ScanDotPattern(a, c, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)b.getHead());
                // The one-element list holding SizeInPoints is built once on first use and cached
                // in a static field. Later calls reuse the same Compound.
                if (VbRuntimeNames.PendingCompound58 == null)
                {
                    VbRuntimeNames.PendingCompound58 = new Compound(VbRuntimeNames.SizeInPoints, Compound.nil);
                }
                // Evaluates inside out: ArrowRes is applied to (X), IdMarker to the cached list,
                // and DotMarker to a two-element list of those two results.
                return env.lookupVariable(SymbolCatalog.DotMarker).apply(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdMarker).apply(VbRuntimeNames.PendingCompound58, null, globals).crossCons(Compound.nil)), null, globals);
            }
            else if ((b = AnalyzeSequence(a, c, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)b.getHead());
                return EvaluateQuery2(env, globals);
            }
            else if ((b = AnalyzeForm(a, c, env, globals)) != KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)b.getHead());
                return Run(env, globals);
            }
            else
            {
                // None of the three shapes matched. The result is Compound.nil rather than the
                // empty stream, so callers cannot tell a failed match from an evaluation that
                // returned an empty list.
                b = PairFrame.nil;
                return Compound.nil;
            }
        }

    }
}
