/*
 * Pattern-matching and condition-reduction routines for an evaluator closure working over
 * s-expressions. Each matcher pair follows one convention: an outer method checks a compound's
 * functor with wfeFunctorCheckExpression and hands the argument list to a companion list method.
 * The list method returns the frame, possibly extended with bindings, on success and
 * theEmptyStream on failure. ExecuteDefinition drives the main path: BuildSyntaxFrame fetches id
 * info from SymbolTable and matches it against a Bag form to obtain Mod. That value becomes Module
 * before it is compared with EmptyString, Item and IdName. The three Reduce methods share one
 * shape: a symbolic argument throws, a non-FALSE argument passes through unchanged, and FALSE
 * either triggers a further comparison or stays FALSE.
 */
namespace Zenletia.VBUpgrade.AmbEvaluation
{
	using System;

	public partial class AmbClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Succeeds only for a compound whose functor is IdMarker; the functor check yields null
		/// for anything else, so non-matching input costs no further work and gives the empty
		/// stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperands(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.AmbEvaluation.UpgradeSymbols.IdMarker)) != null)
			{
				// The cast is valid because the functor check returned a non-null compound; cdr is
				// the argument list without the functor.
				return EvaluateOperandList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Matches an argument list of exactly one element equal to VbRunName, with no bindings
		/// added. For example, (VbRunName) returns cframe unchanged, while () or (VbRunName x)
		/// returns the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperandList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The negated disjunction reads as: the list is non-empty, its tail is nil, and its
			// single element is equalp to VbRunName.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(Zenletia.VBUpgrade.AmbEvaluation.KnownSymbols.VbRunName)))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Same shape as EvaluateOperands; here the argument list must be the single symbol
		/// VbaName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateArguments(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.AmbEvaluation.UpgradeSymbols.IdMarker)) != null)
			{
				return EvaluateArgumentList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateArgumentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// True only for a one-element list whose element is equalp to VbaName; any other
			// length or symbol fails.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(Zenletia.VBUpgrade.AmbEvaluation.KnownSymbols.VbaName)))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Same shape as EvaluateOperands; here the argument list must be the single symbol VbName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.AmbEvaluation.UpgradeSymbols.IdMarker)) != null)
			{
				return EvaluateBodyList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBodyList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// True only for a one-element list whose element is equalp to VbName.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(Zenletia.VBUpgrade.AmbEvaluation.KnownSymbols.VbName)))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Binds Module to the value produced by BuildSyntaxFrame, then tests whether Module equals
		/// EmptyString. If the flatmapped test yields FALSE, the result is SplitName applied to
		/// Module; otherwise it is the current value of Item.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteDefinition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The stream returned by defineVariable is forced before Module is looked up on the
			// next line.
			env.defineVariable(Zenletia.VBUpgrade.AmbEvaluation.UpgradeSymbols.Module, BuildSyntaxFrame(env, globals)).forceAllSolutions();
			// IsEqual receives the argument list (Module EmptyString); each solution is passed to
			// internal function 3 with env and globals, and only the head of the resulting stream
			// decides the branch.
			return env.lookupVariable(Zenletia.VBUpgrade.AmbEvaluation.UpgradeSymbols.IsEqual).apply(env.lookupVariable(Zenletia.VBUpgrade.AmbEvaluation.UpgradeSymbols.Module).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.AmbEvaluation.KnownSymbols.EmptyString).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[]{env, globals})).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(Zenletia.VBUpgrade.AmbEvaluation.UpgradeSymbols.SplitName).apply(env.lookupVariable(Zenletia.VBUpgrade.AmbEvaluation.UpgradeSymbols.Module).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals) : env.lookupVariable(Zenletia.VBUpgrade.AmbEvaluation.UpgradeSymbols.Item);
		}

		/// <summary>
		/// A symbolic argument cannot be decided and throws. Any non-FALSE constant is returned as
		/// is, so a true result short-circuits. FALSE instead computes a fresh comparison and
		/// passes it on through internal function 2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceIfTrue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}

