/*
 * Rewrites three two-argument call shapes through mapping functions found in the environment,
 * using pattern matching. apply matches the arguments by closureid, adds the resulting bindings to
 * the captured environment and evaluates the rewrite. When nothing matches, it returns the empty
 * stream, returns a symbol expression unchanged, or throws. The Stats rewrite searches a Seq body
 * for an If whose Equals test compares the bound condition part with an Id naming a series type,
 * and turns that test into IsType. Deferred alternatives are GenericPromise and
 * GenericInternalFunction objects that point back at this instance with a label and a state array;
 * call maps each label to its matcher or binder, so labels and state layouts must stay in step.
 */
namespace Zenletia.VBUpgrade.PatternMatching2
{
    [global::System.Serializable()]
	public class HandleDcFlowable: global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Selects the rule apply runs: 0 matches (X Var), 1 matches (Stats Control), 2 matches (X
        /// Control). getcopy passes it on, so a copy runs the same rule.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// The environment goes to the base ClosureAtom, and apply later reads it through env; only
        /// the rule number is stored here.
        /// </summary>
        public HandleDcFlowable(int cid, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env)
        {
            closureid = cid;
        }

		public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Stays null unless a rule matches or the fallback below assigns it.
			dynamic result = null;
			// Holds the matcher's outcome; the fallback tests it against the empty stream to tell
			// whether the selected rule rejected the arguments.
			dynamic frame__emi = null;

			// For a closureid other than 0, 1 or 2 no case runs, so frame__emi stays null rather
			// than the empty stream, the fallback is skipped and null is returned.
			switch (closureid)
			{
				case 2:
				{
					// Rule 2 takes exactly two arguments, so args (a b) gives X = a and Control =
					// b, while (a) or (a b c) yields the empty stream.
					frame__emi = MatchXControlArgs(args, env, globals);
					if ((frame__emi != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						// The match frame is adjoined on top of the captured environment, so the
						// rewrite's lookupVariable calls find the pattern variables before any
						// outer binding of the same symbols.
						result = ApplySeriesTypeMappingToX(env.adjoin(frame__emi.getHead()), globals);
					}
					break;
				}
				case 1:
				{
					// Rule 1 binds the two arguments as Stats and Control, then RewriteStats tries
					// to rewrite the statement list and falls back on Stats itself.
					frame__emi = MatchStatsControlArgs(args, env, globals);
					if ((frame__emi != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						result = RewriteStatsBody(env.adjoin(frame__emi.getHead()), globals);
					}
					break;
				}
				case 0:
				{
					// Rule 0 binds the two arguments as X and Var for the HandleDc mapping.
					frame__emi = MatchXVarArgs(args, env, globals);
					if ((frame__emi != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						result = ApplyHandleDcMapping(env.adjoin(frame__emi.getHead()), globals);
					}
					break;
				}
			}

			// Reached only when the selected matcher rejected args, which for every rule here
			// means an argument count other than two; result is still null at this point.
			if ((frame__emi == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				// When exp is CallXOperatorSymbol, the closure answers with the empty stream,
				// meaning no result, instead of failing.
				if ((exp == CommonSymbols.CallXOperatorSymbol))
				{
					result = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					// special case
					if ((exp is global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
					{
						// A bare symbol passed as exp is handed back as the result, so an
						// unmatched call on a symbol evaluates to that symbol.
						result = exp;
					}
					else
					{
						// Any other unmatched expression is outside what this closure handles and
						// is reported with exp attached to the exception.
						throw new global::Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Runs deferred work: a GenericPromise calls back with a label and the state array it
		/// captured, and a GenericInternalFunction also passes each frame of a stream as arg. The
		/// state indices read in each case must match the object[] built where that label is
		/// created.
		/// </summary>
		public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			dynamic result = null;

			switch (label)
			{
				case 6:
				{
					// Label 6 comes from SearchIfInSequence and restarts the search one element
					// past state[0], the position where an If matched. It keeps the original start
					// state[1] and the frame state[2] saved before S0 was bound, so the retry
					// binds a fresh S0 instead of stacking a second one.
					result = SearchIfInSequence(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (global::Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
					break;
				}
				case 5:
				{
					// Label 5 comes from MatchIfWithRest through flatmap: arg is a frame in which
					// the If matched, and state[0] is the list after that If, to be bound as S1.
					result = BindRestSegment((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (global::Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				}
				case 4:
				{
					// Label 4 comes from MatchIfArgs: arg is a frame in which the Equals condition
					// matched, and state[0] holds the If arguments after the condition, to be
					// bound as IfStat.
					result = BindIfStatements((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (global::Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				}
				case 3:
				{
					// Label 3 comes from MatchSeriesTypeOperand: state[0] is the whole operand
					// expression, bound as CondType in each frame arg that matched a series type.
					result = BindCondType((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (global::Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				}
				case 2:
				{
					// Labels 2, 1 and 0 chain the series-type alternatives. MatchAnySeriesType
					// tries Bar and defers label 2, which tries Gantt and defers label 1, which
					// tries Line and defers label 0, which tries Points, so alternatives are
					// offered in the order Bar, Gantt, Line, Points. The state array passes
					// through unchanged: expression, frame, environment, globals.
					dynamic list1__emi = MatchGanttSeriesTypeAlternative((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (global::Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					dynamic list2__emi = this;
					// The next alternative reaches interleave as a promise, so it is not computed
					// here but only when the combined stream asks for it.
					result = list1__emi.interleave(new global::Zenletia.Kablok.Runtime.utils.GenericPromise((global::Zenletia.Kablok.Runtime.utils.DelayedCallInterface) list2__emi, 1, new object[]{state[0], state[1], state[2], state[3]}));
					break;
				}
				case 1:
				{
					dynamic list1__emi = MatchLineSeriesTypeAlternative((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (global::Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					dynamic list2__emi = this;
					result = list1__emi.interleave(new global::Zenletia.Kablok.Runtime.utils.GenericPromise((global::Zenletia.Kablok.Runtime.utils.DelayedCallInterface) list2__emi, 0, new object[]{state[0], state[1], state[2], state[3]}));
					break;
				}
				case 0:
				{
					// Points is the last alternative, so nothing further is deferred and its
					// result is returned directly.
					result = MatchPointsSeriesTypeAlternative((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (global::Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					break;
				}
			}

			return result;
		}

		public override global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			// The copy keeps the rule number but captures the given environment; globals is passed
			// as null, and the constructor does not store it anyway.
			return new Zenletia.VBUpgrade.PatternMatching2.HandleDcFlowable(closureid, env, null);
		}

        /// <summary>
        /// Accepts only a two-element argument list and returns a fresh frame with X bound to the
        /// first element and Control to the second; any other length yields the empty stream.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchXControlArgs(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            // Starts from the empty PairFrame, so the result holds just the two pattern bindings;
            // apply adjoins this frame onto the captured environment.
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame esrcframe__emi = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            if ((exp.Length() == 2))
            {
                esrcframe__emi = esrcframe__emi.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.PatternMatching2.CommonSymbols.XSymbol, exp.car));
                // Advances to the second element before Control is bound; the remaining cdr is nil
                // because the length was checked to be two.
                exp = exp.cdr;

                esrcframe__emi = esrcframe__emi.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.PatternMatching2.CommonSymbols.ControlSymbol, exp.car));
                exp = exp.cdr;

                return esrcframe__emi;
            }

            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplySeriesTypeMappingToX(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            // Calls the ChartSeriesTypeMapping value from the environment with the argument list
            // (X Control), built right to left by crossCons onto nil; its result is the result of
            // rule 2.
            return env.lookupVariable(Zenletia.VBUpgrade.PatternMatching2.CommonSymbols.ChartSeriesTypeMappingSymbol).apply(env.lookupVariable(Zenletia.VBUpgrade.PatternMatching2.CommonSymbols.XSymbol).crossCons(env.lookupVariable(Zenletia.VBUpgrade.PatternMatching2.CommonSymbols.ControlSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }

        /// <summary>
        /// Same shape as MatchXControlArgs, but the two elements are bound as Stats and Control.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStatsControlArgs(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame esrcframe__emi = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            if ((exp.Length() == 2))
            {
                esrcframe__emi = esrcframe__emi.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.PatternMatching2.CommonSymbols.StatsSymbol, exp.car));
                exp = exp.cdr;

                esrcframe__emi = esrcframe__emi.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.PatternMatching2.CommonSymbols.ControlSymbol, exp.car));
                exp = exp.cdr;

                return esrcframe__emi;
            }

            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable RewriteStatsBody(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            return this.RewriteStats(env, globals);
        }

        /// <summary>
        /// Calls the Segment function with (Control Stats) and keeps the first value of its result,
        /// which must be a SegmentAtom holding a condition part followed by one Seq form. If an If
        /// inside that Seq compares the condition part with a series-type Id, the Seq is rebuilt
        /// with that If rewritten and passed, with the condition part, to ChartSeriesTypeMapping;
        /// otherwise Stats is returned as given.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable RewriteStats(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            // getHead takes only the first value produced by the Segment call; any further values
            // are not examined.
            dynamic list__emi = env.lookupVariable(Zenletia.VBUpgrade.PatternMatching2.CommonSymbols.SegmentSymbol).apply(env.lookupVariable(Zenletia.VBUpgrade.PatternMatching2.CommonSymbols.ControlSymbol).crossCons(env.lookupVariable(Zenletia.VBUpgrade.PatternMatching2.CommonSymbols.StatsSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead();

            dynamic frame__emi = null;

            // The search starts from an empty frame and adds CondPart, S0, CondType, IfStat and S1
            // as each part of the pattern matches.
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe__emi = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            // Only the head of the match stream is used below. Because SearchIfInSequence puts the
            // first position's frames ahead of the deferred later positions, the earliest matching
            // If in the Seq is the one rewritten.
            if ((frame__emi = this.MatchSegmentList(list__emi, cframe__emi, env, globals)) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Adjoining the match frame makes CondPart, CondType, IfStat, S0 and S1 visible to
                // the lookups in the rebuilt expression.
                env = env.adjoin(frame__emi.getHead());

                // Builds ChartSeriesTypeMapping(Seq(S0, If(IsType(CondPart, CondType), IfStat),
                // S1), CondPart), where crossAppend joins each segment's elements into the
                // surrounding list. The matched If keeps its statements, but its Equals test
                // becomes an IsType test, and the statements before and after it are restored in
                // order. For example, Seq(a, If(Equals(c, Id(BarSeriesTypeName)), t), b) with
                // CondPart c becomes Seq(a, If(IsType(c, Id(BarSeriesTypeName)), t), b).
                return env.lookupVariable(Zenletia.VBUpgrade.PatternMatching2.CommonSymbols.ChartSeriesTypeMappingSymbol).apply(env.lookupVariable(Zenletia.VBUpgrade.PatternMatching2.CommonSymbols.SeqSymbol).apply(env.lookupVariable(Zenletia.VBUpgrade.PatternMatching2.CommonSymbols.SymbolS0).crossAppend(env.lookupVariable(Zenletia.VBUpgrade.PatternMatching2.CommonSymbols.IfSymbol).apply(env.lookupVariable(Zenletia.VBUpgrade.PatternMatching2.CommonSymbols.IsTypeSymbol).apply(env.lookupVariable(Zenletia.VBUpgrade.PatternMatching2.CommonSymbols.CondPartSymbol).crossCons(env.lookupVariable(Zenletia.VBUpgrade.PatternMatching2.CommonSymbols.CondTypeSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.PatternMatching2.CommonSymbols.IfStatSymbol).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.PatternMatching2.CommonSymbols.SymbolS1).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.PatternMatching2.CommonSymbols.CondPartSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            }

            else
            {
                // No match, so the call is left unrewritten and Stats is returned exactly as it
                // was bound.
                frame__emi = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

                env = env.adjoin(frame__emi.getHead());

                return env.lookupVariable(Zenletia.VBUpgrade.PatternMatching2.CommonSymbols.StatsSymbol);
            }

        }

        /// <summary>
        /// Only a SegmentAtom is accepted; its segmentValue, a Compound list, is matched element by
        /// element, and any other value yields the empty stream.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentList(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            if ((exp is global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom))
            {
                return this.MatchCondPartAndSeq((( global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp )exp as global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom).segmentValue(), cframe, env, globals);
            }

            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Expects exactly two elements: the first is bound as CondPart without any test, and the
        /// second must be a Seq form. An empty list, one element, or three or more elements all
        /// yield the empty stream.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCondPartAndSeq(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            if ((exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.PatternMatching2.CommonSymbols.CondPartSymbol, exp.car));

                exp = exp.cdr;
            }

            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            // The negated test passes only when exactly one element remains, that is, exp is not
            // nil and exp.cdr is nil.
            if (!(exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return this.MatchSeq(exp.car, cframe, env, globals);
            }

            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }

        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSeq(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            // A non-null result from wfeFunctorCheckExpression is treated as the Seq compound, and
            // its cdr, the Seq's arguments, is what gets searched.
            if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.PatternMatching2.CommonSymbols.SeqSymbol)) != null)
            {
                return this.MatchSeqArgs((exp as global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound).cdr, cframe, env, globals);
            }

            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }

        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSeqArgs(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            // Passes the list twice: once as the moving search position and once as the fixed
            // start of the S0 prefix.
            return this.SearchIfInSequence(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Walks the Seq arguments looking for an element that matches an If; the elements skipped
        /// before it form S0 and the elements after it form S1. On a hit it returns that hit's
        /// frames interleaved with a promise for label 6, which resumes the walk at the next
        /// element, so later If statements become further alternatives. For (a If1 b If2), the
        /// first result has S0 = (a) and S1 = (b If2); resuming gives S0 = (a If1 b) and S1 = ().
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable SearchIfInSequence(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            dynamic frame__emi = null;

            // Saves the frame before S0 is bound, so the resumed search can bind S0 afresh from
            // this frame.
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame ccframe__emi = cframe;

            // The segment runs from iseg up to the current position exp, so it is empty at the
            // start and grows as non-matching elements are passed.
            dynamic temp__emi = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.PatternMatching2.CommonSymbols.SymbolS0, temp__emi));
            while ((exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // Every position is tried with S0 already in the frame, so S0 is present in every
                // frame this search yields.
                if ((frame__emi = MatchIfWithRest(exp, cframe, env, globals)) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
					dynamic list1__emi = frame__emi;
					dynamic list2__emi = this;
					// State layout for label 6 is: hit position (call advances it by cdr), start
					// of the list, frame without S0, environment, globals.
					return list1__emi.interleave(new global::Zenletia.Kablok.Runtime.utils.GenericPromise((global::Zenletia.Kablok.Runtime.utils.DelayedCallInterface) list2__emi, 6, new object[]{exp, iseg, ccframe__emi, env, globals}));
				}
				// Moving past a non-matching element extends S0 by one: setEnd moves the end of
				// the SegmentAtom created above to the new position.
				exp = exp.cdr;

				(temp__emi as global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom).setEnd(exp);
            }
            // Reached only after the loop has consumed the whole list, so exp is nil here and
            // MatchIfWithRest yields the empty stream; a Seq with no matching If therefore fails.
            return this.MatchIfWithRest(exp, cframe, env, globals);
        }

        /// <summary>
        /// The element at exp must match an If; for each frame in which it does, label 5 binds the
        /// rest of the list after it as S1. A nil list yields the empty stream.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIfWithRest(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            if ((exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
				dynamic list1__emi = this.MatchIf(exp.car, cframe, env, globals);
				dynamic list2__emi = this;
				return list1__emi.flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction((global::Zenletia.Kablok.Runtime.utils.DelayedCallInterface) list2__emi, 5, new object[]{exp.cdr, env, globals}));
			}

			else
			{
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
        }

        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            return this.BindRestSegmentFrom(exp, exp, cframe, env, globals);
        }

        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegmentFrom(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            // S1 spans from exp to the end of the list, marked by nil; after If1 in (a If1 b If2)
            // it is (b If2), and it is empty when the If was the last element. The extended frame
            // is returned as the result.
            return cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.PatternMatching2.CommonSymbols.SymbolS1, new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIf(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            // The element must be an If form; its arguments, without the If head, go to
            // MatchIfArgs.
            if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.PatternMatching2.CommonSymbols.IfSymbol)) != null)
            {
                return this.MatchIfArgs((exp as global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound).cdr, cframe, env, globals);
            }

            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }

        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIfArgs(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            // The first If argument must be an Equals condition; label 4 then binds all remaining
            // arguments as the IfStat segment. An If with no arguments yields the empty stream.
            if ((exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
				dynamic list1__emi = this.MatchEqualsCondition(exp.car, cframe, env, globals);
				dynamic list2__emi = this;
				return list1__emi.flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction((global::Zenletia.Kablok.Runtime.utils.DelayedCallInterface) list2__emi, 4, new object[]{exp.cdr, env, globals}));
			}

			else
			{
				return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
        }

        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindIfStatements(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            return this.BindIfStatementsFrom(exp, exp, cframe, env, globals);
        }

        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindIfStatementsFrom(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            // IfStat spans from the first statement to the end of the If's argument list, so an If
            // holding only its condition gives an empty segment.
            return cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.PatternMatching2.CommonSymbols.IfStatSymbol, new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEqualsCondition(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            // The condition must be an Equals form; its operands go to MatchEqualsArgs.
            if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.PatternMatching2.CommonSymbols.EqualsOperatorSymbol)) != null)
            {
                return this.MatchEqualsArgs((exp as global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound).cdr, cframe, env, globals);
            }

            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }

        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEqualsArgs(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            // The first Equals operand must be equalp to the CondPart bound earlier by
            // MatchCondPartAndSeq, which always runs first, so getBinding finds it. Equals(c, ...)
            // matches only when c is that condition part; a missing or different first operand
            // fails before any series type is examined.
            if (!(exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !cframe.getBinding(Zenletia.VBUpgrade.PatternMatching2.CommonSymbols.CondPartSymbol).firstValue().equalp(exp.car)))
            {
                exp = exp.cdr;
            }

            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            // Exactly one more operand must follow; an Equals with one operand, or with three or
            // more, yields the empty stream.
            if (!(exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return this.MatchSeriesTypeOperand(exp.car, cframe, env, globals);
            }

            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }

        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSeriesTypeOperand(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            dynamic frame__emi = null;

            // The series-type matchers return the frame unchanged on success, so label 3 is what
            // records the operand: each successful frame gets CondType bound to the whole operand
            // expression, which the rewrite passes to IsType.
            frame__emi = MatchAnySeriesType(exp, cframe, env, globals);
			dynamic list1__emi = frame__emi;
			dynamic list2__emi = this;
			return list1__emi.flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction((global::Zenletia.Kablok.Runtime.utils.DelayedCallInterface) list2__emi, 3, new object[]{exp, env, globals}));
        }

        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCondType(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            return cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.PatternMatching2.CommonSymbols.CondTypeSymbol, exp));
        }

        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAnySeriesType(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            dynamic frame__emi = null;

            // Keeps the incoming frame for the deferred alternatives, so each series type is tried
            // against the same bindings.
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame tframe__emi = cframe;

            frame__emi = MatchBarSeriesType(exp, cframe, env, globals);
			dynamic list1__emi = frame__emi;
			dynamic list2__emi = this;
			// State layout for labels 2, 1 and 0 is: operand expression, frame, environment,
			// globals.
			return list1__emi.interleave(new global::Zenletia.Kablok.Runtime.utils.GenericPromise((global::Zenletia.Kablok.Runtime.utils.DelayedCallInterface) list2__emi, 2, new object[]{exp, tframe__emi, env, globals}));
        }

        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPointsSeriesTypeAlternative(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            // Reached through call label 0; the Line and Gantt wrappers below serve labels 1 and
            // 2.
            return this.MatchPointsSeriesType(exp, cframe, env, globals);
        }

        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLineSeriesTypeAlternative(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            return this.MatchLineSeriesType(exp, cframe, env, globals);
        }

        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGanttSeriesTypeAlternative(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            return this.MatchGanttSeriesType(exp, cframe, env, globals);
        }

        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPointsSeriesType(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            // The operand must be an Id form; its arguments, without the head, go to the Points
            // argument check.
            if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.PatternMatching2.CommonSymbols.IdSymbol)) != null)
            {
                return this.MatchPointsSeriesTypeArgs((exp as global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound).cdr, cframe, env, globals);
            }

            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }

        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPointsSeriesTypeArgs(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            // Matches only when the Id form has exactly one argument and it is equalp to
            // PointsSeriesTypeName, then returns the frame unchanged as the success.
            // Id(PointsSeriesTypeName) matches; Id() and Id(PointsSeriesTypeName, y) do not.
            if (!(exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(Zenletia.VBUpgrade.PatternMatching2.TeeChartMappingNames.PointsSeriesTypeName)))
            {
                return cframe;
            }

            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }

        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLineSeriesType(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.PatternMatching2.CommonSymbols.IdSymbol)) != null)
            {
                return this.MatchLineSeriesTypeArgs((exp as global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound).cdr, cframe, env, globals);
            }

            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }

        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLineSeriesTypeArgs(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            // Same one-argument test as the Points check, against LineSeriesTypeName.
            if (!(exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(Zenletia.VBUpgrade.PatternMatching2.TeeChartMappingNames.LineSeriesTypeName)))
            {
                return cframe;
            }

            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }

        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGanttSeriesType(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.PatternMatching2.CommonSymbols.IdSymbol)) != null)
            {
                return this.MatchGanttSeriesTypeArgs((exp as global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound).cdr, cframe, env, globals);
            }

            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }

        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGanttSeriesTypeArgs(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            // Same one-argument test as the Points check, against GanttSeriesTypeName.
            if (!(exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(Zenletia.VBUpgrade.PatternMatching2.TeeChartMappingNames.GanttSeriesTypeName)))
            {
                return cframe;
            }

            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }

        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBarSeriesType(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.PatternMatching2.CommonSymbols.IdSymbol)) != null)
            {
                return this.MatchBarSeriesTypeArgs((exp as global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound).cdr, cframe, env, globals);
            }

            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }

        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBarSeriesTypeArgs(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            // Same one-argument test as the Points check, against BarSeriesTypeName; Bar is the
            // first alternative MatchAnySeriesType tries.
            if (!(exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(Zenletia.VBUpgrade.PatternMatching2.TeeChartMappingNames.BarSeriesTypeName)))
            {
                return cframe;
            }

            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

        }

        /// <summary>
        /// Two-argument match for rule 0: the first element is bound as X and the second as Var,
        /// and any other length yields the empty stream.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchXVarArgs(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame esrcframe__emi = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            if ((exp.Length() == 2))
            {
                esrcframe__emi = esrcframe__emi.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.PatternMatching2.CommonSymbols.XSymbol, exp.car));
                exp = exp.cdr;

                esrcframe__emi = esrcframe__emi.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.PatternMatching2.CommonSymbols.VarSymbol, exp.car));
                exp = exp.cdr;

                return esrcframe__emi;
            }

            else
            {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyHandleDcMapping(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            // Calls the ChartHandleDcMapping value from the environment with the argument list (X
            // Var); its result is the result of rule 0.
            return env.lookupVariable(Zenletia.VBUpgrade.PatternMatching2.CommonSymbols.ChartHandleDcMappingSymbol).apply(env.lookupVariable(Zenletia.VBUpgrade.PatternMatching2.CommonSymbols.XSymbol).crossCons(env.lookupVariable(Zenletia.VBUpgrade.PatternMatching2.CommonSymbols.VarSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
    }
}
