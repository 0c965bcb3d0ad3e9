/*
 * Provides a type constructor that binds itself under FormatAmpersandExpression. The first time
 * its body runs in an environment, it installs the formatting closures: one FormatExprClosure
 * under GetExprFromRes and seventeen alternatives under FormatExpr. Its own match accepts only an
 * empty argument list. The order of the defineMethod calls in execbody decides which FormatExpr
 * alternative is tried first.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq
{
	using System;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.exceptions;

	[Serializable]
	public class ControlBinder : TypeConstructor
	{
		#region Constructor
		public ControlBinder( Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g ) : base( SymbolAtoms.FormatAmpersandExpressionArrow )
		{
			//Immutable properties
			this.env = e;
			//Mutable properties
			this.globals = g;
			//Sexp Fields
			this.type = SymbolAtoms.FormatAmpersandExpression;
			// Just constructing an instance binds it in e, so creating a ControlBinder has this
			// side effect even outside Create.
			e.defineVariable(SymbolAtoms.FormatAmpersandExpression, this);
		}
		#endregion Constructor
		#region Match Method
		/// <summary>
		/// Succeeds only on zero arguments: an empty frame means a match with no bindings, while
		/// the empty stream means failure.
		/// </summary>
		public override Flowable match( Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			Frame frame = PairFrame.nil;
			if (exp == Compound.nil)
			{
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		#endregion Match Method
		#region Create Method
		/// <summary>
		/// Binds the new instance under functor as well as under the FormatAmpersandExpression
		/// binding made by the constructor, and returns whatever defineVariable returns.
		/// </summary>
		public static Flowable Create( SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			return env.defineVariable(functor, new ControlBinder(env, globals));
		}
		#endregion Create Method
		#region execbody Method
		public override void execbody( Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals )
		{
			// Closures are registered only while env reports itself as not yet initialized.
			if (!env.IsInitialized())
			{
				// Closure id 0 goes under GetExprFromRes, apart from the FormatExpr alternatives,
				// so it takes no part in their ordering.
				env.defineMethod(SymbolAtoms.GetExprFromRes, new FormatExprClosure(0, env, globals));
				// All these closures are added under FormatExpr as alternatives, and they are tried
				// in the reverse of the order in which they are added.
				env.defineMethod(SymbolAtoms.FormatExpr, new FormatExprClosure(1, env, globals));
				env.defineMethod(SymbolAtoms.FormatExpr, new FormatExprClosure(2, env, globals));
				// Id 3 (minus with exactly one argument) is added after id 2 (minus with any
				// arguments), so the narrower rule is tried first.
				env.defineMethod(SymbolAtoms.FormatExpr, new FormatExprClosure(3, env, globals));
				env.defineMethod(SymbolAtoms.FormatExpr, new CrossProductClosure(0, env, globals));
				env.defineMethod(SymbolAtoms.FormatExpr, new CrossProductClosure(1, env, globals));
				env.defineMethod(SymbolAtoms.FormatExpr, new CrossProductClosure(2, env, globals));
				env.defineMethod(SymbolAtoms.FormatExpr, new CrossProductClosure(3, env, globals));
				env.defineMethod(SymbolAtoms.FormatExpr, new ClosureFunction(0, env, globals));
				env.defineMethod(SymbolAtoms.FormatExpr, new ClosureFunction(1, env, globals));
				env.defineMethod(SymbolAtoms.FormatExpr, new ClosureFunction(2, env, globals));
				env.defineMethod(SymbolAtoms.FormatExpr, new ClosureFunction(3, env, globals));
				env.defineMethod(SymbolAtoms.FormatExpr, new QueryClosure9(0, env, globals));
				env.defineMethod(SymbolAtoms.FormatExpr, new QueryClosure9(1, env, globals));
				env.defineMethod(SymbolAtoms.FormatExpr, new QueryClosure9(2, env, globals));
				env.defineMethod(SymbolAtoms.FormatExpr, new QueryClosure9(3, env, globals));
				env.defineMethod(SymbolAtoms.FormatExpr, new MatchClosure(0, env, globals));
				// Going by the note above, this last registration is tried first, and
				// FormatExprClosure 1 (nil for any single argument) is tried last.
				env.defineMethod(SymbolAtoms.FormatExpr, new MatchClosure(1, env, globals));
			}
		}
		#endregion execbody Method
	}
}
