/*
 * Turns a segment of rule parameters into one combined logical expression for the Kablok runtime,
 * with the closure id choosing which step an instance runs. Closure 3 binds all its arguments as
 * Parameters and then builds either a BitAnd form or, via EvaluateDefinitions, an And or AndAlso
 * form, depending on design mode, a Boolean type check and the GenerateCsharp setting. Closures 4,
 * 5 and 2 each take one operand and are mapped over parameter segments through MapSegment. Closure
 * 1 maps closure 2 over Params, and closure 0 sets the AndAlsoCheck flag that EvaluateDefinitions
 * reads. Continuations passed to flatmap come back through call with labels 0 to 2, and the steps
 * share state through the environment variables NewParams, SimplifiedFlagRes and AndAlsoCheck.
 */
namespace Zenletia.VBUpgrade.Rules
{
    using Zenletia.Kablok.Runtime;
    using System;

    /// <summary>
    /// A single closure type whose behaviour in apply is selected by closureid. Instances are
    /// created with ids 2, 4 and 5 inside this class, and ids 0, 1 and 3 are handled in apply as
    /// well.
    /// </summary>
    [System.Serializable]
    public class RuleClosure4 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Binding step for closure 3. It starts from an empty frame and binds the whole argument
        /// list, so it places no limit on how many arguments there are.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame o = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return BindSegment(exp, exp, o, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Wraps the full argument list in a SegmentAtom bound to Parameters, so later steps
            // can spread it with crossAppend or walk it with SegmentFirst and SegmentRest. No
            // length test is made here, unlike the single-operand binders below.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.Parameters, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Body of closure 3, run in an environment that already holds Parameters. It first
        /// computes the flag e, then uses e to choose between three result shapes.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRuleBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable e;
            // e is TRUE only when IsDesignMode is not FALSE and the IsNull test on
            // GetExceptionalDesigntimeEnumName(Self) yields FALSE. It is FALSE when not in design
            // mode or when that enum name is null.
            if (!env.lookupVariable(CommonSymbols.IsDesignMode).getHead().Equals(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
                if (!env.lookupVariable(CommonSymbols.IsNull).apply(env.lookupVariable(CommonSymbols.GetExceptionalDesigntimeEnumName).apply(env.lookupVariable(CommonSymbols.Self).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead().Equals(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
                {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable o = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                    e = o;
                }
                else
                    e = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            else
                e = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable q;
            // For design mode with a non-null design-time enum name, each parameter goes through
            // ArrowRes and the results are spread as the arguments of BitAnd.
            if (!e.getHead().Equals(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
                q = env.lookupVariable(CommonSymbols.BitAnd).apply(env.lookupVariable(CommonSymbols.ArrowRes).apply(env.lookupVariable(CommonSymbols.Parameters).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
            else
                q = (env.lookupVariable(CommonSymbols.IsEqual).apply(env.lookupVariable(CommonSymbols.GetType).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(CommonSymbols.AmpBoolean).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { env, globals })).getHead().Equals(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? (!Zenletia.Kablok.Runtime.evaluator.Globals.TRUE.getHead().Equals(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? env.lookupVariable(CommonSymbols.BitAnd).apply(env.lookupVariable(CommonSymbols.ForceTypes).apply(env.lookupVariable(CommonSymbols.GetType).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(CommonSymbols.Parameters).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals) : Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) : EvaluateDefinitions(env, globals));
            return q;
        }
        /// <summary>
        /// Continuation for the type check (label 1). A symbolic value cannot drive the branch, so
        /// it raises an error. A non-FALSE result is returned unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceIfSymbolic(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(!arg.symbolicP()))
            {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }

            // When the types differ, the outcome is not simply FALSE but depends on
            // GenerateCsharp. With C# generation on it stays FALSE; with it off it becomes TRUE,
            // which sends EvaluateRuleBody to EvaluateDefinitions.
            if (!(!arg.Equals(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable c;
                if (!env.lookupVariable(CommonSymbols.GenerateCsharp).getHead().Equals(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
                {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable o = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                    c = o;
                }
                else
                    c = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                // The chosen constant is passed through label 0, which is ReduceConstant, so it is
                // checked for being symbolic a second time before it is returned.
                return c.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { env, globals }));
            }
            else
            {
                return arg;
            }
        }
        /// <summary>
        /// Continuation for label 0. It rejects symbolic values and otherwise gives FALSE for FALSE
        /// and the argument itself for anything else.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConstant(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(!arg.symbolicP()))
            {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }

            if (!(!arg.Equals(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))
            {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
            else
            {
                return arg;
            }
        }
        /// <summary>
        /// Builds the And or AndAlso form. It needs Parameters in the environment and writes
        /// NewParams and SimplifiedFlagRes into it. Each step is forced with forceAllSolutions, so
        /// a later lookup sees its value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDefinitions(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // NewParams is the result of mapping closure 4 over Parameters, which applies
            // GetDefaultPropsToScalar to each parameter in turn.
            env.defineVariable(CommonSymbols.NewParams, env.lookupVariable(CommonSymbols.MapSegment).apply(new Zenletia.VBUpgrade.Rules.RuleClosure4(4,env, globals).crossCons(env.lookupVariable(CommonSymbols.Parameters).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
            // The converted parameters are spread as arguments to the logging step. This must
            // follow the definition of NewParams, which it reads.
            env.lookupVariable(CommonSymbols.LogAspStringLogicEwiIfNeeded).apply(env.lookupVariable(CommonSymbols.NewParams).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
            // The simplifier receives the first and second original parameters, not the converted
            // ones. The second is taken as SegmentFirst(SegmentRest(Parameters)).
            env.defineVariable(CommonSymbols.SimplifiedFlagRes, env.lookupVariable(CommonSymbols.CommonDialogSimplifyFlagAndOp).apply(env.lookupVariable(CommonSymbols.SegmentFirst).apply(env.lookupVariable(CommonSymbols.Parameters).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(CommonSymbols.SegmentFirst).apply(env.lookupVariable(CommonSymbols.SegmentRest).apply(env.lookupVariable(CommonSymbols.Parameters).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
            // A non-null SimplifiedFlagRes is returned as the result. Otherwise AndAlsoCheck picks
            // the form: when it is FALSE, And is applied to NewParams with each element forced to
            // Boolean by closure 5. When it is set, AndAlso is applied to
            // ArrowRes(CheckParenthesis(NewParams)), spread.
            return env.lookupVariable(CommonSymbols.IsNull).apply(env.lookupVariable(CommonSymbols.SimplifiedFlagRes).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead().Equals(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? env.lookupVariable(CommonSymbols.SimplifiedFlagRes) : env.lookupVariable(CommonSymbols.AndAlsoCheck).getHead().Equals(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? env.lookupVariable(CommonSymbols.And).apply(env.lookupVariable(CommonSymbols.MapSegment).apply(new Zenletia.VBUpgrade.Rules.RuleClosure4(5,env, globals).crossCons(env.lookupVariable(CommonSymbols.NewParams).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals) : env.lookupVariable(CommonSymbols.AndAlso).apply(env.lookupVariable(CommonSymbols.ArrowRes).apply(env.lookupVariable(CommonSymbols.CheckParenthesis).apply(env.lookupVariable(CommonSymbols.NewParams).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        /// <summary>
        /// Binder for closure 5. It matches only a one-element argument list and binds that element
        /// to X.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame o = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The test passes only when exp is non-empty and its cdr is nil. Example: (a) binds X
            // to a, while () and (a b) both give the empty stream.
            if (!(exp.Equals(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !exp.cdr.Equals(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                o = o.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.X, exp.car));
                return o;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Forces the bound operand X to the type produced by AmpBoolean. EvaluateDefinitions uses
        /// this on each converted parameter before building an And.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFirstOperandList(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(CommonSymbols.ForceType).apply(env.lookupVariable(CommonSymbols.AmpBoolean).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(CommonSymbols.X).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        /// <summary>
        /// Binder for closure 4, with the same one-element rule as BindFirstOperand. It binds the
        /// single element to X.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLeadingArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame o = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp.Equals(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !exp.cdr.Equals(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                o = o.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.X, exp.car));
                return o;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Converts one parameter with GetDefaultPropsToScalar. EvaluateDefinitions maps this over
        /// Parameters to build NewParams.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyFirstArgument(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(CommonSymbols.GetDefaultPropsToScalar).apply(env.lookupVariable(CommonSymbols.X).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        /// <summary>
        /// Binder for closure 1. It accepts exactly one argument and binds it to Params, which is
        /// expected to be a segment that ProcessSecondOperand then walks.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame o = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp.Equals(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !exp.cdr.Equals(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                o = o.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.Params, exp.car));
                return o;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSecondOperand(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Applies closure 2 to each element of Params through MapSegment, so each operand is
            // checked for an AmpOr form on its own.
            return env.lookupVariable(CommonSymbols.MapSegment).apply(new Zenletia.VBUpgrade.Rules.RuleClosure4(2,env, globals).crossCons(env.lookupVariable(CommonSymbols.Params).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        /// <summary>
        /// Binder for closure 2. It accepts exactly one argument and binds it to P.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame o = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp.Equals(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !exp.cdr.Equals(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                o = o.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.P, exp.car));
                return o;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateEnvironment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return ResolveClauses(env, globals);
        }
        /// <summary>
        /// Rewrites one operand. An AmpOr form becomes AmpParen(AmpOr(...)) over the same
        /// arguments, and any other expression is returned as it is.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveClauses(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Only the head of P's value is examined, so the match works on a single expression
            // rather than a stream.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp obj = env.lookupVariable(CommonSymbols.P).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_ = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // MatchFunctor returns the empty stream when obj is not an AmpOr form, and that sends
            // control to the pass-through branch.
            if (!((cframe = MatchFunctor(obj, cframe_, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.getHead()));
                // The AmpOr arguments bound as the segment POr are spread back into a new AmpOr
                // call, which is then wrapped in AmpParen. Example: an AmpOr form with arguments a
                // and b comes back as AmpParen(AmpOr(a, b)).
                return env.lookupVariable(CommonSymbols.AmpParen).apply(env.lookupVariable(CommonSymbols.AmpOr).apply(env.lookupVariable(CommonSymbols.POr).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
            }
            else
            {
                // Fallback branch: binds the unmatched expression to Pp so it can be returned
                // through the environment.
                if (!((cframe = AddResultBinding(obj, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                {
                    env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.getHead()));
                    return env.lookupVariable(CommonSymbols.Pp);
                }
                else
                {
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(AtomConstants.m68898);
                }
            }
        }
        /// <summary>
        /// Binds expr to Pp with no check, so any expression matches here.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddResultBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.Pp, expr));
            return cframe;
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // wfeFunctorCheckExpression yields a non-null expression only when exp is headed by
            // the AmpOr functor. exp is reassigned to that result before it is cast to a Compound.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.AmpOr)) != null)
            {
                // The cdr drops the functor, so only the operands are bound.
                return BindArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindSegmentArguments(exp, exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Binds every operand, any number of them, as one SegmentAtom under POr for later
            // spreading.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.POr, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Body of closure 0. It overwrites the existing AndAlsoCheck variable rather than defining
        /// a new one, and EvaluateDefinitions reads that variable to choose AndAlso over And.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SetFlagTrue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.setVariable(CommonSymbols.AndAlsoCheck, Zenletia.Kablok.Runtime.evaluator.Globals.TRUE);
        }
        /// <summary>
        /// Continuation entry for GenericInternalFunction. The label given when the callback was
        /// built selects the step, and state holds the objects captured at that point.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable c = null;
            switch (label)
            {
                // Label 2 is used by closure 3 when it is called as Callxoperator. Its state holds
                // only globals, so the environment comes from this closure's own env joined with
                // the frame carried in arg.
                case 2:
                    // The joined environment is stored in a static field of InternalFunction and
                    // read on the next line, so the value is shared by every user of that field.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()));
                    c = EvaluateRuleBody(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)(state[0]));
                    break;

                // Label 1 receives the type-comparison result, with env and globals captured at
                // state[0] and state[1].
                case 1:
                    c = ReduceIfSymbolic(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0]), (Zenletia.Kablok.Runtime.evaluator.Globals)(state[1]));
                    break;

                // Label 0 receives the constant chosen by ReduceIfSymbolic, with the same env and
                // globals captured at state[0] and state[1].
                case 0:
                    c = ReduceConstant(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0]), (Zenletia.Kablok.Runtime.evaluator.Globals)(state[1]));
                    break;

            }

            return c;
        }
        /// <summary>
        /// Selects the branch of apply. It is set once by the constructor and copied unchanged by
        /// getcopy.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Only env is passed to the base class; the globals argument is not stored.
        /// </summary>
        public RuleClosure4(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// Each case first tries to bind args into a frame. On success it runs that case's body in
        /// the captured env extended with the frame. On failure it falls through to the check after
        /// the switch, which decides between an empty result, a symbol result or an error.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable c = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable cframe = null;
            switch (closureid)
            {
                // Closure 5 forces one operand to Boolean.
                case 5:
                    cframe = BindFirstOperand(args, env, globals);
                    if (!((cframe) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        c = ReturnFirstOperandList(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.getHead())), globals);
                    }

                    break;
                // Closure 4 converts one operand to a scalar.
                case 4:
                    cframe = BindLeadingArgument(args, env, globals);
                    if (!((cframe) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        c = ApplyFirstArgument(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.getHead())), globals);
                    }

                    break;
                // Closure 2 rewrites one operand if it is an AmpOr form.
                case 2:
                    cframe = BindHeadSymbol(args, env, globals);
                    if (!((cframe) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        c = EvaluateEnvironment(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.getHead())), globals);
                    }

                    break;
                // Closure 3 takes any number of arguments and builds the combined expression from
                // them.
                case 3:
                    cframe = EvaluateSegment(args, env, globals);
                    if (!((cframe) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        // exp is compared by reference with Callxoperator. When exp is that
                        // symbol, the body is deferred through flatmap with label 2 rather than
                        // run directly.
                        if (!(exp == CommonSymbols.Callxoperator))
                        {
                            c = EvaluateRuleBody(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.getHead())), globals);
                        }
                        else
                        {
                            c = cframe.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { globals }));
                        }
                    }

                    break;
                // Closure 1 maps closure 2 over one segment argument.
                case 1:
                    cframe = BindSecondOperand(args, env, globals);
                    if (!((cframe) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        c = ProcessSecondOperand(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.getHead())), globals);
                    }

                    break;
                // Closure 0 takes no arguments and sets AndAlsoCheck to TRUE.
                case 0:
                    // With no arguments the empty frame is adjoined, so SetFlagTrue runs in an
                    // environment equivalent to the captured one. Any argument makes the binding
                    // fail.
                    if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                    {
                        cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                        c = SetFlagTrue(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)cframe.getHead())), globals);
                    }
                    else
                    {
                        cframe = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }

                    break;

            }

            // Binding failed, for example two arguments given to closure 4 or one given to closure
            // 0.
            if ((cframe) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Under Callxoperator a failed match is reported as the empty stream and is not an
                // error.
                if (exp == CommonSymbols.Callxoperator)
                {
                    c = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    // A symbol is returned as the result in its own right. Any other exp cannot be
                    // handled and raises OutOfTheLanguageException.
                    if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    {
                        c = exp;
                    }
                    else
                    {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }

            return c;
        }
        /// <summary>
        /// The copy keeps the closure id but captures the given environment. Passing null for
        /// globals has no effect, since the constructor does not use it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new Zenletia.VBUpgrade.Rules.RuleClosure4(closureid, env, null);
        }
    }
}
