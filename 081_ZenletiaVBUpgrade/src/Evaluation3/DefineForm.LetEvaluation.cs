/*
 * Computes the result of member-access forms for a DefineForm closure by matching argument lists
 * against &id and &dot functor shapes and by applying procedures looked up in the environment.
 * Matched parts are bound in frames as Name, XSymbol and IdSymbol, and the evaluation methods read
 * them back through lookupVariable. Evaluate and EvaluateLet store a resolved name in IdName. Each
 * then either builds a funcall over a renamed get-property or falls through to a cascade:
 * EvaluateEmptyBody, EvaluateLetrecBody, EvaluateInnerLet, EvaluateNestedLet. Each cascade step
 * stores a candidate in Temp and returns it when it is not null, otherwise calls the next step.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.Evaluation3
{
	public partial class DefineForm : ClosureAtom
	{
		/// <summary>
		/// The IdName definition is forced before the lookups below read IdName.
		/// </summary>
		public Flowable Evaluate(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(WellKnownSymbols.IdName, BuildFrame(env, globals))).forceAllSolutions();
			// ActivexWithGet receives the list (firstWith id), built by nested crossCons onto nil.
			// When it holds, the result is a funcall of DotWithKeyword over the renamed
			// get-property, with ForceArgTypes of FunctionRef and Exps as its arguments. Otherwise
			// an empty WithExpressionStack yields Globals.TRUE, and a non-empty one yields MapCall
			// over the result of CloneToDot run with DotExpr.
			return ((env.lookupVariable(WellKnownSymbols.ActivexWithGet).apply(env.lookupVariable(WellKnownSymbols.GetFirstElementFromWithExpressionStack).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(WellKnownSymbols.IdSymbol).crossCons(Compound.nil)), null, globals)).getHead() != Globals.FALSE) ? 
				env.lookupVariable(WellKnownSymbols.FuncallKeyword).apply(env.lookupVariable(WellKnownSymbols.DotWithKeyword).apply(env.lookupVariable(WellKnownSymbols.IdKeyword).apply(env.lookupVariable(WellKnownSymbols.RenamesLetSetGetProp).apply(env.lookupVariable(WellKnownSymbols.GetFirstElementFromWithExpressionStack).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(WellKnownSymbols.IdName).crossCons(((Sexp)VbNameTable.GetPrefix).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(WellKnownSymbols.ForceArgTypes).apply(env.lookupVariable(WellKnownSymbols.FunctionRef).crossCons(env.lookupVariable(WellKnownSymbols.Exps).crossCons(Compound.nil)), null, globals).crossAppend(Compound.nil)), null, globals) : 
				((((env.lookupVariable(WellKnownSymbols.IsEmptySegment).apply(env.lookupVariable(WellKnownSymbols.WithExpressionStack).crossCons(Compound.nil), null, globals)).getHead() != Globals.FALSE) ? 
					Globals.FALSE : 
					Globals.TRUE).getHead() == Globals.FALSE ? Globals.TRUE : env.lookupVariable(WellKnownSymbols.MapCall).apply(MUtils.the_sexecuting(WellKnownSymbols.CloneToDot, env.lookupVariable(WellKnownSymbols.DotExpr)).apply(Compound.nil, null, globals).crossCons(Compound.nil), null, globals));
		}

		/// <summary>
		/// Resolves the name carried by the IdSymbol value. When its head has the form (&amp;id n),
		/// the matching frame is adjoined to env so that lookupVariable(Name) returns n. Any other
		/// shape, such as (&amp;id a b), returns IdNotResolvedMarker. The reassignment of env is
		/// local to this call.
		/// </summary>
		public Flowable BuildFrame(Environment env, Globals globals)
		{
			var idExpression = env.lookupVariable(WellKnownSymbols.IdSymbol).getHead();
			var solutions = default(Flowable);
			var frame = PairFrame.nil;

			// Only the head is used, and MatchPattern yields at most one frame.
			if ((solutions = MatchPattern(idExpression, frame, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)solutions.getHead());
				return env.lookupVariable(WellKnownSymbols.Name);
			}

			return VbNameTable.IdNotResolvedMarker;
		}

		public Flowable MatchPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// When the check accepts exp with the AmpId functor, the cdr of the returned compound
			// is the argument list.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.AmpId)) != null)
			{
				return BindSingleVariable(((Compound)exp).cdr, cframe, env, globals);
			}

			return KStream.theEmptyStream;
		}

		public Flowable BindSingleVariable(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts exactly one argument. Nil (no arguments) and a list with a non-nil cdr (two
			// or more) both give the empty stream. The extended frame is returned directly as the
			// single solution.
			if (((exp == Compound.nil || (exp.cdr != Compound.nil))) == false)
			{
				cframe = cframe.addBinding(new Binding(WellKnownSymbols.Name, exp.car));
				return cframe;
			}

			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires a one-element list, e.g. ((&amp;dot obj name)), and matches its element
		/// starting from an empty frame. Lists of any other length yield the empty stream.
		/// </summary>
		public Flowable EvaluateFirst(Compound exp, Environment env, Globals globals)
		{
			var frame = PairFrame.nil;

			if (((exp == Compound.nil || (exp.cdr != Compound.nil))) == false)
			{
				return FlatMapResult(exp.car, frame, env, globals);
			}

			return KStream.theEmptyStream;
		}

		public Flowable FlatMapResult(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			var solutions = null as Flowable;

			solutions = MatchExpression(exp, cframe, env, globals);
			// Each frame produced by MatchExpression goes to a GenericInternalFunction bound to
			// this instance, with exp, env and globals captured. The streams it returns are
			// flattened into one.
			return solutions.flatmap(new GenericInternalFunction(this, 1, new object[] { exp, env, globals }));
		}

		/// <summary>
		/// Binds Functor to exp and returns the frame as the single solution. env and globals are
		/// not read.
		/// </summary>
		public Flowable AddSymbolBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(WellKnownSymbols.Functor, exp));
			return cframe;
		}

		public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Same shape check as MatchPattern, but for the AmpDot functor, whose arguments go to
			// BindTwoArguments.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.AmpDot)) != null)
			{
				return BindTwoArguments(((Compound)exp).cdr, cframe, env, globals);
			}

			return KStream.theEmptyStream;
		}

		public Flowable BindTwoArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Example: for (&dot obj name), the argument list (obj name) has length 2, so XSymbol
			// binds obj and IdSymbol binds name. Shapes such as (&dot obj) or (&dot a b c) give
			// the empty stream.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(WellKnownSymbols.XSymbol, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(WellKnownSymbols.IdSymbol, exp.car));
				exp = exp.cdr;
				return cframe;
			}

			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Like Evaluate, but the object is the XSymbol binding rather than the first with-stack
		/// entry.
		/// </summary>
		public Flowable EvaluateLet(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(WellKnownSymbols.IdName, EvaluateBindings(env, globals))).forceAllSolutions();
			// If ActivexWithGet rejects (x id), control moves to the Temp cascade. Otherwise the
			// result is a funcall of DotKeyword over ResArrow(x) and the IdKeyword of the renamed
			// get-property, with ForceArgTypes of Functor and Exps as its arguments.
			return ((env.lookupVariable(WellKnownSymbols.ActivexWithGet).apply(env.lookupVariable(WellKnownSymbols.XSymbol).crossCons(env.lookupVariable(WellKnownSymbols.IdSymbol).crossCons(Compound.nil)), null, globals)).getHead() == Globals.FALSE) ? 
				EvaluateEmptyBody(env, globals) : 
				env.lookupVariable(WellKnownSymbols.FuncallKeyword).apply(env.lookupVariable(WellKnownSymbols.DotKeyword).apply(env.lookupVariable(WellKnownSymbols.ResArrow).apply(env.lookupVariable(WellKnownSymbols.XSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(WellKnownSymbols.IdKeyword).apply(env.lookupVariable(WellKnownSymbols.RenamesLetSetGetProp).apply(env.lookupVariable(WellKnownSymbols.XSymbol).crossCons(env.lookupVariable(WellKnownSymbols.IdName).crossCons(((Sexp)VbNameTable.GetPrefix).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(WellKnownSymbols.ForceArgTypes).apply(env.lookupVariable(WellKnownSymbols.Functor).crossCons(env.lookupVariable(WellKnownSymbols.Exps).crossCons(Compound.nil)), null, globals).crossAppend(Compound.nil)), null, globals);
		}

		/// <summary>
		/// Temp is defined in env before EvaluateLetrecBody assigns it with setVariable in a child
		/// environment.
		/// </summary>
		public Flowable EvaluateEmptyBody(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(WellKnownSymbols.Temp, Compound.nil)).forceAllSolutions();
			return EvaluateLetrecBody(env, globals);
		}

		public Flowable EvaluateLetrecBody(Environment env, Globals globals)
		{
			env = new Environment(env);

			var scope = env;	
			var tempSymbol = WellKnownSymbols.Temp;
			// Temp gets a candidate only when EvaluateTempCondition holds. For a user control x,
			// it is a funcall of the ToolTipGetToolTipName identifier on ResArrow(x). When id
			// equals the &id form of TooltipTextKey, it is LogWasNotUpgradedFunc for
			// ToolTipTextKey applied to the &dot of x with that key. Every other case stores the
			// empty list. Each ??= builds its one-element Compound once and keeps it in a
			// VbNameTable field, so the second PlaceholderCompound14 use reuses the first.
			scope.setVariable(tempSymbol, ((EvaluateTempCondition(env, globals)).getHead() != Globals.FALSE) ? 
				(((env.lookupVariable(WellKnownSymbols.IsAUsercontrol).apply(env.lookupVariable(WellKnownSymbols.XSymbol).crossCons(Compound.nil), null, globals)).getHead() != Globals.FALSE) ? 
					env.lookupVariable(WellKnownSymbols.FuncallKeyword).apply(env.lookupVariable(WellKnownSymbols.IdKeyword).apply(VbNameTable.PlaceholderCompound12 ??= new Compound(VbNameTable.ToolTipGetToolTipName, Compound.nil), null, globals).crossCons(env.lookupVariable(WellKnownSymbols.ResArrow).apply(env.lookupVariable(WellKnownSymbols.XSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals)
					: (((env.lookupVariable(WellKnownSymbols.IsEqual).apply(env.lookupVariable(WellKnownSymbols.IdSymbol).crossCons(env.lookupVariable(WellKnownSymbols.AmpId).apply(VbNameTable.PlaceholderCompound13 ??= new Compound(VbNameTable.TooltipTextKey, Compound.nil), null, globals).crossCons(Compound.nil)), null, globals)).getHead() != Globals.FALSE) ? 
						env.lookupVariable(WellKnownSymbols.LogWasNotUpgradedFunc).apply(VbNameTable.PlaceholderCompound14 ??= new Compound(VbNameTable.ToolTipTextKey, Compound.nil), null, globals).apply(env.lookupVariable(WellKnownSymbols.AmpDot).apply(env.lookupVariable(WellKnownSymbols.XSymbol).crossCons(env.lookupVariable(WellKnownSymbols.AmpId).apply(VbNameTable.PlaceholderCompound14 ??= new Compound(VbNameTable.ToolTipTextKey, Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals) : 
						((((Sexp)Globals.TRUE).getHead() != Globals.FALSE) ? (Flowable)Compound.nil : Globals.FALSE))
				)
				: Compound.nil).forceAllSolutions();

			// A non-null Temp ends the cascade with that value. A null one passes control to
			// EvaluateInnerLet, which nests a further environment on this one.
			return ((env.lookupVariable(WellKnownSymbols.IsNull).apply(env.lookupVariable(WellKnownSymbols.Temp).crossCons(Compound.nil), null, globals)).getHead() == Globals.FALSE) ? 
				env.lookupVariable(WellKnownSymbols.Temp) : 
				EvaluateInnerLet(env, globals);
		}

		public Flowable EvaluateInnerLet(Environment env, Globals globals)
		{
			env = new Environment(env);
			// Non-intrinsic functors go to EvaluateNonIntrinsicCall. VB intrinsic ones are mapped
			// through MapDot on MappingTable, with three inputs: the type of x from
			// SymbolTableName, the id, and the AmpParamList of the relocated Functor and Exps.
			env.setVariable(WellKnownSymbols.Temp, ((env.lookupVariable(WellKnownSymbols.IsVbIntrinsicFunction).apply(env.lookupVariable(WellKnownSymbols.Functor).crossCons(Compound.nil), null, globals)).getHead() == Globals.FALSE) ? 
				EvaluateNonIntrinsicCall(env, globals) : 
				MUtils.the_sexecuting(WellKnownSymbols.MapDot, env.lookupVariable(WellKnownSymbols.MappingTable)).apply(MUtils.the_sexecuting(WellKnownSymbols.GetType, env.lookupVariable(WellKnownSymbols.SymbolTableName)).apply(env.lookupVariable(WellKnownSymbols.XSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(WellKnownSymbols.IdSymbol).crossCons(env.lookupVariable(WellKnownSymbols.AmpParamList).apply(env.lookupVariable(WellKnownSymbols.RelocateArguments).apply(env.lookupVariable(WellKnownSymbols.Functor).crossCons(env.lookupVariable(WellKnownSymbols.Exps).crossCons(Compound.nil)), null, globals).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals)).forceAllSolutions();
			// Same short-circuit as in EvaluateLetrecBody: a non-null Temp is the result, and null
			// falls through to EvaluateNestedLet.
			return ((env.lookupVariable(WellKnownSymbols.IsNull).apply(env.lookupVariable(WellKnownSymbols.Temp).crossCons(Compound.nil), null, globals)).getHead() == Globals.FALSE) ? 
				env.lookupVariable(WellKnownSymbols.Temp) : 
				EvaluateNestedLet(env, globals);
		}

		public Flowable EvaluateNestedLet(Environment env, Globals globals)
		{
			env = new Environment(env);
			// EvaluateFallbackMapping supplies the last stored candidate. The indexer and
			// property-to-sub checks run only when it is null.
			env.setVariable(WellKnownSymbols.Temp, EvaluateFallbackMapping(env, globals)).forceAllSolutions();
			// The checks run in order. An indexer gives ValInArrayKeyword on ResArrow(x) and the
			// forced argument types. Otherwise IsPropertyToSub sends control to
			// EvaluatePropertyToSub. The Globals.TRUE test acts as a catch-all else that returns
			// the empty list.
			return ((env.lookupVariable(WellKnownSymbols.IsNull).apply(env.lookupVariable(WellKnownSymbols.Temp).crossCons(Compound.nil), null, globals)).getHead() != Globals.FALSE) ? 
				(((env.lookupVariable(WellKnownSymbols.IsIndexer).apply(Compound.nil, null, globals)).getHead() != Globals.FALSE) ? 
					env.lookupVariable(WellKnownSymbols.ValInArrayKeyword).apply(env.lookupVariable(WellKnownSymbols.ResArrow).apply(env.lookupVariable(WellKnownSymbols.XSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(WellKnownSymbols.ForceArgTypes).apply(env.lookupVariable(WellKnownSymbols.Functor).crossCons(env.lookupVariable(WellKnownSymbols.Exps).crossCons(Compound.nil)), null, globals).crossAppend(Compound.nil)), null, globals) : 
					(((env.lookupVariable(WellKnownSymbols.IsPropertyToSub).apply(Compound.nil, null, globals)).getHead() != Globals.FALSE) ? 
						EvaluatePropertyToSub(env, globals) : 
						((((Sexp)Globals.TRUE).getHead() != Globals.FALSE) ? (Flowable)Compound.nil : Globals.FALSE))
				) : 
				env.lookupVariable(WellKnownSymbols.Temp);
		}
	}
}
