/*
 * Folds a list of items into two values kept in the environment: ResultSymbol and
 * PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol. A closure with id 4, 2 or 0 binds its
 * one argument, defines ResultSymbol, and maps a new closure with id 5, 3 or 1 over that list
 * through MapSegmentSymbol. Each of those closures binds one item and tests it against ordered
 * alternatives. A match either rebuilds ResultSymbol or appends the item to the other value, and
 * no match resets that value. Optional leading parts of an item are matched as lazy streams of
 * binding frames, whose deferred steps come back through call by numeric label.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sfhjpo_Dpef_Tfdujpo_mtq
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;

	/// <summary>
	/// A ClosureAtom whose behaviour is chosen entirely by closureid. Every method works on the
	/// environment captured at construction (the base env) plus frames built while matching.
	/// Matching methods signal "no match" by returning KStream.theEmptyStream, and callers test for
	/// that sentinel by reference. On success they return either a Frame or a stream of Frames
	/// whose head is later adjoined onto env.
	/// </summary>
	[System.Serializable()]
	public class QueryClosure : ClosureAtom
	{
		/// <summary>
		/// Selects the entry point that apply runs. Ids 4, 2 and 0 each take a whole list and map a
		/// new closure with id 5, 3 or 1 over it. Ids 5, 3 and 1 each handle one element of such a
		/// list. A value outside 0 to 5 matches no case in apply.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is accepted but not stored; getcopy passes null for it, and no
		/// member reads it later. env is handed to the base ClosureAtom and read afterwards as the
		/// inherited env field.
		/// </summary>
		public QueryClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Runs the entry selected by closureid. A Bind method first checks that args holds exactly
		/// one item and returns a frame with one binding. The head of that result is cast to Frame
		/// and adjoined onto the captured env before the rule body runs in the new scope. exp is
		/// read only when binding fails.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable extracted = null;
			// Each case pairs a binder with a body, and a binder result equal to the empty stream
			// skips the body. In that case result stays null until the fallback below. For a
			// closureid outside 0 to 5 no case runs, so extracted stays null and the null result
			// is returned without reaching the fallback.
			switch (closureid)
			{
				// Id 5 handles one element of the first family: ClassConstructor, ClassDestructor
				// and the four line kinds UpgradeTodo, BlankLine, BlockComment and LineComment.
				// RunDefinedRule creates closures with this id.
				case 5:
		extracted = BindOneTerm(args, env, globals);
		if (!(extracted == KStream.theEmptyStream))
		{
			result = EvaluateRule(env.adjoin((Frame)(object)extracted.getHead()), globals);
		}
		break;
				// Id 3 handles one element for the Property form, two VariableList forms and the
				// same four line kinds. RunSecondRule creates closures with this id.
				case 3:
		extracted = BindLeadingTerm(args, env, globals);
		if (!(extracted == KStream.theEmptyStream))
		{
			result = EvaluateQuery(env.adjoin((Frame)(object)extracted.getHead()), globals);
		}
		break;
				// Id 1 handles one element for the Property and VariableList forms that end in a
				// Shared() item, plus the four line kinds. RunThirtiethRule creates closures with
				// this id.
				case 1:
		extracted = BindThirtyFirstTerm(args, env, globals);
		if (!(extracted == KStream.theEmptyStream))
		{
			result = EvaluateThirtyFirstRule(env.adjoin((Frame)(object)extracted.getHead()), globals);
		}
		break;
				// Id 4 takes the whole list of class elements and folds it by mapping a closure
				// with id 5 over it.
				case 4:
		extracted = BindOneArgument(args, env, globals);
		if (!(extracted == KStream.theEmptyStream))
		{
			result = RunDefinedRule(env.adjoin((Frame)(object)extracted.getHead()), globals);
		}
		break;
				// Id 2 takes a single list argument and maps a closure with id 3 over it.
				case 2:
		extracted = BindLeadingArgument(args, env, globals);
		if (!(extracted == KStream.theEmptyStream))
		{
			result = RunSecondRule(env.adjoin((Frame)(object)extracted.getHead()), globals);
		}
		break;
				// Id 0 takes a single list argument and maps a closure with id 1 over it.
				case 0:
		extracted = BindThirtiethArgument(args, env, globals);
		if (!(extracted == KStream.theEmptyStream))
		{
			result = RunThirtiethRule(env.adjoin((Frame)(object)extracted.getHead()), globals);
		}
		break;
			}
			// Fallback for when args did not hold exactly one item, where exp decides the outcome.
			// The CallXOperatorSymbol test compares references through object casts, so only that
			// exact instance yields the empty stream. Any other SymbolAtom is returned unchanged
			// as the result. Anything else raises OutOfTheLanguageException carrying exp.
			if (extracted == KStream.theEmptyStream)
			{
				if ((object)exp == (object)UpgradeSymbols.CallXOperatorSymbol)
				{
					result = KStream.theEmptyStream;
				}
				else
				{
					if (exp is SymbolAtom)
					{
						result = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Rebinds the same entry point to another environment. The new closure shares only
		/// closureid with this one, so its lookups and updates go through the given env.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new QueryClosure(closureid, env, null);
		}
		/// <summary>
		/// Binder for id 4, which accepts exactly one argument. For args (L) it returns a fresh
		/// frame that binds ClassElementsResultsSymbol to L. For () or (L M) it returns the empty
		/// stream, which sends apply to its fallback. The nil test comes first, so cdr is read only
		/// from a non-empty list.
		/// </summary>
		public Flowable BindOneArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cenv1 = PairFrame.nil;
			if ((exp == Compound.nil) || (exp.cdr != Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				cenv1 = cenv1.addBinding(new Binding(UpgradeSymbols.ClassElementsResultsSymbol, (Flowable)(exp.car)));
				return cenv1;
			}
		}
		/// <summary>
		/// Folds a list. It defines ResultSymbol as SegmentSymbol applied to no arguments, then
		/// calls MapSegmentSymbol with the argument list (closure 5, ClassElementsResults value).
		/// It returns ResultSymbol as it stands after the map. forceAllSolutions runs on both
		/// results before ResultSymbol is read back, so the definition and the map are driven to
		/// completion first.
		/// </summary>
		public Flowable RunDefinedRule(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(UpgradeSymbols.ResultSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply((Compound)Compound.nil, null, globals))).forceAllSolutions();
			// The element closure is built over this same env, so the ResultSymbol defined just
			// above is in scope for its lookups and setVariable calls. The two crossCons calls
			// build the two-item argument list: the closure, then the element list.
			env.lookupVariable(UpgradeSymbols.MapSegmentSymbol).apply(new QueryClosure(5, env, globals).crossCons(env.lookupVariable(UpgradeSymbols.ClassElementsResultsSymbol).crossCons((Flowable)Compound.nil)), null, globals).forceAllSolutions();
			return env.lookupVariable(UpgradeSymbols.ResultSymbol);
		}
		/// <summary>
		/// Binder for id 5. It makes the same exactly-one-argument check as BindOneArgument but
		/// binds ElementSymbol, the item that EvaluateAllAlternatives inspects.
		/// </summary>
		public Flowable BindOneTerm(Compound exp, Environment env, Globals globals)
		{
			Frame cenv1 = PairFrame.nil;
			if ((exp == Compound.nil) || (exp.cdr != Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				cenv1 = cenv1.addBinding(new Binding(UpgradeSymbols.ElementSymbol, (Flowable)(exp.car)));
				return cenv1;
			}
		}
		/// <summary>
		/// Body for id 5; it passes straight through to the alternatives chain.
		/// </summary>
		public Flowable EvaluateRule(Environment env, Globals globals)
		{
			return EvaluateAllAlternatives(env, globals);
		}
		/// <summary>
		/// Tests the head of ElementSymbol's value against six alternatives in a fixed order:
		/// ClassConstructor, ClassDestructor, UpgradeTodo, BlankLine, BlockComment, LineComment. It
		/// acts on the first alternative whose result is not the empty stream. Each attempt starts
		/// from the same empty frame extracted1, so no binding from a failed attempt carries into
		/// the next one. If none matches, FinishAlternatives runs.
		/// </summary>
		public Flowable EvaluateAllAlternatives(Environment env, Globals globals)
		{
			// getHead takes the first value bound to ElementSymbol, and only that value is matched
			// below. The unmodified binding is looked up again when a branch updates state.
			Sexp exp1 = (env.lookupVariable(UpgradeSymbols.ElementSymbol)).getHead();
			Flowable extracted = null;
			Frame extracted1 = PairFrame.nil;
			// ClassConstructor branch. Only the head of the stream of frames is adjoined. So when
			// the optional attribute-list marker can be either taken or skipped, just one of those
			// readings is used here.
			if (!((extracted = TryNinthAlternative(exp1, extracted1, env, globals)) == KStream.theEmptyStream))
			{
				env = env.adjoin((Frame)(object)extracted.getHead());
				// Replaces ResultSymbol with CreateNewResultStructureSymbol applied to (current
				// Result, Element). The value of setVariable is what apply returns for this
				// element.
				return env.setVariable(UpgradeSymbols.ResultSymbol, env.lookupVariable(UpgradeSymbols.CreateNewResultStructureSymbol).apply(env.lookupVariable(UpgradeSymbols.ResultSymbol).crossCons(env.lookupVariable(UpgradeSymbols.ElementSymbol).crossCons((Flowable)Compound.nil)), null, globals));
			}
			// ClassDestructor branch. It updates ResultSymbol the same way as the constructor
			// branch, using the frame from SolveConjunction.
			if (!((extracted = TrySeventhAlternative(exp1, extracted1, env, globals)) == KStream.theEmptyStream))
			{
				env = env.adjoin((Frame)(object)extracted.getHead());
				return env.setVariable(UpgradeSymbols.ResultSymbol, env.lookupVariable(UpgradeSymbols.CreateNewResultStructureSymbol).apply(env.lookupVariable(UpgradeSymbols.ResultSymbol).crossCons(env.lookupVariable(UpgradeSymbols.ElementSymbol).crossCons((Flowable)Compound.nil)), null, globals));
			}
			// UpgradeTodo branch. This and the next three branches append instead of rebuilding.
			// PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol becomes SegmentSymbol applied
			// to its current value crossAppended with a one-element list holding the element.
			if (!((extracted = TrySixthAlternative(exp1, extracted1, env, globals)) == KStream.theEmptyStream))
			{
				env = env.adjoin((Frame)(object)extracted.getHead());
				return env.setVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply(env.lookupVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol).crossAppend(env.lookupVariable(UpgradeSymbols.ElementSymbol).crossCons((Flowable)Compound.nil)), null, globals));
			}
			// BlankLine branch, with the same append as UpgradeTodo.
			if (!((extracted = TryFifthAlternative(exp1, extracted1, env, globals)) == KStream.theEmptyStream))
			{
				env = env.adjoin((Frame)(object)extracted.getHead());
				return env.setVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply(env.lookupVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol).crossAppend(env.lookupVariable(UpgradeSymbols.ElementSymbol).crossCons((Flowable)Compound.nil)), null, globals));
			}
			// BlockComment branch, with the same append.
			if (!((extracted = TryFourthAlternative(exp1, extracted1, env, globals)) == KStream.theEmptyStream))
			{
				env = env.adjoin((Frame)(object)extracted.getHead());
				return env.setVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply(env.lookupVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol).crossAppend(env.lookupVariable(UpgradeSymbols.ElementSymbol).crossCons((Flowable)Compound.nil)), null, globals));
			}
			// LineComment branch, the last alternative tried. Its else arm handles the case where
			// nothing matched.
			if (!((extracted = MatchTailPattern(exp1, extracted1, env, globals)) == KStream.theEmptyStream))
			{
				env = env.adjoin((Frame)(object)extracted.getHead());
				return env.setVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply(env.lookupVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol).crossAppend(env.lookupVariable(UpgradeSymbols.ElementSymbol).crossCons((Flowable)Compound.nil)), null, globals));
			}
			else
			{
				// Nothing matched. An empty frame is still adjoined, so FinishAlternatives runs in
				// a new scope over env just as the matched branches do.
				extracted = PairFrame.nil;
				env = env.adjoin((Frame)(object)extracted.getHead());
				return FinishAlternatives(env, globals);
			}
		}
		/// <summary>
		/// Resets the running value. It sets PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol
		/// to SegmentSymbol applied to no arguments and forces that call. It returns Compound.nil
		/// rather than the setVariable result that matched branches return.
		/// </summary>
		public Flowable FinishAlternatives(Environment env, Globals globals)
		{
			env.setVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply((Compound)Compound.nil, null, globals)).forceAllSolutions();
			return Compound.nil;
		}
		/// <summary>
		/// LineCommentSymbol alternative. A non-null result from wfeFunctorCheckExpression is cast
		/// to Compound, and its cdr (the item's arguments) is bound whole. A null result gives the
		/// empty stream.
		/// </summary>
		public Flowable MatchTailPattern(Sexp exp, Frame cenv1, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.LineCommentSymbol)) != null)
			{
				return MatchTailSegment(((Compound)(exp)).cdr, cenv1, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchTailSegment(Compound exp, Frame cenv1, Environment env, Globals globals)
		{
			return AddTailSegmentBinding(exp, exp, cenv1, env, globals);
		}
		/// <summary>
		/// Binds RestSymbol to a SegmentAtom running from exp to Compound.nil, which covers every
		/// remaining argument. For LineComment(a, b), Rest covers (a b). For LineComment(), Rest
		/// covers the empty list, so any argument count matches.
		/// </summary>
		public Flowable AddTailSegmentBinding(Compound exp, Compound iseg, Frame cenv1, Environment env, Globals globals)
		{
			return cenv1.addBinding(new Binding(UpgradeSymbols.RestSymbol, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}
		/// <summary>
		/// BlockCommentSymbol alternative. Like the LineComment one, it accepts any number of
		/// arguments and binds them all to RestSymbol.
		/// </summary>
		public Flowable TryFourthAlternative(Sexp exp, Frame cenv1, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.BlockCommentSymbol)) != null)
			{
				return MatchFourthTail(((Compound)(exp)).cdr, cenv1, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchFourthTail(Compound exp, Frame cenv1, Environment env, Globals globals)
		{
			return AddFourthSegmentBinding(exp, exp, cenv1, env, globals);
		}
		/// <summary>
		/// Same whole-argument RestSymbol binding as for the line-comment case.
		/// </summary>
		public Flowable AddFourthSegmentBinding(Compound exp, Compound iseg, Frame cenv1, Environment env, Globals globals)
		{
			return cenv1.addBinding(new Binding(UpgradeSymbols.RestSymbol, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}
		/// <summary>
		/// BlankLineSymbol alternative, with any arguments bound to RestSymbol.
		/// </summary>
		public Flowable TryFifthAlternative(Sexp exp, Frame cenv1, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.BlankLineSymbol)) != null)
			{
				return MatchFifthTail(((Compound)(exp)).cdr, cenv1, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchFifthTail(Compound exp, Frame cenv1, Environment env, Globals globals)
		{
			return AddFifthSegmentBinding(exp, exp, cenv1, env, globals);
		}
		public Flowable AddFifthSegmentBinding(Compound exp, Compound iseg, Frame cenv1, Environment env, Globals globals)
		{
			return cenv1.addBinding(new Binding(UpgradeSymbols.RestSymbol, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}
		/// <summary>
		/// UpgradeTodoSymbol alternative, with any arguments bound to RestSymbol.
		/// </summary>
		public Flowable TrySixthAlternative(Sexp exp, Frame cenv1, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.UpgradeTodoSymbol)) != null)
			{
				return MatchSixthTail(((Compound)(exp)).cdr, cenv1, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchSixthTail(Compound exp, Frame cenv1, Environment env, Globals globals)
		{
			return AddSixthSegmentBinding(exp, exp, cenv1, env, globals);
		}
		public Flowable AddSixthSegmentBinding(Compound exp, Compound iseg, Frame cenv1, Environment env, Globals globals)
		{
			return cenv1.addBinding(new Binding(UpgradeSymbols.RestSymbol, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}
		/// <summary>
		/// ClassDestructorSymbol alternative. Unlike the line kinds, its arguments go through
		/// SolveConjunction, which lets them begin with an optional attribute-list marker item.
		/// </summary>
		public Flowable TrySeventhAlternative(Sexp exp, Frame cenv1, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.ClassDestructorSymbol)) != null)
			{
				return MatchSeventhTail(((Compound)(exp)).cdr, cenv1, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchSeventhTail(Compound exp, Frame cenv1, Environment env, Globals globals)
		{
			return SolveConjunction(exp, cenv1, env, globals);
		}
		/// <summary>
		/// Matches an argument list that may start with an AttributeListMarkerSymbol item. Example:
		/// for (M(x) a b) where M(x) matches, label 17 continues the match frame (AttrList =
		/// segment (x)) with (TRUE a b), giving AttributeList=TRUE and Rest=(a b). The interleaved
		/// skip branch uses (FALSE M(x) a b), giving AttributeList=FALSE and Rest=(M(x) a b). A
		/// non-matching first item leaves only the skip branch.
		/// </summary>
		public Flowable SolveConjunction(Compound exp, Frame cenv1, Environment env, Globals globals)
		{
			Flowable extracted;
			// Empty argument list: there is no item to test, so only the skip branch runs. It
			// yields AttributeList=FALSE with an empty Rest.
			if (Compound.nil == exp)
			{
				return SolveRemainingGoals(new Compound((Sexp)Globals.FALSE, exp), cenv1, env, globals);
			}
			extracted = SolveFirstGoal(exp.car, cenv1, env, globals);
			if (!(extracted == KStream.theEmptyStream))
			{
				// flatmap sends each frame from the marker match to call label 17, with exp, env
				// and globals captured. interleave merges in the skip branch built from the
				// original frame, so both readings stay available.
				return extracted.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 17, new object[] { exp, env, globals })).interleave((Forzable)SolveRemainingGoals(new Compound((Sexp)Globals.FALSE, exp), cenv1, env, globals));
			}
			else
			{
				return SolveRemainingGoals(new Compound((Sexp)Globals.FALSE, exp), cenv1, env, globals);
			}
		}
		/// <summary>
		/// The first goal is the marker test, TryEighthAlternative.
		/// </summary>
		public Flowable SolveFirstGoal(Sexp exp, Frame cenv1, Environment env, Globals globals)
		{
			return TryEighthAlternative(exp, cenv1, env, globals);
		}
		/// <summary>
		/// Consumes the flag consed onto the head of exp, binds AttributeListSymbol to it (TRUE or
		/// FALSE), then binds the items after it to RestSymbol. Both callers cons a flag on first.
		/// The nil test returns the empty stream if exp were empty.
		/// </summary>
		public Flowable SolveRemainingGoals(Compound exp, Frame cenv1, Environment env, Globals globals)
		{
			if (Compound.nil != exp)
			{
				cenv1 = cenv1.addBinding(new Binding(UpgradeSymbols.AttributeListSymbol, (Flowable)(exp.car)));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return AddRemainingGoalsSegment(exp, exp, cenv1, env, globals);
		}
		/// <summary>
		/// Binds RestSymbol to every item left after the flag.
		/// </summary>
		public Flowable AddRemainingGoalsSegment(Compound exp, Compound iseg, Frame cenv1, Environment env, Globals globals)
		{
			return cenv1.addBinding(new Binding(UpgradeSymbols.RestSymbol, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}
		/// <summary>
		/// Matches an AttributeListMarkerSymbol item and binds all its arguments to AttrListSymbol.
		/// That is a separate binding from the AttributeListSymbol flag set by the Rest steps.
		/// </summary>
		public Flowable TryEighthAlternative(Sexp exp, Frame cenv1, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.AttributeListMarkerSymbol)) != null)
			{
				return MatchEighthTail(((Compound)(exp)).cdr, cenv1, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchEighthTail(Compound exp, Frame cenv1, Environment env, Globals globals)
		{
			return AddEighthSegmentBinding(exp, exp, cenv1, env, globals);
		}
		public Flowable AddEighthSegmentBinding(Compound exp, Compound iseg, Frame cenv1, Environment env, Globals globals)
		{
			return cenv1.addBinding(new Binding(UpgradeSymbols.AttrListSymbol, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}
		/// <summary>
		/// ClassConstructorSymbol alternative. Its arguments go through SolveDisjunction, which has
		/// the same shape as SolveConjunction: an optional leading marker, a flag in
		/// AttributeListSymbol and the remainder in RestSymbol.
		/// </summary>
		public Flowable TryNinthAlternative(Sexp exp, Frame cenv1, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.ClassConstructorSymbol)) != null)
			{
				return MatchNinthTail(((Compound)(exp)).cdr, cenv1, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchNinthTail(Compound exp, Frame cenv1, Environment env, Globals globals)
		{
			return SolveDisjunction(exp, cenv1, env, globals);
		}
		/// <summary>
		/// Same two-branch scheme as SolveConjunction, resumed through label 16. Each label resumes
		/// into its own Rest step, so the two chains stay separate.
		/// </summary>
		public Flowable SolveDisjunction(Compound exp, Frame cenv1, Environment env, Globals globals)
		{
			Flowable extracted;
			if (Compound.nil == exp)
			{
				return SolveDisjunctionRest(new Compound((Sexp)Globals.FALSE, exp), cenv1, env, globals);
			}
			extracted = SolveDisjunctionHead(exp.car, cenv1, env, globals);
			if (!(extracted == KStream.theEmptyStream))
			{
				return extracted.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 16, new object[] { exp, env, globals })).interleave((Forzable)SolveDisjunctionRest(new Compound((Sexp)Globals.FALSE, exp), cenv1, env, globals));
			}
			else
			{
				return SolveDisjunctionRest(new Compound((Sexp)Globals.FALSE, exp), cenv1, env, globals);
			}
		}
		/// <summary>
		/// Head test for the constructor chain: the marker check in TryTenthAlternative.
		/// </summary>
		public Flowable SolveDisjunctionHead(Sexp exp, Frame cenv1, Environment env, Globals globals)
		{
			return TryTenthAlternative(exp, cenv1, env, globals);
		}
		/// <summary>
		/// Binds the TRUE or FALSE flag to AttributeListSymbol, then binds the rest to RestSymbol.
		/// Empty input gives the empty stream.
		/// </summary>
		public Flowable SolveDisjunctionRest(Compound exp, Frame cenv1, Environment env, Globals globals)
		{
			if (Compound.nil != exp)
			{
				cenv1 = cenv1.addBinding(new Binding(UpgradeSymbols.AttributeListSymbol, (Flowable)(exp.car)));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return AddDisjunctionSegment(exp, exp, cenv1, env, globals);
		}
		public Flowable AddDisjunctionSegment(Compound exp, Compound iseg, Frame cenv1, Environment env, Globals globals)
		{
			return cenv1.addBinding(new Binding(UpgradeSymbols.RestSymbol, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}
		/// <summary>
		/// Marker test for the constructor chain. It binds the marker's arguments, whatever their
		/// count, to AttrListSymbol.
		/// </summary>
		public Flowable TryTenthAlternative(Sexp exp, Frame cenv1, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.AttributeListMarkerSymbol)) != null)
			{
				return MatchTenthTail(((Compound)(exp)).cdr, cenv1, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchTenthTail(Compound exp, Frame cenv1, Environment env, Globals globals)
		{
			return AddTenthSegment(exp, exp, cenv1, env, globals);
		}
		public Flowable AddTenthSegment(Compound exp, Compound iseg, Frame cenv1, Environment env, Globals globals)
		{
			return cenv1.addBinding(new Binding(UpgradeSymbols.AttrListSymbol, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}
		/// <summary>
		/// Binder for id 2. It accepts exactly one argument and binds it to
		/// ClassElementsResultsSymbol; otherwise it returns the empty stream.
		/// </summary>
		public Flowable BindLeadingArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cenv1 = PairFrame.nil;
			if ((exp == Compound.nil) || (exp.cdr != Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				cenv1 = cenv1.addBinding(new Binding(UpgradeSymbols.ClassElementsResultsSymbol, (Flowable)(exp.car)));
				return cenv1;
			}
		}
		/// <summary>
		/// Same fold as RunDefinedRule, but it maps a closure with id 3, so each element is
		/// classified by EvaluateQueryBody. ResultSymbol is defined and forced before the map and
		/// read back after it.
		/// </summary>
		public Flowable RunSecondRule(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(UpgradeSymbols.ResultSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply((Compound)Compound.nil, null, globals))).forceAllSolutions();
			// The element closure shares this env, which makes the freshly defined ResultSymbol
			// visible to its updates.
			env.lookupVariable(UpgradeSymbols.MapSegmentSymbol).apply(new QueryClosure(3, env, globals).crossCons(env.lookupVariable(UpgradeSymbols.ClassElementsResultsSymbol).crossCons((Flowable)Compound.nil)), null, globals).forceAllSolutions();
			return env.lookupVariable(UpgradeSymbols.ResultSymbol);
		}
		/// <summary>
		/// Binder for id 3. It binds the single argument to ElementSymbol, or returns the empty
		/// stream for any other count.
		/// </summary>
		public Flowable BindLeadingTerm(Compound exp, Environment env, Globals globals)
		{
			Frame cenv1 = PairFrame.nil;
			if ((exp == Compound.nil) || (exp.cdr != Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				cenv1 = cenv1.addBinding(new Binding(UpgradeSymbols.ElementSymbol, (Flowable)(exp.car)));
				return cenv1;
			}
		}
		public Flowable EvaluateQuery(Environment env, Globals globals)
		{
			return EvaluateQueryBody(env, globals);
		}
		/// <summary>
		/// Tests seven alternatives in order: Property, VariableList with Public/Friend,
		/// VariableList with Variable, UpgradeTodo, BlankLine, BlockComment, LineComment. The first
		/// three rebuild ResultSymbol and the last four append to
		/// PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol. Both VariableList forms look at
		/// the same item, and the Public/Friend form is tried first.
		/// </summary>
		public Flowable EvaluateQueryBody(Environment env, Globals globals)
		{
			Sexp exp1 = (env.lookupVariable(UpgradeSymbols.ElementSymbol)).getHead();
			Flowable extracted = null;
			Frame extracted1 = PairFrame.nil;
			// Property branch. Its result comes from SolveTwentyFourthGoals, and only the first
			// frame of that stream is adjoined.
			if (!((extracted = TryTwentyThirdAlternative(exp1, extracted1, env, globals)) == KStream.theEmptyStream))
			{
				env = env.adjoin((Frame)(object)extracted.getHead());
				return env.setVariable(UpgradeSymbols.ResultSymbol, env.lookupVariable(UpgradeSymbols.CreateNewResultStructureSymbol).apply(env.lookupVariable(UpgradeSymbols.ResultSymbol).crossCons(env.lookupVariable(UpgradeSymbols.ElementSymbol).crossCons((Flowable)Compound.nil)), null, globals));
			}
			// First VariableList branch, which needs a Public or Friend item after the optional
			// marker.
			if (!((extracted = TryEighteenthAlternative(exp1, extracted1, env, globals)) == KStream.theEmptyStream))
			{
				env = env.adjoin((Frame)(object)extracted.getHead());
				return env.setVariable(UpgradeSymbols.ResultSymbol, env.lookupVariable(UpgradeSymbols.CreateNewResultStructureSymbol).apply(env.lookupVariable(UpgradeSymbols.ResultSymbol).crossCons(env.lookupVariable(UpgradeSymbols.ElementSymbol).crossCons((Flowable)Compound.nil)), null, globals));
			}
			// Second VariableList branch, which needs a Variable item after the optional marker.
			// It is reached only when the first branch's result is the empty stream.
			if (!((extracted = TryFifteenthAlternative(exp1, extracted1, env, globals)) == KStream.theEmptyStream))
			{
				env = env.adjoin((Frame)(object)extracted.getHead());
				return env.setVariable(UpgradeSymbols.ResultSymbol, env.lookupVariable(UpgradeSymbols.CreateNewResultStructureSymbol).apply(env.lookupVariable(UpgradeSymbols.ResultSymbol).crossCons(env.lookupVariable(UpgradeSymbols.ElementSymbol).crossCons((Flowable)Compound.nil)), null, globals));
			}
			// UpgradeTodo branch appends the element. It and the three branches below reuse the
			// same append expression.
			if (!((extracted = TryFourteenthAlternative(exp1, extracted1, env, globals)) == KStream.theEmptyStream))
			{
				env = env.adjoin((Frame)(object)extracted.getHead());
				return env.setVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply(env.lookupVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol).crossAppend(env.lookupVariable(UpgradeSymbols.ElementSymbol).crossCons((Flowable)Compound.nil)), null, globals));
			}
			if (!((extracted = TryThirteenthAlternative(exp1, extracted1, env, globals)) == KStream.theEmptyStream))
			{
				env = env.adjoin((Frame)(object)extracted.getHead());
				return env.setVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply(env.lookupVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol).crossAppend(env.lookupVariable(UpgradeSymbols.ElementSymbol).crossCons((Flowable)Compound.nil)), null, globals));
			}
			if (!((extracted = TryTwelfthAlternative(exp1, extracted1, env, globals)) == KStream.theEmptyStream))
			{
				env = env.adjoin((Frame)(object)extracted.getHead());
				return env.setVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply(env.lookupVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol).crossAppend(env.lookupVariable(UpgradeSymbols.ElementSymbol).crossCons((Flowable)Compound.nil)), null, globals));
			}
			if (!((extracted = TryEleventhAlternative(exp1, extracted1, env, globals)) == KStream.theEmptyStream))
			{
				env = env.adjoin((Frame)(object)extracted.getHead());
				return env.setVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply(env.lookupVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol).crossAppend(env.lookupVariable(UpgradeSymbols.ElementSymbol).crossCons((Flowable)Compound.nil)), null, globals));
			}
			else
			{
				// No alternative matched: an empty frame is adjoined and the running value is
				// reset.
				extracted = PairFrame.nil;
				env = env.adjoin((Frame)(object)extracted.getHead());
				return FinishQueryAlternatives(env, globals);
			}
		}
		/// <summary>
		/// Sets PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol to SegmentSymbol applied to
		/// no arguments, forces it, and returns Compound.nil.
		/// </summary>
		public Flowable FinishQueryAlternatives(Environment env, Globals globals)
		{
			env.setVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply((Compound)Compound.nil, null, globals)).forceAllSolutions();
			return Compound.nil;
		}
		/// <summary>
		/// LineCommentSymbol alternative for id 3, with any arguments bound to RestSymbol.
		/// </summary>
		public Flowable TryEleventhAlternative(Sexp exp, Frame cenv1, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.LineCommentSymbol)) != null)
			{
				return MatchEleventhTail(((Compound)(exp)).cdr, cenv1, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchEleventhTail(Compound exp, Frame cenv1, Environment env, Globals globals)
		{
			return AddEleventhSegment(exp, exp, cenv1, env, globals);
		}
		public Flowable AddEleventhSegment(Compound exp, Compound iseg, Frame cenv1, Environment env, Globals globals)
		{
			return cenv1.addBinding(new Binding(UpgradeSymbols.RestSymbol, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}
		/// <summary>
		/// BlockCommentSymbol alternative for id 3, with any arguments bound to RestSymbol.
		/// </summary>
		public Flowable TryTwelfthAlternative(Sexp exp, Frame cenv1, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.BlockCommentSymbol)) != null)
			{
				return MatchTwelfthTail(((Compound)(exp)).cdr, cenv1, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchTwelfthTail(Compound exp, Frame cenv1, Environment env, Globals globals)
		{
			return AddTwelfthSegment(exp, exp, cenv1, env, globals);
		}
		public Flowable AddTwelfthSegment(Compound exp, Compound iseg, Frame cenv1, Environment env, Globals globals)
		{
			return cenv1.addBinding(new Binding(UpgradeSymbols.RestSymbol, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}
		/// <summary>
		/// BlankLineSymbol alternative for id 3, with any arguments bound to RestSymbol.
		/// </summary>
		public Flowable TryThirteenthAlternative(Sexp exp, Frame cenv1, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.BlankLineSymbol)) != null)
			{
				return MatchThirteenthTail(((Compound)(exp)).cdr, cenv1, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchThirteenthTail(Compound exp, Frame cenv1, Environment env, Globals globals)
		{
			return AddThirteenthSegment(exp, exp, cenv1, env, globals);
		}
		public Flowable AddThirteenthSegment(Compound exp, Compound iseg, Frame cenv1, Environment env, Globals globals)
		{
			return cenv1.addBinding(new Binding(UpgradeSymbols.RestSymbol, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}
		/// <summary>
		/// UpgradeTodoSymbol alternative for id 3, with any arguments bound to RestSymbol.
		/// </summary>
		public Flowable TryFourteenthAlternative(Sexp exp, Frame cenv1, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.UpgradeTodoSymbol)) != null)
			{
				return MatchFourteenthTail(((Compound)(exp)).cdr, cenv1, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchFourteenthTail(Compound exp, Frame cenv1, Environment env, Globals globals)
		{
			return AddFourteenthSegment(exp, exp, cenv1, env, globals);
		}
		public Flowable AddFourteenthSegment(Compound exp, Compound iseg, Frame cenv1, Environment env, Globals globals)
		{
			return cenv1.addBinding(new Binding(UpgradeSymbols.RestSymbol, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}
		/// <summary>
		/// Second VariableList alternative. SolveSecondConjunction matches an optional
		/// attribute-list marker followed by a required VariableSymbol item.
		/// </summary>
		public Flowable TryFifteenthAlternative(Sexp exp, Frame cenv1, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.VariableListSymbol)) != null)
			{
				return MatchFifteenthTail(((Compound)(exp)).cdr, cenv1, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchFifteenthTail(Compound exp, Frame cenv1, Environment env, Globals globals)
		{
			return SolveSecondConjunction(exp, cenv1, env, globals);
		}
		/// <summary>
		/// Optional-marker step resumed through label 15. Both branches continue in
		/// SolveConjunctionRest, which then demands a Variable item.
		/// </summary>
		public Flowable SolveSecondConjunction(Compound exp, Frame cenv1, Environment env, Globals globals)
		{
			Flowable extracted;
			if (Compound.nil == exp)
			{
				return SolveConjunctionRest(new Compound((Sexp)Globals.FALSE, exp), cenv1, env, globals);
			}
			extracted = SolveConjunctionHead(exp.car, cenv1, env, globals);
			if (!(extracted == KStream.theEmptyStream))
			{
				return extracted.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 15, new object[] { exp, env, globals })).interleave((Forzable)SolveConjunctionRest(new Compound((Sexp)Globals.FALSE, exp), cenv1, env, globals));
			}
			else
			{
				return SolveConjunctionRest(new Compound((Sexp)Globals.FALSE, exp), cenv1, env, globals);
			}
		}
		/// <summary>
		/// Head test is the marker check in TrySeventeenthAlternative.
		/// </summary>
		public Flowable SolveConjunctionHead(Sexp exp, Frame cenv1, Environment env, Globals globals)
		{
			return TrySeventeenthAlternative(exp, cenv1, env, globals);
		}
		/// <summary>
		/// Binds the AttributeListSymbol flag, then needs at least one more item for
		/// TrySixteenthAlternative; label 14 binds what follows it to RestSymbol. Example: (TRUE
		/// Variable(v, t) z) gives AttributeList=TRUE, VariableRest=segment (v t), Rest=(z). A list
		/// holding only the flag gives the empty stream.
		/// </summary>
		public Flowable SolveConjunctionRest(Compound exp, Frame cenv1, Environment env, Globals globals)
		{
			if (Compound.nil != exp)
			{
				cenv1 = cenv1.addBinding(new Binding(UpgradeSymbols.AttributeListSymbol, (Flowable)(exp.car)));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (Compound.nil != exp)
			{
				// exp.cdr is captured here, so label 14 binds Rest to the items after the Variable
				// item rather than including it.
				return TrySixteenthAlternative(exp.car, cenv1, env, globals).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 14, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Label 14 continuation. It binds RestSymbol on the frame produced by the Variable match.
		/// </summary>
		public Flowable BindConjunctionTail(Compound exp, Frame cenv1, Environment env, Globals globals)
		{
			return AddConjunctionSegment(exp, exp, cenv1, env, globals);
		}
		public Flowable AddConjunctionSegment(Compound exp, Compound iseg, Frame cenv1, Environment env, Globals globals)
		{
			return cenv1.addBinding(new Binding(UpgradeSymbols.RestSymbol, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}
		/// <summary>
		/// Matches a VariableSymbol item and binds all its arguments to VariableRestSymbol.
		/// </summary>
		public Flowable TrySixteenthAlternative(Sexp exp, Frame cenv1, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.VariableSymbol)) != null)
			{
				return MatchSixteenthTail(((Compound)(exp)).cdr, cenv1, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchSixteenthTail(Compound exp, Frame cenv1, Environment env, Globals globals)
		{
			return AddSixteenthSegment(exp, exp, cenv1, env, globals);
		}
		public Flowable AddSixteenthSegment(Compound exp, Compound iseg, Frame cenv1, Environment env, Globals globals)
		{
			return cenv1.addBinding(new Binding(UpgradeSymbols.VariableRestSymbol, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}
		/// <summary>
		/// Marker test for the Variable form; it binds the marker's arguments to AttrListSymbol.
		/// </summary>
		public Flowable TrySeventeenthAlternative(Sexp exp, Frame cenv1, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.AttributeListMarkerSymbol)) != null)
			{
				return MatchSeventeenthTail(((Compound)(exp)).cdr, cenv1, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchSeventeenthTail(Compound exp, Frame cenv1, Environment env, Globals globals)
		{
			return AddSeventeenthSegment(exp, exp, cenv1, env, globals);
		}
		public Flowable AddSeventeenthSegment(Compound exp, Compound iseg, Frame cenv1, Environment env, Globals globals)
		{
			return cenv1.addBinding(new Binding(UpgradeSymbols.AttrListSymbol, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}
		/// <summary>
		/// First VariableList alternative. SolveChoiceSequence matches an optional marker followed
		/// by a required Public() or Friend() item.
		/// </summary>
		public Flowable TryEighteenthAlternative(Sexp exp, Frame cenv1, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.VariableListSymbol)) != null)
			{
				return MatchEighteenthTail(((Compound)(exp)).cdr, cenv1, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchEighteenthTail(Compound exp, Frame cenv1, Environment env, Globals globals)
		{
			return SolveChoiceSequence(exp, cenv1, env, globals);
		}
		/// <summary>
		/// Optional-marker step, whose consumed-marker branch resumes through label 13.
		/// </summary>
		public Flowable SolveChoiceSequence(Compound exp, Frame cenv1, Environment env, Globals globals)
		{
			Flowable extracted;
			if (Compound.nil == exp)
			{
				return SolveChoiceRest(new Compound((Sexp)Globals.FALSE, exp), cenv1, env, globals);
			}
			extracted = SolveChoiceHead(exp.car, cenv1, env, globals);
			if (!(extracted == KStream.theEmptyStream))
			{
				return extracted.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 13, new object[] { exp, env, globals })).interleave((Forzable)SolveChoiceRest(new Compound((Sexp)Globals.FALSE, exp), cenv1, env, globals));
			}
			else
			{
				return SolveChoiceRest(new Compound((Sexp)Globals.FALSE, exp), cenv1, env, globals);
			}
		}
		public Flowable SolveChoiceHead(Sexp exp, Frame cenv1, Environment env, Globals globals)
		{
			return TryTwentySecondAlternative(exp, cenv1, env, globals);
		}
		/// <summary>
		/// Binds the flag, then requires one more item that SolveInterleavedGroup accepts as
		/// Public() or Friend(). Label 12 binds the items after it to RestSymbol. With nothing
		/// after the flag, the result is the empty stream.
		/// </summary>
		public Flowable SolveChoiceRest(Compound exp, Frame cenv1, Environment env, Globals globals)
		{
			if (Compound.nil != exp)
			{
				cenv1 = cenv1.addBinding(new Binding(UpgradeSymbols.AttributeListSymbol, (Flowable)(exp.car)));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (Compound.nil != exp)
			{
				// Unlike the marker step, this result is flatmapped without a sentinel check, so a
				// failed group simply contributes no frames.
				return SolveInterleavedGroup(exp.car, cenv1, env, globals).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 12, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Label 12 continuation. It binds RestSymbol to the items after the Public or Friend item.
		/// </summary>
		public Flowable MatchChoiceTail(Compound exp, Frame cenv1, Environment env, Globals globals)
		{
			return AddChoiceSegment(exp, exp, cenv1, env, globals);
		}
		public Flowable AddChoiceSegment(Compound exp, Compound iseg, Frame cenv1, Environment env, Globals globals)
		{
			return cenv1.addBinding(new Binding(UpgradeSymbols.RestSymbol, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}
		/// <summary>
		/// Tests PublicSymbol now and defers the Friend test to a GenericPromise with label 11,
		/// interleaving the two. The promise captures the item and the current frame so that call
		/// can rerun the test on the same item later.
		/// </summary>
		public Flowable SolveInterleavedGroup(Sexp exp, Frame cenv1, Environment env, Globals globals)
		{
			Flowable extracted = TryTwentyFirstAlternative(exp, cenv1, env, globals);
			return extracted.interleave((Forzable)new GenericPromise((DelayedCallInterface)this, 11, new object[] { exp, cenv1, env, globals }));
		}
		/// <summary>
		/// Label 11 target; it runs the Friend test.
		/// </summary>
		public Flowable TryNineteenthAlternative(Sexp exp, Frame cenv1, Environment env, Globals globals)
		{
			return TryTwentiethAlternative(exp, cenv1, env, globals);
		}
		/// <summary>
		/// Matches FriendSymbol only with no arguments. Friend() passes, while Friend(x) reaches
		/// ReturnFrameIfNil with a non-empty tail and gives the empty stream.
		/// </summary>
		public Flowable TryTwentiethAlternative(Sexp exp, Frame cenv1, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.FriendSymbol)) != null)
			{
				return ReturnFrameIfNil(((Compound)(exp)).cdr, cenv1, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// On success it returns the incoming frame unchanged and adds no bindings.
		/// </summary>
		public Flowable ReturnFrameIfNil(Compound exp, Frame cenv1, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cenv1;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches PublicSymbol only with no arguments, by the same rule as the Friend test.
		/// </summary>
		public Flowable TryTwentyFirstAlternative(Sexp exp, Frame cenv1, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.PublicSymbol)) != null)
			{
				return ReturnFrameIfNilGoal(((Compound)(exp)).cdr, cenv1, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ReturnFrameIfNilGoal(Compound exp, Frame cenv1, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cenv1;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Marker test for the VariableList Public/Friend form; it binds its arguments to
		/// AttrListSymbol.
		/// </summary>
		public Flowable TryTwentySecondAlternative(Sexp exp, Frame cenv1, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.AttributeListMarkerSymbol)) != null)
			{
				return MatchTwentySecondTail(((Compound)(exp)).cdr, cenv1, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchTwentySecondTail(Compound exp, Frame cenv1, Environment env, Globals globals)
		{
			return AddTwentySecondSegment(exp, exp, cenv1, env, globals);
		}
		public Flowable AddTwentySecondSegment(Compound exp, Compound iseg, Frame cenv1, Environment env, Globals globals)
		{
			return cenv1.addBinding(new Binding(UpgradeSymbols.AttrListSymbol, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}
		/// <summary>
		/// Property alternative for id 3. SolveTwentyFourthGoals matches an optional marker, then a
		/// required Public or Friend item, then any remaining items.
		/// </summary>
		public Flowable TryTwentyThirdAlternative(Sexp exp, Frame cenv1, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.PropertySymbol)) != null)
			{
				return SolveTwentyThirdGoal(((Compound)(exp)).cdr, cenv1, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable SolveTwentyThirdGoal(Compound exp, Frame cenv1, Environment env, Globals globals)
		{
			return SolveTwentyFourthGoals(exp, cenv1, env, globals);
		}
		/// <summary>
		/// Optional-marker step whose consumed branch resumes through label 10.
		/// </summary>
		public Flowable SolveTwentyFourthGoals(Compound exp, Frame cenv1, Environment env, Globals globals)
		{
			Flowable extracted;
			if (Compound.nil == exp)
			{
				return SolveTwentyFourthRest(new Compound((Sexp)Globals.FALSE, exp), cenv1, env, globals);
			}
			extracted = SolveTwentyFourthHead(exp.car, cenv1, env, globals);
			if (!(extracted == KStream.theEmptyStream))
			{
				return extracted.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 10, new object[] { exp, env, globals })).interleave((Forzable)SolveTwentyFourthRest(new Compound((Sexp)Globals.FALSE, exp), cenv1, env, globals));
			}
			else
			{
				return SolveTwentyFourthRest(new Compound((Sexp)Globals.FALSE, exp), cenv1, env, globals);
			}
		}
		public Flowable SolveTwentyFourthHead(Sexp exp, Frame cenv1, Environment env, Globals globals)
		{
			return TryTwentyNinthAlternative(exp, cenv1, env, globals);
		}
		/// <summary>
		/// Binds the flag, then matches the next item with SolveTwentyFifthGroup; label 9 binds
		/// what follows to RestSymbol. Example: (FALSE Public() a) gives AttributeList=FALSE and
		/// Rest=(a).
		/// </summary>
		public Flowable SolveTwentyFourthRest(Compound exp, Frame cenv1, Environment env, Globals globals)
		{
			if (Compound.nil != exp)
			{
				cenv1 = cenv1.addBinding(new Binding(UpgradeSymbols.AttributeListSymbol, (Flowable)(exp.car)));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (Compound.nil != exp)
			{
				return SolveTwentyFifthGroup(exp.car, cenv1, env, globals).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 9, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Label 9 continuation: it binds RestSymbol on the Public/Friend frame.
		/// </summary>
		public Flowable BindTwentyFourthTail(Compound exp, Frame cenv1, Environment env, Globals globals)
		{
			return AddTwentyFourthSegment(exp, exp, cenv1, env, globals);
		}
		public Flowable AddTwentyFourthSegment(Compound exp, Compound iseg, Frame cenv1, Environment env, Globals globals)
		{
			return cenv1.addBinding(new Binding(UpgradeSymbols.RestSymbol, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}
		/// <summary>
		/// Tests Public() now and defers Friend() under label 8 with the item and frame captured,
		/// interleaving the two streams.
		/// </summary>
		public Flowable SolveTwentyFifthGroup(Sexp exp, Frame cenv1, Environment env, Globals globals)
		{
			Flowable extracted = TryTwentyEighthAlternative(exp, cenv1, env, globals);
			return extracted.interleave((Forzable)new GenericPromise((DelayedCallInterface)this, 8, new object[] { exp, cenv1, env, globals }));
		}
		/// <summary>
		/// Label 8 target; it runs the deferred Friend test.
		/// </summary>
		public Flowable TryTwentySixthAlternative(Sexp exp, Frame cenv1, Environment env, Globals globals)
		{
			return MatchTwentySixthTail(exp, cenv1, env, globals);
		}
		/// <summary>
		/// Friend() with no arguments passes the frame through; any arguments or another head gives
		/// the empty stream.
		/// </summary>
		public Flowable MatchTwentySixthTail(Sexp exp, Frame cenv1, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.FriendSymbol)) != null)
			{
				return ReturnFrameIfNilTwentySeventh(((Compound)(exp)).cdr, cenv1, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ReturnFrameIfNilTwentySeventh(Compound exp, Frame cenv1, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cenv1;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Public() with no arguments passes the frame through unchanged.
		/// </summary>
		public Flowable TryTwentyEighthAlternative(Sexp exp, Frame cenv1, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.PublicSymbol)) != null)
			{
				return ReturnFrameIfNilTwentyEighth(((Compound)(exp)).cdr, cenv1, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ReturnFrameIfNilTwentyEighth(Compound exp, Frame cenv1, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cenv1;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Marker test for the Property form; it binds its arguments to AttrListSymbol.
		/// </summary>
		public Flowable TryTwentyNinthAlternative(Sexp exp, Frame cenv1, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.AttributeListMarkerSymbol)) != null)
			{
				return MatchTwentyNinthTail(((Compound)(exp)).cdr, cenv1, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchTwentyNinthTail(Compound exp, Frame cenv1, Environment env, Globals globals)
		{
			return AddTwentyNinthSegment(exp, exp, cenv1, env, globals);
		}
		public Flowable AddTwentyNinthSegment(Compound exp, Compound iseg, Frame cenv1, Environment env, Globals globals)
		{
			return cenv1.addBinding(new Binding(UpgradeSymbols.AttrListSymbol, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}
		/// <summary>
		/// Binder for id 0. It binds the single argument to ClassElementsResultsSymbol, or returns
		/// the empty stream for any other count.
		/// </summary>
		public Flowable BindThirtiethArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cenv1 = PairFrame.nil;
			if ((exp == Compound.nil) || (exp.cdr != Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				cenv1 = cenv1.addBinding(new Binding(UpgradeSymbols.ClassElementsResultsSymbol, (Flowable)(exp.car)));
				return cenv1;
			}
		}
		/// <summary>
		/// Same fold as RunDefinedRule, mapping a closure with id 1, so each element goes through
		/// EvaluateThirtySecondRule.
		/// </summary>
		public Flowable RunThirtiethRule(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(UpgradeSymbols.ResultSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply((Compound)Compound.nil, null, globals))).forceAllSolutions();
			// The element closure is created over this env so its ResultSymbol updates see the
			// definition made just above.
			env.lookupVariable(UpgradeSymbols.MapSegmentSymbol).apply(new QueryClosure(1, env, globals).crossCons(env.lookupVariable(UpgradeSymbols.ClassElementsResultsSymbol).crossCons((Flowable)Compound.nil)), null, globals).forceAllSolutions();
			return env.lookupVariable(UpgradeSymbols.ResultSymbol);
		}
		/// <summary>
		/// Binder for id 1. It binds the single argument to ElementSymbol.
		/// </summary>
		public Flowable BindThirtyFirstTerm(Compound exp, Environment env, Globals globals)
		{
			Frame cenv1 = PairFrame.nil;
			if ((exp == Compound.nil) || (exp.cdr != Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				cenv1 = cenv1.addBinding(new Binding(UpgradeSymbols.ElementSymbol, (Flowable)(exp.car)));
				return cenv1;
			}
		}
		public Flowable EvaluateThirtyFirstRule(Environment env, Globals globals)
		{
			return EvaluateThirtySecondRule(env, globals);
		}
		/// <summary>
		/// Tests six alternatives in order: Property, VariableList, UpgradeTodo, BlankLine,
		/// BlockComment, LineComment. Unlike EvaluateQueryBody, the Property and VariableList forms
		/// here make the Public/Friend item optional and require a Shared() item after it. The
		/// first two rebuild ResultSymbol; the rest append.
		/// </summary>
		public Flowable EvaluateThirtySecondRule(Environment env, Globals globals)
		{
			Sexp exp1 = (env.lookupVariable(UpgradeSymbols.ElementSymbol)).getHead();
			Flowable extracted = null;
			Frame extracted1 = PairFrame.nil;
			// Property branch, matched by SolveFortyFourthGoals. Only its first frame is used.
			if (!((extracted = TryFortyFourthAlternative(exp1, extracted1, env, globals)) == KStream.theEmptyStream))
			{
				env = env.adjoin((Frame)(object)extracted.getHead());
				return env.setVariable(UpgradeSymbols.ResultSymbol, env.lookupVariable(UpgradeSymbols.CreateNewResultStructureSymbol).apply(env.lookupVariable(UpgradeSymbols.ResultSymbol).crossCons(env.lookupVariable(UpgradeSymbols.ElementSymbol).crossCons((Flowable)Compound.nil)), null, globals));
			}
			// VariableList branch, matched by SolveThirtySeventhGoals with the same shape as the
			// Property form.
			if (!((extracted = TryThirtySeventhAlternative(exp1, extracted1, env, globals)) == KStream.theEmptyStream))
			{
				env = env.adjoin((Frame)(object)extracted.getHead());
				return env.setVariable(UpgradeSymbols.ResultSymbol, env.lookupVariable(UpgradeSymbols.CreateNewResultStructureSymbol).apply(env.lookupVariable(UpgradeSymbols.ResultSymbol).crossCons(env.lookupVariable(UpgradeSymbols.ElementSymbol).crossCons((Flowable)Compound.nil)), null, globals));
			}
			if (!((extracted = TryThirtySixthAlternative(exp1, extracted1, env, globals)) == KStream.theEmptyStream))
			{
				env = env.adjoin((Frame)(object)extracted.getHead());
				return env.setVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply(env.lookupVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol).crossAppend(env.lookupVariable(UpgradeSymbols.ElementSymbol).crossCons((Flowable)Compound.nil)), null, globals));
			}
			if (!((extracted = TryThirtyFifthAlternative(exp1, extracted1, env, globals)) == KStream.theEmptyStream))
			{
				env = env.adjoin((Frame)(object)extracted.getHead());
				return env.setVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply(env.lookupVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol).crossAppend(env.lookupVariable(UpgradeSymbols.ElementSymbol).crossCons((Flowable)Compound.nil)), null, globals));
			}
			if (!((extracted = TryThirtyFourthAlternative(exp1, extracted1, env, globals)) == KStream.theEmptyStream))
			{
				env = env.adjoin((Frame)(object)extracted.getHead());
				return env.setVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply(env.lookupVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol).crossAppend(env.lookupVariable(UpgradeSymbols.ElementSymbol).crossCons((Flowable)Compound.nil)), null, globals));
			}
			if (!((extracted = TryThirtyThirdAlternative(exp1, extracted1, env, globals)) == KStream.theEmptyStream))
			{
				env = env.adjoin((Frame)(object)extracted.getHead());
				return env.setVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply(env.lookupVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol).crossAppend(env.lookupVariable(UpgradeSymbols.ElementSymbol).crossCons((Flowable)Compound.nil)), null, globals));
			}
			else
			{
				// No alternative matched; FinishThirtySecondRule resets the running value in a new
				// scope.
				extracted = PairFrame.nil;
				env = env.adjoin((Frame)(object)extracted.getHead());
				return FinishThirtySecondRule(env, globals);
			}
		}
		/// <summary>
		/// Resets PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol to SegmentSymbol applied
		/// to no arguments and returns Compound.nil.
		/// </summary>
		public Flowable FinishThirtySecondRule(Environment env, Globals globals)
		{
			env.setVariable(UpgradeSymbols.PerformPostColonUpgradeAnalysisCurrentObjectCodeSymbol, env.lookupVariable(UpgradeSymbols.SegmentSymbol).apply((Compound)Compound.nil, null, globals)).forceAllSolutions();
			return Compound.nil;
		}
		/// <summary>
		/// LineCommentSymbol alternative for id 1, with any arguments bound to RestSymbol.
		/// </summary>
		public Flowable TryThirtyThirdAlternative(Sexp exp, Frame cenv1, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.LineCommentSymbol)) != null)
			{
				return MatchThirtyThirdTail(((Compound)(exp)).cdr, cenv1, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchThirtyThirdTail(Compound exp, Frame cenv1, Environment env, Globals globals)
		{
			return AddThirtyThirdSegment(exp, exp, cenv1, env, globals);
		}
		public Flowable AddThirtyThirdSegment(Compound exp, Compound iseg, Frame cenv1, Environment env, Globals globals)
		{
			return cenv1.addBinding(new Binding(UpgradeSymbols.RestSymbol, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}
		/// <summary>
		/// BlockCommentSymbol alternative for id 1, with any arguments bound to RestSymbol.
		/// </summary>
		public Flowable TryThirtyFourthAlternative(Sexp exp, Frame cenv1, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.BlockCommentSymbol)) != null)
			{
				return MatchThirtyFourthTail(((Compound)(exp)).cdr, cenv1, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchThirtyFourthTail(Compound exp, Frame cenv1, Environment env, Globals globals)
		{
			return AddThirtyFourthSegment(exp, exp, cenv1, env, globals);
		}
		public Flowable AddThirtyFourthSegment(Compound exp, Compound iseg, Frame cenv1, Environment env, Globals globals)
		{
			return cenv1.addBinding(new Binding(UpgradeSymbols.RestSymbol, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}
		/// <summary>
		/// BlankLineSymbol alternative for id 1, with any arguments bound to RestSymbol.
		/// </summary>
		public Flowable TryThirtyFifthAlternative(Sexp exp, Frame cenv1, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.BlankLineSymbol)) != null)
			{
				return MatchThirtyFifthTail(((Compound)(exp)).cdr, cenv1, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchThirtyFifthTail(Compound exp, Frame cenv1, Environment env, Globals globals)
		{
			return AddThirtyFifthSegment(exp, exp, cenv1, env, globals);
		}
		public Flowable AddThirtyFifthSegment(Compound exp, Compound iseg, Frame cenv1, Environment env, Globals globals)
		{
			return cenv1.addBinding(new Binding(UpgradeSymbols.RestSymbol, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}
		/// <summary>
		/// UpgradeTodoSymbol alternative for id 1, with any arguments bound to RestSymbol.
		/// </summary>
		public Flowable TryThirtySixthAlternative(Sexp exp, Frame cenv1, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.UpgradeTodoSymbol)) != null)
			{
				return MatchThirtySixthTail(((Compound)(exp)).cdr, cenv1, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchThirtySixthTail(Compound exp, Frame cenv1, Environment env, Globals globals)
		{
			return AddThirtySixthSegment(exp, exp, cenv1, env, globals);
		}
		public Flowable AddThirtySixthSegment(Compound exp, Compound iseg, Frame cenv1, Environment env, Globals globals)
		{
			return cenv1.addBinding(new Binding(UpgradeSymbols.RestSymbol, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}
		/// <summary>
		/// VariableList form for id 1. It matches an optional marker, an optional Public/Friend
		/// item, then a required Shared() item, using two nested optional steps.
		/// </summary>
		public Flowable TryThirtySeventhAlternative(Sexp exp, Frame cenv1, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.VariableListSymbol)) != null)
			{
				return SolveThirtySeventhGoal(((Compound)(exp)).cdr, cenv1, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable SolveThirtySeventhGoal(Compound exp, Frame cenv1, Environment env, Globals globals)
		{
			return SolveThirtySeventhGoals(exp, cenv1, env, globals);
		}
		/// <summary>
		/// Outer optional step for the marker; its consumed branch resumes through label 7.
		/// </summary>
		public Flowable SolveThirtySeventhGoals(Compound exp, Frame cenv1, Environment env, Globals globals)
		{
			Flowable extracted;
			if (Compound.nil == exp)
			{
				return SolveThirtySeventhRest(new Compound((Sexp)Globals.FALSE, exp), cenv1, env, globals);
			}
			extracted = SolveThirtySeventhHead(exp.car, cenv1, env, globals);
			if (!(extracted == KStream.theEmptyStream))
			{
				return extracted.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 7, new object[] { exp, env, globals })).interleave((Forzable)SolveThirtySeventhRest(new Compound((Sexp)Globals.FALSE, exp), cenv1, env, globals));
			}
			else
			{
				return SolveThirtySeventhRest(new Compound((Sexp)Globals.FALSE, exp), cenv1, env, globals);
			}
		}
		public Flowable SolveThirtySeventhHead(Sexp exp, Frame cenv1, Environment env, Globals globals)
		{
			return TryFortyThirdAlternative(exp, cenv1, env, globals);
		}
		/// <summary>
		/// Sets the AttributeListSymbol flag. Instead of binding Rest, it hands the remaining items
		/// to the inner optional step for modifiers.
		/// </summary>
		public Flowable SolveThirtySeventhRest(Compound exp, Frame cenv1, Environment env, Globals globals)
		{
			if (Compound.nil != exp)
			{
				cenv1 = cenv1.addBinding(new Binding(UpgradeSymbols.AttributeListSymbol, (Flowable)(exp.car)));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return SolveThirtyEighthRest(exp, cenv1, env, globals);
		}
		/// <summary>
		/// Inner optional step. A leading Public() or Friend() item is either consumed (label 6,
		/// flag TRUE) or skipped (flag FALSE), and the flag goes into ModifiersListSymbol. Example:
		/// (Public() Shared() x) can give ModifiersList=TRUE with Rest=(x). (Shared() x) can
		/// succeed only through the FALSE branch, giving Rest=(x).
		/// </summary>
		public Flowable SolveThirtyEighthRest(Compound exp, Frame cenv1, Environment env, Globals globals)
		{
			Flowable extracted;
			if (Compound.nil == exp)
			{
				return SolveThirtyEighthTail(new Compound((Sexp)Globals.FALSE, exp), cenv1, env, globals);
			}
			extracted = SolveThirtyEighthHead(exp.car, cenv1, env, globals);
			if (!(extracted == KStream.theEmptyStream))
			{
				return extracted.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 6, new object[] { exp, env, globals })).interleave((Forzable)SolveThirtyEighthTail(new Compound((Sexp)Globals.FALSE, exp), cenv1, env, globals));
			}
			else
			{
				return SolveThirtyEighthTail(new Compound((Sexp)Globals.FALSE, exp), cenv1, env, globals);
			}
		}
		public Flowable SolveThirtyEighthHead(Sexp exp, Frame cenv1, Environment env, Globals globals)
		{
			return SolveFortiethGroup(exp, cenv1, env, globals);
		}
		/// <summary>
		/// Binds ModifiersListSymbol to the flag, then requires the next item to be Shared() with
		/// no arguments. Label 5 binds whatever follows it to RestSymbol.
		/// </summary>
		public Flowable SolveThirtyEighthTail(Compound exp, Frame cenv1, Environment env, Globals globals)
		{
			if (Compound.nil != exp)
			{
				cenv1 = cenv1.addBinding(new Binding(UpgradeSymbols.ModifiersListSymbol, (Flowable)(exp.car)));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (Compound.nil != exp)
			{
				return TryThirtyNinthAlternative(exp.car, cenv1, env, globals).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 5, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Label 5 continuation. It binds RestSymbol to the items after Shared() on the frame from
		/// that match.
		/// </summary>
		public Flowable AddThirtyEighthSegment(Compound exp, Frame cenv1, Environment env, Globals globals)
		{
			return BindThirtyEighthSegment(exp, exp, cenv1, env, globals);
		}
		public Flowable BindThirtyEighthSegment(Compound exp, Compound iseg, Frame cenv1, Environment env, Globals globals)
		{
			return cenv1.addBinding(new Binding(UpgradeSymbols.RestSymbol, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}
		/// <summary>
		/// Matches SharedSymbol only with no arguments; Shared(x) gives the empty stream.
		/// </summary>
		public Flowable TryThirtyNinthAlternative(Sexp exp, Frame cenv1, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.SharedSymbol)) != null)
			{
				return ReturnFrameIfNilThirtyNinth(((Compound)(exp)).cdr, cenv1, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ReturnFrameIfNilThirtyNinth(Compound exp, Frame cenv1, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cenv1;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Tests Public() now and defers Friend() under label 4. The item and frame are captured
		/// for the later retry.
		/// </summary>
		public Flowable SolveFortiethGroup(Sexp exp, Frame cenv1, Environment env, Globals globals)
		{
			Flowable extracted = TryFortySecondAlternative(exp, cenv1, env, globals);
			return extracted.interleave((Forzable)new GenericPromise((DelayedCallInterface)this, 4, new object[] { exp, cenv1, env, globals }));
		}
		/// <summary>
		/// Label 4 target; it runs the deferred Friend test.
		/// </summary>
		public Flowable TryFortiethAlternative(Sexp exp, Frame cenv1, Environment env, Globals globals)
		{
			return TryFortiethFirstAlternative(exp, cenv1, env, globals);
		}
		/// <summary>
		/// Friend() with no arguments returns the frame unchanged.
		/// </summary>
		public Flowable TryFortiethFirstAlternative(Sexp exp, Frame cenv1, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.FriendSymbol)) != null)
			{
				return ReturnFrameIfNilFortyFirst(((Compound)(exp)).cdr, cenv1, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ReturnFrameIfNilFortyFirst(Compound exp, Frame cenv1, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cenv1;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Public() with no arguments returns the frame unchanged.
		/// </summary>
		public Flowable TryFortySecondAlternative(Sexp exp, Frame cenv1, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.PublicSymbol)) != null)
			{
				return ReturnFrameIfNilFortySecond(((Compound)(exp)).cdr, cenv1, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ReturnFrameIfNilFortySecond(Compound exp, Frame cenv1, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cenv1;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Marker test for the VariableList form; it binds its arguments to AttrListSymbol.
		/// </summary>
		public Flowable TryFortyThirdAlternative(Sexp exp, Frame cenv1, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.AttributeListMarkerSymbol)) != null)
			{
				return MatchFortyThirdTail(((Compound)(exp)).cdr, cenv1, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchFortyThirdTail(Compound exp, Frame cenv1, Environment env, Globals globals)
		{
			return AddFortyThirdSegment(exp, exp, cenv1, env, globals);
		}
		public Flowable AddFortyThirdSegment(Compound exp, Compound iseg, Frame cenv1, Environment env, Globals globals)
		{
			return cenv1.addBinding(new Binding(UpgradeSymbols.AttrListSymbol, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}
		/// <summary>
		/// Property form for id 1. It has the same shape as the VariableList form but uses labels
		/// 3, 2, 1 and 0 in place of 7, 6, 5 and 4.
		/// </summary>
		public Flowable TryFortyFourthAlternative(Sexp exp, Frame cenv1, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.PropertySymbol)) != null)
			{
				return MatchFortyFourthTail(((Compound)(exp)).cdr, cenv1, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchFortyFourthTail(Compound exp, Frame cenv1, Environment env, Globals globals)
		{
			return SolveFortyFourthGoals(exp, cenv1, env, globals);
		}
		/// <summary>
		/// Outer optional marker step, whose consumed branch resumes through label 3.
		/// </summary>
		public Flowable SolveFortyFourthGoals(Compound exp, Frame cenv1, Environment env, Globals globals)
		{
			Flowable extracted;
			if (Compound.nil == exp)
			{
				return SolveFortyFifthRest(new Compound((Sexp)Globals.FALSE, exp), cenv1, env, globals);
			}
			extracted = SolveFortyFifthHead(exp.car, cenv1, env, globals);
			if (!(extracted == KStream.theEmptyStream))
			{
				return extracted.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 3, new object[] { exp, env, globals })).interleave((Forzable)SolveFortyFifthRest(new Compound((Sexp)Globals.FALSE, exp), cenv1, env, globals));
			}
			else
			{
				return SolveFortyFifthRest(new Compound((Sexp)Globals.FALSE, exp), cenv1, env, globals);
			}
		}
		public Flowable SolveFortyFifthHead(Sexp exp, Frame cenv1, Environment env, Globals globals)
		{
			return TryFiftyThirdAlternative(exp, cenv1, env, globals);
		}
		/// <summary>
		/// Sets the AttributeListSymbol flag and continues with the optional Public/Friend step.
		/// </summary>
		public Flowable SolveFortyFifthRest(Compound exp, Frame cenv1, Environment env, Globals globals)
		{
			if (Compound.nil != exp)
			{
				cenv1 = cenv1.addBinding(new Binding(UpgradeSymbols.AttributeListSymbol, (Flowable)(exp.car)));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return SolveFortySixthGoals(exp, cenv1, env, globals);
		}
		/// <summary>
		/// Optional Public/Friend step. It consumes the item via label 2 or skips it, and records
		/// the choice in ModifiersListSymbol.
		/// </summary>
		public Flowable SolveFortySixthGoals(Compound exp, Frame cenv1, Environment env, Globals globals)
		{
			Flowable extracted;
			if (Compound.nil == exp)
			{
				return SolveFortySixthRest(new Compound((Sexp)Globals.FALSE, exp), cenv1, env, globals);
			}
			extracted = SolveFortySixthHead(exp.car, cenv1, env, globals);
			if (!(extracted == KStream.theEmptyStream))
			{
				return extracted.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 2, new object[] { exp, env, globals })).interleave((Forzable)SolveFortySixthRest(new Compound((Sexp)Globals.FALSE, exp), cenv1, env, globals));
			}
			else
			{
				return SolveFortySixthRest(new Compound((Sexp)Globals.FALSE, exp), cenv1, env, globals);
			}
		}
		public Flowable SolveFortySixthHead(Sexp exp, Frame cenv1, Environment env, Globals globals)
		{
			return SolveFortyNinthGroup(exp, cenv1, env, globals);
		}
		/// <summary>
		/// Binds ModifiersListSymbol, then requires a following Shared() item; label 1 binds the
		/// rest to RestSymbol.
		/// </summary>
		public Flowable SolveFortySixthRest(Compound exp, Frame cenv1, Environment env, Globals globals)
		{
			if (Compound.nil != exp)
			{
				cenv1 = cenv1.addBinding(new Binding(UpgradeSymbols.ModifiersListSymbol, (Flowable)(exp.car)));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (Compound.nil != exp)
			{
				return TryFortyEighthAlternative(exp.car, cenv1, env, globals).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 1, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Label 1 continuation. It binds RestSymbol to the items after Shared().
		/// </summary>
		public Flowable BindFortySeventhTail(Compound exp, Frame cenv1, Environment env, Globals globals)
		{
			return AddFortySeventhSegment(exp, exp, cenv1, env, globals);
		}
		public Flowable AddFortySeventhSegment(Compound exp, Compound iseg, Frame cenv1, Environment env, Globals globals)
		{
			return cenv1.addBinding(new Binding(UpgradeSymbols.RestSymbol, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}
		/// <summary>
		/// Shared() with no arguments passes the frame through unchanged.
		/// </summary>
		public Flowable TryFortyEighthAlternative(Sexp exp, Frame cenv1, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.SharedSymbol)) != null)
			{
				return ReturnFrameIfNilFortyEighth(((Compound)(exp)).cdr, cenv1, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ReturnFrameIfNilFortyEighth(Compound exp, Frame cenv1, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cenv1;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Tests Public() now and defers Friend() under label 0, interleaving the results.
		/// </summary>
		public Flowable SolveFortyNinthGroup(Sexp exp, Frame cenv1, Environment env, Globals globals)
		{
			Flowable extracted = TryFiftySecondAlternative(exp, cenv1, env, globals);
			return extracted.interleave((Forzable)new GenericPromise((DelayedCallInterface)this, 0, new object[] { exp, cenv1, env, globals }));
		}
		/// <summary>
		/// Label 0 target; it runs the deferred Friend test.
		/// </summary>
		public Flowable TryFiftiethAlternative(Sexp exp, Frame cenv1, Environment env, Globals globals)
		{
			return TryFiftyFirstAlternative(exp, cenv1, env, globals);
		}
		public Flowable TryFiftyFirstAlternative(Sexp exp, Frame cenv1, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.FriendSymbol)) != null)
			{
				return ReturnFrameIfNilFiftyFirst(((Compound)(exp)).cdr, cenv1, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ReturnFrameIfNilFiftyFirst(Compound exp, Frame cenv1, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cenv1;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable TryFiftySecondAlternative(Sexp exp, Frame cenv1, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.PublicSymbol)) != null)
			{
				return ReturnFrameIfNilFiftySecond(((Compound)(exp)).cdr, cenv1, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ReturnFrameIfNilFiftySecond(Compound exp, Frame cenv1, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cenv1;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Marker test for the Property form; it binds its arguments to AttrListSymbol.
		/// </summary>
		public Flowable TryFiftyThirdAlternative(Sexp exp, Frame cenv1, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)UpgradeSymbols.AttributeListMarkerSymbol)) != null)
			{
				return MatchFiftyThirdTail(((Compound)(exp)).cdr, cenv1, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchFiftyThirdTail(Compound exp, Frame cenv1, Environment env, Globals globals)
		{
			return AddFiftyThirdSegment(exp, exp, cenv1, env, globals);
		}
		public Flowable AddFiftyThirdSegment(Compound exp, Compound iseg, Frame cenv1, Environment env, Globals globals)
		{
			return cenv1.addBinding(new Binding(UpgradeSymbols.AttrListSymbol, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}
		/// <summary>
		/// Resumes deferred work by label, and each label is created at exactly one site. Labels
		/// from GenericInternalFunction read state as {list, env, globals} and use arg as the frame
		/// from the previous step. Labels from GenericPromise (11, 8, 4, 0) read state as {item,
		/// frame, env, globals} and ignore arg. Renumbering a label means changing both the
		/// creation site and this switch.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				// Labels 17, 16, 15, 13, 10, 7, 6, 3 and 2 rebuild the list as (TRUE . rest of
				// state[0]), dropping the item just matched. Each continues in its chain's Rest
				// step with the frame from that match.
				case 17:
		result = SolveRemainingGoals(new Compound((Sexp)Globals.TRUE, ((Compound)state[0]).cdr), (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
		break;
				case 16:
		result = SolveDisjunctionRest(new Compound((Sexp)Globals.TRUE, ((Compound)state[0]).cdr), (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
		break;
				case 15:
		result = SolveConjunctionRest(new Compound((Sexp)Globals.TRUE, ((Compound)state[0]).cdr), (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
		break;
				case 14:
		// Labels 14, 12, 9, 5 and 1 receive the items after the required item and bind them to
		// RestSymbol.
		result = BindConjunctionTail((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
		break;
				case 13:
		result = SolveChoiceRest(new Compound((Sexp)Globals.TRUE, ((Compound)state[0]).cdr), (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
		break;
				case 12:
		result = MatchChoiceTail((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
		break;
				case 11:
		// Labels 11, 8, 4 and 0 rerun the Friend test on the saved item, starting from the frame
		// saved when the promise was made.
		result = TryNineteenthAlternative((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
		break;
				case 10:
		result = SolveTwentyFourthRest(new Compound((Sexp)Globals.TRUE, ((Compound)state[0]).cdr), (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
		break;
				case 9:
		result = BindTwentyFourthTail((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
		break;
				case 8:
		result = TryTwentySixthAlternative((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
		break;
				case 7:
		result = SolveThirtySeventhRest(new Compound((Sexp)Globals.TRUE, ((Compound)state[0]).cdr), (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
		break;
				case 6:
		result = SolveThirtyEighthTail(new Compound((Sexp)Globals.TRUE, ((Compound)state[0]).cdr), (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
		break;
				case 5:
		result = AddThirtyEighthSegment((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
		break;
				case 4:
		result = TryFortiethAlternative((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
		break;
				case 3:
		result = SolveFortyFifthRest(new Compound((Sexp)Globals.TRUE, ((Compound)state[0]).cdr), (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
		break;
				case 2:
		result = SolveFortySixthRest(new Compound((Sexp)Globals.TRUE, ((Compound)state[0]).cdr), (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
		break;
				case 1:
		result = BindFortySeventhTail((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
		break;
				case 0:
		result = TryFiftiethAlternative((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
		break;
			}
			return result;
		}
	}
}
