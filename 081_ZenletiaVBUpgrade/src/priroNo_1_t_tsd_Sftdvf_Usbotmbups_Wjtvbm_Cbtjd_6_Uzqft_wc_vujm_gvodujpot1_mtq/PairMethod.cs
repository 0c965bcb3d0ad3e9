/*
 * Turns runtime values and expression trees into display text. A PairMethod closure runs one of
 * four routines, chosen by closureid: a boolean to its name, a value to a string, an expression to
 * descriptive text, and an expression to source-like code. Each routine first pattern-matches the
 * argument list into a Frame of bindings, then runs its body in the closure environment adjoined
 * with that frame. Matchers signal failure by returning KStream.theEmptyStream; on success they
 * return the Frame. Most work is delegated to functions looked up by symbol in the environment, so
 * those must be bound there.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq {
	using Zenletia.Kablok.Runtime;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	using KnownNameAtoms = Zenletia.VBUpgrade.TypeUtilFunctions.KnownNameAtoms;

	/// <summary>
	/// Closure whose behaviour is fixed by closureid at construction. Every Match* method returns
	/// either a Frame (success, with any new bindings) or KStream.theEmptyStream (failure), and
	/// callers compare against the empty stream by reference. call() resumes the lazy steps of
	/// stream matching and filtering, using labels 0 to 3.
	/// </summary>
	[System.Serializable]
	public class PairMethod : ClosureAtom {
		/// <summary>
		/// Entry matcher for closureid 3: the argument list must hold exactly one element, and
		/// AMHelper.isType must accept it as VbBoolean; that element is bound to X. Example: a
		/// one-element list holding FALSE gives a frame with X bound to FALSE, while an empty or
		/// two-element list fails.
		/// </summary>
		public Flowable MatchBooleanArgs(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			// The negated test is true only for a non-empty list whose cdr is nil, which means
			// exactly one argument. The type check runs after it, so exp.car exists when it is
			// read.
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)) && AMHelper.isType(SymbolAtoms.VbBoolean, exp.car, env, globals)) {
				frame = frame.addBinding(new Binding(SymbolAtoms.X, (Flowable)exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Body for closureid 3; it reads X from the adjoined frame. A value for which BooleanQuery
		/// gives FALSE is returned unchanged.
		/// </summary>
		public Flowable BooleanToName(Environment env, Globals globals) {
			// Functions in this runtime are called by looking them up by symbol, applying them to
			// an argument list built with crossCons, and comparing the first solution (getHead) to
			// Globals.FALSE by reference.
			if ((object)env.lookupVariable(SymbolAtoms.BooleanQuery).apply(env.lookupVariable(SymbolAtoms.X).crossCons((Flowable)Compound.nil), null, globals).getHead() != Globals.FALSE) { 
				// Compares X with Globals.FALSE through EqualQuery. If X is bound to FALSE, the
				// result is FalseName; any other boolean gives TrueName.
				if ((object)env.lookupVariable(SymbolAtoms.EqualQuery).apply(env.lookupVariable(SymbolAtoms.X).crossCons(((Sexp)Globals.FALSE).crossCons((Flowable)Compound.nil)), null, globals).getHead() != Globals.FALSE) {
					Flowable falseName = KnownNameAtoms.FalseName;
					return falseName;
				} else { 
					return KnownNameAtoms.TrueName;
				} 
			}
			// This is reached only when BooleanQuery rejects X.
			return env.lookupVariable(SymbolAtoms.X);
		}

		/// <summary>
		/// Entry matcher for closureid 2. It has the same exactly-one-argument rule as
		/// MatchBooleanArgs but no type check, so any single value is bound to X.
		/// </summary>
		public Flowable MatchValueArgs(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil))) {
				frame = frame.addBinding(new Binding(SymbolAtoms.X, (Flowable)exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Plain forwarder; apply calls this with the environment that already holds X.
		/// </summary>
		public Flowable ValueToStringBody(Environment env, Globals globals) {
			Flowable result = ValueToString(env, globals);
			return result;
		}

		/// <summary>
		/// The cases are tried in order. A number goes through NumberToString; any other value is
		/// returned as it is bound in X. The matchers start from the empty PairFrame.nil, so
		/// adjoining their frame adds no bindings for X, and X still comes from the outer
		/// environment.
		/// </summary>
		public Flowable ValueToString(Environment env, Globals globals) {
			Sexp value = env.lookupVariable(SymbolAtoms.X).getHead();
			Flowable match = null;
			// Each assignment inside the condition keeps the matcher's frame in match, so the
			// branch body can adjoin it.
			if ((object)(match = MatchNumberValue(value, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)(object)match.getHead());
				return env.lookupVariable(SymbolAtoms.NumberToString).apply(env.lookupVariable(SymbolAtoms.X).crossCons((Flowable)Compound.nil), null, globals);
			}else if ((object)(match = MatchAnyValue(value, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
				// MatchAnyValue accepts every expression, so any non-number ends here and is
				// returned unchanged.
				env = env.adjoin((Frame)(object)match.getHead());
				return env.lookupVariable(SymbolAtoms.X);
			}else { 
				throw new OutOfTheLanguageException((Flowable)KnownNameAtoms.MatchCaseMarker);
			} 
		}

		/// <summary>
		/// Matcher that always succeeds; it binds the expression to SymbolAtoms.Else in the frame
		/// it is given.
		/// </summary>
		public Flowable MatchAnyValue(Sexp expr, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(SymbolAtoms.Else, (Flowable)expr));
			return cframe;
		}

		/// <summary>
		/// Succeeds with the incoming frame unchanged when AMHelper.isType accepts expr as
		/// VbNumber; otherwise it fails with the empty stream.
		/// </summary>
		public Flowable MatchNumberValue(Sexp expr, Frame cframe, Environment env, Globals globals) {
			if (!AMHelper.isType(SymbolAtoms.VbNumber, expr, env, globals)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Entry matcher for closureid 1: exactly one argument, bound to SymbolAtoms.Expression,
		/// which ExpressionText then reads.
		/// </summary>
		public Flowable MatchExpressionArgs(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil))) {
				frame = frame.addBinding(new Binding(SymbolAtoms.Expression, (Flowable)exp.car));
				return frame; 
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Plain forwarder used by apply for closureid 1.
		/// </summary>
		public Flowable ExpressionTextBody(Environment env, Globals globals) {
			Flowable result = ExpressionText(env, globals);
			return result;
		}

		/// <summary>
		/// Picks the first pattern that fits, in this order: string, boolean, ampersand parameter
		/// list, number, ampersand function type, typed expression, then the fallback report. The
		/// order matters because the earlier tests win. A string is returned before the boolean or
		/// number tests run, and the typed-expression test comes only after every structural
		/// pattern has failed.
		/// </summary>
		public Flowable ExpressionText(Environment env, Globals globals) {
			Sexp expression = env.lookupVariable(SymbolAtoms.Expression).getHead();
			Flowable match = null;
			Frame frame = PairFrame.nil;
			// BindStr binds the expression to Str, and FilterStringExpression keeps that frame
			// only if StringQuery on Str is not FALSE. When it matches, the bound value itself is
			// the text.
			if ((object)(match = FilterStringExpression(BindStr(expression, frame, env, globals), env, globals)) 
			!= KStream.theEmptyStream) {
				env = env.adjoin((Frame)(object)match.getHead());
				return env.lookupVariable(SymbolAtoms.Str);
			} else if ((object)(match = MatchBooleanExpression(expression, PairFrame.nil, env, globals)) 
			!= KStream.theEmptyStream) {
				// Booleans are handed whole to FormatExpr, not converted here.
				env = env.adjoin((Frame)(object)match.getHead());
				return env.lookupVariable(SymbolAtoms.FormatExpr).apply(env.lookupVariable(SymbolAtoms.Expression).crossCons((Flowable)Compound.nil), null, globals);
			} else if ((object)(match = MatchAmpersandParamList(expression, frame, env, globals)) 
			!= KStream.theEmptyStream) {
				// The frame from this pattern also binds Args, but FormatExpr receives the whole
				// expression, so the binding only confirms the shape.
				env = env.adjoin((Frame)(object)match.getHead());
				return env.lookupVariable(SymbolAtoms.FormatExpr).apply(env.lookupVariable(SymbolAtoms.Expression).crossCons((Flowable)Compound.nil), null, globals);
			} else if ((object)(match = MatchNumberExpression(expression, PairFrame.nil, env, globals)) 
			!= KStream.theEmptyStream) {
				// Numbers are converted by the NumberToString function, which is looked up in the
				// environment.
				env = env.adjoin((Frame)(object)match.getHead());
				return env.lookupVariable(SymbolAtoms.NumberToString).apply(env.lookupVariable(SymbolAtoms.Expression).crossCons((Flowable)Compound.nil), null, globals);
			} else if ((object)(match = MatchAmpersandFunType(expression, frame, env, globals)) 
			!= KStream.theEmptyStream) {
				env = env.adjoin((Frame)(object)match.getHead());
				// Only the ReturnType operand is used. Its text from GetExpr is joined with
				// KnownNameAtoms.EllipsisPlaceholder, and the Args operand is ignored.
				return env.lookupVariable(SymbolAtoms.StringAppend).apply(env.lookupVariable(SymbolAtoms.GetExpr).apply(env.lookupVariable(SymbolAtoms.ReturnType).crossCons((Flowable)Compound.nil), null, globals).crossCons(((Sexp)KnownNameAtoms.EllipsisPlaceholder).crossCons((Flowable)Compound.nil)), null, globals);
			} else if ((object)(match = FilterTypedExpression(MatchAnyExpression(expression, frame, env, globals), env, globals)) 
			!= KStream.theEmptyStream) {
				// Here Expression passed the TypedQuery test. The GetStr message is sent to it
				// through MUtils.the_sexecuting with an empty argument list.
				env = env.adjoin((Frame)(object)match.getHead());
				return MUtils.the_sexecuting(SymbolAtoms.GetStr, env.lookupVariable(SymbolAtoms.Expression)).apply((Compound)Compound.nil, null, globals);
			} else { 
				// No pattern fits, so an empty frame is adjoined and the expression is reported.
				match = PairFrame.nil;
				env = env.adjoin((Frame)(object)match.getHead());
				return ReportUnexpectedExpression(env, globals);
			} 
		}

		/// <summary>
		/// Fallback for ExpressionText. It calls ReportErrorToConsole with
		/// KnownNameAtoms.UnexpectedExpressionMessage and the current Expression.
		/// </summary>
		public Flowable ReportUnexpectedExpression(Environment env, Globals globals) {
			// The stream from the report call is forced in full and then discarded. The caller
			// never sees it and gets ExpressionPlaceholder instead.
			env.lookupVariable(SymbolAtoms.ReportErrorToConsole).apply(((Sexp)KnownNameAtoms.UnexpectedExpressionMessage).crossCons(env.lookupVariable(SymbolAtoms.Expression).crossCons((Flowable)Compound.nil)), null, globals).forceAllSolutions();
			return KnownNameAtoms.ExpressionPlaceholder;
		}

		/// <summary>
		/// Guards a match with the TypedQuery test. It passes on an earlier failure, and it returns
		/// the original frame (matchresult) when the test is true, not the test result. The test
		/// runs with the candidate frame adjoined, so it sees that frame's bindings.
		/// </summary>
		public Flowable FilterTypedExpression(Flowable matchresult, Environment env, Globals globals) {
			Flowable result = null;
			if ((object)matchresult == KStream.theEmptyStream) {
				return KStream.theEmptyStream;
			}
			result = TypedExpressionTest(env.adjoin((Frame)(object)matchresult), globals);
			if ((object)result == KStream.theEmptyStream) {
				result = KStream.theEmptyStream;
			} else if (result.isSingletonStream()) {
				// A singleton stream is compared by reference to Globals.FALSE, so FALSE rejects
				// the match and any other single answer accepts it.
				if ((object)result != Globals.FALSE) {
					result = matchresult;
				} else { 
					result = KStream.theEmptyStream;
				} 
			} else { 
				// With several answers from the test, each one is checked lazily through call()
				// with label 3, which carries matchresult in its state. Every non-FALSE answer
				// yields the frame again.
				result = result.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 3, new object[] { matchresult }));
			} 
			return result;
		}

		/// <summary>
		/// Applies TypedQuery to the Expression bound in env.
		/// </summary>
		public Flowable TypedExpressionTest(Environment env, Globals globals) {
			return env.lookupVariable(SymbolAtoms.TypedQuery).apply(env.lookupVariable(SymbolAtoms.Expression).crossCons((Flowable)Compound.nil), null, globals);
		}

		/// <summary>
		/// Matcher that always succeeds without adding bindings. Its result is used only together
		/// with FilterTypedExpression.
		/// </summary>
		public Flowable MatchAnyExpression(Sexp  exp, Frame  cframe, Environment  env, Globals  globals) {
			return cframe;
		}

		/// <summary>
		/// Succeeds for an expression whose functor is AmpersandFunType. The non-null result is
		/// treated as a compound, and its cdr, the operand list, is matched next.
		/// </summary>
		public Flowable MatchAmpersandFunType(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandFunType)) != null) {
				return MatchAmpersandFunTypeArgs(((Compound)(object)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires exactly two operands. The first is bound to ReturnType and the second to Args;
		/// any other count fails.
		/// </summary>
		public Flowable MatchAmpersandFunTypeArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(SymbolAtoms.ReturnType, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolAtoms.Args, (Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Same check as MatchNumberValue; it leaves the frame unchanged on success.
		/// </summary>
		public Flowable MatchNumberExpression(Sexp expr, Frame cframe, Environment env, Globals globals) {
			if (!AMHelper.isType(SymbolAtoms.VbNumber, expr, env, globals)) { 
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Succeeds for an expression whose functor is AmpersandParamList and hands its operand
		/// list on.
		/// </summary>
		public Flowable MatchAmpersandParamList(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AmpersandParamList)) != null) {
				return MatchAmpersandParamListArgs(((Compound)(object)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Any operand list is accepted, including an empty one, and it is bound to Args as a
		/// segment.
		/// </summary>
		public Flowable MatchAmpersandParamListArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindArgsSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds SymbolAtoms.Args to a SegmentAtom that spans exp through the end of the list.
		/// </summary>
		public Flowable BindArgsSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(SymbolAtoms.Args, new SegmentAtom(exp, (Compound)Compound.nil)));
		}

		/// <summary>
		/// Succeeds when AMHelper.isType accepts expr as VbBoolean, leaving cframe unchanged.
		/// </summary>
		public Flowable MatchBooleanExpression(Sexp expr, Frame cframe, Environment env, Globals globals) {
			if (!AMHelper.isType(SymbolAtoms.VbBoolean, expr, env, globals)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Same scheme as FilterTypedExpression, but it tests StringQuery on Str, and its
		/// multi-answer path resumes in call() with label 2.
		/// </summary>
		public Flowable FilterStringExpression(Flowable matchresult, Environment env, Globals globals) {
			Flowable result = null;
			if ((object)matchresult == KStream.theEmptyStream) {
				return KStream.theEmptyStream;
			}
			result = StringExpressionTest(env.adjoin((Frame)(object)matchresult), globals);
			if ((object)result == KStream.theEmptyStream) {
				result = KStream.theEmptyStream;
			} else if (result.isSingletonStream()) {
				if ((object)result != Globals.FALSE) {
					result = matchresult;
				} else { 
					result = KStream.theEmptyStream;
				}
			}else { 
				// Label 2 in call() maps each non-FALSE answer back to matchresult and drops FALSE
				// answers.
				result = result.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 2, new object[] { matchresult }));
			} 
			return result;
		}

		/// <summary>
		/// Applies StringQuery to the value bound to Str.
		/// </summary>
		public Flowable StringExpressionTest(Environment env, Globals globals) {
			return env.lookupVariable(SymbolAtoms.StringQuery).apply(env.lookupVariable(SymbolAtoms.Str).crossCons((Flowable)Compound.nil), null, globals);
		}

		/// <summary>
		/// Always succeeds, binding the whole expression to Str so that FilterStringExpression can
		/// test it.
		/// </summary>
		public Flowable BindStr(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(SymbolAtoms.Str, (Flowable)exp));
			return cframe;
		}

		/// <summary>
		/// Entry matcher for closureid 0. It binds the single argument to Expression, and any other
		/// count fails.
		/// </summary>
		public Flowable MatchCodeArgs(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil))) {
				frame = frame.addBinding(new Binding(SymbolAtoms.Expression, (Flowable)exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Body for closureid 0. Atoms are handled inline: a boolean becomes TrueName or FalseName,
		/// a number goes through NumberToString, and a string is returned unchanged. The boolean
		/// test comes first, so a value that is both boolean and number is named.
		/// </summary>
		public Flowable ExpressionCode(Environment env, Globals globals) {
			// For a boolean, the inner EqualQuery against Globals.FALSE picks FalseName; any other
			// boolean gets TrueName.
			if ((object)env.lookupVariable(SymbolAtoms.BooleanQuery).apply(env.lookupVariable(SymbolAtoms.Expression).crossCons((Flowable)Compound.nil), null, globals).getHead() != Globals.FALSE) {
				if ((object)env.lookupVariable(SymbolAtoms.EqualQuery).apply(env.lookupVariable(SymbolAtoms.Expression).crossCons(((Sexp)Globals.FALSE).crossCons((Flowable)Compound.nil)), null, globals).getHead() != Globals.FALSE) {
					return KnownNameAtoms.FalseName;
				} else {
					return KnownNameAtoms.TrueName;
				}
			} else if ((object)env.lookupVariable(SymbolAtoms.NumberQuery).apply(env.lookupVariable(SymbolAtoms.Expression).crossCons((Flowable)Compound.nil), null, globals).getHead() != Globals.FALSE) {
				// Numbers are rendered by the NumberToString function looked up in the
				// environment.
				return env.lookupVariable(SymbolAtoms.NumberToString).apply(env.lookupVariable(SymbolAtoms.Expression).crossCons((Flowable)Compound.nil), null, globals);
			} else if ((object)env.lookupVariable(SymbolAtoms.StringQuery).apply(env.lookupVariable(SymbolAtoms.Expression).crossCons((Flowable)Compound.nil), null, globals).getHead() != Globals.FALSE) {
				// Strings are already code text and are returned as they are bound.
				return env.lookupVariable(SymbolAtoms.Expression);
			} else if ((object)((Sexp)Globals.TRUE).getHead() != Globals.FALSE) {
				return CompositeExpressionCode(env, globals);
			}
			return (Flowable)Globals.FALSE;
		}

		/// <summary>
		/// Renders a compound expression by trying these patterns in order: Star, Plus, Minus, Id,
		/// Dot, ValInArray, Call, ConstructorDot, Constructor, This. Operands are rendered
		/// recursively through the GetExprRes function from the environment. For Call, only the
		/// first frame of the match stream is used, through getHead.
		/// </summary>
		public Flowable CompositeExpressionCode(Environment env, Globals globals) {
			Sexp expression = env.lookupVariable(SymbolAtoms.Expression).getHead();
			Flowable match = null;
			// The same empty frame is passed to each matcher. It is never updated, so each pattern
			// starts with no bindings.
			Frame frame = PairFrame.nil;
			if ((object)(match = MatchStar(expression, frame, env, globals)) 
			!= KStream.theEmptyStream) {
				env = env.adjoin((Frame)(object)match.getHead());
				// Star, Plus and Minus share one layout. StringAppend receives GetExprRes of the
				// first operand, the operator text, and then the elements of the list that
				// ProcessOperatorParameters returns for the remaining operands; crossAppend
				// splices that list into the argument list. Example: a Star form with operands a,
				// b, c gives X = a and Params = b, c.
				return env.lookupVariable(SymbolAtoms.StringAppend).apply(env.lookupVariable(SymbolAtoms.GetExprRes).apply(env.lookupVariable(SymbolAtoms.X).crossCons((Flowable)Compound.nil), null, globals).crossCons(((Sexp)KnownNameAtoms.MultiplyOperatorText).crossCons(env.lookupVariable(SymbolAtoms.ProcessOperatorParameters).apply(((Sexp)KnownNameAtoms.MultiplyOperatorText).crossCons(env.lookupVariable(SymbolAtoms.Params).crossCons((Flowable)Compound.nil)), null, globals).crossAppend((Flowable)Compound.nil))), null, globals);
			} else if ((object)(match = MatchPlus(expression, frame, env, globals)) 
			!= KStream.theEmptyStream) {
				env = env.adjoin((Frame)(object)match.getHead());
				return env.lookupVariable(SymbolAtoms.StringAppend).apply(env.lookupVariable(SymbolAtoms.GetExprRes).apply(env.lookupVariable(SymbolAtoms.X).crossCons((Flowable)Compound.nil), null, globals).crossCons(((Sexp)KnownNameAtoms.PlusOperatorText).crossCons(env.lookupVariable(SymbolAtoms.ProcessOperatorParameters).apply(((Sexp)KnownNameAtoms.PlusOperatorText).crossCons(env.lookupVariable(SymbolAtoms.Params).crossCons((Flowable)Compound.nil)), null, globals).crossAppend((Flowable)Compound.nil))), null, globals);
			} else if ((object)(match = MatchMinus(expression, frame, env, globals)) 
			!= KStream.theEmptyStream) {
				env = env.adjoin((Frame)(object)match.getHead());
				return env.lookupVariable(SymbolAtoms.StringAppend).apply(env.lookupVariable(SymbolAtoms.GetExprRes).apply(env.lookupVariable(SymbolAtoms.X).crossCons((Flowable)Compound.nil), null, globals).crossCons(((Sexp)KnownNameAtoms.MinusOperatorText).crossCons(env.lookupVariable(SymbolAtoms.ProcessOperatorParameters).apply(((Sexp)KnownNameAtoms.MinusOperatorText).crossCons(env.lookupVariable(SymbolAtoms.Params).crossCons((Flowable)Compound.nil)), null, globals).crossAppend((Flowable)Compound.nil))), null, globals);
			} else if ((object)(match = MatchId(expression, frame, env, globals)) 
			!= KStream.theEmptyStream) {
				// An Id form with exactly one operand renders as that operand, bound to S.
				env = env.adjoin((Frame)(object)match.getHead());
				return env.lookupVariable(SymbolAtoms.S);
			} else if ((object)(match = MatchDot(expression, frame, env, globals)) 
			!= KStream.theEmptyStream) {
				// For a Dot form, GetExprRes of Left is followed by DotString and the name S taken
				// from the inner Id form.
				env = env.adjoin((Frame)(object)match.getHead());
				return env.lookupVariable(SymbolAtoms.StringAppend).apply(env.lookupVariable(SymbolAtoms.GetExprRes).apply(env.lookupVariable(SymbolAtoms.Left).crossCons((Flowable)Compound.nil), null, globals).crossCons(((Sexp)KnownNameAtoms.DotString).crossCons(env.lookupVariable(SymbolAtoms.S).crossCons((Flowable)Compound.nil))), null, globals);
			} else if ((object)(match = MatchValInArray(expression, frame, env, globals)) 
			!= KStream.theEmptyStream) {
				// Array access renders the array (Ar) through GetExprRes. It is followed by
				// OpeningParenthesis, the index list from PrintList with CommaSeparator spliced
				// in, and ClosingParenthesis.
				env = env.adjoin((Frame)(object)match.getHead());
				return env.lookupVariable(SymbolAtoms.StringAppend).apply(env.lookupVariable(SymbolAtoms.GetExprRes).apply(env.lookupVariable(SymbolAtoms.Ar).crossCons((Flowable)Compound.nil), null, globals).crossCons(((Sexp)KnownNameAtoms.OpeningParenthesis).crossCons(env.lookupVariable(SymbolAtoms.PrintList).apply(((Sexp)KnownNameAtoms.CommaSeparator).crossCons(env.lookupVariable(SymbolAtoms.Ind).crossCons((Flowable)Compound.nil)), null, globals).crossAppend(((Sexp)KnownNameAtoms.ClosingParenthesis).crossCons((Flowable)Compound.nil)))), null, globals);
			} else if ((object)(match = MatchCall(expression, frame, env, globals)) 
			!= KStream.theEmptyStream) {
				// Call renders the callee (Ref) through GetExprRes and its Params the same way as
				// array indices. The callee is the first operand after the call or funcall
				// keyword.
				env = env.adjoin((Frame)(object)match.getHead());
				return env.lookupVariable(SymbolAtoms.StringAppend).apply(env.lookupVariable(SymbolAtoms.GetExprRes).apply(env.lookupVariable(SymbolAtoms.Ref).crossCons((Flowable)Compound.nil), null, globals).crossCons(((Sexp)KnownNameAtoms.OpeningParenthesis).crossCons(env.lookupVariable(SymbolAtoms.PrintList).apply(((Sexp)KnownNameAtoms.CommaSeparator).crossCons(env.lookupVariable(SymbolAtoms.Params).crossCons((Flowable)Compound.nil)), null, globals).crossAppend(((Sexp)KnownNameAtoms.ClosingParenthesis).crossCons((Flowable)Compound.nil)))), null, globals);
			} else if ((object)(match = MatchConstructorDot(expression, frame, env, globals)) 
			!= KStream.theEmptyStream) {
				// ConstructorDot is rendered exactly like Dot.
				env = env.adjoin((Frame)(object)match.getHead());
				return env.lookupVariable(SymbolAtoms.StringAppend).apply(env.lookupVariable(SymbolAtoms.GetExprRes).apply(env.lookupVariable(SymbolAtoms.Left).crossCons((Flowable)Compound.nil), null, globals).crossCons(((Sexp)KnownNameAtoms.DotString).crossCons(env.lookupVariable(SymbolAtoms.S).crossCons((Flowable)Compound.nil))), null, globals);
			} else if ((object)(match = MatchConstructor(expression, frame, env, globals)) 
			!= KStream.theEmptyStream) {
				// A Constructor form with exactly one operand renders as that operand.
				env = env.adjoin((Frame)(object)match.getHead());
				return env.lookupVariable(SymbolAtoms.S);
			} else if ((object)(match = MatchThis(expression, frame, env, globals)) 
			!= KStream.theEmptyStream) {
				// A This form with no operands renders as the CurrentModuleName value from the
				// environment.
				env = env.adjoin((Frame)(object)match.getHead());
				return env.lookupVariable(SymbolAtoms.CurrentModuleName);
			} else { 
				// Nothing matched, so the text is KnownNameAtoms.EmptyString.
				return KnownNameAtoms.EmptyString;
			} 
		}

		/// <summary>
		/// Succeeds for a ThisKeyword form; it then requires the operand list to be empty.
		/// </summary>
		public Flowable MatchThis(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.ThisKeyword)) != null) {
				return MatchThisArgs(((Compound)(object)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Accepts only an empty operand list and adds no bindings.
		/// </summary>
		public Flowable MatchThisArgs(Compound  exp, Frame  cframe, Environment  env, Globals  globals) {
			if (exp == Compound.nil) {
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Succeeds for a ConstructorKeyword form and hands its operands to MatchConstructorArgs.
		/// </summary>
		public Flowable MatchConstructor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.ConstructorKeyword)) != null) {
				return MatchConstructorArgs(((Compound)(object)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Exactly one operand is required, and it is bound to S.
		/// </summary>
		public Flowable MatchConstructorArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil))) {
				cframe = cframe.addBinding(new Binding(SymbolAtoms.S, (Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Succeeds for a ConstructorDotKeyword form and checks its operands.
		/// </summary>
		public Flowable MatchConstructorDot(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.ConstructorDotKeyword)) != null) {
				return MatchConstructorDotArgs(((Compound)(object)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Needs exactly two operands. The first is bound to Left, and the second must itself be an
		/// IdKeyword form with exactly one operand, which is bound to S.
		/// </summary>
		public Flowable MatchConstructorDotArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			bool failed = exp == Compound.nil;
			if (!failed) {
				cframe = cframe.addBinding(new Binding(SymbolAtoms.Left, (Flowable)exp.car));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			// After Left is taken, the one remaining element must be the last one; otherwise the
			// match fails.
			failed = exp == Compound.nil || !(exp.cdr == Compound.nil);
			if (!failed) {
				return MatchConstructorDotId(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Checks that the second operand is an IdKeyword form before binding its name.
		/// </summary>
		public Flowable MatchConstructorDotId(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.IdKeyword)) != null) {
				return MatchConstructorDotIdArgs(((Compound)(object)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The Id form must hold exactly one element; it becomes S.
		/// </summary>
		public Flowable MatchConstructorDotIdArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil))) {
				cframe = cframe.addBinding(new Binding(SymbolAtoms.S, (Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Unlike the other matchers, this one uses wfeCheckExpression with no functor argument. A
		/// non-null result is treated as a compound whose car must then match the call or funcall
		/// keyword.
		/// </summary>
		public Flowable MatchCall(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null) {
				return MatchCallArgs((Compound)(object)exp, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Matching the functor can yield several frames. For each one, call() with label 1 runs
		/// MatchCallRest on the operands, keeping env and globals in the state array.
		/// </summary>
		public Flowable MatchCallArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				Flowable functorMatches = MatchCallFunctor(exp.car, cframe, env, globals);
				// The flatmap keeps the whole result lazy. Frames whose operand list is empty drop
				// out, because MatchCallRest returns the empty stream for them.
				return functorMatches.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 1, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Needs at least one operand. The first is bound to Ref, the rest, possibly none, to
		/// Params. Example: operands f, a, b give Ref = f and Params = a, b.
		/// </summary>
		public Flowable MatchCallRest(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Compound.nil)) {
				cframe = cframe.addBinding(new Binding(SymbolAtoms.Ref, (Flowable)exp.car));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			return BindCallParams(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds SymbolAtoms.Params to a SegmentAtom that spans exp through the end of the list.
		/// </summary>
		public Flowable BindCallParams(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(SymbolAtoms.Params, new SegmentAtom(exp, (Compound)Compound.nil)));
		}

		/// <summary>
		/// Either CallKeyword or FuncallKeyword may head a call. The CallKeyword result comes
		/// first, and the FuncallKeyword test is deferred in a promise that call() runs with label
		/// 0.
		/// </summary>
		public Flowable MatchCallFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Frame savedFrame = cframe;
			Flowable match = null;
			match = MatchCallKeyword(exp, cframe, env, globals);
			// savedFrame preserves the incoming frame so that the deferred FuncallKeyword test
			// starts from the same bindings as the CallKeyword test.
			return match.interleave((Forzable)new GenericPromise((DelayedCallInterface)this, 0, new object[] { exp, savedFrame, env, globals }));
		}

		/// <summary>
		/// Accepts the bare FuncallKeyword symbol, or a typed expression whose inner expression
		/// equals it. It adds no bindings.
		/// </summary>
		public Flowable MatchFuncallKeyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp.equalp(SymbolAtoms.FuncallKeyword) || (exp.typedExpressionp() && exp.getExpression().equalp(SymbolAtoms.FuncallKeyword)))) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Same rule as MatchFuncallKeyword, applied to CallKeyword.
		/// </summary>
		public Flowable MatchCallKeyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp.equalp(SymbolAtoms.CallKeyword) || (exp.typedExpressionp() && exp.getExpression().equalp(SymbolAtoms.CallKeyword)))) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Succeeds for a ValinarrayKeyword form and hands its operands on.
		/// </summary>
		public Flowable MatchValInArray(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.ValinarrayKeyword)) != null) {
				return MatchValInArrayArgs(((Compound)(object)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Needs at least one operand. The first is bound to Ar and the rest, possibly none, to
		/// Ind.
		/// </summary>
		public Flowable MatchValInArrayArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Compound.nil)) {
				cframe = cframe.addBinding(new Binding(SymbolAtoms.Ar, (Flowable)exp.car));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			return BindIndexSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds SymbolAtoms.Ind to the remaining operands as a segment.
		/// </summary>
		public Flowable BindIndexSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(SymbolAtoms.Ind, new SegmentAtom(exp, (Compound)Compound.nil)));
		}

		/// <summary>
		/// Succeeds for a DotKeyword form; its operands are checked by MatchDotArgs.
		/// </summary>
		public Flowable MatchDot(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.DotKeyword)) != null) {
				return MatchDotArgs(((Compound)(object)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Same two-operand rule as MatchConstructorDotArgs: Left first, then an Id form whose
		/// single operand becomes S.
		/// </summary>
		public Flowable MatchDotArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			bool failed = exp == Compound.nil;
			if (!failed) {
				cframe = cframe.addBinding(new Binding(SymbolAtoms.Left, (Flowable)exp.car));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			failed = exp == Compound.nil || !(exp.cdr == Compound.nil);
			if (!failed) {
				return MatchDotId(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Checks that the second Dot operand is an IdKeyword form.
		/// </summary>
		public Flowable MatchDotId(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.IdKeyword)) != null) {
				return MatchDotIdArgs(((Compound)(object)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchDotIdArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil))) {
				cframe = cframe.addBinding(new Binding(SymbolAtoms.S, (Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Succeeds for an IdKeyword form at the top of an expression.
		/// </summary>
		public Flowable MatchId(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.IdKeyword)) != null) {
				return MatchIdArgs(((Compound)(object)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Exactly one operand is required, and it is bound to S.
		/// </summary>
		public Flowable MatchIdArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil))) {
				cframe = cframe.addBinding(new Binding(SymbolAtoms.S, (Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Succeeds for a MinusKeyword form.
		/// </summary>
		public Flowable MatchMinus(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.MinusKeyword)) != null) {
				return MatchMinusArgs(((Compound)(object)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Needs at least one operand. The first is bound to X and the rest to Params, so a
		/// one-operand form gets an empty Params segment.
		/// </summary>
		public Flowable MatchMinusArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Compound.nil)) {
				cframe = cframe.addBinding(new Binding(SymbolAtoms.X, (Flowable)exp.car));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			return BindMinusParams(exp, exp, cframe, env, globals);
		}

		public Flowable BindMinusParams(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(SymbolAtoms.Params, new SegmentAtom(exp, (Compound)Compound.nil)));
		}

		/// <summary>
		/// Succeeds for a PlusKeyword form.
		/// </summary>
		public Flowable MatchPlus(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.PlusKeyword)) != null) {
				return MatchPlusArgs(((Compound)(object)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Same split as MatchMinusArgs: the first operand goes to X and the rest to Params.
		/// </summary>
		public Flowable MatchPlusArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Compound.nil)) {
				cframe = cframe.addBinding(new Binding(SymbolAtoms.X, (Flowable)exp.car));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			return BindPlusParams(exp, exp, cframe, env, globals);
		}

		public Flowable BindPlusParams(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(SymbolAtoms.Params, new SegmentAtom(exp, (Compound)Compound.nil)));
		}

		/// <summary>
		/// Succeeds for a StarKeyword form.
		/// </summary>
		public Flowable MatchStar(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.StarKeyword)) != null) {
				return MatchStarArgs(((Compound)(object)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Same split as MatchMinusArgs: the first operand goes to X and the rest to Params.
		/// </summary>
		public Flowable MatchStarArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Compound.nil)) {
				cframe = cframe.addBinding(new Binding(SymbolAtoms.X, (Flowable)exp.car));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			return BindStarParams(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds Params to the operands after the first one.
		/// </summary>
		public Flowable BindStarParams(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(SymbolAtoms.Params, new SegmentAtom(exp, (Compound)Compound.nil)));
		}

		/// <summary>
		/// Resumes deferred steps, and the label says which one. Labels 2 and 3 turn a test answer
		/// back into the saved frame, or into the empty stream for FALSE. Label 1 continues call
		/// matching with the frame in arg, and label 0 runs the deferred FuncallKeyword match.
		/// </summary>
		public override Flowable call(int label, object[]  state, Sexp  arg) {
			Flowable result = null;
			switch (label) {
			// state[0] holds the matchresult from FilterTypedExpression.
			case 3 : if ((object)arg != Globals.FALSE) {
				result = (Flowable)state[0];
			}
			else { 
				return KStream.theEmptyStream;
			} 
			break;
			// state[0] holds the matchresult from FilterStringExpression.
			case 2 : if ((object)arg != Globals.FALSE) {
				result = (Flowable)state[0];
			}
			else { 
				return KStream.theEmptyStream;
			} 
			break;
			// arg is a frame produced by MatchCallFunctor. The state array carries the call
			// operands, env and globals.
			case 1 : result = MatchCallRest((Compound)state[0],(Frame)(object)arg,(Environment)state[1],(Globals)state[2]);break;
			// The state array holds exp, savedFrame, env and globals, in the order
			// MatchCallFunctor packed them.
			case 0 : result = MatchFuncallKeyword((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);break;}return result;
		}

		/// <summary>
		/// Selects the routine apply runs: 3 for the boolean name, 2 for value to string, 1 for
		/// expression text, 0 for expression code.
		/// </summary>
		public int closureid = 0;

		public PairMethod(int cid, Environment env, Globals globals)
			: base(env) {

			// The environment goes to the base class. apply later reads it as env and adjoins each
			// match frame to it.
			closureid = cid;
		}

		/// <summary>
		/// Matches args for the routine selected by closureid, then runs its body with the match
		/// frame adjoined to the closure environment. When the argument list does not fit, the
		/// result depends on exp: the empty stream for Callxoperator, exp itself for another
		/// symbol, and otherwise an OutOfTheLanguageException.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable result = null;
			Flowable match = null;
			bool failed = false;
			// Each case uses the exactly-one-argument rule, and case 3 also requires a boolean.
			// Example: for closureid 2, a one-element list holding v runs ValueToStringBody with X
			// bound to v.
			switch (closureid) {
				case 3 : match = MatchBooleanArgs(args, env, globals);failed = (object)match == KStream.theEmptyStream;
				if (!failed) {
					result = BooleanToName(env.adjoin((Frame)(object)match.getHead()), globals);
				}
				break;
				case 2 : match = MatchValueArgs(args, env, globals);failed = (object)match == KStream.theEmptyStream;
				if (!failed) {
					result = ValueToStringBody(env.adjoin((Frame)(object)match.getHead()), globals);
				}
				break;
				case 1 : match = MatchExpressionArgs(args, env, globals);failed = (object)match == KStream.theEmptyStream;
				if (!failed) {
					result = ExpressionTextBody(env.adjoin((Frame)(object)match.getHead()), globals);
				}
				break;
				case 0 : match = MatchCodeArgs(args, env, globals);failed = (object)match == KStream.theEmptyStream;
				if (!failed) {
					result = ExpressionCode(env.adjoin((Frame)(object)match.getHead()), globals);
				}
				break;
			}
			// The failure flag is recomputed here from match after the switch.
			failed = (object)match == KStream.theEmptyStream;
			if (failed) {
				// The comparison is by reference against the Callxoperator symbol, so the caller
				// gets no answers rather than an error.
				if ((object)exp == SymbolAtoms.Callxoperator) {
					return KStream.theEmptyStream;
				} else if (exp is SymbolAtom) {
					return exp;
				} else { 
					// Any other value of exp raises an exception that carries it.
					throw new OutOfTheLanguageException(exp);
				} 
			} 
			return result;
		}

		/// <summary>
		/// Produces a closure with the same closureid bound to a new environment. Globals is passed
		/// as null, which the constructor does not read.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new PairMethod(closureid, env, null);
		}
	}
}
