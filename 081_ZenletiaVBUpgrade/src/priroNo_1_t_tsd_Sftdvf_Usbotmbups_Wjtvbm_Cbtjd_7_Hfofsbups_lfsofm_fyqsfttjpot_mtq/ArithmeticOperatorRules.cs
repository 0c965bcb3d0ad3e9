/*
 * Implements four rewrite rules in one closure type, and `closureid` chooses which rule runs.
 * `apply` passes the argument list to the chosen Match method. That method returns either a
 * `Frame` of bindings or `KStream.theEmptyStream`. On a match, the frame is adjoined to the
 * closure's captured environment and the paired Build method reads the bound values back from it.
 * Every builder first sends each operand through the operator bound to `ResArrowSymbol`, then
 * hands the results to the target operator. When nothing matches, `exp` decides the outcome: an
 * empty stream, `exp` itself, or an exception.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot_mtq
{
	[System.Serializable]
	public class ArithmeticOperatorRules:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{

        /// <summary>
        /// Succeeds only for a list of exactly one element, and the nil test short-circuits before
        /// `exp.cdr` is read. For example, `(x)` binds `ExpressionSymbol` to `x`, while `()` and
        /// `(x y)` both give the empty stream.
        /// </summary>
        public Flowable MatchExpression(Compound exp, Environment env, Globals globals)
        {
            Frame args = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) == false)
            {
                args = args.addBinding(new Binding(Symbols.ExpressionSymbol, ((Flowable) (exp.car))));
                return args;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Unlike the other builders, no outer operator is applied here. The result is whatever the
        /// `ResArrowSymbol` operator returns for a one-element list holding the matched expression.
        /// </summary>
        public Flowable BuildExpression(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.ResArrowSymbol).apply(env.lookupVariable(Symbols.ExpressionSymbol).crossCons(((Flowable) (Compound.nil))), ((Flowable) (null)), globals);
        }

        /// <summary>
        /// Matches only when `Length()` is exactly 2, binding the first element to `ASymbol` and
        /// the second to `BSymbol`. A list of `(7 3)` binds A=7 and B=3, while `(7)` or `(7 3 1)`
        /// fails.
        /// </summary>
        public Flowable MatchModuloOperands(Compound exp, Environment env, Globals globals)
        {
            Frame args = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp.Length() == 2))
            {
                args = args.addBinding(new Binding(Symbols.ASymbol, ((Flowable) (exp.car))));
                exp = exp.cdr;
                args = args.addBinding(new Binding(Symbols.BSymbol, ((Flowable) (exp.car))));
                exp = exp.cdr;
                return args;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Applies the `ModuloSymbol` operator to a two-element list. The inner `crossCons` calls
        /// build `ResArrow(A)` followed by `ResArrow(B)`, so the operand order from the match is
        /// kept.
        /// </summary>
        public Flowable BuildModulo(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.ModuloSymbol).apply(
                env.lookupVariable(Symbols.ResArrowSymbol).apply(env.lookupVariable(Symbols.ASymbol).crossCons(((Flowable) (Compound.nil))), ((Flowable) (null)), globals)
                    .crossCons(env.lookupVariable(Symbols.ResArrowSymbol).apply(env.lookupVariable(Symbols.BSymbol).crossCons(((Flowable) (Compound.nil))), ((Flowable) (null)), globals)
                        .crossCons(((Flowable) (Compound.nil)))),
                ((Flowable) (null)), globals);
        }

        /// <summary>
        /// Has the same two-element shape as `MatchModuloOperands`, but binds `NumberSymbol` and
        /// `ExpSymbol`, the names `BuildPower` looks up.
        /// </summary>
        public Flowable MatchPowerOperands(Compound exp, Environment env, Globals globals)
        {
            Frame args = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp.Length() == 2))
            {
                args = args.addBinding(new Binding(Symbols.NumberSymbol, ((Flowable) (exp.car))));
                exp = exp.cdr;
                args = args.addBinding(new Binding(Symbols.ExpSymbol, ((Flowable) (exp.car))));
                exp = exp.cdr;
                return args;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The `PowerSymbol` operator receives `(ResArrow(number), ResArrow(exp))` in that order.
        /// For matched args `(2 5)`, the 2 goes first and the 5 second.
        /// </summary>
        public Flowable BuildPower(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.PowerSymbol).apply(
                env.lookupVariable(Symbols.ResArrowSymbol).apply(env.lookupVariable(Symbols.NumberSymbol).crossCons(((Flowable) (Compound.nil))), ((Flowable) (null)), globals)
                    .crossCons(env.lookupVariable(Symbols.ResArrowSymbol).apply(env.lookupVariable(Symbols.ExpSymbol).crossCons(((Flowable) (Compound.nil))), ((Flowable) (null)), globals)
                        .crossCons(((Flowable) (Compound.nil)))),
                ((Flowable) (null)), globals);
        }

        /// <summary>
        /// Binds `ASymbol` and `BSymbol` exactly as `MatchModuloOperands` does, and
        /// `BuildIntDivide` depends on those same names.
        /// </summary>
        public Flowable MatchIntDivideOperands(Compound exp, Environment env, Globals globals)
        {
            Frame args = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp.Length() == 2))
            {
                args = args.addBinding(new Binding(Symbols.ASymbol, ((Flowable) (exp.car))));
                exp = exp.cdr;
                args = args.addBinding(new Binding(Symbols.BSymbol, ((Flowable) (exp.car))));
                exp = exp.cdr;
                return args;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Applies the `IntDivideSymbol` operator to `(ResArrow(A), ResArrow(B))`, keeping the
        /// matched operand order.
        /// </summary>
        public Flowable BuildIntDivide(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.IntDivideSymbol).apply(
                env.lookupVariable(Symbols.ResArrowSymbol).apply(env.lookupVariable(Symbols.ASymbol).crossCons(((Flowable) (Compound.nil))), ((Flowable) (null)), globals)
                    .crossCons(env.lookupVariable(Symbols.ResArrowSymbol).apply(env.lookupVariable(Symbols.BSymbol).crossCons(((Flowable) (Compound.nil))), ((Flowable) (null)), globals)
                        .crossCons(((Flowable) (Compound.nil)))),
                ((Flowable) (null)), globals);
        }

		/// <summary>
		/// Selects the rule in `apply`: 3 is the single expression, 2 modulo, 1 power and 0 integer
		/// divide. No other value matches a case.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// The environment goes to the base class, and `apply` later reads it as `env`. The
		/// constructor does not read `globals`.
		/// </summary>
		public ArithmeticOperatorRules(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// After a match, the head of `frames` is cast to `Frame` and adjoined to `env`. The
		/// builder therefore sees the match bindings layered over the closure's environment.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {  
			Flowable result = null;
			Flowable frames = null;
			switch (closureid)
			{
				
				case 3:  
					frames = MatchExpression(args, env, globals);
					if ((frames != KStream.theEmptyStream))
					{
						result = BuildExpression(env.adjoin(((Frame) (frames.getHead()))), globals);
					}
					break;
				
				case 2:  
					frames = MatchModuloOperands(args, env, globals);
					if ((frames != KStream.theEmptyStream))
					{
						result = BuildModulo(env.adjoin(((Frame) (frames.getHead()))), globals);
					}
					break;
				
				case 1:  
					frames = MatchPowerOperands(args, env, globals);
					if ((frames != KStream.theEmptyStream))
					{
						result = BuildPower(env.adjoin(((Frame) (frames.getHead()))), globals);
					}
					break;
				
				case 0:  
					frames = MatchIntDivideOperands(args, env, globals);
					if ((frames != KStream.theEmptyStream))
					{
						result = BuildIntDivide(env.adjoin(((Frame) (frames.getHead()))), globals);
					}
					break;
				}
			// Decides the result when no pattern matched. If `exp` is `CallXOperatorSymbol`, the
			// empty stream is returned. If `exp` is any other `SymbolAtom`, it is returned
			// unchanged. Anything else throws `OutOfTheLanguageException`. For example,
			// `closureid` 2 with args `(a b c)` has length 3, so this branch runs.
			if ((frames == KStream.theEmptyStream))
			{
				if ((exp == Symbols.CallXOperatorSymbol))
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else {
					if ((exp is SymbolAtom))
					{
						result = exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		
		/// <summary>
		/// Makes a new instance with the same `closureid` over a different environment. Passing
		/// null for `globals` has no effect, since the constructor ignores that argument.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new ArithmeticOperatorRules(closureid, env, null);
		}
	}
}
