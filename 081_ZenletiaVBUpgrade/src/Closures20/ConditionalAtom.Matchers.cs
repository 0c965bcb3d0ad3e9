/*
 * Chooses a rewrite for the value bound to Expression by testing the environment's bindings of
 * Type, TargetType, Expression and TypeComplete against a series of patterns and predicates.
 * RunRuleBody is the entry point: it first stores TypeComplete, then tries its cases in a fixed
 * order and returns the first rewrite that applies, building call, member-access and cast forms
 * with keyword functions looked up in the environment. Each pattern matcher takes a frame and
 * returns either that frame, possibly with new bindings, or KStream.theEmptyStream, and callers
 * test for failure by comparing against that empty stream. A value counts as true when its head is
 * not Globals.FALSE, and function arguments are passed as lists built with crossCons and ending in
 * Compound.nil.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
using evaluator = Zenletia.Kablok.Runtime.evaluator;
using exceptions = Zenletia.Kablok.Runtime.exceptions;
using matcher = Zenletia.Kablok.Runtime.matcher;
using parser = Zenletia.Kablok.Runtime.parser;
using streams = Zenletia.Kablok.Runtime.evaluator.streams;

namespace Zenletia.VBUpgrade.Closures20
{
	public partial class ConditionalAtom : ClosureAtom
	{
		/// <summary>
		/// Requires a constant condition. When the condition is FALSE it computes whether Type and
		/// TargetType both have aliases and whether those aliases are equal, and hands that result
		/// to a continuation. Any other constant is returned unchanged.
		/// </summary>
		public streams.Flowable EvaluateConditional(parser.sexpressions.Sexp arg, evaluator.environments.Environment env, evaluator.Globals globals)
		{
			
			// A condition with symbolic parts cannot be decided here, so evaluation stops with an
			// UnknownErrorException before anything else runs.
			bool argx = !arg.symbolicP();
			
			if (argx == false)
			{
				throw new exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			
			argx = arg != evaluator.Globals.FALSE;
			
			// Only a FALSE condition leads into the alias comparison.
			if (argx == false)
			{
				streams.Flowable nil = (streams.Flowable) parser.sexpressions.compounds.Compound.nil;
				// Read from the inside out: GetCompleteNameSafe is run through the matcher over
				// SymbolTableStar on Type, the resulting name goes through GetMapAlias, and IsNull
				// tests the resulting alias.
				streams.Flowable typeAliasIsNull = env.lookupVariable(UpgradeSymbols.IsNull).apply(env.lookupVariable(UpgradeSymbols.GetMapAlias).apply(matcher.MUtils.the_sexecuting(UpgradeSymbols.GetCompleteNameSafe, env.lookupVariable(UpgradeSymbols.SymbolTableStar)).apply(env.lookupVariable(UpgradeSymbols.Type).crossCons(nil), (streams.Flowable) null, globals).crossCons(nil), (streams.Flowable) null, globals).crossCons(nil), (streams.Flowable) null, globals);
				// Inverts the null test, so TRUE here means Type has an alias.
				streams.Flowable typeHasAlias = typeAliasIsNull.getHead() != evaluator.Globals.FALSE ? (streams.Flowable) evaluator.Globals.FALSE : (streams.Flowable) evaluator.Globals.TRUE;
				streams.Flowable aliasesEqual;
				if (typeHasAlias.getHead() != evaluator.Globals.FALSE)
				{
					// Runs only when Type has an alias, so Equal below is reached only when both
					// Type and TargetType have non-null aliases.
					streams.Flowable targetAliasIsNull = env.lookupVariable(UpgradeSymbols.IsNull).apply(env.lookupVariable(UpgradeSymbols.GetMapAlias).apply(matcher.MUtils.the_sexecuting(UpgradeSymbols.GetCompleteNameSafe, env.lookupVariable(UpgradeSymbols.SymbolTableStar)).apply(env.lookupVariable(UpgradeSymbols.TargetType).crossCons(nil), (streams.Flowable) null, globals).crossCons(nil), (streams.Flowable) null, globals).crossCons(nil), (streams.Flowable) null, globals);
					streams.Flowable targetHasAlias = targetAliasIsNull.getHead() != evaluator.Globals.FALSE ? (streams.Flowable) evaluator.Globals.FALSE : (streams.Flowable) evaluator.Globals.TRUE;
					streams.Flowable typeAlias = env.lookupVariable(UpgradeSymbols.GetMapAlias).apply(matcher.MUtils.the_sexecuting(UpgradeSymbols.GetCompleteNameSafe, env.lookupVariable(UpgradeSymbols.SymbolTableStar)).apply(env.lookupVariable(UpgradeSymbols.Type).crossCons(nil), (streams.Flowable) null, globals).crossCons(nil), (streams.Flowable) null, globals);
					// If TargetType has no alias the result is FALSE without calling Equal.
					// Otherwise Equal receives the two-element list (typeAlias targetAlias), and
					// the target alias is computed again through the same GetCompleteNameSafe and
					// GetMapAlias chain.
					aliasesEqual = targetHasAlias.getHead() == evaluator.Globals.FALSE ? (streams.Flowable) evaluator.Globals.FALSE : env.lookupVariable(UpgradeSymbols.Equal).apply(typeAlias.crossCons(env.lookupVariable(UpgradeSymbols.GetMapAlias).apply(matcher.MUtils.the_sexecuting(UpgradeSymbols.GetCompleteNameSafe, env.lookupVariable(UpgradeSymbols.SymbolTableStar)).apply(env.lookupVariable(UpgradeSymbols.TargetType).crossCons(nil), (streams.Flowable) null, globals).crossCons(nil), (streams.Flowable) null, globals).crossCons(nil)), (streams.Flowable) null, globals);
				}
				else
				{
					aliasesEqual = evaluator.Globals.FALSE;
				}
				// The boolean is passed to the continuation with index 32, which is dispatched
				// back into this object through DelayedCallInterface with env and globals
				// captured, and flatmap joins its results into the returned stream.
				return aliasesEqual.flatmap((streams.InternalFunction) new GenericInternalFunction((DelayedCallInterface) this, 32, new object[] {env, globals}));
			}
			else
			{
				return arg;
			}
		}
		
		/// <summary>
		/// Applies the same symbolic check as EvaluateConditional, but only passes the constant
		/// through: FALSE yields Globals.FALSE and any other value yields arg.
		/// </summary>
		public streams.Flowable SelectConstantBranch(parser.sexpressions.Sexp arg, evaluator.environments.Environment env, evaluator.Globals globals)
		{
			
			bool argx = !arg.symbolicP();
			
			if (argx == false)
			{
				throw new exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			
			argx = arg != evaluator.Globals.FALSE;
			
			if (argx == false)
			{
				return evaluator.Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}
		
		public streams.Flowable RunRuleBody(evaluator.environments.Environment env, evaluator.Globals globals)
		{
			(((parser.sexpressions.Sexp) env.defineVariable(UpgradeSymbols.TypeComplete, RunExecutingBody(env, globals)))).forceAllSolutions();
			streams.Flowable nil = (streams.Flowable) parser.sexpressions.compounds.Compound.nil;
			streams.Flowable result;
			// The cases are tried in order and the first true one decides the result. For example,
			// when TypeComplete is of type ColorCompleteName, none of the later Type and
			// TargetType tests are evaluated.
			if (IsTypeMatched(env, globals).getHead() != evaluator.Globals.FALSE)
			{
				result = BindSolutionFrame(env, globals);
			}
			else if ((HasNonEmptyFirstArgument(env, globals).getHead() == evaluator.Globals.FALSE ? (streams.Flowable) evaluator.Globals.FALSE : env.lookupVariable(UpgradeSymbols.IsFormIconReference).apply(env.lookupVariable(UpgradeSymbols.Expression).crossCons(nil), (streams.Flowable) null, globals)).getHead() != evaluator.Globals.FALSE)
			{
				streams.Flowable funcall = env.lookupVariable(UpgradeSymbols.KeywordFuncall);
				streams.Flowable dot = env.lookupVariable(UpgradeSymbols.KeywordDot);
				streams.Flowable target = env.lookupVariable(UpgradeSymbols.ToRes).apply(env.lookupVariable(UpgradeSymbols.Expression).crossCons(nil), (streams.Flowable) null, globals);
				streams.Flowable id = env.lookupVariable(UpgradeSymbols.KeywordId);
				parser.sexpressions.compounds.Compound bitmapArgs;
				// The one-element argument list holding ToBitmapName is built on first use, stored
				// in VbNameTable.CompoundSlot52 and reused by every later call.
				if ((object) VbNameTable.CompoundSlot52 != null)
				{
					bitmapArgs = VbNameTable.CompoundSlot52;
				}
				else
				{
					bitmapArgs = new parser.sexpressions.compounds.Compound((parser.sexpressions.Sexp) VbNameTable.ToBitmapName, (parser.sexpressions.compounds.Compound) parser.sexpressions.compounds.Compound.nil);
					VbNameTable.CompoundSlot52 = bitmapArgs;
				}
				// Produces funcall(dot(ToRes(Expression), id(ToBitmapName))), which reads a member
				// named by ToBitmapName on the converted expression. Each keyword receives its
				// arguments as a nil-terminated list.
				result = funcall.apply(dot.apply(target.crossCons(id.apply(bitmapArgs, (streams.Flowable) null, globals).crossCons(nil)), (streams.Flowable) null, globals).crossCons(nil), (streams.Flowable) null, globals);
			}
			else
			{
				streams.Flowable improvable;
				// Improvements are considered only when ApplyCodeImprovements is bound to a true
				// value, and z1102903 is called only when CheckFirstArgument has matched Type.
				if (env.lookupVariable(UpgradeSymbols.ApplyCodeImprovements).getHead() != evaluator.Globals.FALSE)
				{
					improvable = CheckFirstArgument(env, globals).getHead() == evaluator.Globals.FALSE ? (streams.Flowable) evaluator.Globals.FALSE : z1102903(env, globals);
				}
				else
				{
					improvable = evaluator.Globals.FALSE;
				}
				
				if (improvable.getHead() != evaluator.Globals.FALSE)
				{
					result = m102898(env, globals);
				}
				else if (m102888(env, globals).getHead() != evaluator.Globals.FALSE)
				{
					// Produces cast(ToRes(Expression), short), where the second argument is what
					// the KeywordShort function returns when applied to an empty argument list.
					result = env.lookupVariable(UpgradeSymbols.KeywordCast).apply(env.lookupVariable(UpgradeSymbols.ToRes).apply(env.lookupVariable(UpgradeSymbols.Expression).crossCons(nil), (streams.Flowable) null, globals).crossCons(env.lookupVariable(UpgradeSymbols.KeywordShort).apply((parser.sexpressions.compounds.Compound) parser.sexpressions.compounds.Compound.nil, (streams.Flowable) null, globals).crossCons(nil)), (streams.Flowable) null, globals);
				}
				else
				{
					streams.Flowable distinctActivexEnums;
					// All four predicates must hold: Type and TargetType are both enums and both
					// pass IsToActivex. The && chain stops at the first false predicate.
					if (env.lookupVariable(UpgradeSymbols.IsAEnum).apply(env.lookupVariable(UpgradeSymbols.Type).crossCons(nil), (streams.Flowable) null, globals).getHead() != evaluator.Globals.FALSE
						&& env.lookupVariable(UpgradeSymbols.IsAEnum).apply(env.lookupVariable(UpgradeSymbols.TargetType).crossCons(nil), (streams.Flowable) null, globals).getHead() != evaluator.Globals.FALSE
						&& env.lookupVariable(UpgradeSymbols.IsToActivex).apply(env.lookupVariable(UpgradeSymbols.Type).crossCons(nil), (streams.Flowable) null, globals).getHead() != evaluator.Globals.FALSE
						&& env.lookupVariable(UpgradeSymbols.IsToActivex).apply(env.lookupVariable(UpgradeSymbols.TargetType).crossCons(nil), (streams.Flowable) null, globals).getHead() != evaluator.Globals.FALSE)
					{
						streams.Flowable typeName = matcher.MUtils.the_sexecuting(UpgradeSymbols.GetCompleteName, env.lookupVariable(UpgradeSymbols.SymbolTableStar)).apply(env.lookupVariable(UpgradeSymbols.Type).crossCons(nil), (streams.Flowable) null, globals);
						streams.Flowable namesEqual = env.lookupVariable(UpgradeSymbols.Equal).apply(typeName.crossCons(matcher.MUtils.the_sexecuting(UpgradeSymbols.GetCompleteName, env.lookupVariable(UpgradeSymbols.SymbolTableStar)).apply(env.lookupVariable(UpgradeSymbols.TargetType).crossCons(nil), (streams.Flowable) null, globals).crossCons(nil)), (streams.Flowable) null, globals);
						// TRUE only when the complete names differ. Two enums that resolve to the
						// same name do not take the cast branch and fall through to the final
						// case.
						distinctActivexEnums = namesEqual.getHead() != evaluator.Globals.FALSE ? (streams.Flowable) evaluator.Globals.FALSE : (streams.Flowable) evaluator.Globals.TRUE;
					}
					else
					{
						distinctActivexEnums = evaluator.Globals.FALSE;
					}
					
					if (distinctActivexEnums.getHead() != evaluator.Globals.FALSE)
					{
						// Produces cast(ToRes(Expression), ToRes(TargetType)), converting the
						// expression to the target enum.
						result = env.lookupVariable(UpgradeSymbols.KeywordCast).apply(env.lookupVariable(UpgradeSymbols.ToRes).apply(env.lookupVariable(UpgradeSymbols.Expression).crossCons(nil), (streams.Flowable) null, globals).crossCons(env.lookupVariable(UpgradeSymbols.ToRes).apply(env.lookupVariable(UpgradeSymbols.TargetType).crossCons(nil), (streams.Flowable) null, globals).crossCons(nil)), (streams.Flowable) null, globals);
					}
					else
					{
						// When no earlier case applied, the result comes from z1102737.
						result = ((parser.sexpressions.Sexp) evaluator.Globals.TRUE).getHead() == evaluator.Globals.FALSE ? (streams.Flowable) evaluator.Globals.FALSE : z1102737(env, globals);
					}
				}
			}
			return result;
		}
		
		/// <summary>
		/// Returns TRUE when the head of TypeComplete has type ColorCompleteName according to
		/// AMHelper.isType, and FALSE otherwise. RunRuleBody has already forced TypeComplete before
		/// this runs.
		/// </summary>
		public streams.Flowable IsTypeMatched(evaluator.environments.Environment env, evaluator.Globals globals)
		{
			parser.sexpressions.Sexp expr = env.lookupVariable(UpgradeSymbols.TypeComplete).getHead();
			if (MatchTypeFrame(expr, evaluator.environments.PairFrame.nil, env, globals) != evaluator.streams.KStream.theEmptyStream)
			{
				return evaluator.Globals.TRUE;
			}
			else
			{
				return evaluator.Globals.FALSE;
			}
		}
		
		/// <summary>
		/// A pure type test: a match returns the given frame unchanged without adding bindings.
		/// </summary>
		public streams.Flowable MatchTypeFrame(parser.sexpressions.Sexp expr, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
		{
			if (!matcher.AMHelper.isType(UpgradeSymbols.ColorCompleteName, ((parser.sexpressions.Sexp) expr), env, globals))
			{
				return evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Rewrites the converted Expression. If it is a GenerateOleColorTranslation call with
		/// exactly one argument, that argument is returned. Otherwise the converted expression
		/// itself is returned.
		/// </summary>
		public streams.Flowable BindSolutionFrame(evaluator.environments.Environment env, evaluator.Globals globals)
		{
			// ToRes is applied once and its head is the expression that both patterns below are
			// tested against.
			parser.sexpressions.Sexp expr = env.lookupVariable(UpgradeSymbols.ToRes).apply(env.lookupVariable(UpgradeSymbols.Expression).crossCons(((streams.Flowable) parser.sexpressions.compounds.Compound.nil)), (streams.Flowable) null, globals).getHead();
			streams.Flowable state = null;
			evaluator.environments.Frame cframe = ((evaluator.environments.Frame) evaluator.environments.PairFrame.nil);
			if ((state = MatchFunctorArguments(expr, cframe, env, globals)) != evaluator.streams.KStream.theEmptyStream)
			{
				// The matched frame is adjoined to env, so the lookup on the next line finds the
				// binding that the pattern created.
				env = ((evaluator.environments.Environment) env.adjoin((evaluator.environments.Frame) (object) state.getHead()));
				return env.lookupVariable(UpgradeSymbols.Orgexp);
			}
			else if ((state = AddTypeBinding(expr, evaluator.environments.PairFrame.nil, env, globals)) != evaluator.streams.KStream.theEmptyStream)
			{
				env = ((evaluator.environments.Environment) env.adjoin((evaluator.environments.Frame) (object) state.getHead()));
				return env.lookupVariable(UpgradeSymbols.Resexp);
			}
			else
			{
				throw new exceptions.OutOfTheLanguageException(((streams.Flowable) VbNameTable.MatchCaseFlag));
			}
		}
		
		/// <summary>
		/// Adds a binding of Resexp to expr on the given frame and returns the frame that
		/// addBinding produces.
		/// </summary>
		public streams.Flowable AddTypeBinding(parser.sexpressions.Sexp expr, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
		{
			cframe = ((evaluator.environments.Frame) ((cframe.addBinding(new evaluator.environments.Binding(UpgradeSymbols.Resexp, (streams.Flowable) expr)))));
			return cframe;
		}
		
		/// <summary>
		/// wfeFunctorCheckExpression returns null when exp is not a GenerateOleColorTranslation
		/// form. A non-null result is treated as a compound whose cdr is the argument list.
		/// </summary>
		public streams.Flowable MatchFunctorArguments(parser.sexpressions.Sexp exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
		{
			if ((object) (exp = ((parser.sexpressions.Sexp) matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((parser.sexpressions.Sexp) UpgradeSymbols.GenerateOleColorTranslation)))) != null)
			{
				return BindSingleArgument2(((parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Succeeds only for a list of exactly one element and binds Orgexp to that element. For
		/// example, (x) binds Orgexp to x, while both nil and (x y) give the empty stream.
		/// </summary>
		public streams.Flowable BindSingleArgument2(parser.sexpressions.compounds.Compound exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
		{
			// The condition is true exactly when exp is not nil and its cdr is nil.
			if (!((exp != parser.sexpressions.compounds.Compound.nil ? exp.cdr != parser.sexpressions.compounds.Compound.nil : true)))
			{
				cframe = ((evaluator.environments.Frame) ((cframe.addBinding(new evaluator.environments.Binding(UpgradeSymbols.Orgexp, ((streams.Flowable) exp.car))))));
				return cframe;
			}
			else
			{
				return evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Returns TRUE when the head of Type produces a stream other than the empty stream in
		/// InterleaveWithPromise, and FALSE otherwise.
		/// </summary>
		public streams.Flowable HasNonEmptyFirstArgument(evaluator.environments.Environment env, evaluator.Globals globals)
		{
			parser.sexpressions.Sexp expr = env.lookupVariable(UpgradeSymbols.Type).getHead();
			if (InterleaveWithPromise(expr, evaluator.environments.PairFrame.nil, env, globals) != evaluator.streams.KStream.theEmptyStream)
			{
				return evaluator.Globals.TRUE;
			}
			else
			{
				return evaluator.Globals.FALSE;
			}
		}
		
		public streams.Flowable InterleaveWithPromise(parser.sexpressions.Sexp exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
		{
			// Combines the stream from MatchSingleFunctor with a promise that, when forced, calls
			// entry 31 on this object with the same exp, frame, env and globals. The interleave
			// mixes solutions from both sources.
			return (MatchSingleFunctor(exp, cframe, env, globals)).interleave((streams.Forzable) new GenericPromise(((DelayedCallInterface) this), 31, new object[] {exp, cframe, env, globals}));
			
		}
		
		/// <summary>
		/// Delegates directly to MatchFunctorCall with the same arguments.
		/// </summary>
		public streams.Flowable QueryFunctorExpression(parser.sexpressions.Sexp exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
		{
			return MatchFunctorCall(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Matches an AmpType form whose only argument equals VbNameTable.PictureIconName.
		/// </summary>
		public streams.Flowable MatchFunctorCall(parser.sexpressions.Sexp exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
		{
			if ((object) (exp = ((parser.sexpressions.Sexp) matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((parser.sexpressions.Sexp) UpgradeSymbols.AmpType)))) != null)
			{
				return MatchNilTail(((parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public streams.Flowable MatchNilTail(parser.sexpressions.compounds.Compound exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
		{
			// Passes only for a one-element list whose element is equalp to PictureIconName. An
			// empty list, a list with extra arguments or any other element yields the empty
			// stream.
			if (!(exp == parser.sexpressions.compounds.Compound.nil ? true : exp.cdr != parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(((parser.sexpressions.Sexp) VbNameTable.PictureIconName))))
			{
				return cframe;
			}
			else
			{
				return evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Has the same shape as MatchFunctorCall, but the single argument must equal
		/// VbNameTable.PictureWord.
		/// </summary>
		public streams.Flowable MatchSingleFunctor(parser.sexpressions.Sexp exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
		{
			if ((object) (exp = ((parser.sexpressions.Sexp) matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((parser.sexpressions.Sexp) UpgradeSymbols.AmpType)))) != null)
			{
				return MatchUnaryTail(((parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public streams.Flowable MatchUnaryTail(parser.sexpressions.compounds.Compound exp, evaluator.environments.Frame cframe, evaluator.environments.Environment env, evaluator.Globals globals)
		{
			// Passes only for a one-element list whose element is equalp to PictureWord, and
			// returns the frame unchanged.
			if (!(exp == parser.sexpressions.compounds.Compound.nil ? true : exp.cdr != parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(((parser.sexpressions.Sexp) VbNameTable.PictureWord))))
			{
				return cframe;
			}
			else
			{
				return evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Returns TRUE when z1102917, applied to the head of Type with an empty PairFrame,
		/// produces a stream other than the empty stream, and FALSE otherwise.
		/// </summary>
		public streams.Flowable CheckFirstArgument(evaluator.environments.Environment env, evaluator.Globals globals)
		{
			parser.sexpressions.Sexp expr = env.lookupVariable(UpgradeSymbols.Type).getHead();
			if (z1102917(expr, evaluator.environments.PairFrame.nil, env, globals) != evaluator.streams.KStream.theEmptyStream)
			{
				return evaluator.Globals.TRUE;
			}
			else
			{
				return evaluator.Globals.FALSE;
			}
		}
		
	}
}
