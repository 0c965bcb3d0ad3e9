/*
 * Matches s-expression patterns one layer at a time and acts on the result. Each Evaluate, Bind or
 * Validate method checks one layer of the input and returns either a frame of bindings or
 * KStream.theEmptyStream for no match, so callers chain them from outer form to inner operand and
 * pass the frame along. Dot forms are matched on their first operand, an Id form with a single
 * element, and flatmap hands the remaining operands to numbered GenericInternalFunction objects.
 * EvaluateTruthTest turns such a match on DotResult into Globals.TRUE or FALSE. RunQueryProgram
 * tries match clauses in order, adjoins the winning frame to the environment, and runs that
 * clause's body, of which ProcessDefinitionResult is one.
 */
namespace Zenletia.VBUpgrade.AmbEvaluation
{
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    using System;

    public partial class AmbClosure : ClosureAtom
    {
        /// <summary>
        /// Accepts only a one-element list: nil, or any list of two or more, yields theEmptyStream.
        /// For example, ((Id x)) goes on with (Id x), while ((Id x) y) fails.
        /// </summary>
        public Flowable EvaluateSingleOperand(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
            {
                return this.EvaluateSingleOperandForm(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable EvaluateSingleOperandForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A non-null result from wfeFunctorCheckExpression means exp is an IdKeyword-headed
            // form. exp is reassigned to that result, and its cdr, the operand list, goes on to
            // binding.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.IdKeyword)) != null)
            {
                return this.BindSingleOperand2(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds WebItem to the single operand and returns the extended frame as the one solution.
        /// Operands (x) bind WebItem to x, while () or (x y) fail.
        /// </summary>
        public Flowable BindSingleOperand2(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
            {
                cframe = cframe.addBinding(new Binding(UpgradeSymbols.WebItem, exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable EvaluateFormOperands(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Only a DotKeyword-headed form continues, and its operand list is flat-mapped.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.DotKeyword)) != null)
            {
                return this.FlatMapOperands(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable FlatMapOperands(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // An empty operand list fails, so a Dot form needs at least one operand. The first
            // operand must match EvaluateFunctorOperands, and flatmap applies internal function 33
            // to each frame that match yields, carrying the rest of the operands with env and
            // globals.
            if ((exp != Compound.nil))
            {
                return this.EvaluateFunctorOperands(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 33, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Has the same shape as EvaluateSingleOperand: a one-element list whose element is an Id
        /// form with exactly one operand, bound to WebItem.
        /// </summary>
        public Flowable EvaluateUnaryBindingOperand(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
            {
                return this.EvaluateUnaryBindingForm(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable EvaluateUnaryBindingForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.IdKeyword)) != null)
            {
                return this.BindUnaryOperand(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable BindUnaryOperand(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
            {
                cframe = cframe.addBinding(new Binding(UpgradeSymbols.WebItem, exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable EvaluateFunctorOperands(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.IdKeyword)) != null)
            {
                return this.ValidateNullaryForm(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable ValidateNullaryForm(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Succeeds only when the operands are exactly one element equalp to WebClassKeyword.
            // No binding is added; the incoming frame is returned unchanged as the solution.
            if (!((exp == Compound.nil) || ((exp.cdr != Compound.nil) || !exp.car.equalp(KnownSymbols.WebClassKeyword))))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches the head of DotResult against the Dot pattern, starting from the empty
        /// PairFrame. Any solution other than theEmptyStream gives TRUE, and the bindings found are
        /// discarded.
        /// </summary>
        public Flowable EvaluateTruthTest(Environment env, Globals globals)
        {
            Sexp crump = env.lookupVariable(UpgradeSymbols.DotResult).getHead();
            Flowable solution_38 = null;
            Frame cframe = PairFrame.nil;
            if (((solution_38 = this.EvaluateTruthOperand(crump, cframe, env, globals)) != KStream.theEmptyStream))
            {
                return Globals.TRUE;
            }
            else
            {
                return Globals.FALSE;
            }
        }
        
        public Flowable EvaluateTruthOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.DotKeyword)) != null)
            {
                return this.FlatMapTruthOperands(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable FlatMapTruthOperands(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil))
            {
                // Like FlatMapOperands, but the first operand must match (Id VbName) through
                // EvaluatePlainOperand, and the remaining operands go to internal function 32.
                return this.EvaluatePlainOperand(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 32, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable BindPlainOperand(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Binds RightSide to the sole operand; an empty list or a list of two or more fails.
            if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
            {
                cframe = cframe.addBinding(new Binding(UpgradeSymbols.RightSide, exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable EvaluatePlainOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.IdKeyword)) != null)
            {
                return this.ValidateEmptyOperands(((Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable ValidateEmptyOperands(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Requires exactly one operand equalp to VbName and passes the frame through without
            // new bindings.
            if (!((exp == Compound.nil) || ((exp.cdr != Compound.nil) || !exp.car.equalp(KnownSymbols.VbName))))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable RunQueryProgram(Environment env, Globals globals)
        {
            // crump is the head of calling GetDefaultPropForDot with the argument list (ItemType
            // ExpandedItem Id FALSE), which crossCons builds from right to left ending in nil.
            Sexp crump = env.lookupVariable(UpgradeSymbols.GetDefaultPropForDot).apply(env.lookupVariable(UpgradeSymbols.ItemType).crossCons(env.lookupVariable(UpgradeSymbols.ExpandedItem).crossCons(env.lookupVariable(UpgradeSymbols.Id).crossCons(((Sexp)Globals.FALSE).crossCons(Compound.nil)))), null, globals).getHead();
            Flowable solution_18 = null;
            Frame cframe = PairFrame.nil;
            // First clause: on an ExpandSequence match, the frame's bindings are adjoined to env
            // so that Invoke sees them as variables.
            bool think_3 = (solution_18 = this.ExpandSequence(crump, cframe, env, globals)) == KStream.theEmptyStream;
            if (!(think_3))
            {
                env = env.adjoin(solution_18.getHead() as Frame);
                return this.Invoke(env, globals);
            }
            // think_3 was just assigned from this same comparison, so the test holds whenever it
            // is reached. Each later clause runs only because an earlier successful one has
            // already returned.
            if ((think_3 == (solution_18 == KStream.theEmptyStream)))
            {
                // PassThroughFrame ignores crump, so this clause's outcome depends only on the
                // PairFrame.nil it is given.
                think_3 = (solution_18 = this.PassThroughFrame(crump, PairFrame.nil, env, globals)) == KStream.theEmptyStream;
                if (!(think_3))
                {
                    env = env.adjoin(solution_18.getHead() as Frame);
                    return this.ProcessDefinitionResult(env, globals);
                }
            }
            if ((think_3 == (solution_18 == KStream.theEmptyStream)))
            {
                // Third clause: binds Result to the whole of crump, and the body passes Result to
                // ResArrow.
                think_3 = (solution_18 = this.BindExpressionFrame(crump, PairFrame.nil, env, globals)) == KStream.theEmptyStream;
                if (!(think_3))
                {
                    env = env.adjoin(solution_18.getHead() as Frame);
                    return env.lookupVariable(UpgradeSymbols.ResArrow).apply(env.lookupVariable(UpgradeSymbols.Result).crossCons(Compound.nil), null, globals);
                }
            }
            // When no clause yields a frame, matching ends with OutOfTheLanguageException carrying
            // MatchCaseKeyword.
            throw new OutOfTheLanguageException(KnownSymbols.MatchCaseKeyword);
        }
        
        /// <summary>
        /// Binds Result to the entire expression without inspecting it, so the outcome does not
        /// depend on expr.
        /// </summary>
        public Flowable BindExpressionFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.Result, expr));
            return cframe;
        }
        
        /// <summary>
        /// Picks the value for a member access by checking several conditions in order; the first
        /// that holds returns. A value other than Globals.FALSE counts as true in every test.
        /// </summary>
        public Flowable ProcessDefinitionResult(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(UpgradeSymbols.Mapping, MUtils.the_sexecuting(UpgradeSymbols.MapDot, env.lookupVariable(UpgradeSymbols.MappingTable)).apply(env.lookupVariable(UpgradeSymbols.ItemType).crossCons(env.lookupVariable(UpgradeSymbols.Id).crossCons(env.lookupVariable(UpgradeSymbols.Self).crossCons(Compound.nil))), null, globals))).forceAllSolutions();
            // IsNull gives FALSE when Mapping is present, and a found mapping is returned as is.
            bool think_13 = env.lookupVariable(UpgradeSymbols.IsNull).apply(env.lookupVariable(UpgradeSymbols.Mapping).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE;
            if (think_13)
            {
                return env.lookupVariable(UpgradeSymbols.Mapping);
            }
            // Applies only when GenerateCSharp is FALSE and IsProjectId holds for ExpandedItem;
            // the result is then ResArrow applied to Id alone.
            think_13 = env.lookupVariable(UpgradeSymbols.GenerateCSharp).getHead() == Globals.FALSE;
            if (think_13 && (env.lookupVariable(UpgradeSymbols.IsProjectId).apply(env.lookupVariable(UpgradeSymbols.ExpandedItem).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE))
            {
                return env.lookupVariable(UpgradeSymbols.ResArrow).apply(env.lookupVariable(UpgradeSymbols.Id).crossCons(Compound.nil), null, globals);
            }
            // Applies only when InsideCall is FALSE and MissingMemberInClass holds for Self.
            // GetMemberFromReflection then gets NewItem and the IdName value taken from Id.
            think_13 = env.lookupVariable(UpgradeSymbols.InsideCall).getHead() == Globals.FALSE;
            if (think_13 && (env.lookupVariable(UpgradeSymbols.MissingMemberInClass).apply(env.lookupVariable(UpgradeSymbols.Self).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE))
            {
                return env.lookupVariable(UpgradeSymbols.GetMemberFromReflection).apply(env.lookupVariable(UpgradeSymbols.NewItem).crossCons(MUtils.the_sexecuting(UpgradeSymbols.IdName, env.lookupVariable(UpgradeSymbols.Id)).crossCons(Compound.nil)), null, globals);
            }
            // Fallback: applies DotKeyword to two arguments, ResArrow of NewItem and IdKeyword of
            // NewIdName, and both inner calls are evaluated before the outer one.
            return env.lookupVariable(UpgradeSymbols.DotKeyword).apply(env.lookupVariable(UpgradeSymbols.ResArrow).apply(env.lookupVariable(UpgradeSymbols.NewItem).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(UpgradeSymbols.IdKeyword).apply(env.lookupVariable(UpgradeSymbols.NewIdName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Ignores expr and returns the incoming frame, so as a match clause it adds no bindings
        /// whatever the expression is.
        /// </summary>
        public Flowable PassThroughFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            return cframe;
        }
    }
}
