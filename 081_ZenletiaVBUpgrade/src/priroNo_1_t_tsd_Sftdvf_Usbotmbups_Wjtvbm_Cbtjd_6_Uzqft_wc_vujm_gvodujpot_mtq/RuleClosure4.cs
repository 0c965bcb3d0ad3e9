/*
 * Implements four rule bodies in one closure. apply picks a body by closureid, binds the call's
 * arguments into a frame, and evaluates that body in the closure's environment extended by the
 * frame. Body 0 turns a literal expression into a number or a code constant. Body 1 accepts one of
 * three argument-less forms and yields Code0. Body 2 looks up a constant declaration for an
 * identifier and may retry with a rewritten name. Body 3 returns its single literal argument.
 * Matching helpers return a frame or the KStream.theEmptyStream object, which callers test by
 * reference, and deferred steps resume in call through a label and a captured state array.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot_mtq
{
	/// <summary>
	/// Closure whose behaviour is fixed by closureid. The continuation objects built here pass this
	/// instance and a label, so call must handle every label the methods create (0 to 6).
	/// </summary>
	[Serializable()]
	public class RuleClosure4 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		
		/// <summary>
		/// Binding step for body 3. It accepts exactly one argument, and only when AMHelper.isType
		/// reports it as RLiteral, and binds that argument to Literal in a fresh frame. An empty
		/// list, two or more arguments, or a non-RLiteral argument return theEmptyStream, which
		/// apply treats as a failed binding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			// Rejects both nil and any list with a second element, so only a one-element argument
			// list gets through; the same test is used by every single-argument binder below.
			if( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
			if( Zenletia.Kablok.Runtime.matcher.AMHelper.isType(Symbols.RLiteral, exp.car, env, globals)) {
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Literal, exp.car));
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			return frame;
		}
		
		/// <summary>
		/// Body 3: reads Literal back from the frame that BindSingleOperand adjoined, so a
		/// successful call returns its own argument unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupOperand(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Symbols.Literal);
		}
		
		/// <summary>
		/// Binding step for body 2. Exactly one argument is bound to Id, with no type check; any
		/// other length gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperandForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			if( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Id, exp.car));
			return frame;
		}
		
		/// <summary>
		/// Body 2. It stores IsConstDeclaration applied to Id in Result, stores the guard's verdict
		/// in IsConstId, and branches on it. Result must be defined before EvaluateGuard runs
		/// because the guard reads it back from env, and both branches read it again. When the
		/// guard gives FALSE, the else branch retries with a rewritten identifier; otherwise the
		/// then branch returns the second element of the Epair in Result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConditional(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.Result, env.lookupVariable(Symbols.IsConstDeclaration).apply(env.lookupVariable(Symbols.Id).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.IsConstId, EvaluateGuard(env, globals))).forceAllSolutions();
			
			//If condition
			if( (Zenletia.Kablok.Runtime.evaluator.Globals.FALSE == env.lookupVariable(Symbols.IsConstId).getHead()))
			{
				// The else branch overwrites Result and IsConstId in this same env with
				// setVariable, so it relies on the two defineVariable calls above having created
				// them first.
				return EvaluateElseBranch(env, globals);
			}
			// Reached only when the guard matched a two-element Epair whose first element is not
			// the FALSE object.
			return EvaluateThenBranch(env, globals);
		}
		
		/// <summary>
		/// Returns the second element (Value) of the Epair held in Result. Because the guard has
		/// already matched the same shape, the OutOfTheLanguageException carrying MatchCaseMarker
		/// is thrown only for a Result of some other shape.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateThenBranch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(Symbols.Result).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchframe = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// matchframe keeps the stream returned by the matcher, and the reference test against
			// theEmptyStream decides whether the shape matched.
			if( (matchframe = MatchThenForm(head, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// The first matching frame is adjoined so that Value can be looked up by name.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchframe.getHead());
				return env.lookupVariable(Symbols.Value);
			}
			throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(UpgradeSymbols.MatchCaseMarker);
		}
		
		/// <summary>
		/// Succeeds when exp has the functor Epair. wfeFunctorCheckExpression then returns a
		/// non-null compound, and its cdr (the argument list) goes to BindThenPair.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThenForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.Epair)) != null)
			{
				return BindThenPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Needs exactly two arguments: the first is bound to SearchResult and the second to Value.
		/// For example, (Epair a b) gives SearchResult=a and Value=b, while a list of one or three
		/// elements gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThenPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if( exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.SearchResult, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Value, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Fallback of body 2. NewId receives the rewritten identifier from EvaluateCompositeRule,
		/// Result is overwritten with IsConstDeclaration applied to NewId, and IsConstId is set
		/// from EvaluateAlternative. The value of the call is whatever setVariable returns. The
		/// three steps must stay in this order because each one reads the variable the previous
		/// step wrote.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateElseBranch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.NewId, EvaluateCompositeRule(env, globals))).forceAllSolutions();
			// Result is set again, not defined, so EvaluateAlternative reads the declaration found
			// for NewId and not the one found for the original Id.
			env.setVariable(Symbols.Result, env.lookupVariable(Symbols.IsConstDeclaration).apply(env.lookupVariable(Symbols.NewId).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
			return env.setVariable(Symbols.IsConstId, EvaluateAlternative(env, globals));
		}
		
		/// <summary>
		/// Performs the same extraction as EvaluateThenBranch, but on the Result rewritten by the
		/// else branch. No guard runs first, so a Result that is not a two-element Epair throws
		/// OutOfTheLanguageException with MatchCaseMarker.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlternative(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(Symbols.Result).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchframe = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if( (matchframe = MatchAlternativeForm(head, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchframe.getHead());
				return env.lookupVariable(Symbols.Value);
			}
			throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(UpgradeSymbols.MatchCaseMarker);
		}
		
		/// <summary>
		/// Matches the Epair functor and hands its argument list to BindAlternativePair.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.Epair)) != null)
			{
				return BindAlternativePair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Uses the same two-argument rule as BindThenPair: the first element goes to SearchResult
		/// and the second to Value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAlternativePair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if( exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.SearchResult, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Value, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Rewrites the identifier in Id according to its shape. It tests IdSymbol, DotSymbol and
		/// DotWithSymbol in that order, and the first form that matches decides the result. Each
		/// matched form builds a new expression from the module name or the current
		/// with-expression, and any other shape returns Id as it was. The caller then runs
		/// IsConstDeclaration again on the returned expression.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCompositeRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(Symbols.Id).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchframe = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if( (matchframe = MatchHeadForm(head, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchframe.getHead());
				// IdSymbol(name) is module-qualified. With Id holding (IdSymbol x), IdName is x,
				// and DotSymbol is applied to the two-element list of IdSymbol(CurrentModuleName)
				// and IdSymbol(x).
				return env.lookupVariable(Symbols.DotSymbol).apply(env.lookupVariable(Symbols.IdSymbol).apply(env.lookupVariable(Symbols.CurrentModuleName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.IdSymbol).apply(env.lookupVariable(Symbols.IdName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
			if( (matchframe = MatchSequenceForm(head, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchframe.getHead());
				// DotSymbol(item, id) becomes a string name: StringAppend joins CurrentModuleName,
				// DotString and GetExpr applied to head, the whole dotted form rather than its
				// parts. The result goes through CompleteNameToDot. Both functions are obtained
				// with MUtils.the_sexecuting, paired with the SymbolTable and FormatExpression
				// values from env.
				return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.CompleteNameToDot, env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.StringAppend).apply(env.lookupVariable(Symbols.CurrentModuleName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.DotString).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.GetExpr, env.lookupVariable(Symbols.FormatExpression)).apply(head.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			}
			if( (matchframe = MatchPatternTail(head, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchframe.getHead());
				// DotWithSymbol(ident) becomes DotSymbol applied to two items: WithJokerSymbol of
				// what GetFirstElementFromWithExpressionStack returns when called with an empty
				// argument list, and the matched Ident.
				return env.lookupVariable(Symbols.DotSymbol).apply(env.lookupVariable(Symbols.WithJokerSymbol).apply(env.lookupVariable(Symbols.GetFirstElementFromWithExpressionStack).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.Ident).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
			// No form matched, so an empty frame is adjoined and Id is returned unchanged;
			// IsConstDeclaration is then retried on the same identifier.
			matchframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchframe.getHead());
			return env.lookupVariable(Symbols.Id);
		}
		
		/// <summary>
		/// Matches DotWithSymbol; BindSinglePattern then requires exactly one argument and binds it
		/// to Ident.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.DotWithSymbol)) != null)
			{
				return BindSinglePattern(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Single-argument rule: the lone argument goes to Ident, and nil or a longer list fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSinglePattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Ident, exp.car));
			return cframe;
		}
		
		/// <summary>
		/// Matches DotSymbol; BindSequencePair then requires exactly two arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.DotSymbol)) != null)
			{
				return BindSequencePair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Two-argument rule: the first argument is bound to Item and the second to Id, in the
		/// frame that EvaluateCompositeRule adjoins. A list of any other length gives
		/// theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSequencePair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if( exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Item, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Id, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches IdSymbol; BindHeadSymbol then requires exactly one argument and binds it to
		/// IdName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.IdSymbol)) != null)
			{
				return BindHeadSymbol(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Single-argument rule: the lone argument goes to IdName, read by the IdSymbol case of
		/// EvaluateCompositeRule.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.IdName, exp.car));
			return cframe;
		}
		
		/// <summary>
		/// Gives the first element of the Epair in Result when Result has that two-element shape,
		/// and Globals.FALSE otherwise. EvaluateConditional compares the head of this value with
		/// FALSE by reference, so a pair whose first element is the FALSE object also leads to the
		/// else branch.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGuard(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(Symbols.Result).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchframe = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if( (matchframe = MatchGuardForm(head, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchframe.getHead());
				return env.lookupVariable(Symbols.SearchResult);
			}
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		
		/// <summary>
		/// Matches the Epair functor for the guard; the two arguments are checked and bound by
		/// BindGuardPair.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGuardForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.Epair)) != null)
			{
				return BindGuardPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same two-argument rule as the other pair binders; only SearchResult is read by
		/// EvaluateGuard.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGuardPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if( exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.SearchResult, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Value, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binding step for body 1. The single argument must be an argument-less form with the
		/// functor EmptySymbol, NothingSymbol or NullSymbol. Instead of one frame, it returns the
		/// interleaved stream of the three attempts, and each success contributes the unchanged
		/// empty frame. A wrong argument count gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRuleBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			if( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			// The frame passed on is the fresh PairFrame.nil, since none of the three forms binds
			// anything.
			return InterleaveRuleResults(exp.car, frame, env, globals);
		}
		
		/// <summary>
		/// Tries EmptySymbol at once and defers the other two checks. The label 5 promise runs
		/// NothingSymbol through call and interleaves a label 4 promise for NullSymbol. startframe
		/// keeps the incoming frame so that every deferred attempt starts from the same bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveRuleResults(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame startframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = MatchLeadingForm(exp, cframe, env, globals);
			return result.interleave(
				new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 5, new object[] { exp, startframe, env, globals })
			);
		}
		
		/// <summary>
		/// Deferred third alternative, reached through label 4; it checks for NullSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSexpMatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchNilTail(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Deferred second alternative, reached through label 5; it checks for NothingSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSexpMatchTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchTerminalForm(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Succeeds only for NullSymbol with no arguments, and returns the frame untouched.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNilTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.NullSymbol)) != null)
			{
				return ReturnFrameIfNil(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The argument list after the functor must be empty, so (NullSymbol x) fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfNil(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return cframe;
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Succeeds only for NothingSymbol with no arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTerminalForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.NothingSymbol)) != null)
			{
				return ReturnFrameIfNilTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// An empty argument list passes the frame through; anything after the functor fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfNilTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return cframe;
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Succeeds only for EmptySymbol with no arguments; this check runs first, before any
		/// promise is forced.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if( (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.EmptySymbol)) != null)
			{
				return ReturnFrameIfNilPrefix(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// An empty argument list passes the frame through; anything after the functor fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfNilPrefix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return cframe;
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Result of body 1: the constant UpgradeSymbols.Code0, whatever frame was adjoined. The
		/// label 6 continuation also ends here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnBaseStream(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return UpgradeSymbols.Code0;
		}
		
		/// <summary>
		/// Binding step for body 0: exactly one argument, bound to Expr with no type check.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTestOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			if( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Expr, exp.car));
			return frame;
		}
		
		/// <summary>
		/// Entry point of body 0; it only forwards to EvaluatePredicateSeries.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSeriesEntry(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return EvaluatePredicateSeries(env, globals);
		}
		
		/// <summary>
		/// Converts Expr by trying four cases in order on value, which is SpecialNumberToNumber
		/// applied to GetLiteralValue of Expr. A value that IsNumber accepts goes to Round. A value
		/// equalp to TRUE gives CodeMinus1, and one equalp to FALSE gives Code0. A StringAtom made
		/// only of PropDigit characters goes through StringToNumber. Anything else, such as a
		/// string with a non-digit character or an empty character list, returns Compound.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluatePredicateSeries(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp value = env.lookupVariable(Symbols.SpecialNumberToNumber).apply(env.lookupVariable(Symbols.GetLiteralValue).apply(env.lookupVariable(Symbols.Expr).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchframe = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// BindMatchValue puts value under N, and ResolveMatchResult keeps that frame only if
			// IsNumber(N) is not the FALSE object. The frame is then adjoined so that Round can
			// read N.
			if( (matchframe = ResolveMatchResult(BindMatchValue(value, frame, env, globals), env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchframe.getHead());
				return env.lookupVariable(Symbols.Round).apply(env.lookupVariable(Symbols.N).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			}
			// The TRUE and FALSE tests use equalp and need no bindings, so each gets a fresh
			// PairFrame.nil and only the emptiness of the result matters.
			if( (matchframe = RequireTrueResult(value, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return UpgradeSymbols.CodeMinus1;
			}
			if( (matchframe = RequireFalseResult(value, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return UpgradeSymbols.Code0;
			}
			// Digit-string case. FlatmapNextClause yields a frame with Str bound to the original
			// StringAtom; for example, the string 42 passes both characters through the PropDigit
			// test, and StringToNumber receives it whole.
			if( (matchframe = FlatmapNextClause(value, frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchframe.getHead());
				return env.lookupVariable(Symbols.StringToNumber).apply(env.lookupVariable(Symbols.Str).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			}
			return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
		}
		
		/// <summary>
		/// Runs the character scan and, for every frame it yields, binds the whole original value
		/// to Str through the label 3 continuation. That continuation carries exp in its state
		/// because the scan only sees the character list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatmapNextClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = CheckStringAtom(exp, cframe, env, globals);
			return result.flatmap(
				new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { exp, env, globals })
			);
		}
		
		/// <summary>
		/// Label 3 target: adds Str to the frame produced by the scan, so the Digits binding made
		/// there stays in the frame as well.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNextClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Str, exp));
			return cframe;
		}
		
		/// <summary>
		/// Only StringAtom values are scanned, through their character list. Numbers, symbols and
		/// compounds fail here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckStringAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if( exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
			{
				return IterateCharacters(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Tests the first character with RequireTypedHead. For each resulting frame, it resumes
		/// through label 2 with the rest of the list and the whole list, and ScanSegmentedCompound
		/// uses the whole list as the start of the digit segment. An empty character list fails at
		/// once, so at least one digit is required.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IterateCharacters(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = RequireTypedHead(exp.car, cframe, env, globals);
				return result.flatmap(
					new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { exp.cdr, exp, env, globals })
				);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Requires every remaining element to satisfy PropDigit and returns cframe with Digits
		/// bound to a SegmentAtom built from iseg and the unscanned rest. Each accepted element
		/// moves the segment end forward with setEnd. For the characters 1, 2, 3, the first is
		/// tested in IterateCharacters and this loop accepts 2 and then 3. exp becomes nil and the
		/// frame is returned; a rejected element makes the call fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanSegmentedCompound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame tempframe = cframe;
			
			//Store segment pointer
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom iseg2 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			// Digits is added to cframe before scanning, while the element tests run against
			// tempframe. The returned frame therefore carries the segment binding, not the frames
			// produced by the element tests.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Digits, iseg2));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				
				//Try to match exp pattern
				if( (result = RequireTypedOperand(exp.car, tempframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// At this point exp is never nil, so RequireNilTail returns theEmptyStream and
					// the whole string fails.
					return RequireNilTail(exp, cframe, env, globals);
				}
				// The list is advanced before the singleton test, so a label 1 continuation
				// resumes after the element just accepted.
				exp = exp.cdr;
				// A multi-frame result cannot be folded into tempframe. The rest of the scan is
				// handed to flatmap with label 1, which restarts this method for each frame.
				if( !result.isSingletonStream())
				{
					return result.flatmap(
						new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { exp, iseg, env, globals })
					);
				}
				tempframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead();
				// The segment now ends at the new rest; for example, after accepting 2 in the list
				// 1 2 3, its end is the list (3).
				iseg2.setEnd(exp);
			}
			// The loop ends only once exp is nil, so this succeeds and returns the frame that
			// holds Digits.
			return RequireNilTail(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Element test used by the scan loop: passes cframe through unchanged when AMHelper.isType
		/// reports the element as PropDigit, and returns theEmptyStream otherwise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireTypedOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if( !Zenletia.Kablok.Runtime.matcher.AMHelper.isType(Symbols.PropDigit, exp, env, globals))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Same PropDigit test, applied only to the first character by IterateCharacters.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireTypedHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if( !Zenletia.Kablok.Runtime.matcher.AMHelper.isType(Symbols.PropDigit, exp, env, globals))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Succeeds only when the list has been fully consumed.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireNilTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return cframe;
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Passes cframe through when expr is equalp to Globals.FALSE; used for the Code0 case of
		/// body 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireFalseResult(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if( !expr.equalp(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Passes cframe through when expr is equalp to Globals.TRUE; used for the CodeMinus1 case
		/// of body 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireTrueResult(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if( !expr.equalp(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Filters a candidate frame by the IsNumber predicate of CollectMatchBindings, evaluated
		/// with the frame adjoined. A single result that is not the FALSE object keeps matchresult,
		/// and FALSE drops it. A multi-valued result is flatmapped through label 0, which keeps
		/// matchresult once for each non-FALSE value. An empty input or an empty predicate result
		/// gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
			if( matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			// matchresult itself is cast to Frame and adjoined, because BindMatchValue returns a
			// frame directly.
			result = CollectMatchBindings(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
			if( result == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
				result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else if( result.isSingletonStream()){
				// The comparison is by reference against Globals.FALSE, so only that exact object
				// counts as false.
				if( result != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE){
					result = matchresult;
				}
				else {
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			else{
				result = result.flatmap(
					new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { matchresult })
				);
			}
			return result;
		}
		
		/// <summary>
		/// Applies IsNumber to the N bound by BindMatchValue; ResolveMatchResult reads the returned
		/// stream as the predicate result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectMatchBindings(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(Symbols.IsNumber).apply(env.lookupVariable(Symbols.N).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Binds the converted value to N so that both IsNumber and Round can look it up.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMatchValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.N, exp));
			return cframe;
		}
		
		/// <summary>
		/// Resumes deferred work. Each label matches one continuation created in this class: state
		/// holds the values captured when it was built, and arg is the frame or value being fed in.
		/// Labels 1 and 2 resume ScanSegmentedCompound, 3 binds Str, 4 and 5 run the NullSymbol and
		/// NothingSymbol checks of body 1, 6 ends body 1 for CallXOperator, and 0 filters frames
		/// for ResolveMatchResult. A label not listed returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch(label)
			{
				// Label 6, from body 1 in apply: adjoins the delivered frame to the closure's own
				// env, stores that environment in the shared static
				// InternalFunction.addjoinresult, and returns Code0. state[0] is the Globals
				// captured in apply.
				case 6:
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					result = ReturnBaseStream(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
				// Label 5, from InterleaveRuleResults: tries NothingSymbol and interleaves a label
				// 4 promise for the NullSymbol check, reusing the same four state entries
				// (expression, start frame, env, globals).
				case 5:
					result = RunSexpMatchTail((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(
						new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 4, new object[] { state[0], state[1], state[2], state[3] })
					);
					break;
				// Label 4: the last alternative, NullSymbol. arg is not used because a promise has
				// no input.
				case 4:
					result = RunSexpMatch((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					break;
				// Label 3, from FlatmapNextClause: state is {original value, env, globals}, and
				// arg is a frame produced by the character scan.
				case 3:
					result = BindNextClause((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				// Label 2, from IterateCharacters: state[0] is the rest after the first digit,
				// state[1] is the whole character list, and arg is the frame from the first-digit
				// test.
				case 2:
					result = ScanSegmentedCompound((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					break;
				// Label 1, from ScanSegmentedCompound when an element test yields several frames;
				// it uses the same state layout as label 2.
				case 1:
					result = ScanSegmentedCompound((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					break;
				// Label 0, from ResolveMatchResult: arg is one IsNumber result, and state[0] is
				// the candidate frame, kept only when arg is not the FALSE object.
				case 0:
					if( arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
			}
			return result;
		}
		
		/// <summary>
		/// Selects which body apply runs (0 to 3). The constructor sets it, and getcopy passes it
		/// on.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// Only the environment goes to the base class; the globals argument is accepted but not
		/// kept.
		/// </summary>
		public RuleClosure4(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		///Override the Apply function so it can provide many cores given the closid switch case.
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// φframe holds the binding result of the chosen body and is compared by reference with
			// theEmptyStream; φ holds the body's value.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable φ = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable φframe = null;
			
			// Each case binds args first. It evaluates its body only when binding did not fail, in
			// env adjoined with the head of the binding stream.
			switch(closureid)
			{ 
				case 0:
					φframe = BindTestOperand(args, env, globals);
					if(φframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
						φ = EvaluateSeriesEntry(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)φframe.getHead()), globals);
					}
					break;
				case 1:
					φframe = ApplyRuleBody(args, env, globals);
					if(φframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
						// exp is the second argument of apply. Unless it is the CallXOperator
						// object, one Code0 is returned after adjoining the first frame. With
						// CallXOperator, every frame of the interleaved stream is mapped through
						// label 6, giving one Code0 per form accepted.
						if( exp != Symbols.CallXOperator){
							φ = ReturnBaseStream(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)φframe.getHead()), globals);
						}
						else{
							φ = φframe.flatmap(
								new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] { globals })
							);
						}
					}
					break;
				case 2:
					φframe = BindOperandForm(args, env, globals);
					if(φframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
						φ = EvaluateConditional(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)φframe.getHead()), globals);
					}
					break;
				case 3:
					φframe = BindSingleOperand(args, env, globals);
					if(φframe != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
						φ = LookupOperand(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)φframe.getHead()), globals);
					}
					break;
			}
			
			//Because the expression failed applying, specific check the atomic var case and threat it
			if( φframe == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if( exp == Symbols.CallXOperator){
					φ = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if( exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom){
					φ = exp;
				}
				else{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return φ;
		}
		
		/// <summary>
		/// Makes a new closure with the same closureid over the given environment. The constructor
		/// does not use globals, so null is passed.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new RuleClosure4(closureid, env, null);
		}
		
	}
}
