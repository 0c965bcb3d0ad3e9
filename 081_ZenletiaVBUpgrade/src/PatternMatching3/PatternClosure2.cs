/*
 * Rewrites an argument list whose first element is a type expression naming a library and a class,
 * using one of four pattern rules chosen by closureid. A calendar date rule merges consecutive
 * Year, Month and Day properties into one SelectionStart property. A max selection rule adds a
 * MaxSelectionCount property. A calendar font rule appends a font value computed from the height,
 * and a data grid rule drops a column or split count property. Matchers pass a Frame of bindings
 * through flatmap and interleave chains, and every continuation calls back into call with an
 * integer label and a captured state array. Matching frames are adjoined to the environment and
 * read by the rule's Build method, which rebuilds the list through the VbObjectMarker value.
 */
namespace Zenletia.VBUpgrade.PatternMatching3
{
	using System;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

	/// <summary>
	/// Closure atom whose behaviour is fixed by closureid. apply is the entry point, and call is
	/// the single continuation table shared by all four rules, so a label number used by one rule
	/// must not be reused by another.
	/// </summary>
	[Serializable]
	public class PatternClosure2 : ClosureAtom
	{
		/// <summary>
		/// Selects the rule in apply: 0 calendar date, 1 max selection, 2 calendar font, 3 data
		/// grid. Any other value matches no case there, so the match result stays null, neither
		/// failure branch runs, and apply returns null.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored; only the id and the environment handed to the base
		/// class are kept, which is why getcopy can pass null for it.
		/// </summary>
		public PatternClosure2(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Runs the selected rule against args. exp acts as a mode flag. When it is
		/// ParserSymbols.Callxoperator, every match is rebuilt and the results come back as a
		/// stream; otherwise only the first frame of the match stream is used and a single rebuilt
		/// value is returned.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable _result = null;
			Flowable _matchresult = null;
			switch (closureid)
			{
				case 3: 
					// Failure is signalled by the shared KStream.theEmptyStream instance, so the
					// reference comparison below is enough to tell a failed match from a
					// successful one.
					_matchresult = MatchDataGridRule(args, env, globals);
					if (_matchresult != KStream.theEmptyStream)
					{
						if (exp != ParserSymbols.Callxoperator)
						{
							// Adjoining the first frame to the closure's environment makes Type,
							// Name, Props1 and Props2 visible to the lookups in
							// BuildDataGridResult; any further matches are ignored in this mode.
							_result = BuildDataGridResult(env.adjoin((Frame) _matchresult.getHead()), globals);
						}
						else
						{
							// In stream mode each match goes to call with label 38, which adjoins
							// its frame and builds one result per match. The label must equal the
							// case in call that builds this rule's result.
							Flowable thiz1 = _matchresult;
							PatternClosure2 thiz2 = this;
							int thizzz = 38;
							Object[] clos = new Object[]{globals};
							_result = thiz1.flatmap(new GenericInternalFunction(thiz2, thizzz, clos));
						}
					}
					break;
				case 2: 
					_matchresult = MatchCalendarFontRule(args, env, globals);
					if (_matchresult != KStream.theEmptyStream)
					{
						if (exp != ParserSymbols.Callxoperator)
						{
							// Same single-result path as the data grid case; the frame here also
							// binds Height, Value and Last for BuildCalendarFontResult.
							_result = BuildCalendarFontResult(env.adjoin((Frame) _matchresult.getHead()), globals);
						}
						else
						{
							// Label 28 is the calendar font build step in call.
							Flowable thiz1 = _matchresult;
							PatternClosure2 thiz2 = this;
							int thizzz = 28;
							Object[] clos = new Object[]{globals};
							_result = thiz1.flatmap(new GenericInternalFunction(thiz2, thizzz, clos));
						}
					}
					break;
				case 1: 
					_matchresult = MatchMaxSelectionRule(args, env, globals);
					if (_matchresult != KStream.theEmptyStream)
					{
						if (exp != ParserSymbols.Callxoperator)
						{
							// The frame binds Type, Name and Props, which BuildMaxSelectionResult
							// reads.
							_result = BuildMaxSelectionResult(env.adjoin((Frame) _matchresult.getHead()), globals);
						}
						else
						{
							// Label 15 is the max selection build step in call.
							Flowable thiz1 = _matchresult;
							PatternClosure2 thiz2 = this;
							int thizzz = 15;
							Object[] clos = new Object[]{globals};
							_result = thiz1.flatmap(new GenericInternalFunction(thiz2, thizzz, clos));
						}
					}
					break;
				case 0: 
					_matchresult = MatchCalendarDateRule(args, env, globals);
					if (_matchresult != KStream.theEmptyStream)
					{
						if (exp != ParserSymbols.Callxoperator)
						{
							// The frame binds Type, Name, Props1, Year, Month, Day and Props2 for
							// BuildCalendarDateResult.
							_result = BuildCalendarDateResult(env.adjoin((Frame) _matchresult.getHead()), globals);
						}
						else
						{
							// Label 9 is the calendar date build step in call.
							Flowable thiz1 = _matchresult;
							PatternClosure2 thiz2 = this;
							int thizzz = 9;
							Object[] clos = new Object[]{globals};
							_result = thiz1.flatmap(new GenericInternalFunction(thiz2, thizzz, clos));
						}
					}
					break;
			}
			// A failed match is reported according to the mode. Stream mode gets an empty stream,
			// and otherwise exp itself comes back when it is a symbol. Anything else raises
			// OutOfTheLanguageException.
			if (_matchresult == KStream.theEmptyStream)
			{
				if (exp == ParserSymbols.Callxoperator)
				{
					_result = KStream.theEmptyStream;
				}
				else
				{
					if (exp is SymbolAtom)
					{
						_result = exp;
					}
					else
					{
						throw (OutOfTheLanguageException) new OutOfTheLanguageException(exp);
					}
				}
			}
			return (Flowable) _result;
		}
		/// <summary>
		/// Continuation dispatcher. label picks the step, and state holds the values captured when
		/// the continuation was created, in the exact order the creating method placed them in its
		/// Object array. arg is what the previous step produced, normally a Frame. Reordering a
		/// capture array without changing the matching case here breaks the casts.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg)
		{
			Flowable _result = null;
			switch (label)
			{
				case 38: 
					// For build steps arg is a match stream and its head is the frame. The
					// adjoined environment passes through the static
					// InternalFunction.addjoinresult field, which is shared by every instance.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					_result = BuildDataGridResult(InternalFunction.addjoinresult, (Globals) state[(0)]);
					break;
				case 37: 
					// Runs after the type match and the feature guard. state[0] is the tail of the
					// rule's args, so its first element becomes the Name.
					_result = MatchDataGridName((Compound) state[(0)], (Frame) arg, (Environment) state[(1)], (Globals) state[(2)]);
					break;
				case 36: 
					// Retries the Props1 scan one element further on. state[0] is the position
					// that just matched, so its cdr is the new scan start. state[1] keeps the
					// segment's original start, and state[2] is the frame from before Props1 was
					// bound.
					_result = MatchDataGridProps1Segment(((Compound) state[(0)]).cdr, (Compound) state[(1)], (Frame) state[(2)], (Environment) state[(3)], (Globals) state[(4)]);
					break;
				case 35: 
					// Reached after a size property matched at the head of the list captured in
					// state[0]; everything after that property becomes Props2.
					_result = MatchDataGridProps2((Compound) state[(0)], (Frame) arg, (Environment) state[(1)], (Globals) state[(2)]);
					break;
				case 34: 
					// Reached after the property name matched; the property's remaining arguments
					// are bound as Prop.
					_result = MatchDataGridPropRest((Compound) state[(0)], (Frame) arg, (Environment) state[(1)], (Globals) state[(2)]);
					break;
				case 33: 
					// Second alternative for the property name. It runs only when the interleaved
					// stream is consumed past the ColumnCountName attempt.
					_result = MatchSplitCountName((Sexp) state[(0)], (Frame) state[(1)], (Environment) state[(2)], (Globals) state[(3)]);
					break;
				case 32: 
					Flowable _matchresult32 = null;
					// Feature guard for the data grid rule. The frame from the type match is
					// adjoined to the environment captured in state[0], so the check sees the same
					// bindings as the rest of the rule.
					_matchresult32 = CheckDataGridFeature(((Environment) state[(0)]).adjoin((Frame) arg), (Globals) state[(1)]);
					if (_matchresult32 != KStream.theEmptyStream)
					{
						// A singleton check result that is not Globals.FALSE lets the frame
						// through unchanged. A FALSE singleton or an empty check result drops the
						// frame.
						if (_matchresult32.isSingletonStream())
						{
							if (_matchresult32 != Globals.FALSE)
							{
								return (Sexp) arg;
							}
							else
							{
								_result = KStream.theEmptyStream;
							}
						}
						else
						{
							Flowable thiz1 = _result;
							PatternClosure2 thiz2 = this;
							int thizzz = 31;
							Object[] clos = new Object[]{_matchresult32};
							return thiz1.flatmap(new GenericInternalFunction(thiz2, thizzz, clos));
						}
					}
					else
					{
						_result = KStream.theEmptyStream;
					}
					break;
				case 31: 
					// Filter step for a check that produced several values. The value captured in
					// state[0] is passed on only when the current check value is not FALSE.
					if (arg != Globals.FALSE)
					{
						_result = (Flowable) state[(0)];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				case 30: 
					// Binds Type to the whole type expression captured in state[0], not to its
					// parts. This runs only after the structural match of that expression
					// succeeded.
					_result = BindDataGridType((Sexp) state[(0)], (Frame) arg, (Environment) state[(1)], (Globals) state[(2)]);
					break;
				case 29: 
					// Reached after the library id marker matched. The remaining type-dot
					// arguments must be exactly one class id marker.
					_result = MatchDataGridClassId((Compound) state[(0)], (Frame) arg, (Environment) state[(1)], (Globals) state[(2)]);
					break;
				case 28: 
					// Build step for the calendar font rule, one result per match frame.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					_result = BuildCalendarFontResult(InternalFunction.addjoinresult, (Globals) state[(0)]);
					break;
				case 27: 
					// Reached after the font rule's type match and feature guard; the next element
					// becomes the Name.
					_result = MatchCalendarFontName((Compound) state[(0)], (Frame) arg, (Environment) state[(1)], (Globals) state[(2)]);
					break;
				case 26: 
					// Retries the font rule's Props1 scan from the element after the last height
					// property tried.
					_result = MatchCalendarFontProps1Segment(((Compound) state[(0)]).cdr, (Compound) state[(1)], (Frame) state[(2)], (Environment) state[(3)], (Globals) state[(4)]);
					break;
				case 25: 
					// Reached after the height property and its number check. The elements that
					// follow the height property are scanned for Props2 and Last.
					_result = MatchCalendarFontProps2((Compound) state[(0)], (Frame) arg, (Environment) state[(1)], (Globals) state[(2)]);
					break;
				case 24: 
					// Retries the Props2 scan one element further on. Only the position holding
					// the final element can succeed there.
					_result = MatchCalendarFontProps2Segment(((Compound) state[(0)]).cdr, (Compound) state[(1)], (Frame) state[(2)], (Environment) state[(3)], (Globals) state[(4)]);
					break;
				case 23: 
					// Used by CheckCalendarFontLast, where state[0] is the frame that bound Last.
					if (arg != Globals.FALSE)
					{
						_result = (Flowable) state[(0)];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				case 22: 
					Flowable _matchresult22 = null;
					// Height guard. Value, bound inside the height property, is passed to the
					// IsNumber value, so a height property whose value is not a number drops that
					// split.
					_matchresult22 = CheckHeightIsNumber(((Environment) state[(0)]).adjoin((Frame) arg), (Globals) state[(1)]);
					if (_matchresult22 != KStream.theEmptyStream)
					{
						if (_matchresult22.isSingletonStream())
						{
							if (_matchresult22 != Globals.FALSE)
							{
								return (Sexp) arg;
							}
							else
							{
								_result = KStream.theEmptyStream;
							}
						}
						else
						{
							Flowable thiz1 = _result;
							PatternClosure2 thiz2 = this;
							int thizzz = 21;
							Object[] clos = new Object[]{_matchresult22};
							return thiz1.flatmap(new GenericInternalFunction(thiz2, thizzz, clos));
						}
					}
					else
					{
						_result = KStream.theEmptyStream;
					}
					break;
				case 21: 
					if (arg != Globals.FALSE)
					{
						_result = (Flowable) state[(0)];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				case 20: 
					// Binds Height to the whole height property expression captured in state[0],
					// so the rebuilt list can put it back unchanged.
					_result = BindCalendarHeight((Sexp) state[(0)], (Frame) arg, (Environment) state[(1)], (Globals) state[(2)]);
					break;
				case 19: 
					Flowable _matchresult19 = null;
					// Feature guard for the calendar font rule. It uses the SwFeatureMsacal flag,
					// the same flag checked by the max selection and calendar date rules.
					_matchresult19 = CheckCalendarFontFeature(((Environment) state[(0)]).adjoin((Frame) arg), (Globals) state[(1)]);
					if (_matchresult19 != KStream.theEmptyStream)
					{
						if (_matchresult19.isSingletonStream())
						{
							if (_matchresult19 != Globals.FALSE)
							{
								return (Sexp) arg;
							}
							else
							{
								_result = KStream.theEmptyStream;
							}
						}
						else
						{
							Flowable thiz1 = _result;
							PatternClosure2 thiz2 = this;
							int thizzz = 18;
							Object[] clos = new Object[]{_matchresult19};
							return thiz1.flatmap(new GenericInternalFunction(thiz2, thizzz, clos));
						}
					}
					else
					{
						_result = KStream.theEmptyStream;
					}
					break;
				case 18: 
					if (arg != Globals.FALSE)
					{
						_result = (Flowable) state[(0)];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				case 17: 
					// Binds Type for the calendar font rule after its type expression matched.
					_result = BindCalendarFontType((Sexp) state[(0)], (Frame) arg, (Environment) state[(1)], (Globals) state[(2)]);
					break;
				case 16: 
					// The class id after the font rule's library marker must name CalendarName.
					_result = MatchCalendarFontClassId((Compound) state[(0)], (Frame) arg, (Environment) state[(1)], (Globals) state[(2)]);
					break;
				case 15: 
					// Build step for the max selection rule, one result per match frame.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					_result = BuildMaxSelectionResult(InternalFunction.addjoinresult, (Globals) state[(0)]);
					break;
				case 14: 
					// Reached after the max selection type match and feature guard; Name and the
					// first property are checked next.
					_result = MatchMaxSelectionProps((Compound) state[(0)], (Frame) arg, (Environment) state[(1)], (Globals) state[(2)]);
					break;
				case 13: 
					Flowable _matchresult13 = null;
					// Feature guard for the max selection rule.
					_matchresult13 = CheckMaxSelectionFeature(((Environment) state[(0)]).adjoin((Frame) arg), (Globals) state[(1)]);
					if (_matchresult13 != KStream.theEmptyStream)
					{
						if (_matchresult13.isSingletonStream())
						{
							if (_matchresult13 != Globals.FALSE)
							{
								return (Sexp) arg;
							}
							else
							{
								_result = KStream.theEmptyStream;
							}
						}
						else
						{
							Flowable thiz1 = _result;
							PatternClosure2 thiz2 = this;
							int thizzz = 12;
							Object[] clos = new Object[]{_matchresult13};
							return thiz1.flatmap(new GenericInternalFunction(thiz2, thizzz, clos));
						}
					}
					else
					{
						_result = KStream.theEmptyStream;
					}
					break;
				case 12: 
					if (arg != Globals.FALSE)
					{
						_result = (Flowable) state[(0)];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				case 11: 
					// Binds Type for the max selection rule after its type expression matched.
					_result = BindMaxSelectionType((Sexp) state[(0)], (Frame) arg, (Environment) state[(1)], (Globals) state[(2)]);
					break;
				case 10: 
					// The class id after the max selection library marker must name CalendarName.
					_result = MatchMaxSelectionClassId((Compound) state[(0)], (Frame) arg, (Environment) state[(1)], (Globals) state[(2)]);
					break;
				case 9: 
					// Build step for the calendar date rule, one result per match frame.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					_result = BuildCalendarDateResult(InternalFunction.addjoinresult, (Globals) state[(0)]);
					break;
				case 8: 
					// Reached after the calendar date type match and feature guard; the next
					// element becomes the Name.
					_result = MatchCalendarDateName((Compound) state[(0)], (Frame) arg, (Environment) state[(1)], (Globals) state[(2)]);
					break;
				case 7: 
					// Retries the date rule's Props1 scan from the element after the last year
					// property tried.
					_result = MatchCalendarDateProps1Segment(((Compound) state[(0)]).cdr, (Compound) state[(1)], (Frame) state[(2)], (Environment) state[(3)], (Globals) state[(4)]);
					break;
				case 6: 
					// Reached after a year property. The very next element must be the month
					// property, so Year, Month and Day must appear consecutively and in that
					// order.
					_result = MatchMonthProp((Compound) state[(0)], (Frame) arg, (Environment) state[(1)], (Globals) state[(2)]);
					break;
				case 5: 
					// Reached after the month property; the next element must be the day property.
					_result = MatchDayProp((Compound) state[(0)], (Frame) arg, (Environment) state[(1)], (Globals) state[(2)]);
					break;
				case 4: 
					// Reached after the day property; all remaining elements become Props2.
					_result = MatchCalendarDateProps2((Compound) state[(0)], (Frame) arg, (Environment) state[(1)], (Globals) state[(2)]);
					break;
				case 3: 
					Flowable _matchresult3 = null;
					// Feature guard for the calendar date rule.
					_matchresult3 = CheckCalendarDateFeature(((Environment) state[(0)]).adjoin((Frame) arg), (Globals) state[(1)]);
					if (_matchresult3 != KStream.theEmptyStream)
					{
						if (_matchresult3.isSingletonStream())
						{
							if (_matchresult3 != Globals.FALSE)
							{
								return (Sexp) arg;
							}
							else
							{
								_result = KStream.theEmptyStream;
							}
						}
						else
						{
							Flowable thiz1 = _result;
							PatternClosure2 thiz2 = this;
							int thizzz = 2;
							Object[] clos = new Object[]{_matchresult3};
							return thiz1.flatmap(new GenericInternalFunction(thiz2, thizzz, clos));
						}
					}
					else
					{
						_result = KStream.theEmptyStream;
					}
					break;
				case 2: 
					if (arg != Globals.FALSE)
					{
						_result = (Flowable) state[(0)];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				case 1: 
					// Binds Type for the calendar date rule after its type expression matched.
					_result = BindCalendarDateType((Sexp) state[(0)], (Frame) arg, (Environment) state[(1)], (Globals) state[(2)]);
					break;
				case 0: 
					// The class id after the date rule's library marker must name CalendarName.
					_result = MatchCalendarDateClassId((Compound) state[(0)], (Frame) arg, (Environment) state[(1)], (Globals) state[(2)]);
					break;
			}
			return (Flowable) _result;
		}
		/// <summary>
		/// Makes a closure for the same rule bound to another environment. Passing null for globals
		/// is harmless because the constructor ignores that argument.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return (ClosureAtom) new PatternClosure2(closureid, env, null);
		}
		/// <summary>
		/// Starts from the empty PairFrame. The first element must be the data grid type
		/// expression, then the feature guard at label 32 runs, then the rest is matched from the
		/// Name on at label 37. Because the type is checked first, the feature lookup runs only for
		/// lists naming the right library and class. Empty args fail.
		/// </summary>
		public Flowable MatchDataGridRule(Compound exp, Environment env, Globals globals)
		{
			Frame cframefirst = (Frame) PairFrame.nil;
			if (exp != Compound.nil)
			{
				Flowable carevalres = MatchDataGridType(exp.car, cframefirst, env, globals);
				PatternClosure2 thiz0 = this;
				int thizz0 = 32;
				Object[] clos0 = new Object[]{env, globals};
				Flowable car_continuation = carevalres.flatmap(new GenericInternalFunction(thiz0, thizz0, clos0));
				PatternClosure2 thiz1 = this;
				int thizz1 = 37;
				Object[] clos1 = new Object[]{exp.cdr, env, globals};
				return car_continuation.flatmap(new GenericInternalFunction(thiz1, thizz1, clos1));
			}
			else
			{
				return (Flowable) KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds whatever the first remaining element is as Name, and fails when nothing is left.
		/// Props1 scanning then starts with the segment start and the scan position both set just
		/// after the name.
		/// </summary>
		public Flowable MatchDataGridName(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.Name, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return (Flowable) KStream.theEmptyStream;
			}
			return (Flowable) MatchDataGridProps1Segment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Lazily tries every split of the list into Props1 followed by a size property. For
		/// example, with [A, P, B] where P is a column count property, A fails, Props1 grows to
		/// [A], and P matches. Results for Props1=[A] then come first, and the retry resumes at B.
		/// If no position matches, the result is the empty stream.
		/// </summary>
		public Flowable MatchDataGridProps1Segment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Kept so that a retry binds Props1 afresh instead of on top of this call's binding.
			Frame cframebkp = cframe;
			Flowable _matchresult = null;
			// A new SegmentAtom is created on each call. The loop moves its end forward with
			// setEnd and returns on the first hit, so frames already produced keep the span they
			// were built with.
			SegmentAtom innerseglistref = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.Props1, (Flowable) innerseglistref));
			while (exp != Compound.nil)
			{
				if ((_matchresult = MatchDataGridSizeProp(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable __tmp__0 = _matchresult;
					PatternClosure2 __tmp__1 = this;
					int __tmp__2 = 36;
					Object[] __tmp__3 = new Object[]{exp, iseg, cframebkp, env, globals};
					// The current split's results come first. The promise, run through label 36,
					// resumes the scan after this position so that later splits are offered too.
					return __tmp__0.interleave(new GenericPromise(__tmp__1, __tmp__2, __tmp__3));
				}
				exp = exp.cdr;
				innerseglistref.setEnd(exp);
			}
			// Reached only when exp is nil, where the property match fails, so a list without a
			// size property gives the empty stream.
			return (Flowable) MatchDataGridSizeProp(exp, cframe, env, globals);
		}
		/// <summary>
		/// The head element must be a VbProp size property; label 35 then binds the rest of the
		/// list as Props2.
		/// </summary>
		public Flowable MatchDataGridSizeProp(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable carevalres = MatchDataGridVbProp(exp.car, cframe, env, globals);
				PatternClosure2 thiz0 = this;
				int thizz0 = 35;
				Object[] clos0 = new Object[]{exp.cdr, env, globals};
				return carevalres.flatmap(new GenericInternalFunction(thiz0, thizz0, clos0));
			}
			else
			{
				return (Flowable) KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The segment runs from exp to the end of the list.
		/// </summary>
		public Flowable MatchDataGridProps2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return (Flowable) BindDataGridProps2(exp, exp, cframe, env, globals);
		}
		public Flowable BindDataGridProps2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return (Flowable) (cframe = cframe.addBinding(new Binding(ParserSymbols.Props2, (Flowable) new SegmentAtom(exp, Compound.nil))));
		}
		/// <summary>
		/// A non-null result from wfeFunctorCheckExpression is used as a compound whose cdr holds
		/// the property's arguments. A null result means the functor is not VbProp.
		/// </summary>
		public Flowable MatchDataGridVbProp(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) ParserSymbols.VbProp)) != null)
			{
				return (Flowable) MatchDataGridVbPropArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return (Flowable) KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first argument must be a size property name. The remaining arguments are bound as
		/// Prop through label 34, and a property with no arguments fails.
		/// </summary>
		public Flowable MatchDataGridVbPropArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable carevalres = MatchDataGridSizePropName(exp.car, cframe, env, globals);
				PatternClosure2 thiz0 = this;
				int thizz0 = 34;
				Object[] clos0 = new Object[]{exp.cdr, env, globals};
				return carevalres.flatmap(new GenericInternalFunction(thiz0, thizz0, clos0));
			}
			else
			{
				return (Flowable) KStream.theEmptyStream;
			}
		}
		public Flowable MatchDataGridPropRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return (Flowable) BindDataGridPropRest(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// BuildDataGridResult does not read Prop, so the size property's arguments are not carried
		/// into the rebuilt list.
		/// </summary>
		public Flowable BindDataGridPropRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return (Flowable) (cframe = cframe.addBinding(new Binding(ParserSymbols.Prop, (Flowable) new SegmentAtom(exp, Compound.nil))));
		}
		/// <summary>
		/// Tries ColumnCountName now and SplitCountName through a deferred promise at label 33. The
		/// frame from before this step is captured so that the alternative starts from the same
		/// bindings.
		/// </summary>
		public Flowable MatchDataGridSizePropName(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame cframebkp = cframe;
			Flowable _matchresult = null;
			_matchresult = MatchColumnCountName(exp, cframe, env, globals);
			Flowable thiz0 = _matchresult;
			PatternClosure2 thiz1 = this;
			int thizz1 = 33;
			Object[] clos1 = new Object[]{exp, cframebkp, env, globals};
			return thiz0.interleave(new GenericPromise(thiz1, thizz1, clos1));
		}
		/// <summary>
		/// Succeeds with the frame unchanged when exp is equalp to SplitCountName; nothing is
		/// bound.
		/// </summary>
		public Flowable MatchSplitCountName(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp((Sexp) SexpressionAtomTable.SplitCountName))
			{
				return KStream.theEmptyStream;
			}
			else return cframe;
		}
		/// <summary>
		/// Succeeds with the frame unchanged when exp is equalp to ColumnCountName.
		/// </summary>
		public Flowable MatchColumnCountName(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp((Sexp) SexpressionAtomTable.ColumnCountName))
			{
				return KStream.theEmptyStream;
			}
			else return cframe;
		}
		/// <summary>
		/// Uses the IsFeatureOn operation of the value bound to SwitchableFeatureManager to test
		/// the flag bound to SwFeatureMsDataGridLib. The result is treated by the label 32 guard as
		/// a singleton or a stream of truth values.
		/// </summary>
		public Flowable CheckDataGridFeature(Environment env, Globals globals)
		{
			return (Flowable) MUtils.the_sexecuting(ParserSymbols.IsFeatureOn, env.lookupVariable(ParserSymbols.SwitchableFeatureManager)).apply((Compound) env.lookupVariable(ParserSymbols.SwFeatureMsDataGridLib).crossCons((Flowable) Compound.nil), (Flowable) null, globals);
		}
		public Flowable MatchDataGridType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return (Flowable) MatchDataGridTypeBinding(exp, cframe, env, globals);
		}
		/// <summary>
		/// The structure is checked first by MatchDataGridTypeDot. Only its successful frames reach
		/// label 30, which binds Type to the original exp captured here.
		/// </summary>
		public Flowable MatchDataGridTypeBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable _matchresult = null;
			_matchresult = MatchDataGridTypeDot(exp, cframe, env, globals);
			Flowable thiz0 = _matchresult;
			PatternClosure2 thiz1 = this;
			int thizz1 = 30;
			Object[] clos1 = new Object[]{exp, env, globals};
			return thiz0.flatmap(new GenericInternalFunction(thiz1, thizz1, clos1));
		}
		public Flowable BindDataGridType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(ParserSymbols.Type, (Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// The type expression must have the TypeDotMarker functor, and its arguments are matched
		/// next.
		/// </summary>
		public Flowable MatchDataGridTypeDot(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) ParserSymbols.TypeDotMarker)) != null)
			{
				return (Flowable) MatchDataGridTypeDotArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return (Flowable) KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first argument must be the library id marker. The remaining arguments go to the
		/// class id check at label 29, and no arguments means failure.
		/// </summary>
		public Flowable MatchDataGridTypeDotArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable carevalres = MatchDataGridLibIdMarker(exp.car, cframe, env, globals);
				PatternClosure2 thiz0 = this;
				int thizz0 = 29;
				Object[] clos0 = new Object[]{exp.cdr, env, globals};
				return carevalres.flatmap(new GenericInternalFunction(thiz0, thizz0, clos0));
			}
			else
			{
				return (Flowable) KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly one element must remain; a missing or extra element fails.
		/// </summary>
		public Flowable MatchDataGridClassId(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return (Flowable) KStream.theEmptyStream;
			}
			else
			{
				return (Flowable) MatchDataGridClassIdMarker(exp.car, cframe, env, globals);
			}
		}
		/// <summary>
		/// The class element must have the IdMarker functor.
		/// </summary>
		public Flowable MatchDataGridClassIdMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) ParserSymbols.IdMarker)) != null)
			{
				return (Flowable) MatchDataGridClassName(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return (Flowable) KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The marker must hold exactly one argument equalp to DataGridName. The frame passes
		/// through unchanged because nothing is bound here.
		/// </summary>
		public Flowable MatchDataGridClassName(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp((Sexp) SexpressionAtomTable.DataGridName))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		/// <summary>
		/// The library element must have the IdMarker functor.
		/// </summary>
		public Flowable MatchDataGridLibIdMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) ParserSymbols.IdMarker)) != null)
			{
				return (Flowable) MatchDataGridLibName(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return (Flowable) KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The marker must hold exactly one argument equalp to MSDataGridLibName.
		/// </summary>
		public Flowable MatchDataGridLibName(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp((Sexp) SexpressionAtomTable.MSDataGridLibName))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		/// <summary>
		/// Rebuilds the list as Type, Name, then the Props1 elements followed by the Props2
		/// elements, which leaves out the matched size property. With Props1=[A] and Props2=[B],
		/// the VbObjectMarker value is applied to (Type Name A B).
		/// </summary>
		public Flowable BuildDataGridResult(Environment env, Globals globals)
		{
			return env.lookupVariable(ParserSymbols.VbObjectMarker).apply((Compound) env.lookupVariable(ParserSymbols.Type).crossCons(env.lookupVariable(ParserSymbols.Name).crossCons(env.lookupVariable(ParserSymbols.Props1).crossAppend(env.lookupVariable(ParserSymbols.Props2).crossAppend((Flowable) Compound.nil)))), (Flowable) null, globals);
		}
		/// <summary>
		/// Same shape as the data grid rule. The type must name the MSACAL library and the
		/// CalendarName class, the guard is label 19, and the Name step is label 27.
		/// </summary>
		public Flowable MatchCalendarFontRule(Compound exp, Environment env, Globals globals)
		{
			Frame cframefirst = (Frame) PairFrame.nil;
			if (exp != Compound.nil)
			{
				Flowable carevalres = MatchCalendarFontType(exp.car, cframefirst, env, globals);
				PatternClosure2 thiz0 = this;
				int thizz0 = 19;
				Object[] clos0 = new Object[]{env, globals};
				Flowable car_continuation = carevalres.flatmap(new GenericInternalFunction(thiz0, thizz0, clos0));
				PatternClosure2 thiz1 = this;
				int thizz1 = 27;
				Object[] clos1 = new Object[]{exp.cdr, env, globals};
				return car_continuation.flatmap(new GenericInternalFunction(thiz1, thizz1, clos1));
			}
			else
			{
				return (Flowable) KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds the first remaining element as Name and starts the Props1 scan right after it;
		/// empty input fails.
		/// </summary>
		public Flowable MatchCalendarFontName(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.Name, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return (Flowable) KStream.theEmptyStream;
			}
			return (Flowable) MatchCalendarFontProps1Segment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Scans for the height property, with Props1 bound to the elements before it and label 26
		/// resuming after each hit. A list with no height property gives the empty stream.
		/// </summary>
		public Flowable MatchCalendarFontProps1Segment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame cframebkp = cframe;
			Flowable _matchresult = null;
			SegmentAtom innerseglistref = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.Props1, (Flowable) innerseglistref));
			while (exp != Compound.nil)
			{
				if ((_matchresult = MatchCalendarHeightProp(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable __tmp__4 = _matchresult;
					PatternClosure2 __tmp__5 = this;
					int __tmp__6 = 26;
					Object[] __tmp__7 = new Object[]{exp, iseg, cframebkp, env, globals};
					return __tmp__4.interleave(new GenericPromise(__tmp__5, __tmp__6, __tmp__7));
				}
				exp = exp.cdr;
				innerseglistref.setEnd(exp);
			}
			return (Flowable) MatchCalendarHeightProp(exp, cframe, env, globals);
		}
		/// <summary>
		/// The head must be a height property. Label 22 checks that its value is a number before
		/// label 25 scans the elements after it.
		/// </summary>
		public Flowable MatchCalendarHeightProp(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable carevalres = MatchCalendarHeight(exp.car, cframe, env, globals);
				PatternClosure2 thiz0 = this;
				int thizz0 = 22;
				Object[] clos0 = new Object[]{env, globals};
				Flowable car_continuation = carevalres.flatmap(new GenericInternalFunction(thiz0, thizz0, clos0));
				PatternClosure2 thiz1 = this;
				int thizz1 = 25;
				Object[] clos1 = new Object[]{exp.cdr, env, globals};
				return car_continuation.flatmap(new GenericInternalFunction(thiz1, thizz1, clos1));
			}
			else
			{
				return (Flowable) KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Props2 scanning starts at the element right after the height property.
		/// </summary>
		public Flowable MatchCalendarFontProps2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return (Flowable) MatchCalendarFontProps2Segment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Scans for Last, with Props2 bound to the elements before it. For example, [P, Q, F]
		/// fails at [P, Q, F] and at [Q, F], then succeeds at [F], giving Props2=[P, Q] and Last=F.
		/// A height property with nothing after it never matches.
		/// </summary>
		public Flowable MatchCalendarFontProps2Segment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame cframebkp = cframe;
			Flowable _matchresult = null;
			SegmentAtom innerseglistref = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.Props2, (Flowable) innerseglistref));
			while (exp != Compound.nil)
			{
				if ((_matchresult = MatchCalendarFontLast(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable __tmp__8 = _matchresult;
					PatternClosure2 __tmp__9 = this;
					int __tmp__10 = 24;
					Object[] __tmp__11 = new Object[]{exp, iseg, cframebkp, env, globals};
					return __tmp__8.interleave(new GenericPromise(__tmp__9, __tmp__10, __tmp__11));
				}
				exp = exp.cdr;
				innerseglistref.setEnd(exp);
			}
			return (Flowable) MatchCalendarFontLast(exp, cframe, env, globals);
		}
		/// <summary>
		/// Exactly one element may remain. It is bound as Last, and CheckCalendarFontLast then
		/// filters the result.
		/// </summary>
		public Flowable MatchCalendarFontLast(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return (Flowable) KStream.theEmptyStream;
			}
			else
			{
				return (Flowable) CheckCalendarFontLast(BindCalendarFontLast(exp.car, cframe, env, globals), env, globals);
			}
		}
		/// <summary>
		/// An empty input stays empty. Otherwise IsCalendarFontMissing runs on the environment
		/// extended with the frame, and the frame survives only when the check is true.
		/// </summary>
		public Flowable CheckCalendarFontLast(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
				return (Flowable) KStream.theEmptyStream;
			}
			Flowable _result = null;
			// The frame is adjoined so that Last and Value resolve to this match's bindings.
			Flowable checkresult = IsCalendarFontMissing(env.adjoin((Frame) matchresult), globals);
			if (checkresult == KStream.theEmptyStream)
			{
				_result = KStream.theEmptyStream;
			}
			else
			{
				if (checkresult.isSingletonStream())
				{
					if (checkresult != Globals.FALSE)
					{
						_result = (Flowable) matchresult;
					}
					else
					{
						_result = KStream.theEmptyStream;
					}
				}
				else
				{
					// A check returning several values is filtered through label 23, which passes
					// the frame on for each value that is not FALSE.
					Flowable thiz0 = checkresult;
					PatternClosure2 thiz1 = this;
					int thizz1 = 23;
					Object[] clos1 = new Object[]{matchresult};
					_result = thiz0.flatmap(new GenericInternalFunction(thiz1, thizz1, clos1));
				}
			}
			return (Flowable) _result;
		}
		/// <summary>
		/// Applies the IsEqual value to Last and to the font computed by
		/// GetCalendarFontBasedOnHeight from Value, and inverts the answer. The rule therefore
		/// fires only while the final element differs from the computed font. Because the rebuilt
		/// list ends with that computed font, a second pass on the output finds them equal and
		/// stops, as long as the lookup returns the same font for the same height.
		/// </summary>
		public Flowable IsCalendarFontMissing(Environment env, Globals globals)
		{
			return (Flowable) (env.lookupVariable(ParserSymbols.IsEqual).apply((Compound) env.lookupVariable(ParserSymbols.Last).crossCons(env.lookupVariable(ParserSymbols.GetCalendarFontBasedOnHeight).apply((Compound) env.lookupVariable(ParserSymbols.Value).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE);
		}
		public Flowable BindCalendarFontLast(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(ParserSymbols.Last, (Flowable) exp));
			return cframe;
		}
		public Flowable CheckHeightIsNumber(Environment env, Globals globals)
		{
			// Applies the IsNumber value to Value; label 22 interprets the result.
			return env.lookupVariable(ParserSymbols.IsNumber).apply((Compound) env.lookupVariable(ParserSymbols.Value).crossCons((Flowable) Compound.nil), (Flowable) null, globals);
		}
		public Flowable MatchCalendarHeight(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return (Flowable) MatchCalendarHeightBinding(exp, cframe, env, globals);
		}
		/// <summary>
		/// The property's structure and arguments are matched first, and Height is bound to the
		/// whole property at label 20 only when that match succeeds.
		/// </summary>
		public Flowable MatchCalendarHeightBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable _matchresult = null;
			_matchresult = MatchCalendarHeightVbProp(exp, cframe, env, globals);
			Flowable thiz0 = _matchresult;
			PatternClosure2 thiz1 = this;
			int thizz1 = 20;
			Object[] clos1 = new Object[]{exp, env, globals};
			return thiz0.flatmap(new GenericInternalFunction(thiz1, thizz1, clos1));
		}
		public Flowable BindCalendarHeight(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(ParserSymbols.Height, (Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// The element must have the VbProp functor, and its arguments are checked next.
		/// </summary>
		public Flowable MatchCalendarHeightVbProp(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) ParserSymbols.VbProp)) != null)
			{
				return (Flowable) MatchCalendarHeightArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return (Flowable) KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first argument must be equalp to HeightName and the second is bound as Value. A
		/// height property missing either argument fails.
		/// </summary>
		public Flowable MatchCalendarHeightArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.car.equalp((Sexp) SexpressionAtomTable.HeightName))
			{
				exp = exp.cdr;
			}
			else
			{
				return (Flowable) KStream.theEmptyStream;
			}
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.Value, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return (Flowable) KStream.theEmptyStream;
			}
			return (Flowable) BindCalendarHeightRest(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Any arguments after the value are bound as Rest. BuildCalendarFontResult does not read
		/// them; it reuses the whole property through Height instead.
		/// </summary>
		public Flowable BindCalendarHeightRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return (Flowable) (cframe = cframe.addBinding(new Binding(ParserSymbols.Rest, (Flowable) new SegmentAtom(exp, Compound.nil))));
		}
		public Flowable CheckCalendarFontFeature(Environment env, Globals globals)
		{
			// Tests the SwFeatureMsacal flag through IsFeatureOn on the value bound to
			// SwitchableFeatureManager.
			return (Flowable) MUtils.the_sexecuting(ParserSymbols.IsFeatureOn, env.lookupVariable(ParserSymbols.SwitchableFeatureManager)).apply((Compound) env.lookupVariable(ParserSymbols.SwFeatureMsacal).crossCons((Flowable) Compound.nil), (Flowable) null, globals);
		}
		public Flowable MatchCalendarFontType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return (Flowable) MatchCalendarFontTypeBinding(exp, cframe, env, globals);
		}
		/// <summary>
		/// Label 17 binds Type to exp once the type-dot structure has matched.
		/// </summary>
		public Flowable MatchCalendarFontTypeBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable _matchresult = null;
			_matchresult = MatchCalendarFontTypeDot(exp, cframe, env, globals);
			Flowable thiz0 = _matchresult;
			PatternClosure2 thiz1 = this;
			int thizz1 = 17;
			Object[] clos1 = new Object[]{exp, env, globals};
			return thiz0.flatmap(new GenericInternalFunction(thiz1, thizz1, clos1));
		}
		public Flowable BindCalendarFontType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(ParserSymbols.Type, (Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// The type expression must have the TypeDotMarker functor.
		/// </summary>
		public Flowable MatchCalendarFontTypeDot(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) ParserSymbols.TypeDotMarker)) != null)
			{
				return (Flowable) MatchCalendarFontTypeDotArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return (Flowable) KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first argument must be the MSACAL library id marker, and label 16 checks the class
		/// id.
		/// </summary>
		public Flowable MatchCalendarFontTypeDotArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable carevalres = MatchCalendarFontLibIdMarker(exp.car, cframe, env, globals);
				PatternClosure2 thiz0 = this;
				int thizz0 = 16;
				Object[] clos0 = new Object[]{exp.cdr, env, globals};
				return carevalres.flatmap(new GenericInternalFunction(thiz0, thizz0, clos0));
			}
			else
			{
				return (Flowable) KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly one element must remain after the library marker.
		/// </summary>
		public Flowable MatchCalendarFontClassId(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return (Flowable) KStream.theEmptyStream;
			}
			else
			{
				return (Flowable) MatchCalendarFontClassIdMarker(exp.car, cframe, env, globals);
			}
		}
		public Flowable MatchCalendarFontClassIdMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) ParserSymbols.IdMarker)) != null)
			{
				return (Flowable) MatchCalendarFontClassName(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return (Flowable) KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The marker must hold exactly one argument equalp to CalendarName; the frame passes
		/// unchanged.
		/// </summary>
		public Flowable MatchCalendarFontClassName(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp((Sexp) SexpressionAtomTable.CalendarName))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		public Flowable MatchCalendarFontLibIdMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) ParserSymbols.IdMarker)) != null)
			{
				return (Flowable) MatchCalendarFontLibName(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return (Flowable) KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The marker must hold exactly one argument equalp to MSACALName.
		/// </summary>
		public Flowable MatchCalendarFontLibName(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp((Sexp) SexpressionAtomTable.MSACALName))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		/// <summary>
		/// Rebuilds the list as Type, Name, Props1 elements, the height property, Props2 elements,
		/// Last, and then the font computed from Value. Last is kept, and the new font is appended
		/// after it rather than replacing it.
		/// </summary>
		public Flowable BuildCalendarFontResult(Environment env, Globals globals)
		{
			return env.lookupVariable(ParserSymbols.VbObjectMarker).apply((Compound) env.lookupVariable(ParserSymbols.Type).crossCons(env.lookupVariable(ParserSymbols.Name).crossCons(env.lookupVariable(ParserSymbols.Props1).crossAppend(env.lookupVariable(ParserSymbols.Height).crossCons(env.lookupVariable(ParserSymbols.Props2).crossAppend(env.lookupVariable(ParserSymbols.Last).crossCons(env.lookupVariable(ParserSymbols.GetCalendarFontBasedOnHeight).apply((Compound) env.lookupVariable(ParserSymbols.Value).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons((Flowable) Compound.nil))))))), (Flowable) null, globals);
		}
		/// <summary>
		/// The type must name the MSACAL library and the CalendarName class. This is the same type
		/// the other calendar rules accept, so closureid alone decides which rewrite runs. The
		/// guard is label 13 and the property step is label 14.
		/// </summary>
		public Flowable MatchMaxSelectionRule(Compound exp, Environment env, Globals globals)
		{
			Frame cframefirst = (Frame) PairFrame.nil;
			if (exp != Compound.nil)
			{
				Flowable carevalres = MatchMaxSelectionType(exp.car, cframefirst, env, globals);
				PatternClosure2 thiz0 = this;
				int thizz0 = 13;
				Object[] clos0 = new Object[]{env, globals};
				Flowable car_continuation = carevalres.flatmap(new GenericInternalFunction(thiz0, thizz0, clos0));
				PatternClosure2 thiz1 = this;
				int thizz1 = 14;
				Object[] clos1 = new Object[]{exp.cdr, env, globals};
				return car_continuation.flatmap(new GenericInternalFunction(thiz1, thizz1, clos1));
			}
			else
			{
				return (Flowable) KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds Name, then requires at least one more element. If that first property already sets
		/// MaxSelectionCount to Integer1, the match fails and the list is left alone. Only this
		/// first property is checked, so such a property later in the list does not block the rule.
		/// </summary>
		public Flowable MatchMaxSelectionProps(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.Name, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return (Flowable) KStream.theEmptyStream;
			}
			if (exp != Compound.nil)
			{
				// The property frame is only tested for emptiness; its bindings are discarded.
				if (MatchMaxSelectionVbProp(exp.car, cframe, env, globals) != KStream.theEmptyStream)
				{
					return KStream.theEmptyStream;
				}
			}
			else
			{
				return (Flowable) KStream.theEmptyStream;
			}
			// The properties bound here start at the first one, so the checked property is kept
			// in the rebuilt list.
			return (Flowable) BindMaxSelectionProps(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Props covers everything from the first property to the end of the list.
		/// </summary>
		public Flowable BindMaxSelectionProps(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return (Flowable) (cframe = cframe.addBinding(new Binding(ParserSymbols.Props, (Flowable) new SegmentAtom(exp, Compound.nil))));
		}
		/// <summary>
		/// The element must have the VbProp functor.
		/// </summary>
		public Flowable MatchMaxSelectionVbProp(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) ParserSymbols.VbProp)) != null)
			{
				return (Flowable) MatchMaxSelectionArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return (Flowable) KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The property counts as present only when its first two arguments are
		/// MaxSelectionCountName and Integer1. The same name with any other value does not stop the
		/// rule.
		/// </summary>
		public Flowable MatchMaxSelectionArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.car.equalp((Sexp) SexpressionAtomTable.MaxSelectionCountName))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil && exp.car.equalp((Sexp) SexpressionAtomTable.Integer1))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return (Flowable) BindMaxSelectionRest(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Any further arguments of the checked property are bound as Rest. That frame is discarded
		/// by MatchMaxSelectionProps.
		/// </summary>
		public Flowable BindMaxSelectionRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return (Flowable) (cframe = cframe.addBinding(new Binding(ParserSymbols.Rest, (Flowable) new SegmentAtom(exp, Compound.nil))));
		}
		public Flowable CheckMaxSelectionFeature(Environment env, Globals globals)
		{
			// Tests the same SwFeatureMsacal flag as the other two calendar rules.
			return (Flowable) MUtils.the_sexecuting(ParserSymbols.IsFeatureOn, env.lookupVariable(ParserSymbols.SwitchableFeatureManager)).apply((Compound) env.lookupVariable(ParserSymbols.SwFeatureMsacal).crossCons((Flowable) Compound.nil), (Flowable) null, globals);
		}
		public Flowable MatchMaxSelectionType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return (Flowable) MatchMaxSelectionTypeBinding(exp, cframe, env, globals);
		}
		/// <summary>
		/// Label 11 binds Type to exp once the type-dot structure has matched.
		/// </summary>
		public Flowable MatchMaxSelectionTypeBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable _matchresult = null;
			_matchresult = MatchMaxSelectionTypeDot(exp, cframe, env, globals);
			Flowable thiz0 = _matchresult;
			PatternClosure2 thiz1 = this;
			int thizz1 = 11;
			Object[] clos1 = new Object[]{exp, env, globals};
			return thiz0.flatmap(new GenericInternalFunction(thiz1, thizz1, clos1));
		}
		public Flowable BindMaxSelectionType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(ParserSymbols.Type, (Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// The type expression must have the TypeDotMarker functor.
		/// </summary>
		public Flowable MatchMaxSelectionTypeDot(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) ParserSymbols.TypeDotMarker)) != null)
			{
				return (Flowable) MatchMaxSelectionTypeDotArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return (Flowable) KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first argument must be the MSACAL library id marker, and label 10 checks the class
		/// id.
		/// </summary>
		public Flowable MatchMaxSelectionTypeDotArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable carevalres = MatchMaxSelectionLibIdMarker(exp.car, cframe, env, globals);
				PatternClosure2 thiz0 = this;
				int thizz0 = 10;
				Object[] clos0 = new Object[]{exp.cdr, env, globals};
				return carevalres.flatmap(new GenericInternalFunction(thiz0, thizz0, clos0));
			}
			else
			{
				return (Flowable) KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly one element must remain after the library marker.
		/// </summary>
		public Flowable MatchMaxSelectionClassId(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return (Flowable) KStream.theEmptyStream;
			}
			else
			{
				return (Flowable) MatchMaxSelectionClassIdMarker(exp.car, cframe, env, globals);
			}
		}
		public Flowable MatchMaxSelectionClassIdMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) ParserSymbols.IdMarker)) != null)
			{
				return (Flowable) MatchMaxSelectionClassName(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return (Flowable) KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The marker must hold exactly one argument equalp to CalendarName.
		/// </summary>
		public Flowable MatchMaxSelectionClassName(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp((Sexp) SexpressionAtomTable.CalendarName))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		public Flowable MatchMaxSelectionLibIdMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) ParserSymbols.IdMarker)) != null)
			{
				return (Flowable) MatchMaxSelectionLibName(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return (Flowable) KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The marker must hold exactly one argument equalp to MSACALName.
		/// </summary>
		public Flowable MatchMaxSelectionLibName(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp((Sexp) SexpressionAtomTable.MSACALName))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		/// <summary>
		/// Rebuilds the list as Type, Name, a new VbProp of MaxSelectionCountName and Integer1, and
		/// then all of Props. For [T, n, p1, p2], where p1 is not that property, the result is (T n
		/// (VbProp MaxSelectionCountName Integer1) p1 p2).
		/// </summary>
		public Flowable BuildMaxSelectionResult(Environment env, Globals globals)
		{
			Compound maxSelectionArgs;
			// The argument list is created once and kept in the static
			// SexpressionAtomTable.UnsetCompound30, so every later build reuses the same list
			// object.
			if (SexpressionAtomTable.UnsetCompound30 != null)
			{
				maxSelectionArgs = SexpressionAtomTable.UnsetCompound30;
			}
			else
			{
				maxSelectionArgs = new Compound((Sexp) SexpressionAtomTable.MaxSelectionCountName, new Compound((Sexp) SexpressionAtomTable.Integer1, Compound.nil));
				SexpressionAtomTable.UnsetCompound30 = maxSelectionArgs;
			}
			return env.lookupVariable(ParserSymbols.VbObjectMarker).apply((Compound) env.lookupVariable(ParserSymbols.Type).crossCons(env.lookupVariable(ParserSymbols.Name).crossCons(env.lookupVariable(ParserSymbols.VbProp).apply(maxSelectionArgs, (Flowable) null, globals).crossCons(env.lookupVariable(ParserSymbols.Props).crossAppend((Flowable) Compound.nil)))), (Flowable) null, globals);
		}
		/// <summary>
		/// The type must name the MSACAL library and the CalendarName class. The guard is label 3
		/// and the Name step is label 8.
		/// </summary>
		public Flowable MatchCalendarDateRule(Compound exp, Environment env, Globals globals)
		{
			Frame cframefirst = (Frame) PairFrame.nil;
			if (exp != Compound.nil)
			{
				Flowable carevalres = MatchCalendarDateType(exp.car, cframefirst, env, globals);
				PatternClosure2 thiz0 = this;
				int thizz0 = 3;
				Object[] clos0 = new Object[]{env, globals};
				Flowable car_continuation = carevalres.flatmap(new GenericInternalFunction(thiz0, thizz0, clos0));
				PatternClosure2 thiz1 = this;
				int thizz1 = 8;
				Object[] clos1 = new Object[]{exp.cdr, env, globals};
				return car_continuation.flatmap(new GenericInternalFunction(thiz1, thizz1, clos1));
			}
			else
			{
				return (Flowable) KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds the first remaining element as Name and starts the Props1 scan right after it;
		/// empty input fails.
		/// </summary>
		public Flowable MatchCalendarDateName(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.Name, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return (Flowable) KStream.theEmptyStream;
			}
			return (Flowable) MatchCalendarDateProps1Segment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Scans for a year property, with Props1 bound to the elements before it and label 7
		/// resuming after each hit. For [A, Y, M, D, C], A fails, Props1 becomes [A], and the match
		/// at Y continues through M and D, leaving Props2=[C].
		/// </summary>
		public Flowable MatchCalendarDateProps1Segment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame cframebkp = cframe;
			Flowable _matchresult = null;
			SegmentAtom innerseglistref = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.Props1, (Flowable) innerseglistref));
			while (exp != Compound.nil)
			{
				if ((_matchresult = MatchYearProp(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable __tmp__12 = _matchresult;
					PatternClosure2 __tmp__13 = this;
					int __tmp__14 = 7;
					Object[] __tmp__15 = new Object[]{exp, iseg, cframebkp, env, globals};
					return __tmp__12.interleave(new GenericPromise(__tmp__13, __tmp__14, __tmp__15));
				}
				exp = exp.cdr;
				innerseglistref.setEnd(exp);
			}
			return (Flowable) MatchYearProp(exp, cframe, env, globals);
		}
		/// <summary>
		/// The head must be a year property. Label 6 then requires the month property as the next
		/// element.
		/// </summary>
		public Flowable MatchYearProp(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable carevalres = MatchYearVbProp(exp.car, cframe, env, globals);
				PatternClosure2 thiz0 = this;
				int thizz0 = 6;
				Object[] clos0 = new Object[]{exp.cdr, env, globals};
				return carevalres.flatmap(new GenericInternalFunction(thiz0, thizz0, clos0));
			}
			else
			{
				return (Flowable) KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The head must be a month property. Label 5 then requires the day property as the next
		/// element.
		/// </summary>
		public Flowable MatchMonthProp(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable carevalres = MatchMonthVbProp(exp.car, cframe, env, globals);
				PatternClosure2 thiz0 = this;
				int thizz0 = 5;
				Object[] clos0 = new Object[]{exp.cdr, env, globals};
				return carevalres.flatmap(new GenericInternalFunction(thiz0, thizz0, clos0));
			}
			else
			{
				return (Flowable) KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The head must be a day property. Label 4 then binds the remaining elements as Props2.
		/// </summary>
		public Flowable MatchDayProp(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable carevalres = MatchDayVbProp(exp.car, cframe, env, globals);
				PatternClosure2 thiz0 = this;
				int thizz0 = 4;
				Object[] clos0 = new Object[]{exp.cdr, env, globals};
				return carevalres.flatmap(new GenericInternalFunction(thiz0, thizz0, clos0));
			}
			else
			{
				return (Flowable) KStream.theEmptyStream;
			}
		}
		public Flowable MatchCalendarDateProps2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return (Flowable) BindCalendarDateProps2(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// The segment runs from exp to the end of the list.
		/// </summary>
		public Flowable BindCalendarDateProps2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return (Flowable) (cframe = cframe.addBinding(new Binding(ParserSymbols.Props2, (Flowable) new SegmentAtom(exp, Compound.nil))));
		}
		/// <summary>
		/// The element must have the VbProp functor.
		/// </summary>
		public Flowable MatchDayVbProp(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) ParserSymbols.VbProp)) != null)
			{
				return (Flowable) MatchDayArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return (Flowable) KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first argument must be equalp to DayName and the second is bound as Day; a property
		/// missing either argument fails.
		/// </summary>
		public Flowable MatchDayArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.car.equalp((Sexp) SexpressionAtomTable.DayName))
			{
				exp = exp.cdr;
			}
			else
			{
				return (Flowable) KStream.theEmptyStream;
			}
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.Day, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return (Flowable) KStream.theEmptyStream;
			}
			return (Flowable) BindDayRest(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Further arguments of the day property are bound as FlagD. BuildCalendarDateResult does
		/// not read FlagD, so they do not appear in the rebuilt list.
		/// </summary>
		public Flowable BindDayRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return (Flowable) (cframe = cframe.addBinding(new Binding(ParserSymbols.FlagD, (Flowable) new SegmentAtom(exp, Compound.nil))));
		}
		public Flowable MatchMonthVbProp(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) ParserSymbols.VbProp)) != null)
			{
				return (Flowable) MatchMonthArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return (Flowable) KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first argument must be equalp to MonthName and the second is bound as Month.
		/// </summary>
		public Flowable MatchMonthArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.car.equalp((Sexp) SexpressionAtomTable.MonthName))
			{
				exp = exp.cdr;
			}
			else
			{
				return (Flowable) KStream.theEmptyStream;
			}
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.Month, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return (Flowable) KStream.theEmptyStream;
			}
			return (Flowable) BindMonthRest(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Further arguments of the month property are bound as FlagM, which the build step does
		/// not read.
		/// </summary>
		public Flowable BindMonthRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return (Flowable) (cframe = cframe.addBinding(new Binding(ParserSymbols.FlagM, (Flowable) new SegmentAtom(exp, Compound.nil))));
		}
		public Flowable MatchYearVbProp(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) ParserSymbols.VbProp)) != null)
			{
				return (Flowable) MatchYearArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return (Flowable) KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first argument must be equalp to YearName and the second is bound as Year.
		/// </summary>
		public Flowable MatchYearArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.car.equalp((Sexp) SexpressionAtomTable.YearName))
			{
				exp = exp.cdr;
			}
			else
			{
				return (Flowable) KStream.theEmptyStream;
			}
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.Year, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return (Flowable) KStream.theEmptyStream;
			}
			return (Flowable) BindYearRest(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Further arguments of the year property are bound as FlagY, which the build step does not
		/// read.
		/// </summary>
		public Flowable BindYearRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return (Flowable) (cframe = cframe.addBinding(new Binding(ParserSymbols.FlagY, (Flowable) new SegmentAtom(exp, Compound.nil))));
		}
		public Flowable CheckCalendarDateFeature(Environment env, Globals globals)
		{
			// Tests the SwFeatureMsacal flag through IsFeatureOn on the value bound to
			// SwitchableFeatureManager.
			return (Flowable) MUtils.the_sexecuting(ParserSymbols.IsFeatureOn, env.lookupVariable(ParserSymbols.SwitchableFeatureManager)).apply((Compound) env.lookupVariable(ParserSymbols.SwFeatureMsacal).crossCons((Flowable) Compound.nil), (Flowable) null, globals);
		}
		public Flowable MatchCalendarDateType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return (Flowable) MatchCalendarDateTypeBinding(exp, cframe, env, globals);
		}
		/// <summary>
		/// Label 1 binds Type to exp once the type-dot structure has matched.
		/// </summary>
		public Flowable MatchCalendarDateTypeBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable _matchresult = null;
			_matchresult = MatchCalendarDateTypeDot(exp, cframe, env, globals);
			Flowable thiz0 = _matchresult;
			PatternClosure2 thiz1 = this;
			int thizz1 = 1;
			Object[] clos1 = new Object[]{exp, env, globals};
			return thiz0.flatmap(new GenericInternalFunction(thiz1, thizz1, clos1));
		}
		public Flowable BindCalendarDateType(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(ParserSymbols.Type, (Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// The type expression must have the TypeDotMarker functor.
		/// </summary>
		public Flowable MatchCalendarDateTypeDot(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) ParserSymbols.TypeDotMarker)) != null)
			{
				return (Flowable) MatchCalendarDateTypeDotArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return (Flowable) KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first argument must be the MSACAL library id marker, and label 0 checks the class
		/// id.
		/// </summary>
		public Flowable MatchCalendarDateTypeDotArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable carevalres = MatchCalendarDateLibIdMarker(exp.car, cframe, env, globals);
				PatternClosure2 thiz0 = this;
				int thizz0 = 0;
				Object[] clos0 = new Object[]{exp.cdr, env, globals};
				return carevalres.flatmap(new GenericInternalFunction(thiz0, thizz0, clos0));
			}
			else
			{
				return (Flowable) KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly one element must remain after the library marker.
		/// </summary>
		public Flowable MatchCalendarDateClassId(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return (Flowable) KStream.theEmptyStream;
			}
			else
			{
				return (Flowable) MatchCalendarDateClassIdMarker(exp.car, cframe, env, globals);
			}
		}
		public Flowable MatchCalendarDateClassIdMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) ParserSymbols.IdMarker)) != null)
			{
				return (Flowable) MatchCalendarDateClassName(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return (Flowable) KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The marker must hold exactly one argument equalp to CalendarName.
		/// </summary>
		public Flowable MatchCalendarDateClassName(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp((Sexp) SexpressionAtomTable.CalendarName))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		public Flowable MatchCalendarDateLibIdMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) ParserSymbols.IdMarker)) != null)
			{
				return (Flowable) MatchCalendarDateLibName(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return (Flowable) KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The marker must hold exactly one argument equalp to MSACALName.
		/// </summary>
		public Flowable MatchCalendarDateLibName(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp((Sexp) SexpressionAtomTable.MSACALName))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}
		/// <summary>
		/// Replaces the three date properties with one VbProp of SelectionStartName. Its value is
		/// the NewMarker value applied to the result of calling Date with no arguments, followed by
		/// Year, Month and Day. For [A, Y, M, D, C] the VbObjectMarker value receives (Type Name A
		/// (VbProp SelectionStartName (new Date y m d)) C).
		/// </summary>
		public Flowable BuildCalendarDateResult(Environment env, Globals globals)
		{
			return env.lookupVariable(ParserSymbols.VbObjectMarker).apply((Compound) env.lookupVariable(ParserSymbols.Type).crossCons(env.lookupVariable(ParserSymbols.Name).crossCons(env.lookupVariable(ParserSymbols.Props1).crossAppend(env.lookupVariable(ParserSymbols.VbProp).apply((Compound) ((Sexp) SexpressionAtomTable.SelectionStartName).crossCons(env.lookupVariable(ParserSymbols.NewMarker).apply(env.lookupVariable(ParserSymbols.Date).apply((Compound) Compound.nil, (Flowable) null, globals).crossCons(env.lookupVariable(ParserSymbols.Year).crossCons(env.lookupVariable(ParserSymbols.Month).crossCons(env.lookupVariable(ParserSymbols.Day).crossCons((Flowable) Compound.nil)))), (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(env.lookupVariable(ParserSymbols.Props2).crossAppend((Flowable) Compound.nil))))), (Flowable) null, globals);
		}
	}
}
