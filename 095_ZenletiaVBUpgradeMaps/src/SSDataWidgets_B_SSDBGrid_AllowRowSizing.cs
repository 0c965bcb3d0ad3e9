/*
 * Rewrites one matched expression shape into a new expression. apply binds the call's arguments
 * under ExpressionSymbol, and Evaluate tries two patterns in order. The first is a DotModifier
 * form with exactly two operands, which yields a Dot call. The second is an AndAssignModifier form
 * whose first operand is such a Dot form and which has exactly one more operand; it yields an
 * Assign call whose value comes from ResolveOperand. Each matcher returns an extended Frame on
 * success or KStream.theEmptyStream on failure. The successful frame is adjoined to the
 * environment so later lookups of X, Y or Z can see the bound parts.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Maps
{
    [Serializable]   
    public class SSDataWidgets_B_SSDBGrid_AllowRowSizing : ClosureAtom
    {
        
	public SSDataWidgets_B_SSDBGrid_AllowRowSizing(Environment env)
            :base(env)
        {
            
        }

        /// <summary>
        /// The ExpressionSymbol binding made by mmpat is what Evaluate reads back, so the two calls
        /// must stay in this order.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment env = MUtils.mmpat(SymbolCatalog.ExpressionSymbol, args, this.env);
            return Evaluate(env, globals);
        }


        /// <summary>
        /// Every matcher starts from an empty PairFrame, so bindings from a failed first pattern
        /// cannot reach the second. If neither pattern matches, the result is Compound.nil rather
        /// than an exception.
        /// </summary>
        public Flowable Evaluate(Environment env, Globals globals)
        {
            Sexp t1_3100_ = env.lookupVariable(SymbolCatalog.ExpressionSymbol).getHead();
            Flowable guard1_;

            Frame frame1_ = PairFrame.nil;

            // Failure is tested by reference identity against the shared empty stream, so every
            // matcher must return that exact instance to signal no match.
            if ((object)(guard1_ = ResolveArguments(t1_3100_, frame1_, env, globals)) != (object)KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)guard1_.getHead());
                // This builds Dot applied to the list (ToResult(X), Id(constant)). The constant
                // Compound is created on first use and cached in a static UpgradeMappings field,
                // so later calls reuse the same instance.
                return env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.ToResult).apply((Compound)env.lookupVariable(SymbolCatalog.XSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(UpgradeMappings.z15025 ?? (UpgradeMappings.z15025 = new Compound(UpgradeMappings.m5024, (Compound)Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
            }
            else if ((object)(guard1_ = MatchFunctorBody(t1_3100_, frame1_, env, globals)) != (object)KStream.theEmptyStream)
            {
                // The frame here holds X and Y from the inner Dot form and Z from the trailing
                // operand, and EvaluateRest relies on all three.
                env = env.adjoin((Frame)guard1_.getHead());
                return EvaluateRest(env, globals);
            }
            else
            {
                guard1_ = PairFrame.nil;
                return Compound.nil;
            }
        }

        /// <summary>
        /// Value is defined before the Assign call is built, and all its solutions are forced, so
        /// the later lookup of ValueSymbol sees a fully computed result. The Dot target is built
        /// the same way as in Evaluate.
        /// </summary>
        public Flowable EvaluateRest(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(SymbolCatalog.ValueSymbol, ResolveOperand(env, globals))).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.AssignKeyword).apply(env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.ToResult).apply((Compound)env.lookupVariable(SymbolCatalog.XSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(UpgradeMappings.z15025 ?? (UpgradeMappings.z15025 = new Compound(UpgradeMappings.m5024, (Compound)Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ValueSymbol).crossCons(Compound.nil)), null, globals);
        }

        /// <summary>
        /// Picks the assigned value from Z. If Z equals Globals.TRUE, the result is Id of one
        /// cached constant. If it equals Globals.FALSE, the result is Id of a different cached
        /// constant. Any other value falls through to ToResult(Z).
        /// </summary>
        public Flowable ResolveOperand(Environment env, Globals globals)
        {
            Sexp t2_3101_ = env.lookupVariable(SymbolCatalog.ZSymbol).getHead();
            Flowable guard2_;

            Frame frame2_ = PairFrame.nil;

            // TRUE is checked before FALSE, and BindExpression goes last because it matches
            // anything.
            if ((object)(guard2_ = RequireTrue(t2_3101_, PairFrame.nil, env, globals)) != (object)KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)guard2_.getHead());
                return env.lookupVariable(SymbolCatalog.IdKeyword).apply(UpgradeMappings.m5036 ?? (UpgradeMappings.m5036 = new Compound(UpgradeMappings.z15035, (Compound)Compound.nil)), null, globals);
            }
            else if ((object)(guard2_ = RequireFalse(t2_3101_, PairFrame.nil, env, globals)) != (object)KStream.theEmptyStream)
            {
                env = env.adjoin((Frame)guard2_.getHead());
                return env.lookupVariable(SymbolCatalog.IdKeyword).apply(UpgradeMappings.z15039 ?? (UpgradeMappings.z15039 = new Compound(UpgradeMappings.m5038, (Compound)Compound.nil)), null, globals);
            }
            else if ((object)(guard2_ = BindExpression(t2_3101_, PairFrame.nil, env, globals)) != (object)KStream.theEmptyStream)
            {
                // Only the Z variable is read here, so the OtherSymbol binding added by
                // BindExpression does not affect the result.
                env = env.adjoin((Frame)guard2_.getHead());
                return env.lookupVariable(SymbolCatalog.ToResult).apply(env.lookupVariable(SymbolCatalog.ZSymbol).crossCons(Compound.nil), null, globals);
            }
            else
                throw new OutOfTheLanguageException(UpgradeMappings.m788);

        }


        /// <summary>
        /// Always succeeds by binding the whole expression to OtherSymbol. This is what makes it a
        /// catch-all.
        /// </summary>
        public Flowable BindExpression(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolCatalog.OtherSymbol, expr));
            return cframe;

        }


        /// <summary>
        /// Matches only when expr is equalp to Globals.FALSE, and it returns the frame unchanged
        /// without adding bindings.
        /// </summary>
        public Flowable RequireFalse(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            if (!expr.equalp(Globals.FALSE))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }




        /// <summary>
        /// Matches only when expr is equalp to Globals.TRUE. Like RequireFalse, it adds no
        /// bindings.
        /// </summary>
        public Flowable RequireTrue(Sexp expr, Frame cframe, Environment env, Globals globals)
        {
            if (!expr.equalp(Globals.TRUE))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }


        /// <summary>
        /// Requires exactly two elements. For example, the list (a b) binds X to a and Y to b,
        /// while a list of one or three elements fails.
        /// </summary>
        public Flowable BindPairArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.XSymbol, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.YSymbol, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// The functor check returns null when the form is not a DotModifier form. On a match, only
        /// the operand list after the functor is passed on.
        /// </summary>
        public Flowable ResolveArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotModifier)) != null)
                return BindPairArguments(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;

        }

        public Flowable BindTwoArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.XSymbol, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.YSymbol, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Succeeds only on a one-element list, binding Z to that element. An empty list or a
        /// longer list yields the empty stream.
        /// </summary>
        public Flowable BindSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)exp != Compound.nil && (object)exp.cdr == Compound.nil) 
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.ZSymbol, exp.car));
                return cframe;
            }
            else
                return KStream.theEmptyStream;

        }

        /// <summary>
        /// The first operand must be a Dot form. Its result frame is flatmapped through call label
        /// 0, so the remaining operands are matched against each frame it produces. An empty
        /// operand list fails at once.
        /// </summary>
        public Flowable MapArguments(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)exp != Compound.nil)
            {
                return MatchOperands(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Matches the compound form with the AndAssignModifier functor, then matches its operands
        /// through MapArguments.
        /// </summary>
        public Flowable MatchFunctorBody(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AndAssignModifier)) != null)
            {
                return MapArguments(((Compound)exp).cdr, cframe, env, globals);
            }
            else
                return KStream.theEmptyStream;

        }

        /// <summary>
        /// Matches the nested DotModifier operand and binds its two operands to X and Y through
        /// BindTwoArguments.
        /// </summary>
        public Flowable MatchOperands(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotModifier)) != null)
            {
                return BindTwoArguments(((Compound) exp).cdr, cframe, env, globals);
            }
            else
                return KStream.theEmptyStream;

        }

        /// <summary>
        /// This is the continuation used by the flatmap in MapArguments. The state holds the rest
        /// of the operands, the environment and the globals captured there, and arg is each frame
        /// produced by MatchOperands.
        /// </summary>
        override public Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable returnValue_ = null;
            switch (label)
            {
                case 0:
                    returnValue_ = BindSingleArgument((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
            }
        
            // Labels other than 0 return null.
            return returnValue_;
        }
    }
}