			if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				// Builds a string by appending the IdName obtained from Item via the_sexecuting,
				// then Separator, then the IdName variable. IsEqual then compares Module against
				// that string.
				return env.lookupVariable(Zenletia.VBUpgrade.AmbEvaluation.UpgradeSymbols.IsEqual).apply(env.lookupVariable(Zenletia.VBUpgrade.AmbEvaluation.UpgradeSymbols.Module).crossCons(env.lookupVariable(Zenletia.VBUpgrade.AmbEvaluation.UpgradeSymbols.StringAppend).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Zenletia.VBUpgrade.AmbEvaluation.UpgradeSymbols.IdName, env.lookupVariable(Zenletia.VBUpgrade.AmbEvaluation.UpgradeSymbols.Item)).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.VBUpgrade.AmbEvaluation.KnownSymbols.Separator).crossCons(env.lookupVariable(Zenletia.VBUpgrade.AmbEvaluation.UpgradeSymbols.IdName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[]{env, globals}));
			}
			else
			{
				return arg;
			}
		}

		/// <summary>
		/// For FALSE, compares the last left side of Module with Item's IdName and inverts the
		/// outcome: a non-FALSE comparison head gives FALSE and a FALSE head gives TRUE. That
		/// inverted value flows into internal function 1. Non-FALSE constants pass through
		/// unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceIfFalse(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}

			if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				// Only the head of this comparison stream is inspected below, so any later
				// solutions are ignored.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable val = env.lookupVariable(Zenletia.VBUpgrade.AmbEvaluation.UpgradeSymbols.IsEqual).apply(env.lookupVariable(Zenletia.VBUpgrade.AmbEvaluation.UpgradeSymbols.GetLastLeftSide).apply(env.lookupVariable(Zenletia.VBUpgrade.AmbEvaluation.UpgradeSymbols.Module).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Zenletia.VBUpgrade.AmbEvaluation.UpgradeSymbols.IdName, env.lookupVariable(Zenletia.VBUpgrade.AmbEvaluation.UpgradeSymbols.Item)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
				if (!(val.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
				{
					result = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				}
				else
				{
					result = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
				}

				return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[]{env, globals}));
			}
			else
			{
				return arg;
			}
		}

		/// <summary>
		/// End of the chain: after the symbolic check it returns its argument unchanged, FALSE
		/// included, so no further comparison is made.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConstant(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}

			if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}

		/// <summary>
		/// Asks GetIdInfo on the SymbolTable value about IdName, with TRUE as a second argument,
		/// and keeps the first solution. If that value is a Bag form, its first argument is
		/// returned through the Mod binding; any other shape yields EmptyString.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSyntaxFrame(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp val = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Zenletia.VBUpgrade.AmbEvaluation.UpgradeSymbols.GetIdInfo, env.lookupVariable(Zenletia.VBUpgrade.AmbEvaluation.UpgradeSymbols.SymbolTable)).apply(env.lookupVariable(Zenletia.VBUpgrade.AmbEvaluation.UpgradeSymbols.IdName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp = null;
			// Matching starts from an empty frame, so only the bindings added by
			// ExpandSyntaxBindings are present.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame ansFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((temp = ExpandSyntaxForm(val, ansFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// The match result is a frame; adjoining it makes Mod visible to the lookup below.
				// Reassigning the parameter leaves the caller's env reference untouched.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) temp.getHead());
				return env.lookupVariable(Zenletia.VBUpgrade.AmbEvaluation.UpgradeSymbols.Mod);
			}
			else
			{
				temp = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Zenletia.VBUpgrade.AmbEvaluation.KnownSymbols.EmptyString;
			}
		}

		/// <summary>
		/// Succeeds only for a compound with functor Bag, delegating the argument list to
		/// ExpandSyntaxBindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSyntaxForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.AmbEvaluation.UpgradeSymbols.Bag)) != null)
			{
				return ExpandSyntaxBindings(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Binds Mod to the first argument and SymbolS to a segment of the rest. For example, (Bag
		/// m a b) yields Mod = m and SymbolS = segment (a b); (Bag) with no arguments fails with
		/// the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSyntaxBindings(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.AmbEvaluation.UpgradeSymbols.Mod, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			// After the cdr above, exp holds the remaining arguments, which may be nil; both
			// parameters receive the same list.
			return AddSegmentBinding(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Always succeeds, returning the frame extended with SymbolS bound to a SegmentAtom over
		/// exp. The iseg argument does not take part in the result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.AmbEvaluation.UpgradeSymbols.SymbolS, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}

		/// <summary>
		/// Requires exactly one element, which must itself be a DotMarker form; matching begins
		/// from an empty frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// True only for a non-empty list whose tail is nil, so zero or several elements fail.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return EvaluateSingleExpression(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Succeeds only for a compound with functor DotMarker, passing its operands to
		/// BindTwoOperands.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.AmbEvaluation.UpgradeSymbols.DotMarker)) != null)
			{
				return BindTwoOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Accepts exactly two operands, binding Item to the first and Id to the second. For
		/// example, (x y) yields {Item: x, Id: y}; one or three operands give the empty stream with
		/// no bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.AmbEvaluation.UpgradeSymbols.Item, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.AmbEvaluation.UpgradeSymbols.Id, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Returns whatever Item is bound to in env, such as a binding made by BindTwoOperands once
		/// its frame has been adjoined.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetResultValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Zenletia.VBUpgrade.AmbEvaluation.UpgradeSymbols.Item);
		}
	}
}
