/*
 * Runs a closure whose apply behaviour is chosen by closureid. Each case binds its arguments into
 * a fresh frame, adjoins that frame to the captured environment and evaluates a body against it.
 * Id 1 splits a checked expression into its head (Functor) and remaining items (Rest), maps a new
 * id-2 closure over the rest through MapSegment, then evaluates the functor and applies it to the
 * mapped items. Ids 0 and 2 evaluate one bound term through Eval or EvalDepthFirst, and id 3
 * accepts two arguments and yields nil. When binding fails, apply returns an empty stream, returns
 * the symbol itself, or throws.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot2_mtq
{
	[Serializable]
    public class RuleClosure : ClosureAtom
    {
        /// <summary>
        /// Succeeds only for exactly two arguments, binding the first to TheDim and the second to
        /// Mods in a new frame; any other length yields the empty stream, which apply treats as a
        /// failed binding.
        /// </summary>
        public Flowable BindTwoArguments(Compound exp, Environment env, Globals globals)
        {
            Frame result = PairFrame.nil;
            if(exp.Length() == 2)
            {
                result = result.addBinding(new Binding(UpgradeSymbols.TheDim,(Flowable)exp.car));
                exp = exp.cdr;
                result = result.addBinding(new Binding(UpgradeSymbols.Mods,(Flowable)exp.car));
                exp = exp.cdr;
                return result ;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable ReturnNil(Environment env, Globals globals)
        {
            return Compound.nil;
        }

        /// <summary>
        /// Accepts only a one-element list: for (e) the element e is evaluated into frames, while
        /// nil or a longer list yields the empty stream.
        /// </summary>
        public Flowable EvaluateSingleArgument(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp != Compound.nil && ((Compound)exp).cdr == Compound.nil)
            {
                return EvaluateThenFlatMap(exp.car,(Frame)cframe,env,globals);    
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Each frame from EvaluateExpression passes through call label 0, which adds the
        /// OriginalStructure binding for exp. The resulting frames therefore carry Functor, Rest
        /// and OriginalStructure.
        /// </summary>
        public Flowable EvaluateThenFlatMap(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable iseg = null;
            iseg = EvaluateExpression(exp,(Frame)cframe,env,globals);
            return iseg.flatmap(new GenericInternalFunction(this,0, new object[] { exp, env, globals }));
        }

        public Flowable AddExpressionBinding(Sexp exp,Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(UpgradeSymbols.OriginalStructure,(Flowable)exp));
            return cframe;
        }

        /// <summary>
        /// A null result from wfeCheckExpression counts as a non-matching expression; any other
        /// result is cast to Compound, so it must be a list.
        /// </summary>
        public Flowable EvaluateExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            exp = WfeHelper.wfeCheckExpression(exp);
            if(exp != null)
            {
                return BindHeadAndRest((Compound)exp,(Frame)cframe,env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// For (f a b), Functor is bound to f and Rest to a segment holding (a b); an empty list
        /// has no head and gives the empty stream.
        /// </summary>
        public Flowable BindHeadAndRest(Compound  exp, Frame  cframe , Environment  env, Globals  globals)
        {
            if (exp != Compound.nil)
            {
                cframe=cframe.addBinding(new Binding(UpgradeSymbols.Functor,(Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return BindSegment(exp,(Compound)exp,(Frame)cframe,env,globals);
        }

        public Flowable BindSegment(Compound  exp ,Compound iseg, Frame  cframe ,Environment  env , Globals globals)
        {
            // The segment spans the list from exp up to nil, so it covers every item after the
            // head.
            return cframe=cframe.addBinding(new Binding(UpgradeSymbols.Rest,(Flowable)new SegmentAtom((Compound)exp,(Compound)Compound.nil)));
        }

        /// <summary>
        /// Expects Functor and Rest already bound in env. It first maps a new id-2 closure over
        /// Rest through MapSegment and stores the list in NewRest. It then evaluates Functor with
        /// the optimized environment through Eval and applies the outcome to NewRest. Both
        /// definitions are forced to all solutions before ResultSymbol is read back, so the
        /// returned value is fully computed.
        /// </summary>
        public Flowable RunQuery(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(UpgradeSymbols.NewRest,env.lookupVariable(UpgradeSymbols.MapSegment).apply(new RuleClosure(2,env,globals).crossCons(env.lookupVariable(UpgradeSymbols.Rest).crossCons((Flowable)Compound.nil)),null,globals))).forceAllSolutions();
            ((Sexp)env.defineVariable(UpgradeSymbols.ResultSymbol,env.lookupVariable(UpgradeSymbols.Eval).apply(env.lookupVariable(UpgradeSymbols.Functor).crossCons(((Sexp)env.optimize()).crossCons((Flowable)Compound.nil)),null,globals).apply(env.lookupVariable(UpgradeSymbols.NewRest).crossAppend((Flowable)Compound.nil),null,globals))).forceAllSolutions();
            return env.lookupVariable(UpgradeSymbols.ResultSymbol);
        }

        /// <summary>
        /// Binds the single argument to SymbolX; nil or more than one argument gives the empty
        /// stream.
        /// </summary>
        public Flowable BindFirstItem(Compound exp, Environment env, Globals globals)
        {
            Frame result = PairFrame.nil;
            if (exp != Compound.nil && ((Compound)exp).cdr == Compound.nil)
            {
                result = result.addBinding(new Binding(UpgradeSymbols.SymbolX,(Flowable)exp.car));
                return result;
            }
            else
            {
                return KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Evaluates the term bound to SymbolX with EvalDepthFirst, passing it as a one-element
        /// argument list.
        /// </summary>
        public Flowable ApplyCrossCons(Environment env, Globals globals)
        {
            return env.lookupVariable(UpgradeSymbols.EvalDepthFirst).apply(env.lookupVariable(UpgradeSymbols.SymbolX).crossCons((Flowable)Compound.nil),null,globals);
        }

        /// <summary>
        /// Same single-argument rule as BindFirstItem, used by id 0.
        /// </summary>
        public Flowable BindFirstTerm(Compound exp, Environment env, Globals globals)
        {
            Frame result = PairFrame.nil;
            if (exp != Compound.nil && ((Compound)exp).cdr == Compound.nil)
            {
                result = result.addBinding(new Binding(UpgradeSymbols.SymbolX,(Flowable)exp.car));
                return result;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Same Eval step as the functor evaluation in RunQuery, but applied to SymbolX and with no
        /// arguments applied afterwards.
        /// </summary>
        public Flowable RunOptimized(Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(UpgradeSymbols.ResultSymbol,env.lookupVariable(UpgradeSymbols.Eval).apply(env.lookupVariable(UpgradeSymbols.SymbolX).crossCons(((Sexp)env.optimize()).crossCons((Flowable)Compound.nil)),null,globals))).forceAllSolutions();
            return env.lookupVariable(UpgradeSymbols.ResultSymbol);
        }

        /// <summary>
        /// Continuation used by flatmap. Label 0 comes from EvaluateThenFlatMap with state {exp,
        /// env, globals}. Label 1 comes from apply case 1 with state {globals} and adjoins each
        /// frame to the captured environment before running the query. Any other label returns
        /// null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            switch (label)
            {
                case 1:
                    InternalFunction.addjoinresult =
                   env.adjoin((Frame)arg.getHead());
                    return RunQuery(
                        (Environment)InternalFunction.addjoinresult,
                        (Globals)state[0]);
                case 0:
                    return AddExpressionBinding((Sexp)state[0],
                       (Frame)arg, (Environment)state[1],
                       (Globals)state[2]);
            }

            return null;
        }
        /// <summary>
        /// Selects what apply does: 0, 1, 2 or 3; any other value makes apply return null.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The globals argument is not stored; apply and call receive globals separately.
        /// </summary>
        public RuleClosure(int cid,Environment env, Globals globals)
        : base(env)
        {
            this.closureid = cid;
        }

		public override Flowable apply(Compound args,Flowable exp, Globals  globals)
		{
			Flowable result = null;
			Flowable iseg = KStream.theEmptyStream;
			switch(closureid)
			{
				case 2:
					iseg = BindFirstItem(args, env,globals);
					if (iseg != KStream.theEmptyStream)
					{
						result = ApplyCrossCons(env.adjoin((Frame)iseg.getHead()),globals);
					}
					break;
				case 3:
					iseg = BindTwoArguments(args, env,globals);
					if (iseg != KStream.theEmptyStream)
					{
						result = ReturnNil(env.adjoin((Frame)iseg.getHead()),globals);
					}
					break;
				case 1:
					iseg = EvaluateSingleArgument(args, env,globals);
					if (iseg != KStream.theEmptyStream)
					{
						// Outside the CallXOperator context only the first frame is used. Inside
						// it, every frame from the stream is run through call label 1.
						if (exp != UpgradeSymbols.CallXOperator)
						{
							result = RunQuery(env.adjoin((Frame)iseg.getHead()),globals);
							
						}
						else
						{
							result = iseg.flatmap(new GenericInternalFunction(this,1,new object[] { globals }));
						}
					}
					break;
				case 0:
					iseg = BindFirstTerm(args, env,globals);
					if (iseg != KStream.theEmptyStream)
					{
						result = RunOptimized(env.adjoin((Frame)iseg.getHead()),globals);
					}
					break;
				default:
					return null;
			}
			// Failed binding: under CallXOperator the caller gets no solutions, a symbol is
			// returned unchanged, and any other expression is rejected with
			// OutOfTheLanguageException.
			if ( iseg == KStream.theEmptyStream)
			{
				if (exp == UpgradeSymbols.CallXOperator)
				{
					return KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
						return exp;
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
            // The copy keeps the id but captures the new environment; globals is passed as null
            // because the constructor does not keep it.
            return new RuleClosure(this.closureid,env,null);
        }
    }
}
