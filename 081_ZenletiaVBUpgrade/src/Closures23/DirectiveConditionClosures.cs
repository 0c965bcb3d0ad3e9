/*
 * Rewrites conditional-directive expressions held as string atoms into new strings, by pattern
 * matching over character lists and by lazy streams of binding frames. Each instance picks one of
 * four entry forms by closureid in apply. Form 3 splits one string around a lone EqualsChar token
 * and rebuilds each side. Forms 2 and 1 take a left string, a right string and a flag, and join
 * them with an equals or not-equals operator; form 0 builds text from the same three values.
 * Matching methods return a Frame on success or KStream.theEmptyStream on failure, and multi-step
 * matches resume through call, whose numeric labels pick the continuation to run.
 */
using System;
using Zenletia.VBUpgrade;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.Closures23
{
	/// <summary>
	/// A closure whose behavior is fixed by closureid. Each matching step returns a frame stream.
	/// The next step is queued as a GenericInternalFunction or GenericPromise, which carries its
	/// arguments in an object array that call unpacks later.
	/// </summary>
	[Serializable]
	public class DirectiveConditionClosures:ClosureAtom
	{
		
		
		/// <summary>
		/// Entry match for closureid 3. It succeeds only when args holds exactly one element, so
		/// zero arguments, or two or more, give the empty stream and apply falls back. The search
		/// starts from an empty PairFrame.
		/// </summary>
		public Flowable EvaluateSingleForm(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if ( (exp != Compound.nil) && (exp.cdr == Compound.nil) )
			{
				return EvaluateAtomExpression(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Only string atoms are searched; any other value gives the empty stream, so apply takes
		/// its fallback path.
		/// </summary>
		public Flowable EvaluateAtomExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
			{
				return EvaluateCharSequence(((StringAtom) exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable EvaluateCharSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
				
			return EvaluateSegmentSequence(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Finds each split point S1, LeftChar, EqualsChar, RightChar, S2 in the character list.
		/// Trace with tokens [x, y, E, z, w], where E is VbTokens.EqualsChar. At x the next token
		/// is y, not E, so the attempt fails and S1 grows to [x]. At y the pattern matches with
		/// LeftChar y, RightChar z and S2 [w]. A list such as [x, E, E, y] never matches, because
		/// neither side token may itself be E.
		/// </summary>
		public Flowable EvaluateSegmentSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// This frame has no S1 binding. The resumed scan receives it, so it binds a fresh S1
			// instead of stacking a second S1 binding over the first.
			Frame saveFrame = cframe;
			Flowable vvmatV = null;
			// S1 starts empty, with its start and end both at iseg, and is widened in place as the
			// scan moves right.
			SegmentAtom sanything = new SegmentAtom(iseg, exp);

			cframe = cframe.addBinding(new Binding(KeywordSymbols.S1Atom, sanything));
			while (exp != Compound.nil)
			{
	
				// On a match, the frames found here are interleaved with a lazy promise (label
				// 22). That promise restarts the scan one token further on, so later split points
				// are produced only when the stream is read.
				if ((vvmatV = EvaluateBindingForms(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return vvmatV.interleave(new GenericPromise(this, 22, new object[]{exp, iseg, saveFrame, env, globals}));
				else
				{
					exp = exp.cdr;
					// The segment is widened only after a failed attempt. A successful attempt
					// returns first, so frames already handed out keep the S1 they matched with,
					// and the resumed scan builds its own SegmentAtom.
					sanything.setEnd(exp);
				}
			}
			// This is reached with exp at nil, where EvaluateBindingForms returns the empty
			// stream, so a string with no valid split yields no frames.
			return EvaluateBindingForms(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Matches LeftChar, EqualsChar, RightChar at the head of exp and binds whatever follows as
		/// S2. LeftChar and RightChar must both be present and must not be EqualsChar. Running out
		/// of tokens at any step gives the empty stream.
		/// </summary>
		public Flowable EvaluateBindingForms(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
							
				// MatchKeywordHead succeeds when the token is EqualsChar, so a non-empty result
				// here means the left token is rejected.
				if (MatchKeywordHead(exp.car, cframe, env, globals) != KStream.theEmptyStream)
				{
					return KStream.theEmptyStream;
				}
				cframe = cframe.addBinding(new Binding(KeywordSymbols.LeftChar, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			// The token after LeftChar must be EqualsChar itself; it is consumed without being
			// bound.
			if ((exp != Compound.nil) && (exp.car.equalp(VbTokens.EqualsChar)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil)
			{
							
				// The same inverted test for the right token rules out a doubled EqualsChar after
				// the left token.
				if (MatchKeywordOperand(exp.car, cframe, env, globals) != KStream.theEmptyStream)
				{
					return KStream.theEmptyStream;
				}
				cframe = cframe.addBinding(new Binding(KeywordSymbols.RightChar, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindRemainder(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds S2 to everything from exp to the end of the list, which may be empty, and returns
		/// the extended Frame as a one-frame result.
		/// </summary>
		public Flowable BindRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
					
			return cframe = cframe.addBinding(new Binding(KeywordSymbols.S2Atom, new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Returns cframe when the token equals EqualsChar and the empty stream otherwise. Callers
		/// treat a non-empty result as rejection.
		/// </summary>
		public Flowable MatchKeywordOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ( !exp.equalp( VbTokens.EqualsChar))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public Flowable MatchKeywordHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			if ( !exp.equalp( VbTokens.EqualsChar))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Rebuilds the split string after a closureid 3 match, reading S1, LeftChar, RightChar and
		/// S2 from env. It asks the SwitchableFeatureManager value, through IsFeatureOn, about
		/// SwFeatureAdvancedPreprocessorDirectives. Only when the answer is Globals.FALSE does it
		/// take the simple path here; any other answer goes to ProveRule.
		/// </summary>
		public Flowable ProveGoal(Environment env, Globals globals)
		{
			// On the simple path, the left text is S1 with LeftChar appended and the right text is
			// RightChar followed by S2. Each becomes a StringAtom and passes through
			// ProcessDirectiveCondition, and StringAppend joins the two results with
			// VbTokens.EqualsOperator between them. With S1 [x], LeftChar y, RightChar z and S2
			// [w], the inputs are [x, y] and [z, w].
			return ((MUtils.the_sexecuting(KeywordSymbols.IsFeatureOn, env.lookupVariable(KeywordSymbols.SwitchableFeatureManager)).apply(env.lookupVariable(KeywordSymbols.SwFeatureAdvancedPreprocessorDirectives).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE) ? env.lookupVariable(KeywordSymbols.StringAppend).apply(env.lookupVariable(KeywordSymbols.ProcessDirectiveCondition).apply(env.lookupVariable(KeywordSymbols.StringAtom).apply(env.lookupVariable(KeywordSymbols.S1Atom).crossAppend(env.lookupVariable(KeywordSymbols.LeftChar).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(VbTokens.EqualsOperator.crossCons(env.lookupVariable(KeywordSymbols.ProcessDirectiveCondition).apply(env.lookupVariable(KeywordSymbols.StringAtom).apply(env.lookupVariable(KeywordSymbols.RightChar).crossCons(env.lookupVariable(KeywordSymbols.S2Atom).crossAppend(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals) : ProveRule(env, globals));
		}
		
		/// <summary>
		/// On the feature-on path, each side is trimmed and rewritten through
		/// ProcessDirectiveCondition only when it is not made wholly of PropDigit characters. Both
		/// sides and Globals.TRUE then go to GenerateProcessDirectiveCondition. LeftSide and
		/// RightSide live in env, so each must be defined before the check that reads it.
		/// </summary>
		public Flowable ProveRule(Environment env, Globals globals)
		{

			// LeftSide is S1 plus LeftChar, trimmed, and forceAllSolutions runs the definition
			// before CheckHeadHolds reads it. The next statement inverts CheckHeadHolds twice. If
			// the side is all PropDigit, it yields Globals.TRUE and leaves LeftSide alone;
			// otherwise LeftSide is replaced by ProcessDirectiveCondition applied to itself.
			env.defineVariable(KeywordSymbols.LeftSide, env.lookupVariable(KeywordSymbols.Trim).apply(env.lookupVariable(KeywordSymbols.StringAtom).apply(env.lookupVariable(KeywordSymbols.S1Atom).crossAppend(env.lookupVariable(KeywordSymbols.LeftChar).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			(((CheckHeadHolds(env, globals).getHead() != Globals.FALSE) ? Globals.FALSE : Globals.TRUE).getHead()== Globals.FALSE? Globals.TRUE:env.setVariable(KeywordSymbols.LeftSide, env.lookupVariable(KeywordSymbols.ProcessDirectiveCondition).apply(env.lookupVariable(KeywordSymbols.LeftSide).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			// RightSide is RightChar plus S2, trimmed. The next statement rewrites it the same
			// way, keyed on CheckProvable, so a trimmed side such as [z, w] containing any
			// non-PropDigit character gets the recursive rewrite.
			env.defineVariable(KeywordSymbols.RightSide, env.lookupVariable(KeywordSymbols.Trim).apply(env.lookupVariable(KeywordSymbols.StringAtom).apply(env.lookupVariable(KeywordSymbols.RightChar).crossCons(env.lookupVariable(KeywordSymbols.S2Atom).crossAppend(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			(((CheckProvable(env, globals).getHead() != Globals.FALSE) ? Globals.FALSE : Globals.TRUE).getHead()== Globals.FALSE? Globals.TRUE:env.setVariable(KeywordSymbols.RightSide, env.lookupVariable(KeywordSymbols.ProcessDirectiveCondition).apply(env.lookupVariable(KeywordSymbols.RightSide).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			// This is the result of the feature-on path; the third argument is Globals.TRUE on
			// every call from here.
			return env.lookupVariable(KeywordSymbols.GenerateProcessDirectiveCondition).apply(env.lookupVariable(KeywordSymbols.LeftSide).crossCons(env.lookupVariable(KeywordSymbols.RightSide).crossCons(Globals.TRUE.crossCons(Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// Yields Globals.TRUE when RightSide is a non-empty string atom whose characters all pass
		/// the PropDigit type test. It yields Globals.FALSE otherwise, including for a non-string
		/// value. Only whether the match stream is empty matters.
		/// </summary>
		public Flowable CheckProvable(Environment env, Globals globals)
		{
			
			Sexp result = env.lookupVariable(KeywordSymbols.RightSide).getHead();
			Flowable vvmatV = null;
			Frame pfrm = PairFrame.nil;
			
			if ((vvmatV = ProveExpression(result, pfrm, env, globals)) != KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}
			return Globals.FALSE;
		}
		
		public Flowable ProveExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
			{
				return ProveCharSequence(((StringAtom) exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Checks the first character, then resumes through label 21 into ProveAllSubgoals with the
		/// remaining characters. An empty string fails here, so it never counts as all PropDigit.
		/// </summary>
		public Flowable ProveCharSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return RequireMatchingType(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 21, new object[]{exp.cdr, exp, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Walks the remaining characters, threading the frame through saveFrame. If any character
		/// fails, FinishConjunction sees a non-nil rest and returns empty; reaching nil returns
		/// cframe. If a check produced several frames, the rest of the walk would resume once per
		/// frame through label 20.
		/// </summary>
		public Flowable ProveAllSubgoals(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable vvmatV = null;
			Frame saveFrame = cframe;
			while (exp != Compound.nil)
			{

				if ((vvmatV = RequireAtomType(exp.car, saveFrame, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (vvmatV.isSingletonStream())
						saveFrame = (Frame) vvmatV.getHead();
					else return vvmatV.flatmap(new GenericInternalFunction(this, 20, new object[]{exp, iseg, env, globals}));
				}
				else
				{
					return FinishConjunction(exp, cframe, env, globals);
				}
			}
			return FinishConjunction(exp, cframe, env, globals);;
		}

		/// <summary>
		/// Passes cframe through when the token is of PropDigit type. RequireMatchingType below
		/// applies the same test to the first character.
		/// </summary>
		public Flowable RequireAtomType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ( !AMHelper.isType(KeywordSymbols.PropDigit, exp, env, globals))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		public Flowable RequireMatchingType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ( !AMHelper.isType(KeywordSymbols.PropDigit, exp, env, globals))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Succeeds only when the whole list was consumed. A non-nil rest means the walk stopped on
		/// a failing character.
		/// </summary>
		public Flowable FinishConjunction(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Applies the same test as CheckProvable to LeftSide, using its own chain of matcher
		/// methods with continuation labels 19 and 18.
		/// </summary>
		public Flowable CheckHeadHolds(Environment env, Globals globals)
		{
			
			Sexp result = env.lookupVariable(KeywordSymbols.LeftSide).getHead();
			Flowable vvmatV = null;
			Frame pfrm = PairFrame.nil;
			
			if ((vvmatV = ProveStringExpression(result, pfrm, env, globals)) != KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}
			return Globals.FALSE;
		}
		
		public Flowable ProveStringExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
			{
				return ProveStringSequence(((StringAtom) exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ProveStringSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return RequireTypedHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 19, new object[]{exp.cdr, exp, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The character loop for CheckHeadHolds. Its logic matches ProveAllSubgoals, and it
		/// continues through label 18 when a step yields more than one frame.
		/// </summary>
		public Flowable ProveConjunctionList(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable vvmatV = null;
			Frame saveFrame = cframe;
			while (exp != Compound.nil)
			{

				if ((vvmatV = RequireTypedGoal(exp.car, saveFrame, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (vvmatV.isSingletonStream())
						saveFrame = (Frame) vvmatV.getHead();
					else return vvmatV.flatmap(new GenericInternalFunction(this, 18, new object[]{exp, iseg, env, globals}));
				}
				else
				{
					return FinishDisjunction(exp, cframe, env, globals);
				}
			}
			return FinishDisjunction(exp, cframe, env, globals);;
		}
		
		public Flowable RequireTypedGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ( !AMHelper.isType(KeywordSymbols.PropDigit, exp, env, globals))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public Flowable RequireTypedHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ( !AMHelper.isType(KeywordSymbols.PropDigit, exp, env, globals))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public Flowable FinishDisjunction(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

        /// <summary>
        /// Entry match for closureid 2. Args must be three elements: left and right string atoms
        /// made wholly of PropDigit characters, then one flag value. The elements are matched in
        /// turn, binding Left (label 11), then Right (label 14), then EqualsPredicate (label 15).
        /// Empty, non-string or mixed strings, and any count other than three, give the empty
        /// stream.
        /// </summary>
        public Flowable EvaluateRuleBody(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				return EvaluateTermHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 16, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches the second argument, then, through label 15, requires exactly one more argument
		/// after it.
		/// </summary>
		public Flowable EvaluateRuleRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return EvaluateRuleOperand(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 15, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Binds the flag. Having no trailing argument, or more than one, fails.
		/// </summary>
		public Flowable BindRuleHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(KeywordSymbols.EqualsPredicate, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires the argument to be an all-PropDigit string, then binds the whole original atom,
		/// not its character list, as Right through label 14.
		/// </summary>
		public Flowable EvaluateRuleOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			Flowable vvmatV = null;

			vvmatV = EvaluateRuleAtom(exp, cframe, env, globals);
			return vvmatV.flatmap(new GenericInternalFunction(this, 14, new object[]{exp, env, globals}));
		}
		
		public Flowable BindRuleAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			cframe = cframe.addBinding(new Binding(KeywordSymbols.Right, exp));
			return cframe;
		}
		
		public Flowable EvaluateRuleAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
			{
				return EvaluateRuleList(((StringAtom) exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable EvaluateRuleList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return RequireRuleKind(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 13, new object[]{exp.cdr, exp, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The same character walk as ProveAllSubgoals, applied to the right operand of closureid 2
		/// and resuming through label 12.
		/// </summary>
		public Flowable ProveRuleSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable vvmatV = null;
			Frame saveFrame = cframe;
			while (exp != Compound.nil)
			{

				if ((vvmatV = RequireRuleType(exp.car, saveFrame, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (vvmatV.isSingletonStream())
						saveFrame = (Frame) vvmatV.getHead();
					else return vvmatV.flatmap(new GenericInternalFunction(this, 12, new object[]{exp, iseg, env, globals}));
				}
				else
				{
					return FinishRuleSequence(exp, cframe, env, globals);
				}
			}
			return FinishRuleSequence(exp, cframe, env, globals);;
		}
		
		public Flowable RequireRuleType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ( !AMHelper.isType(KeywordSymbols.PropDigit, exp, env, globals))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public Flowable RequireRuleKind(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ( !AMHelper.isType(KeywordSymbols.PropDigit, exp, env, globals))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public Flowable FinishRuleSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches the first argument the same way as EvaluateRuleOperand, but binds it as Left
		/// through label 11.
		/// </summary>
		public Flowable EvaluateTermHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			Flowable vvmatV = null;

			vvmatV = EvaluateAtomTerm(exp, cframe, env, globals);
			return vvmatV.flatmap(new GenericInternalFunction(this, 11, new object[]{exp, env, globals}));
		}
		
		public Flowable BindQueryTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			cframe = cframe.addBinding(new Binding(KeywordSymbols.Left, exp));
			return cframe;
		}
		
		public Flowable EvaluateAtomTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
			{
				return EvaluateTermList(((StringAtom) exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Checks the first character of the left operand; ProveTermSequence walks the rest through
		/// label 10.
		/// </summary>
		public Flowable EvaluateTermList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return RequireTermKind(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 10, new object[]{exp.cdr, exp, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable ProveTermSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable vvmatV = null;
			Frame saveFrame = cframe;
			while (exp != Compound.nil)
			{

				if ((vvmatV = RequireTermType(exp.car, saveFrame, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (vvmatV.isSingletonStream())
						saveFrame = (Frame) vvmatV.getHead();
					else return vvmatV.flatmap(new GenericInternalFunction(this, 9, new object[]{exp, iseg, env, globals}));
				}
				else
				{
					return FinishTermSequence(exp, cframe, env, globals);
				}
			}
			return FinishTermSequence(exp, cframe, env, globals);;
		}
		
		public Flowable RequireTermType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ( !AMHelper.isType(KeywordSymbols.PropDigit, exp, env, globals))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public Flowable RequireTermKind(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ( !AMHelper.isType(KeywordSymbols.PropDigit, exp, env, globals))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public Flowable FinishTermSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Joins Left, SpaceString, an operator, SpaceString and Right with StringAppend. The
		/// operator is NotEqualsOperator only when EqualsPredicate is Globals.FALSE; any other flag
		/// value selects EqualsOperator.
		/// </summary>
		public Flowable ExpandAssertion(Environment env, Globals globals)
		{
			return env.lookupVariable(KeywordSymbols.StringAppend).apply(env.lookupVariable(KeywordSymbols.Left).crossCons(VbTokens.SpaceString.crossCons((env.lookupVariable(KeywordSymbols.EqualsPredicate).getHead() != Globals.FALSE ? VbTokens.EqualsOperator:VbTokens.NotEqualsOperator).crossCons(VbTokens.SpaceString.crossCons(env.lookupVariable(KeywordSymbols.Right).crossCons(Compound.nil))))), null, globals);
		}
		
		/// <summary>
		/// Entry match for closureid 1. It has the same three-argument shape as closureid 2, but
		/// neither string may contain any PropDigit character. Label 2 binds Left, label 7 steps to
		/// the second argument, label 5 binds Right and label 6 binds the flag. Because the two
		/// entry forms need opposite character types, a string mixing both kinds matches neither.
		/// </summary>
		public Flowable EvaluateStatementList(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				return EvaluateStatementStart(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 7, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable EvaluateStatementTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return EvaluateStatementHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 6, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable BindSingleStatement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(KeywordSymbols.EqualsPredicate, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable EvaluateStatementHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			Flowable vvmatV = null;

			vvmatV = EvaluateStatementAtom(exp, cframe, env, globals);
			return vvmatV.flatmap(new GenericInternalFunction(this, 5, new object[]{exp, env, globals}));
		}
		
		public Flowable BindStatementSymbol(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			cframe = cframe.addBinding(new Binding(KeywordSymbols.Right, exp));
			return cframe;
		}
		
		public Flowable EvaluateStatementAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
			{
				return EvaluateStatementSplit(((StringAtom) exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// RequireStatementCheck fails when the first character is of PropDigit type. The remaining
		/// characters go to EvaluateStatementBatch through label 4.
		/// </summary>
		public Flowable EvaluateStatementSplit(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return RequireStatementCheck(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, new object[]{exp.cdr, exp, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Walks the rest of the right string, requiring every character to fail the PropDigit
		/// test. It resumes through label 3 if a step yields several frames.
		/// </summary>
		public Flowable EvaluateStatementBatch(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable vvmatV = null;
			Frame saveFrame = cframe;
			while (exp != Compound.nil)
			{

				if ((vvmatV = CheckStatementResult(exp.car, saveFrame, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (vvmatV.isSingletonStream())
						saveFrame = (Frame) vvmatV.getHead();
					else return vvmatV.flatmap(new GenericInternalFunction(this, 3, new object[]{exp, iseg, env, globals}));
				}
				else
				{
					return FinishStatementCheck(exp, cframe, env, globals);
				}
			}
			return FinishStatementCheck(exp, cframe, env, globals);;
		}
		
		/// <summary>
		/// Succeeds exactly when RequireStatementMatch fails, which turns the PropDigit test into
		/// its negation.
		/// </summary>
		public Flowable CheckStatementResult(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (RequireStatementMatch(exp, cframe, env, globals) != KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public Flowable RequireStatementCheck(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (RequireStatementShape(exp, cframe, env, globals) != KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public Flowable FinishStatementCheck(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable RequireStatementMatch(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ( !AMHelper.isType(KeywordSymbols.PropDigit, exp, env, globals))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public Flowable RequireStatementShape(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ( !AMHelper.isType(KeywordSymbols.PropDigit, exp, env, globals))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public Flowable EvaluateStatementStart(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			Flowable vvmatV = null;

			vvmatV = EvaluateStatementAtomic(exp, cframe, env, globals);
			return vvmatV.flatmap(new GenericInternalFunction(this, 2, new object[]{exp, env, globals}));
		}
		
		public Flowable BindStatementFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			cframe = cframe.addBinding(new Binding(KeywordSymbols.Left, exp));
			return cframe;
		}
		
		public Flowable EvaluateStatementAtomic(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
			{
				return EvaluateStatementChars(((StringAtom) exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The left-string counterpart of EvaluateStatementSplit; EvaluateStatementSequence
		/// continues the walk through label 1.
		/// </summary>
		public Flowable EvaluateStatementChars(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return EvaluateStatementOperand(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[]{exp.cdr, exp, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable EvaluateStatementSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable vvmatV = null;
			Frame saveFrame = cframe;
			while (exp != Compound.nil)
			{

				if ((vvmatV = EvaluateStatementItem(exp.car, saveFrame, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (vvmatV.isSingletonStream())
						saveFrame = (Frame) vvmatV.getHead();
					else return vvmatV.flatmap(new GenericInternalFunction(this, 0, new object[]{exp, iseg, env, globals}));
				}
				else
				{
					return FinishStatementSequence(exp, cframe, env, globals);
				}
			}
			return FinishStatementSequence(exp, cframe, env, globals);;
		}
		
		/// <summary>
		/// Applies the negated PropDigit test to each later character of the left string.
		/// </summary>
		public Flowable EvaluateStatementItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (RequireStatementType(exp, cframe, env, globals) != KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public Flowable EvaluateStatementOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (RequireStatementKind(exp, cframe, env, globals) != KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public Flowable FinishStatementSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		public Flowable RequireStatementType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ( !AMHelper.isType(KeywordSymbols.PropDigit, exp, env, globals))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		public Flowable RequireStatementKind(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ( !AMHelper.isType(KeywordSymbols.PropDigit, exp, env, globals))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		
		/// <summary>
		/// Produces the same output as ExpandAssertion and serves the closureid 1 matches.
		/// </summary>
		public Flowable ExpandAssertionBody(Environment env, Globals globals)
		{
			return env.lookupVariable(KeywordSymbols.StringAppend).apply(env.lookupVariable(KeywordSymbols.Left).crossCons(VbTokens.SpaceString.crossCons((env.lookupVariable(KeywordSymbols.EqualsPredicate).getHead() != Globals.FALSE ? VbTokens.EqualsOperator:VbTokens.NotEqualsOperator).crossCons(VbTokens.SpaceString.crossCons(env.lookupVariable(KeywordSymbols.Right).crossCons(Compound.nil))))), null, globals);
		}
		
		/// <summary>
		/// Entry match for closureid 0. It binds the three arguments in order as Left, Right and
		/// EqualsPredicate, with no type checks; any other argument count gives the empty stream.
		/// </summary>
		public Flowable ParseThreeTerms(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Binding(KeywordSymbols.Left, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(KeywordSymbols.Right, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(KeywordSymbols.EqualsPredicate, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Builds the closureid 0 text from Left, Right and the flag. If Right equals
		/// VbTokens.LowerTrueString, the output is StrNotEquals, Left, EqualsNeg1Keyword. If Right
		/// equals LowerFalseString, it is StrEquals then Left. Otherwise Left and Right are joined
		/// around a fixed word, wrapped in NotOpenParenOperator and CloseParenString only when the
		/// flag is Globals.FALSE.
		/// </summary>
		public Flowable DefineOperators(Environment env, Globals globals)
		{
			// StrEquals is NotOperator when the flag is Globals.FALSE and EmptyString otherwise.
			// Both definitions are forced so the branches below can read them.
			env.defineVariable(KeywordSymbols.StrEquals, (env.lookupVariable(KeywordSymbols.EqualsPredicate).getHead() != Globals.FALSE ? VbTokens.EmptyString:VbTokens.NotOperator)).forceAllSolutions();
			// The double test makes StrNotEquals the opposite choice: EmptyString when the flag is
			// Globals.FALSE, and NotOperator for any other flag.
			env.defineVariable(KeywordSymbols.StrNotEquals, ((env.lookupVariable(KeywordSymbols.EqualsPredicate).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE).getHead()!=Globals.FALSE ? (VbTokens.EmptyString) : (VbTokens.NotOperator))).forceAllSolutions();
			// Right is compared with IsEqual, first against LowerTrueString and then against
			// LowerFalseString. In the last branch, the middle word comes from the character list
			// in VbTokens.ReservedCompound5. That list is built from letter tokens on first use,
			// stored there and reused afterwards.
			if (env.lookupVariable(KeywordSymbols.IsEqual).apply(env.lookupVariable(KeywordSymbols.Right).crossCons(VbTokens.LowerTrueString.crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
				return env.lookupVariable(KeywordSymbols.StringAppend).apply(env.lookupVariable(KeywordSymbols.StrNotEquals).crossCons(env.lookupVariable(KeywordSymbols.Left).crossCons(VbTokens.EqualsNeg1Keyword.crossCons(Compound.nil))), null, globals);
			else if (env.lookupVariable(KeywordSymbols.IsEqual).apply(env.lookupVariable(KeywordSymbols.Right).crossCons(VbTokens.LowerFalseString.crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
				return env.lookupVariable(KeywordSymbols.StringAppend).apply(env.lookupVariable(KeywordSymbols.StrEquals).crossCons(env.lookupVariable(KeywordSymbols.Left).crossCons(Compound.nil)), null, globals);
			else return env.lookupVariable(KeywordSymbols.StringAppend).apply((env.lookupVariable(KeywordSymbols.EqualsPredicate).getHead() != Globals.FALSE ? VbTokens.EmptyString : VbTokens.NotOpenParenOperator).crossCons(env.lookupVariable(KeywordSymbols.Left).crossCons(env.lookupVariable(KeywordSymbols.StringAtom).apply(VbTokens.ReservedCompound5 != null ? VbTokens.ReservedCompound5 : VbTokens.ReservedCompound5 = new Compound(VbTokens.LetterE, new Compound(VbTokens.LowerQ, new Compound(VbTokens.LowerU, new Compound(VbTokens.LowerA, new Compound(VbTokens.LowerL, new Compound(VbTokens.LowerS, Compound.nil)))))), null, globals).crossCons(env.lookupVariable(KeywordSymbols.Right).crossCons((env.lookupVariable(KeywordSymbols.EqualsPredicate).getHead() != Globals.FALSE ? VbTokens.EmptyString : VbTokens.CloseParenString).crossCons(Compound.nil))))), null, globals);
		}
		
		/// <summary>
		/// Continuation dispatcher. Every GenericInternalFunction or GenericPromise created in this
		/// class carries a label and a state array, and arrives here with the frame or value it was
		/// given as arg. State positions follow the array built at the creating site, so both sides
		/// must keep the same order.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable retVal = null;
			switch (label)
			{
				// Label 23 completes a closureid 3 match for one frame when apply was called with
				// CallXOperator. The frame is adjoined to this closure's env, kept in
				// InternalFunction.addjoinresult, and passed to ProveGoal.
				case 23: 
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					retVal = ProveGoal(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
									
				// Label 22 is the promise from EvaluateSegmentSequence. It resumes the scan one
				// token past state[0], using the frame without S1 from state[2].
				case 22: 
					retVal = EvaluateSegmentSequence(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
									
				// Labels 21 and 20 both continue the right-side PropDigit walk: 21 starts after
				// the first character, and 20 follows a step that gave several frames.
				case 21: 
					retVal = ProveAllSubgoals((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
					break;
									
				case 20: 
					retVal = ProveAllSubgoals((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
					break;
									
				// Labels 19 and 18 are the same pair for the left-side walk used by
				// CheckHeadHolds.
				case 19: 
					retVal = ProveConjunctionList((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
					break;
									
				case 18: 
					retVal = ProveConjunctionList((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
					break;
									
				case 17: 
					// Labels 17 and 8 are the CallXOperator counterparts for closureid 2 and 1.
					// Each builds its output from one adjoined frame.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					retVal = ExpandAssertion(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
									
				// Labels 16 down to 9 drive the closureid 2 argument match, and labels 7 down to 0
				// drive closureid 1.
				case 16: 
					retVal = EvaluateRuleRest((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
									
				case 15: 
					retVal = BindRuleHead((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
									
				case 14: 
					retVal = BindRuleAtom((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
									
				case 13: 
					retVal = ProveRuleSequence((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
					break;
									
				case 12: 
					retVal = ProveRuleSequence((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
					break;
									
				case 11: 
					retVal = BindQueryTerm((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
									
				case 10: 
					retVal = ProveTermSequence((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
					break;
									
				case 9: 
					retVal = ProveTermSequence((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
					break;
									
				case 8: 
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					retVal = ExpandAssertionBody(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
									
				case 7: 
					retVal = EvaluateStatementTail((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
									
				case 6: 
					retVal = BindSingleStatement((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
									
				case 5: 
					retVal = BindStatementSymbol((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
									
				case 4: 
					retVal = EvaluateStatementBatch((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
					break;
									
				case 3: 
					retVal = EvaluateStatementBatch((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
					break;
									
				case 2: 
					retVal = BindStatementFrame((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
									
				case 1: 
					retVal = EvaluateStatementSequence((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
					break;
									
				case 0: 
					retVal = EvaluateStatementSequence((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
					break;
							}
			return retVal;
		}
		
		
		/// <summary>
		/// Selects the entry form in apply (0, 1, 2 or 3). The constructor sets it and getcopy
		/// carries it over.
		/// </summary>
		public int closureid = 0;
		public DirectiveConditionClosures(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Runs the entry match chosen by closureid on args. For any exp other than
		/// KeywordSymbols.CallXOperator, only the first matching frame is used and its output is
		/// returned directly. With CallXOperator, the output is mapped over every frame, except for
		/// closureid 0, which uses its first frame in both cases.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable retVal = null;
			Flowable ithe = null;
			switch (closureid)
			{
				case 3: 
					ithe = EvaluateSingleForm(args, env, globals);
					if (ithe != KStream.theEmptyStream)
					{
						if (exp != KeywordSymbols.CallXOperator)
						{
							retVal = ProveGoal(env.adjoin((Frame) ithe.getHead()), globals);
						}
						else
						{
							retVal = ithe.flatmap(new GenericInternalFunction(this, 23, new object[]{globals}));
						}
					}
					break;
									
				case 2: 
					ithe = EvaluateRuleBody(args, env, globals);
					if (ithe != KStream.theEmptyStream)
					{
						if (exp != KeywordSymbols.CallXOperator)
						{
							retVal = ExpandAssertion(env.adjoin((Frame) ithe.getHead()), globals);
						}
						else
						{
							retVal = ithe.flatmap(new GenericInternalFunction(this, 17, new object[]{globals}));
						}
					}
					break;
									
				case 1: 
					ithe = EvaluateStatementList(args, env, globals);
					if (ithe != KStream.theEmptyStream)
					{
						if (exp != KeywordSymbols.CallXOperator)
						{
							retVal = ExpandAssertionBody(env.adjoin((Frame) ithe.getHead()), globals);
						}
						else
						{
							retVal = ithe.flatmap(new GenericInternalFunction(this, 8, new object[]{globals}));
						}
					}
					break;
									
				case 0: 
					ithe = ParseThreeTerms(args, env, globals);
					if (ithe != KStream.theEmptyStream)
					{
						retVal = DefineOperators(env.adjoin((Frame) ithe.getHead()), globals);
					}
					break;
							}
			// Fallback when no match was found: CallXOperator gets the empty stream, a SymbolAtom
			// exp is returned as given, and any other exp raises OutOfTheLanguageException. A
			// closureid outside 0 to 3 leaves ithe null, so this fallback is skipped and null is
			// returned.
			if (ithe == KStream.theEmptyStream)
			{
				if (exp == KeywordSymbols.CallXOperator)
				{
					retVal = KStream.theEmptyStream;
				}
				else
				{
					if ((exp is SymbolAtom))
					{
						retVal = exp;
					}
					else
					{
						
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return retVal;
		}
        /// <summary>
        /// Returns a copy bound to a new environment with the same closureid. Globals is passed as
        /// null, and the constructor does not store it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
		{
			return new DirectiveConditionClosures(closureid, env, null);
		}

    }
}
