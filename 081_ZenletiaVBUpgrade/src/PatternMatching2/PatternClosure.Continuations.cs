/*
 * Resumes pattern-matching work from saved continuations and builds two argument forms for the
 * closure. call takes an integer label and an object[] of captured state. It unpacks that state
 * into a list, frame, environment and globals in a fixed slot order and hands them to the step
 * method for that label, usually with the incoming arg as the new frame. BindSingleArgument turns
 * a one-element list into a frame that binds SubDeclSymbol, and CombineArguments reads that same
 * symbol from the environment as the last argument of a nested procedure call. The constructor
 * passes the environment to the base closure and records the closure id.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Expression = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
using ExprList = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;

namespace Zenletia.VBUpgrade.PatternMatching2 {
	public partial class PatternClosure : ClosureAtom {
		/// <summary>
		/// Succeeds only when exp holds exactly one element. For (x) it returns a frame binding
		/// SubDeclSymbol to x; for an empty list or a longer one such as (x y) it returns
		/// KStream.theEmptyStream. Frames and streams both travel as Flowable, so one return type
		/// covers both outcomes.
		/// </summary>
		public Flowable BindSingleArgument(ExprList exp, Environment env, Globals globals) {
			// Starts from the empty frame, so the result carries only this one binding.
			Frame freeRegVar1 = PairFrame.nil;
			// The test is negated: it holds when exp is not the nil list and its cdr is nil. Both
			// comparisons are by reference to the ExprList.nil instance.
			if (!((object) exp == (object) ExprList.nil || (object) exp.cdr != (object) ExprList.nil)) {
				// The result of addBinding is assigned back and returned. The element is stored as
				// it stands, without being evaluated here.
				freeRegVar1 = freeRegVar1.addBinding(new Binding(CommonSymbols.SubDeclSymbol, (Flowable) exp.car));
				return freeRegVar1;
			}
			else {
				// Zero elements or two or more elements yield no frame.
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Builds its result from nested procedure applications. Each procedure is fetched from env
		/// by symbol and applied to an argument list formed by a crossCons chain ending in
		/// ExprList.nil, with null as the middle apply argument. NewEventSenderArgSymbol and
		/// SubDeclSymbol are looked up and passed as values rather than applied.
		/// </summary>
		public Flowable CombineArguments(Environment env, Globals globals) {
			// Working from the innermost call: Object is applied to no arguments, and VbArg gets
			// (FALSE, that result, EventSenderName). Constructor gets (the NewEventSenderArg
			// value), and a second VbArg gets (FALSE, that result, EventArgsName). Segment gets
			// the two VbArg results in that order. ChangeRubyEventParamsToWfcEvents then gets (the
			// Segment result, the SubDecl value), and its result is returned.
			return env.lookupVariable(CommonSymbols.ChangeRubyEventParamsToWfcEventsSymbol).apply(env.lookupVariable(CommonSymbols.SegmentSymbol).apply(env.lookupVariable(CommonSymbols.VbArgSymbol).apply(((Expression) Globals.FALSE).crossCons(env.lookupVariable(CommonSymbols.ObjectSymbol).apply((ExprList) ExprList.nil, null, globals).crossCons(((Expression) TeeChartMappingNames.EventSenderName).crossCons((Flowable) ExprList.nil))), null, globals).crossCons(env.lookupVariable(CommonSymbols.VbArgSymbol).apply(((Expression) Globals.FALSE).crossCons(env.lookupVariable(CommonSymbols.ConstructorSymbol).apply(env.lookupVariable(CommonSymbols.NewEventSenderArgSymbol).crossCons((Flowable) ExprList.nil), null, globals).crossCons(((Expression) TeeChartMappingNames.EventArgsName).crossCons((Flowable) ExprList.nil))), null, globals).crossCons((Flowable) ExprList.nil)), null, globals).crossCons(env.lookupVariable(CommonSymbols.SubDeclSymbol).crossCons((Flowable) ExprList.nil)), null, globals);
		}

		/// <summary>
		/// Resumes a suspended step: label selects the target method and state supplies its saved
		/// arguments in slot order. Most labels expect state = [list, env, globals] and pass arg,
		/// cast to Frame, as the frame produced by the previous step. The cast throws if arg is not
		/// a Frame at run time. For example, label 60 with state [L, E, G] and arg F calls
		/// EvaluateLoopStep(L, F, E, G).
		/// </summary>
		public override Flowable call(int label, object[] state, Expression arg) {
			// Stays null when label matches no case, so an unknown label makes call return null
			// rather than throw.
			Flowable retExpr = null;
			switch (label)
			{
				// The sequence-style labels 63, 61, 49, 47, 45, 33, 27, 25, 11 and 9 ignore arg
				// and expect state = [list, list, frame, env, globals]. They pass the cdr of the
				// first list, so each resumption moves one element past its head: a saved (a b c)
				// continues with (b c).
				case 63:
					retExpr = MatchOptionalSequence(((ExprList) state[0]).cdr, (ExprList) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 62:
					retExpr = MatchOptionalStep((ExprList) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 61:
					retExpr = EvaluateLoopSequence(((ExprList) state[0]).cdr, (ExprList) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 60:
					retExpr = EvaluateLoopStep((ExprList) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 59:
					retExpr = EvaluateBodyResult((Expression) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 58:
					// Labels 58, 40 and 15 also ignore arg. Their frame comes from state[1], with
					// state = [expression, frame, env, globals].
					retExpr = EvaluateBody((Expression) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				case 57:
					retExpr = EvaluateSingleCompound((ExprList) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 56:
					retExpr = EvaluateFlowOperand((ExprList) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 55:
					retExpr = EvaluateTailOperand((ExprList) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 54:
					retExpr = EvaluateLoopOperand((ExprList) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 53:
					retExpr = EvaluateSequenceOperand((ExprList) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 52:
					retExpr = MatchSecondGroup((ExprList) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 51:
					retExpr = MatchOptionalGroup((ExprList) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 50:
					retExpr = MatchRepeatedGroup((ExprList) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 49:
					retExpr = InterleaveSegments(((ExprList) state[0]).cdr, (ExprList) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 48:
					retExpr = MatchSegmentFrom((ExprList) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 47:
					retExpr = EvaluateSegmentSequence2(((ExprList) state[0]).cdr, (ExprList) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 46:
					retExpr = EvaluateSegmentsFrom((ExprList) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 45:
					retExpr = EvaluateSegmentsWithBinding(((ExprList) state[0]).cdr, (ExprList) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 44:
					retExpr = EvaluateMatchSegments((ExprList) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 43:
					// This is the one label that passes two saved lists together with the incoming
					// frame, using state = [list, list, env, globals].
					retExpr = EvaluateMatchClauses((ExprList) state[0], (ExprList) state[1], (Frame) (object) arg, (Environment) state[2], (Globals) state[3]);
					break;
				case 42:
					retExpr = BindSegmentValue((Expression) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 41:
					retExpr = BindSymbolValue((Expression) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 40:
					retExpr = EvaluateFunctorExpression((Expression) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				case 39:
					retExpr = EvaluateFirstArgument((ExprList) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 38:
					retExpr = EvaluateLeadingArgument((ExprList) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 37:
					retExpr = EvaluateSegmentStep((ExprList) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 36:
					retExpr = EvaluateSegmentResult((ExprList) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 35:
					retExpr = MatchSegmentStep((ExprList) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 34:
					retExpr = EvaluateFirst((ExprList) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 33:
					retExpr = MatchAlternativeSequence(((ExprList) state[0]).cdr, (ExprList) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 32:
					retExpr = MatchAlternativeStep((ExprList) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 31:
					retExpr = MatchAlternativeItem((ExprList) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 30:
					retExpr = MatchAlternativeRest((ExprList) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 29:
					retExpr = MatchAlternativeResult((ExprList) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 28:
					retExpr = BindClauseStep((ExprList) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 27:
					retExpr = MatchSequenceItems(((ExprList) state[0]).cdr, (ExprList) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 26:
					retExpr = MatchSequenceStep((ExprList) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 25:
					retExpr = EvaluateSegmentSequence(((ExprList) state[0]).cdr, (ExprList) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 24:
					retExpr = EvaluateFromStart((ExprList) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 23:
					retExpr = MatchSingleItem((ExprList) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 22:
					retExpr = MatchSingleItemAlt((ExprList) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 21:
					retExpr = MatchLiteralSingleFrame((ExprList) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 20:
					retExpr = MatchFirstOfSequence((ExprList) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 19:
					retExpr = MatchFirstOfSingle((ExprList) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 18:
					retExpr = SingleFormBody((ExprList) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 17:
					retExpr = TailForm((ExprList) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 16:
					retExpr = BindFrameValue((Expression) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 15:
					retExpr = ForwardForm((Expression) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
					break;
				case 14:
					retExpr = SingleElementBody((ExprList) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 13:
					retExpr = BindClauseValue((ExprList) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 12:
					retExpr = EvaluateArgumentStep((ExprList) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 11:
					retExpr = EvaluateArgumentSequence(((ExprList) state[0]).cdr, (ExprList) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 10:
					retExpr = EvaluateArgumentItem((ExprList) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 9:
					retExpr = EvaluateNestedSequence(((ExprList) state[0]).cdr, (ExprList) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 8:
					retExpr = EvaluateNestedStep((ExprList) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 7:
					retExpr = EvaluateNestedItem((ExprList) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 6:
					retExpr = EvaluateNestedRest((ExprList) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 5:
					retExpr = EvaluateNestedResult((ExprList) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 4:
					retExpr = EvaluateArgumentRest((ExprList) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 3:
					retExpr = EvaluateArgumentTail((ExprList) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 2:
					retExpr = EvaluateArgumentResult((ExprList) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 1:
					retExpr = EvaluateArgumentFirst((ExprList) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 0:
					retExpr = EvaluateArgumentHead((ExprList) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
					break;
			}
			// Returns whatever the selected step produced; call adds no handling of its own around
			// it.
			return retExpr;
		}
		
		/// <summary>
		/// Holds the value given as cid when the closure is constructed.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// Hands env to the ClosureAtom base constructor, then stores cid in closureid.
		/// </summary>
		public PatternClosure(int cid, Environment env, Globals globals) : base(env) {
			closureid = cid;
		}
	}
}
