/*
 * Implements four evaluation bodies, picked by closureid, that match an argument list into a fresh
 * frame and evaluate a condition in the closure's environment extended by that frame. apply is the
 * entry point: a bind method either builds the frame or returns the empty stream, a body method
 * then computes TRUE, FALSE or the stream of an applied function, and when binding fails the code
 * after the switch picks the empty stream, the operator symbol itself, or an exception.
 * Disjunctions run lazily: a GenericInternalFunction continuation is flatmapped over the first
 * test and calls back into call. Its integer label selects the next step, and its state array
 * carries the environment and globals. The two Define methods share the Res variable within one
 * environment, and each defines Res before it overwrites it.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svcz_fwfout_mtq
{
    [Serializable()]
    public class SpecialFormClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Only evalEnv reaches the base class; globals is not stored, which is why getcopy can
        /// pass null. closid should be 0 to 3, because any other value leaves both locals in apply
        /// null, so apply returns null without running the fallthrough checks.
        /// </summary>
        public SpecialFormClosure2(Int32 closid, Zenletia.Kablok.Runtime.evaluator.environments.Environment evalEnv, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            : base(evalEnv)
        {
            closureid = closid;
        }

        /// <summary>
        /// Selects the branch taken by apply; set by the constructor and carried over unchanged by
        /// getcopy.
        /// </summary>
        public Int32 closureid = 0;

        /// <summary>
        /// Accepts only a one-element argument list. For (x), it tests x against the
        /// CompleteTypeName functor, starting from the empty PairFrame. For () or (x y), it returns
        /// the empty stream, which apply treats as a failed match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame a = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // The frame passed in is empty, so the returned frame holds only what the functor
                // match binds.
                return EvaluateForm(exp.car, a, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// wfeFunctorCheckExpression returns null when exp is not a CompleteTypeName term.
        /// Otherwise exp is reassigned to the checked expression, cast to Compound, and its cdr
        /// (the functor's argument list) is handed on for binding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.CompleteTypeName)) != null)
            {
                return BindFirstArgumentInFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The functor must have exactly one argument, which is bound to TypeNameSymbol. addBinding
        /// returns the extended frame, so the result is reassigned and then returned as the match
        /// result. Zero or several arguments give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgumentInFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.TypeNameSymbol, exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// First half of an "or" for closureid 3. The head of
        /// IsNull(GetActiveXToIntrinsicAllSources(TypeNameSymbol)) is inverted, so condition is
        /// TRUE when that lookup is not null. TypeNameSymbol must already be bound by the adjoined
        /// frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyNegatedCondition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // crossCons onto Compound.nil builds each one-element argument list; the null Flowable
            // fills apply's second parameter.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable condition = env.lookupVariable(ParserSymbols.IsNull).apply(env.lookupVariable(ParserSymbols.GetActiveXToIntrinsicAllSources).apply(env.lookupVariable(ParserSymbols.TypeNameSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            // Label 3 with state {env, globals} is the layout EvaluateWhenTrue reads back in call;
            // each value of condition goes through that continuation.
            return condition.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { env, globals }));
        }

        /// <summary>
        /// Continuation for the first disjunct. A non-FALSE constant short-circuits and is returned
        /// as is. FALSE moves on to IsNotSupportedType(TypeNameSymbol), whose value label 2 passes
        /// to ReduceWhenFalse. For example, a null intrinsic lookup gives FALSE here, so the result
        /// is whatever IsNotSupportedType yields.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateWhenTrue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // A symbolic value means the condition did not evaluate to a constant, and that case
            // is refused with UnknownErrorException instead of being treated as true or false.
            if (!arg.symbolicP())
            {
                if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                {
                    return env.lookupVariable(ParserSymbols.IsNotSupportedType).apply(env.lookupVariable(ParserSymbols.TypeNameSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { env, globals }));
                }
                else
                {
                    return arg;
                }
            }
            else
            {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
        }

        /// <summary>
        /// Last step of the closureid 3 disjunction: FALSE comes back as Globals.FALSE, any other
        /// constant is returned unchanged, and a symbolic value throws as in EvaluateWhenTrue.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceWhenFalse(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!arg.symbolicP())
            {
                if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                {
                    return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                }
                else
                {
                    return arg;
                }
            }
            else
            {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
        }

        /// <summary>
        /// Match for closureid 2: the single argument must not be a one-argument CompleteTypeName
        /// term. For (foo) with a plain foo, the frame binds NameSymbol to foo. If foo is such a
        /// term, or the list has another length, the result is the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame a = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // The frame built by EvaluateOperand is only tested and then dropped; a stays the
                // empty PairFrame, so NameSymbol is the only binding returned.
                if (EvaluateOperand(exp.car, a, env, globals) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    // The raw argument is bound, not any part of it, so ApplyTailList sees the
                    // whole expression.
                    a = a.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.NameSymbol, exp.car));
                    return a;
                }
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Same CompleteTypeName test as EvaluateForm; BindSingleOperand uses it as a negative
        /// guard.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.CompleteTypeName)) != null)
            {
                return BindOperandInFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds the functor's sole argument to TypeNameSymbol. Any other count gives the empty
        /// stream, and BindSingleOperand then accepts the item as a plain name.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperandInFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.TypeNameSymbol, exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Body for closureid 2: applies IsActiveXException to the two-element list (value of
        /// NameSymbol, nil), where the second element is Compound.nil itself cast to Sexp, and
        /// returns its stream unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyTailList(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(ParserSymbols.IsActiveXException).apply(env.lookupVariable(ParserSymbols.NameSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }

        /// <summary>
        /// Match for closureid 1: exactly two arguments, the first bound to NameSymbol and the
        /// second to Item. exp is advanced by cdr between the two bindings. (a) or (a b c) returns
        /// the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame a = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length() == 2)
            {
                a = a.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.NameSymbol, exp.car));
                exp = exp.cdr;
                a = a.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Item, exp.car));
                return a;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Body for closureid 1. When Item equals nil, it needs CurrentModuleName to equal Name, or
        /// a dot type found for (AmpType(CurrentModuleName), AmpId(Name), FALSE). If that holds,
        /// the result is TRUE exactly when GetActiveXToIntrinsicAllSources of the type from
        /// DefineNegatedResult is not null; otherwise it is FALSE. A non-nil Item is handed to
        /// EvaluateBranchChain.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGuardedAnd(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // IsEqual is applied to the list (Item nil); only the head of its stream is compared
            // with FALSE.
            if (env.lookupVariable(ParserSymbols.IsEqual).apply(env.lookupVariable(ParserSymbols.Item).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
                // IsEqual(CurrentModuleName, Name) opens an "or"; label 1 routes its value to
                // EvaluateSecondGuard, and only the head of the combined stream decides the
                // branch.
                if (env.lookupVariable(ParserSymbols.IsEqual).apply(env.lookupVariable(ParserSymbols.CurrentModuleName).crossCons(env.lookupVariable(ParserSymbols.NameSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { env, globals })).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                {
                    // DefineNegatedResult runs inside this condition, so Res is defined in env
                    // only after both guards pass. Because IsNull is tested, a null intrinsic
                    // lookup returns FALSE and any other returns TRUE.
                    if (env.lookupVariable(ParserSymbols.IsNull).apply(env.lookupVariable(ParserSymbols.GetActiveXToIntrinsicAllSources).apply(DefineNegatedResult(env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                    {
                        return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                    }
                    else
                    {
                        return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                    }
                }
                else
                {
                    // Neither the module name matched nor a dot type was found, so the result is
                    // FALSE and Res is left undefined.
                    return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                }
            }
            else
            {
                // Item is not nil, so the outcome depends on the shape of Item.
                return EvaluateBranchChain(env, globals);
            }
        }

        /// <summary>
        /// Continuation for the module-name test. A non-FALSE value (the names are equal) is
        /// returned as is. FALSE starts the dot-type lookup, which is inverted to be TRUE when
        /// GetDotType2 finds something and is then passed through label 0 to ReduceNegatedTrue.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSecondGuard(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!arg.symbolicP())
            {
                if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                {
                    // the_sexecuting resolves GetDotType2 through SymbolTableRef. The resulting
                    // function is applied to the three-element list (AmpType(CurrentModuleName),
                    // AmpId(Name), FALSE), and IsNull of its result is inverted.
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = env.lookupVariable(ParserSymbols.IsNull).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(ParserSymbols.GetDotType2, env.lookupVariable(ParserSymbols.SymbolTableRef)).apply(env.lookupVariable(ParserSymbols.AmpType).apply(env.lookupVariable(ParserSymbols.CurrentModuleName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(ParserSymbols.AmpId).apply(env.lookupVariable(ParserSymbols.NameSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) : (Zenletia.Kablok.Runtime.evaluator.Globals.TRUE);
                    return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { env, globals }));
                }
                else
                {
                    return arg;
                }
            }
            else
            {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
        }

        /// <summary>
        /// Same reduction as ReduceWhenFalse, ending the closureid 1 disjunction: Globals.FALSE for
        /// FALSE, the argument for other constants, and an exception for symbolic values.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceNegatedTrue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!arg.symbolicP())
            {
                if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                {
                    return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                }
                else
                {
                    return arg;
                }
            }
            else
            {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
        }

        /// <summary>
        /// Resolves the type for Name in two steps that share Res. Res is first defined as the
        /// GetDotType2 lookup of (AmpType(CurrentModuleName), AmpId(Name), FALSE) when
        /// CurrentModuleName differs from Name, and as GetTypeSymbol of AmpId(Name) otherwise. Then
        /// Res becomes DefaultAtom if IsUserType(Res) is FALSE, or GetCompleteName of it if not.
        /// The steps must run in this order because the second reads the first's value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineNegatedResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(ParserSymbols.Res, env.lookupVariable(ParserSymbols.IsEqual).apply(env.lookupVariable(ParserSymbols.CurrentModuleName).crossCons(env.lookupVariable(ParserSymbols.NameSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(ParserSymbols.GetDotType2, env.lookupVariable(ParserSymbols.SymbolTableRef)).apply(env.lookupVariable(ParserSymbols.AmpType).apply(env.lookupVariable(ParserSymbols.CurrentModuleName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(ParserSymbols.AmpId).apply(env.lookupVariable(ParserSymbols.NameSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals) : Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(ParserSymbols.GetTypeSymbol, env.lookupVariable(ParserSymbols.SymbolTableRef)).apply(env.lookupVariable(ParserSymbols.AmpId).apply(env.lookupVariable(ParserSymbols.NameSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            // Res must already be defined by the statement above. For a value IsUserType rejects,
            // GetCompleteName is never called and DefaultAtom is stored instead.
            env.setVariable(ParserSymbols.Res, env.lookupVariable(ParserSymbols.IsUserType).apply(env.lookupVariable(ParserSymbols.Res).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? (CachedAtoms.DefaultAtom) : Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(ParserSymbols.GetCompleteName, env.lookupVariable(ParserSymbols.SymbolTableRef)).apply(env.lookupVariable(ParserSymbols.Res).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).forceAllSolutions();
            // The caller feeds this final Res to GetActiveXToIntrinsicAllSources.
            return env.lookupVariable(ParserSymbols.Res);
        }

        /// <summary>
        /// Handles a non-nil Item. Item's head must be an AmpId term with one argument, which is
        /// bound to ItemName in a frame adjoined onto env; anything else gives FALSE. With ItemName
        /// bound, it looks up GetDotType2 for (AmpType(ItemName), AmpId(Name), FALSE). If that
        /// finds nothing the result is FALSE; otherwise it is TRUE exactly when
        /// GetActiveXToIntrinsicAllSources of DefineAssignResult's type is not null.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBranchChain(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(ParserSymbols.Item).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable al;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame b = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((al = EvaluateSymbolExpression(exp, b, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Rebinding env to the adjoined environment makes ItemName visible to the lookups
                // below, and DefineAssignResult receives this environment instead of the caller's.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)al.getHead());
                // dotTypeFound is TRUE when the lookup is not null; DefineAssignResult repeats the
                // same lookup to fill Res.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable dotTypeFound = env.lookupVariable(ParserSymbols.IsNull).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(ParserSymbols.GetDotType2, env.lookupVariable(ParserSymbols.SymbolTableRef)).apply(env.lookupVariable(ParserSymbols.AmpType).apply(env.lookupVariable(ParserSymbols.ItemName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(ParserSymbols.AmpId).apply(env.lookupVariable(ParserSymbols.NameSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) : (Zenletia.Kablok.Runtime.evaluator.Globals.TRUE);
                if (dotTypeFound.getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                {
                    // Inverted IsNull again: a null intrinsic lookup for the resolved type gives
                    // FALSE, any other result TRUE.
                    if (env.lookupVariable(ParserSymbols.IsNull).apply(env.lookupVariable(ParserSymbols.GetActiveXToIntrinsicAllSources).apply(DefineAssignResult(env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                    {
                        return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                    }
                    else
                    {
                        return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                    }
                }
                else
                {
                    // No dot type exists for ItemName and Name, so Res is never defined on this
                    // path.
                    return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                }
            }
            else
            {
                // Item's head is not an AmpId term with exactly one argument.
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
        }

        /// <summary>
        /// Like DefineNegatedResult, but with a single source for the first step: Res is the
        /// GetDotType2 lookup of (AmpType(ItemName), AmpId(Name), FALSE). It then becomes
        /// DefaultAtom when IsUserType(Res) is FALSE, or its GetCompleteName otherwise. ItemName
        /// and Name must both be bound in env.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineAssignResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(ParserSymbols.Res, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(ParserSymbols.GetDotType2, env.lookupVariable(ParserSymbols.SymbolTableRef)).apply(env.lookupVariable(ParserSymbols.AmpType).apply(env.lookupVariable(ParserSymbols.ItemName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(ParserSymbols.AmpId).apply(env.lookupVariable(ParserSymbols.NameSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            // Reads the Res just defined, so it must stay after the definition above.
            env.setVariable(ParserSymbols.Res, env.lookupVariable(ParserSymbols.IsUserType).apply(env.lookupVariable(ParserSymbols.Res).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? (CachedAtoms.DefaultAtom) : Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(ParserSymbols.GetCompleteName, env.lookupVariable(ParserSymbols.SymbolTableRef)).apply(env.lookupVariable(ParserSymbols.Res).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).forceAllSolutions();
            return env.lookupVariable(ParserSymbols.Res);
        }

        /// <summary>
        /// Tests exp against the AmpId functor and binds its single argument as ItemName. A term of
        /// any other shape returns the empty stream, which EvaluateBranchChain turns into FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSymbolExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.AmpId)) != null)
            {
                return BindOperandSymbol(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Exactly one functor argument is accepted: an AmpId term with argument list (x) binds
        /// ItemName to x, while zero or two arguments give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperandSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.ItemName, exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Match for closureid 0: exactly two arguments, bound in order to ObjectName and
        /// EventName; any other length returns the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame a = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length() == 2)
            {
                a = a.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.ObjectName, exp.car));
                exp = exp.cdr;
                a = a.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.EventName, exp.car));
                return a;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Body for closureid 0: resolves ObjectName through GetObjectTypeName and passes (that
        /// result, EventName) to SearchEventMigrationFun, returning its stream unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyBindingList(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(ParserSymbols.SearchEventMigrationFun).apply(env.lookupVariable(ParserSymbols.GetObjectTypeName).apply(env.lookupVariable(ParserSymbols.ObjectName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(ParserSymbols.EventName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }

        /// <summary>
        /// Dispatches the continuations this class creates: label picks the step, and state is the
        /// array given when the GenericInternalFunction was built. Labels 0 to 3 expect state
        /// {Environment, Globals}, while label 4 expects {Globals} alone and uses the closure's own
        /// env. An unlisted label returns null, so a label number must match between its flatmap
        /// site and this switch.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(Int32 label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = null;
            switch (label)
            {
                case 4:
                    // Label 4 comes from closureid 3 called with CallXOperator, and arg's head is
                    // the frame from EvaluateFirstForm. The adjoined environment is first stored
                    // in the static InternalFunction.addjoinresult, so that field keeps the latest
                    // value across all instances.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    a = ApplyNegatedCondition(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                    break;
                case 3:
                    a = EvaluateWhenTrue(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
                    break;
                case 2:
                    a = ReduceWhenFalse(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
                    break;
                case 1:
                    a = EvaluateSecondGuard(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
                    break;
                case 0:
                    a = ReduceNegatedTrue(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
                    break;
            }
            return a;
        }

        /// <summary>
        /// Entry point. args is the list the selected pattern must match, and exp is compared by
        /// reference with ParserSymbols.CallXOperator. b holds the match result and decides whether
        /// the fallthrough below runs; a holds the body's result.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable b = null;
            // Only ids 0 to 3 have cases; any other id leaves b null, which is not the empty
            // stream, so null is returned.
            switch (closureid)
            {
                case 3:
                    if ((b = EvaluateFirstForm(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        if (exp != ParserSymbols.CallXOperator)
                        {
                            // Direct path: only the head frame of b is adjoined onto env before
                            // the body runs.
                            a = ApplyNegatedCondition(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)b.getHead()), globals);
                        }
                        else
                        {
                            // With CallXOperator, b is flatmapped instead, so the body runs inside
                            // the label 4 continuation; state carries only globals, matching what
                            // call reads.
                            a = b.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] { globals }));
                        }
                    }
                    break;
                case 2:
                    if ((b = BindSingleOperand(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        // The single frame binds only NameSymbol, which is all ApplyTailList
                        // reads.
                        a = ApplyTailList(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)b.getHead()), globals);
                    }
                    break;
                case 1:
                    if ((b = BindTwoArguments(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        // The frame binds NameSymbol and Item; EvaluateGuardedAnd and the methods
                        // it calls define Res in this adjoined environment.
                        a = EvaluateGuardedAnd(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)b.getHead()), globals);
                    }
                    break;
                case 0:
                    if ((b = BindTwoOperands(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        a = ApplyBindingList(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)b.getHead()), globals);
                    }
                    break;
            }
            // The pattern did not match. With CallXOperator the result is the empty stream; a
            // SymbolAtom exp is returned unchanged; any other exp is rejected with
            // OutOfTheLanguageException.
            if (b == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                if (exp == ParserSymbols.CallXOperator)
                {
                    a = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    {
                        a = exp;
                    }
                    else
                    {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return a;
        }

        /// <summary>
        /// Rebinds the same body to another environment: the copy keeps closureid and takes env,
        /// and the constructor ignores the null globals.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new SpecialFormClosure2(closureid, env, null);
        }
    }
}
