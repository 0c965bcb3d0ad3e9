/*
 * Two closure types run rule bodies over Kablok environments. apply first matches the argument
 * list into a new frame, or gets the empty stream when the shape does not fit. It then extends the
 * closure's environment with that frame and evaluates the body that closureid selects. When
 * matching fails, a call through CallXOperator yields the empty stream, a symbol expression comes
 * back unchanged, and anything else raises OutOfTheLanguageException. SolverClosure streams its
 * multi-frame cases through flatmap with GenericInternalFunction, which calls back into call with
 * a label and a state array. ExecutionClosure defines and sets variables in its environment that
 * later steps read, so its statements must run in order.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_gmpx_dpouspm_tubut_mtq
{
    /// <summary>
    /// One class serves four rule bodies; closureid picks the matcher and body in apply, and
    /// getcopy keeps that id when the closure is rebound to another environment.
    /// </summary>
    [Serializable]
    public class SolverClosure : ClosureAtom
    {
        /// <summary>
        /// Selects the case in apply: 0 and 2 take one argument, 1 takes one checked expression,
        /// and 3 takes two arguments.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The globals argument is not stored; apply and the helper methods receive globals on each
        /// call instead.
        /// </summary>
        public SolverClosure(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// An id outside 0 to 3 leaves newframe null, which is not the empty stream, so apply
        /// returns null rather than taking the failure branch.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable newframe = null;
            switch (closureid)
            {
                // Example: args (a) binds XSymbol to a and returns whatever the EvalDepthFirst
                // function yields for (a); args () or (a b) fall to the failure branch.
                case 2:
                    newframe = BindSingleItem(args, env, globals);
                    if (newframe != KStream.theEmptyStream)
                    {
                        result = ApplyToList(env.adjoin((Frame)newframe.getHead()), globals);
                    }
                    break;
                // Example: args (c s) bind ConditionSymbol to c and StatementName to s, and the
                // result is s; three arguments fail the length check.
                case 3:
                    newframe = BindTwoArguments(args, env, globals);
                    if (newframe != KStream.theEmptyStream)
                    {
                        result = LookupSecondArgument(env.adjoin((Frame)newframe.getHead()), globals);
                    }
                    break;
                // ProcessSingleArgument may produce a stream of several frames, because it goes
                // through flatmap.
                case 1:
                    newframe = ProcessSingleArgument(args, env, globals);
                    if (newframe != KStream.theEmptyStream)
                    {
                        // A normal call uses only the first frame; a call through CallXOperator
                        // maps ComputeSolutions over every frame, so each match contributes its
                        // own results.
                        if (exp != VbSymbolAtoms.CallXOperator)
                        {
                            result = ComputeSolutions(env.adjoin((Frame)newframe.getHead()), globals);
                        }
                        else
                        {
                            // Label 1 sends each frame to call, which adjoins it and runs
                            // ComputeSolutions; globals travels in the state array at index 0.
                            result = newframe.flatmap(new GenericInternalFunction(this, 1, new object [] {globals}));
                        }
                    }
                    break;
                // Same one-argument shape as case 2, but the body evaluates XSymbol in the
                // optimized environment instead of applying EvalDepthFirst.
                case 0:
                    newframe = BindSingleItemFrame(args, env, globals);
                    if (newframe != KStream.theEmptyStream)
                    {
                        result = OptimizeAndDefine(env.adjoin((Frame)newframe.getHead()), globals);
                    }
                    break;
            }
            // This branch runs only when matching failed, so no body has run and result is still
            // null.
            if (newframe != KStream.theEmptyStream)
            {
            }
            else
            {
                // Under CallXOperator a failed match means no solutions, so the empty stream is
                // returned rather than an error.
                if (exp == VbSymbolAtoms.CallXOperator)
                {
                    result = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    // A symbol expression is returned as it stands, leaving the call unevaluated.
                    result = exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return result;
        }
        /// <summary>
        /// GenericInternalFunction callbacks for flatmap: label 1 comes from apply case 1, and
        /// label 0 comes from EvaluateAndFlatMap. Any other label returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                case 1:
                    // The extended environment is written to a static field on InternalFunction
                    // before use, so every caller reading that field sees the value from the
                    // latest label-1 call.
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    result = ComputeSolutions(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 0:
                    // The state array was built as {exp, env, globals} in EvaluateAndFlatMap, so
                    // the casts depend on that order.
                    result = AddExpressionBinding((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
            }
            return result;
        }
        /// <summary>
        /// Copies keep closureid but bind the new environment; passing null for globals is harmless
        /// because the constructor ignores it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new SolverClosure(closureid, env, null);
        }
        /// <summary>
        /// First defines NewRest by applying the MapSegment function to a case-2 closure and the
        /// Rest segment. It then evaluates Functor in the optimized environment and applies that
        /// value to the elements of NewRest, spliced in by crossAppend. The order matters because
        /// the second step reads NewRest.
        /// </summary>
        public Flowable ComputeSolutions(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(VbSymbolAtoms.NewRest, env.lookupVariable(VbSymbolAtoms.MapSegment).apply(new SolverClosure(2, env, globals).crossCons(env.lookupVariable(VbSymbolAtoms.RestSymbol).crossCons((Flowable)Compound.nil)), null, globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(VbSymbolAtoms.Result, env.lookupVariable(VbSymbolAtoms.Eval).apply(env.lookupVariable(VbSymbolAtoms.Functor).crossCons(((Sexp)env.optimize()).crossCons((Flowable)Compound.nil)), null, globals).apply(env.lookupVariable(VbSymbolAtoms.NewRest).crossAppend((Flowable)Compound.nil), null, globals))).forceAllSolutions();
            return env.lookupVariable(VbSymbolAtoms.Result);
        }
        /// <summary>
        /// Evaluates the bound XSymbol through the Eval function with the optimized environment,
        /// stores it as Result, and returns the stored value.
        /// </summary>
        public Flowable OptimizeAndDefine(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(VbSymbolAtoms.Result, env.lookupVariable(VbSymbolAtoms.Eval).apply(env.lookupVariable(VbSymbolAtoms.XSymbol).crossCons(((Sexp)env.optimize()).crossCons((Flowable)Compound.nil)), null, globals))).forceAllSolutions();
            return env.lookupVariable(VbSymbolAtoms.Result);
        }
        /// <summary>
        /// Body of case 2: it calls the function bound to EvalDepthFirst with the single value
        /// bound to XSymbol.
        /// </summary>
        public Flowable ApplyToList(Environment env, Globals globals)
        {
            return env.lookupVariable(VbSymbolAtoms.EvalDepthFirst).apply(env.lookupVariable(VbSymbolAtoms.XSymbol).crossCons((Flowable)Compound.nil), null, globals);
        }
        /// <summary>
        /// Accepts exactly one argument: a non-nil list whose cdr is nil. Any other length returns
        /// the empty stream, which apply treats as a failed match.
        /// </summary>
        public Flowable BindSingleItem(Compound exp, Environment env, Globals globals)
        {
            Frame result = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
            }
            else
            {
                return KStream.theEmptyStream;
            }
            result = result.addBinding(new Binding(VbSymbolAtoms.XSymbol,(Flowable) exp.car));
            return result;
        }
        /// <summary>
        /// Matcher for case 0; it accepts and binds exactly as BindSingleItem does.
        /// </summary>
        public Flowable BindSingleItemFrame(Compound exp, Environment env, Globals globals)
        {
            Frame result = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
            }
            else
            {
                return KStream.theEmptyStream;
            }
            result = result.addBinding(new Binding(VbSymbolAtoms.XSymbol,(Flowable) exp.car));
            return result;
        }
        /// <summary>
        /// With exactly one argument, matching continues on that argument through
        /// EvaluateAndFlatMap, starting from an empty frame; otherwise it returns the empty stream.
        /// </summary>
        public Flowable ProcessSingleArgument(Compound exp, Environment env, Globals globals)
        {
            Frame result = PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return EvaluateAndFlatMap(exp.car, result, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds RestSymbol to a SegmentAtom over the remaining list, so a later crossCons can
        /// splice the elements. The returned value is the extended frame.
        /// </summary>
        public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(VbSymbolAtoms.RestSymbol,(Flowable) new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Binds the first element to ConditionSymbol and the second to StatementName; any length
        /// other than two returns the empty stream.
        /// </summary>
        public Flowable BindTwoArguments(Compound exp, Environment env, Globals globals)
        {
            Frame result = PairFrame.nil;
            if (exp.Length() == 2)
            {
                result = result.addBinding(new Binding(VbSymbolAtoms.ConditionSymbol,(Flowable) exp.car));
                exp = exp.cdr;
                result = result.addBinding(new Binding(VbSymbolAtoms.StatementName,(Flowable) exp.car));
                return result;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body of case 3: it returns only the second argument, and the bound condition is never
        /// read.
        /// </summary>
        public Flowable LookupSecondArgument(Environment env, Globals globals)
        {
            return env.lookupVariable(VbSymbolAtoms.StatementName);
        }
        /// <summary>
        /// Records the whole matched expression under OriginalStructure in each frame that
        /// CheckExpression produced.
        /// </summary>
        public Flowable AddExpressionBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(VbSymbolAtoms.OriginalStructure,(Flowable) exp));
            return cframe;
        }

        /// <summary>
        /// WfeHelper.wfeCheckExpression returns null to reject the expression; otherwise its
        /// returned value, cast to Compound, replaces exp for the binding step.
        /// </summary>
        public Flowable CheckExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
            {
                return BindFirstAndRest((Compound)exp, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Example: (f a b) binds Functor to f and RestSymbol to a segment of (a b); an empty list
        /// yields the empty stream.
        /// </summary>
        public Flowable BindFirstAndRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(VbSymbolAtoms.Functor,(Flowable) exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return BindSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Chains the check and bind steps with AddExpressionBinding over every resulting frame.
        /// The state keeps the exp passed in here, so OriginalStructure holds the argument before
        /// wfeCheckExpression returns its value.
        /// </summary>
        public Flowable EvaluateAndFlatMap(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable result = null;
            result = CheckExpression(exp, cframe, env, globals);
            return result.flatmap(new GenericInternalFunction(this, 0, new object [] {exp, env, globals}));
        }
    }
    /// <summary>
    /// Has a single body, id 0, which takes no arguments and builds a result from TestExpression
    /// and Exps found in its environment.
    /// </summary>
    [Serializable]
    public class ExecutionClosure : ClosureAtom
    {
        public int closureid = 0;
        public ExecutionClosure(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// Only closureid 0 is handled; other ids return null, because newframe stays null.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable newframe = null;
            switch (closureid)
            {
                case 0:
                    // Any arguments at all count as a failed match, so the failure rules below
                    // apply.
                    if (args == Compound.nil)
                    {
                        newframe = PairFrame.nil;
                        result = this.EvaluateProgram(env.adjoin((Frame)newframe.getHead()), globals);
                    }
                    else
                    {
                        newframe = KStream.theEmptyStream;
                    }
                    break;
            }
            if (newframe != KStream.theEmptyStream)
            {
            }
            else
            {
                if (exp == VbSymbolAtoms.CallXOperator)
                {
                    result = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    result = exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return result;
        }
        public override ClosureAtom getcopy(Environment env)
        {
            return new ExecutionClosure(closureid, env, null);
        }
        /// <summary>
        /// Defines NewExp, then sets TypeSymbol from DetermineSwitchType, which is given the type
        /// that the SymbolTable's GetType reports for NewExp plus Exps. Later steps depend on that
        /// order.
        /// </summary>
        public Flowable EvaluateProgram(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(VbSymbolAtoms.NewExp, env.lookupVariable(VbSymbolAtoms.GetDefaultPropsToScalar).apply(env.lookupVariable(VbSymbolAtoms.TestExpression).crossCons((Flowable)Compound.nil), null, globals))).forceAllSolutions();
            env.setVariable(VbSymbolAtoms.TypeSymbol, env.lookupVariable(VbSymbolAtoms.DetermineSwitchType).apply(MUtils.the_sexecuting(VbSymbolAtoms.GetType, env.lookupVariable(VbSymbolAtoms.SymbolTable)).apply(env.lookupVariable(VbSymbolAtoms.NewExp).crossCons((Flowable)Compound.nil), null, globals).crossCons(env.lookupVariable(VbSymbolAtoms.Exps).crossCons((Flowable)Compound.nil)), null, globals)).forceAllSolutions();
            // SwitchTypeGlobal and TheExpr are set here, not defined, so the assignments go to
            // existing bindings that other code can read.
            env.setVariable(VbSymbolAtoms.SwitchTypeGlobal, env.lookupVariable(VbSymbolAtoms.TypeSymbol)).forceAllSolutions();
            env.setVariable(VbSymbolAtoms.TheExpr, env.lookupVariable(VbSymbolAtoms.NewExp)).forceAllSolutions();
            // Three outcomes: if ConvertSwitchToElsif returns FALSE, ResolveFalseBranch runs.
            // Otherwise, if IsSecondaryEffectsExpression is FALSE for NewExp, ConvertSwitchToIf
            // runs on NewExp directly. Otherwise ExecuteMainBranch binds NewExp to a fresh
            // variable first.
            return env.lookupVariable(VbSymbolAtoms.ConvertSwitchToElsif).apply(env.lookupVariable(VbSymbolAtoms.TypeSymbol).crossCons(env.lookupVariable(VbSymbolAtoms.Exps).crossCons((Flowable)Compound.nil)), null, globals).getHead() == Globals.FALSE ? ResolveFalseBranch(env, globals) : env.lookupVariable(VbSymbolAtoms.IsSecondaryEffectsExpression).apply(env.lookupVariable(VbSymbolAtoms.NewExp).crossCons((Flowable)Compound.nil), null, globals).getHead() == Globals.FALSE ? env.lookupVariable(VbSymbolAtoms.ConvertSwitchToIf).apply(env.lookupVariable(VbSymbolAtoms.NewExp).crossCons(env.lookupVariable(VbSymbolAtoms.Exps).crossAppend((Flowable)Compound.nil)), null, globals) : ExecuteMainBranch(env, globals);
        }
        /// <summary>
        /// SwitchResult takes NewExp through ToResArrow when GenerateCSharp is FALSE, or through
        /// ForceType with SwitchTypeGlobal otherwise. It is followed by the processed Exps, spliced
        /// in as further arguments.
        /// </summary>
        public Flowable ResolveFalseBranch(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(VbSymbolAtoms.SwitchResult, env.lookupVariable(VbSymbolAtoms.GenerateCSharp).getHead() == Globals.FALSE ? env.lookupVariable(VbSymbolAtoms.SwitchOperator).apply(env.lookupVariable(VbSymbolAtoms.ToResArrow).apply(env.lookupVariable(VbSymbolAtoms.NewExp).crossCons((Flowable)Compound.nil), null, globals).crossCons(env.lookupVariable(VbSymbolAtoms.ProcessStmt).apply(env.lookupVariable(VbSymbolAtoms.Exps).crossAppend((Flowable)Compound.nil), null, globals).crossAppend((Flowable)Compound.nil)), null, globals) : env.lookupVariable(VbSymbolAtoms.SwitchOperator).apply(env.lookupVariable(VbSymbolAtoms.ForceType).apply(env.lookupVariable(VbSymbolAtoms.SwitchTypeGlobal).crossCons(env.lookupVariable(VbSymbolAtoms.NewExp).crossCons((Flowable)Compound.nil)), null, globals).crossCons(env.lookupVariable(VbSymbolAtoms.ProcessStmt).apply(env.lookupVariable(VbSymbolAtoms.Exps).crossAppend((Flowable)Compound.nil), null, globals).crossAppend((Flowable)Compound.nil)), null, globals))).forceAllSolutions();
            // SetType on SwitchResult records SwitchTypeGlobal for it before the value is
            // returned.
            MUtils.the_sexecuting(VbSymbolAtoms.SetType, env.lookupVariable(VbSymbolAtoms.SwitchResult)).apply(env.lookupVariable(VbSymbolAtoms.SwitchTypeGlobal).crossCons((Flowable)Compound.nil), null, globals).forceAllSolutions();
            return env.lookupVariable(VbSymbolAtoms.SwitchResult);
        }
        /// <summary>
        /// Generates a fresh name from SwitchVarAtom and registers it with its inner type in the
        /// SymbolTable. It then returns a Seq of a declaration that assigns NewExp to that name and
        /// a ConvertSwitchToIf call on the new name.
        /// </summary>
        public Flowable ExecuteMainBranch(Environment env, Globals globals)
        {
            Environment targetEnvironment = env;
            SymbolAtom variableName = VbSymbolAtoms.SwitchVarName;
            Flowable nameGenerator = env.lookupVariable(VbSymbolAtoms.GenerateNewName);
            // The argument list is built once and cached in a static slot, so every call reuses
            // the same Compound instance.
            Compound generatorArgs = VisualBasicTokens.CompoundSlot03 ?? new Compound(VisualBasicTokens.SwitchVarAtom, Compound.nil);
            VisualBasicTokens.CompoundSlot03 = generatorArgs;
            ((Sexp)targetEnvironment.defineVariable(variableName, nameGenerator.apply(generatorArgs, null, globals))).forceAllSolutions();
            // The name must be registered with the symbol table before the returned expression
            // refers to it.
            MUtils.the_sexecuting(VbSymbolAtoms.NotifyDeclaredVar, env.lookupVariable(VbSymbolAtoms.SymbolTable)).apply(env.lookupVariable(VbSymbolAtoms.SwitchVarName).crossCons(env.lookupVariable(VbSymbolAtoms.GetInnerType).apply(env.lookupVariable(VbSymbolAtoms.TypeSymbol).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil)), null, globals).forceAllSolutions();
            // The DefList gets an empty Segment and a Segment holding one Def of SwitchVarName,
            // typed by TypeSymbol, with NewExp as its value. The Exps follow
            // IdMarker(SwitchVarName) as further ConvertSwitchToIf arguments.
            return env.lookupVariable(VbSymbolAtoms.SeqOperator).apply(env.lookupVariable(VbSymbolAtoms.DefListOperator).apply(env.lookupVariable(VbSymbolAtoms.SegmentSymbol).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(VbSymbolAtoms.SegmentSymbol).apply(env.lookupVariable(VbSymbolAtoms.DefOperator).apply(env.lookupVariable(VbSymbolAtoms.SwitchVarName).crossCons(env.lookupVariable(VbSymbolAtoms.ToResArrow).apply(env.lookupVariable(VbSymbolAtoms.TypeSymbol).crossCons((Flowable)Compound.nil), null, globals).crossCons(env.lookupVariable(VbSymbolAtoms.ToResArrow).apply(env.lookupVariable(VbSymbolAtoms.NewExp).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil))), null, globals).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil)), null, globals).crossCons(env.lookupVariable(VbSymbolAtoms.ConvertSwitchToIf).apply(env.lookupVariable(VbSymbolAtoms.IdMarker).apply(env.lookupVariable(VbSymbolAtoms.SwitchVarName).crossCons((Flowable)Compound.nil), null, globals).crossCons(env.lookupVariable(VbSymbolAtoms.Exps).crossAppend((Flowable)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil)), null, globals);
        }
    }
}
