/*
 * Rewrites calls in an s-expression program by matching their argument lists and building
 * replacement expressions. It is one ClosureAtom, and closureid picks which of four entry points
 * apply runs. Each entry point matches the arguments into a Frame of bindings, adjoins that frame
 * to the closure's environment, then runs a body that looks up helper functions and property
 * values by SymbolNames. That body returns a new expression or the input. Matchers return
 * KStream.theEmptyStream on failure, so every caller tests for that object by reference. Deferred
 * steps go through GenericPromise and GenericInternalFunction, which call back into call with a
 * numeric label and a state array.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using VbUpgradeAtoms = Zenletia.VBUpgrade.VbUtilFunctions.VbUpgradeAtoms;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot3_mtq {
	/// <summary>
	/// Serializable closure that matches argument lists and rewrites them. Which rewrite apply
	/// performs depends on closureid, and call runs the steps it defers. The constructor hands the
	/// environment it works in to the ClosureAtom base.
	/// </summary>
	[System.Serializable()]
	public class PatternMatcherClosure : ClosureAtom {

		/// <summary>
		/// Accepts exactly one argument and binds it to ScaleMode in a fresh frame. An empty list,
		/// or one with two or more elements, yields the empty stream: (x) binds ScaleMode=x, while
		/// (x y) fails.
		/// </summary>
		public Flowable MatchScaleModeValue(Compound exp, Environment env, Globals globals) {
			Frame initenv = PairFrame.nil;
			// Both guards compare by reference with Compound.nil, so only the shared empty-list
			// object counts as empty.
			if ((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil) {
				return KStream.theEmptyStream;
			}
			initenv = initenv.addBinding(new Binding(SymbolNames.ScaleMode, (Flowable)exp.car));
			return initenv;
		}

		/// <summary>
		/// Maps the bound ScaleMode onto a scale-mode atom by comparing it with EqualPredicate
		/// against CoordUser, CoordTwip, CoordPoint, CoordPixel, CoordCharacter, CoordInch,
		/// CoordMillimeter and CoordCentimeter, in that order. The first equal one wins, and the id
		/// function is applied to a one-element list holding the matching atom. If none is equal,
		/// the CaretT fallback decides between the empty list and FALSE.
		/// </summary>
		public Flowable MapScaleModeConstant(Environment env, Globals globals) {
			Flowable result;
			// Each test builds the two-element list (constant ScaleMode) and counts any head other
			// than the Globals.FALSE object as a match.
			if ((object)env.lookupVariable(SymbolNames.EqualPredicate).apply(env.lookupVariable(SymbolNames.CoordUser).crossCons(env.lookupVariable(SymbolNames.ScaleMode).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).getHead() != (object)Globals.FALSE) {
				Flowable id = env.lookupVariable(SymbolNames.IdKeyword);
				// The argument list is built once and cached in VbUpgradeAtoms.PendingCompound14.
				// Later calls reuse the same Compound, so it must not be changed after creation.
				// The same lazy caching repeats below with PendingCompound15 to PendingCompound21.
				Compound args = VbUpgradeAtoms.PendingCompound14;
				if ((object)args == null) {
					args = new Compound((Sexp)VbUpgradeAtoms.ScaleModeUserAtom, (Compound)Compound.nil);
					VbUpgradeAtoms.PendingCompound14 = args;
				}
				result = id.apply(args, (Flowable)null, globals);
			} else if ((object)env.lookupVariable(SymbolNames.EqualPredicate).apply(env.lookupVariable(SymbolNames.CoordTwip).crossCons(env.lookupVariable(SymbolNames.ScaleMode).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).getHead() != (object)Globals.FALSE) {
				Flowable id = env.lookupVariable(SymbolNames.IdKeyword);
				Compound args = VbUpgradeAtoms.PendingCompound15;
				if ((object)args == null) {
					args = new Compound((Sexp)VbUpgradeAtoms.ScaleModeTwipsAtom, (Compound)Compound.nil);
					VbUpgradeAtoms.PendingCompound15 = args;
				}
				result = id.apply(args, (Flowable)null, globals);
			} else if ((object)env.lookupVariable(SymbolNames.EqualPredicate).apply(env.lookupVariable(SymbolNames.CoordPoint).crossCons(env.lookupVariable(SymbolNames.ScaleMode).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).getHead() != (object)Globals.FALSE) {
				Flowable id = env.lookupVariable(SymbolNames.IdKeyword);
				Compound args = VbUpgradeAtoms.PendingCompound16;
				if ((object)args == null) {
					args = new Compound((Sexp)VbUpgradeAtoms.ScaleModePointsAtom, (Compound)Compound.nil);
					VbUpgradeAtoms.PendingCompound16 = args;
				}
				result = id.apply(args, (Flowable)null, globals);
			} else if ((object)env.lookupVariable(SymbolNames.EqualPredicate).apply(env.lookupVariable(SymbolNames.CoordPixel).crossCons(env.lookupVariable(SymbolNames.ScaleMode).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).getHead() != (object)Globals.FALSE) {
				Flowable id = env.lookupVariable(SymbolNames.IdKeyword);
				Compound args = VbUpgradeAtoms.PendingCompound17;
				if ((object)args == null) {
					args = new Compound((Sexp)VbUpgradeAtoms.ScaleModePixelsAtom, (Compound)Compound.nil);
					VbUpgradeAtoms.PendingCompound17 = args;
				}
				result = id.apply(args, (Flowable)null, globals);
			} else if ((object)env.lookupVariable(SymbolNames.EqualPredicate).apply(env.lookupVariable(SymbolNames.CoordCharacter).crossCons(env.lookupVariable(SymbolNames.ScaleMode).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).getHead() != (object)Globals.FALSE) {
				Flowable id = env.lookupVariable(SymbolNames.IdKeyword);
				Compound args = VbUpgradeAtoms.PendingCompound18;
				if ((object)args == null) {
					args = new Compound((Sexp)VbUpgradeAtoms.ScaleModeCharactersAtom, (Compound)Compound.nil);
					VbUpgradeAtoms.PendingCompound18 = args;
				}
				result = id.apply(args, (Flowable)null, globals);
			} else if ((object)env.lookupVariable(SymbolNames.EqualPredicate).apply(env.lookupVariable(SymbolNames.CoordInch).crossCons(env.lookupVariable(SymbolNames.ScaleMode).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).getHead() != (object)Globals.FALSE) {
				Flowable id = env.lookupVariable(SymbolNames.IdKeyword);
				Compound args = VbUpgradeAtoms.PendingCompound19;
				if ((object)args == null) {
					args = new Compound((Sexp)VbUpgradeAtoms.ScaleModeInchesAtom, (Compound)Compound.nil);
					VbUpgradeAtoms.PendingCompound19 = args;
				}
				result = id.apply(args, (Flowable)null, globals);
			} else if ((object)env.lookupVariable(SymbolNames.EqualPredicate).apply(env.lookupVariable(SymbolNames.CoordMillimeter).crossCons(env.lookupVariable(SymbolNames.ScaleMode).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).getHead() != (object)Globals.FALSE) {
				Flowable id = env.lookupVariable(SymbolNames.IdKeyword);
				Compound args = VbUpgradeAtoms.PendingCompound20;
				if ((object)args == null) {
					args = new Compound((Sexp)VbUpgradeAtoms.ScaleModeMillimetersAtom, (Compound)Compound.nil);
					VbUpgradeAtoms.PendingCompound20 = args;
				}
				result = id.apply(args, (Flowable)null, globals);
			} else if ((object)env.lookupVariable(SymbolNames.EqualPredicate).apply(env.lookupVariable(SymbolNames.CoordCentimeter).crossCons(env.lookupVariable(SymbolNames.ScaleMode).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).getHead() != (object)Globals.FALSE) {
				Flowable id = env.lookupVariable(SymbolNames.IdKeyword);
				Compound args = VbUpgradeAtoms.PendingCompound21;
				if ((object)args == null) {
					args = new Compound((Sexp)VbUpgradeAtoms.ScaleModeCentimetersAtom, (Compound)Compound.nil);
					VbUpgradeAtoms.PendingCompound21 = args;
				}
				result = id.apply(args, (Flowable)null, globals);
			} else if ((object)env.lookupVariable(SymbolNames.CaretT).apply((Compound)Compound.nil, (Flowable)null, globals).getHead() != (object)Globals.FALSE) {
				Flowable empty = Compound.nil;
				result = empty;
			} else {
				// No constant matched and the fallback test was FALSE, so FALSE is returned.
				result = Globals.FALSE;
			}
			return result;
		}

		/// <summary>
		/// Matches an argument list of at least four elements, binding them in order to FuncName,
		/// ExpOrig, Exp and FuncVer. Anything after the fourth goes to BindConversionParams. A
		/// shorter list gives the empty stream at the first missing element: (f o e) fails at the
		/// FuncVer check, while (f o e v) succeeds with an empty remainder.
		/// </summary>
		public Flowable MatchConversionCall(Compound exp, Environment env, Globals globals) {
			Frame initenv = PairFrame.nil;
			if ((object)exp == (object)Compound.nil) {
				return KStream.theEmptyStream;
			}
			initenv = initenv.addBinding(new Binding(SymbolNames.FuncName, (Flowable)exp.car));
			exp = exp.cdr;
			if ((object)exp == (object)Compound.nil) {
				return KStream.theEmptyStream;
			}
			initenv = initenv.addBinding(new Binding(SymbolNames.ExpOrig, (Flowable)exp.car));
			exp = exp.cdr;
			if ((object)exp == (object)Compound.nil) {
				return KStream.theEmptyStream;
			}
			initenv = initenv.addBinding(new Binding(SymbolNames.Exp, (Flowable)exp.car));
			exp = exp.cdr;
			if ((object)exp == (object)Compound.nil) {
				return KStream.theEmptyStream;
			}
			initenv = initenv.addBinding(new Binding(SymbolNames.FuncVer, (Flowable)exp.car));
			exp = exp.cdr;
			// The remainder is passed both as exp and as iseg; BindConversionParams uses only exp.
			return BindConversionParams(exp, exp, initenv, env, globals);
		}

		/// <summary>
		/// Binds ScaleModeParam to a SegmentAtom over the remaining arguments. The extra arguments
		/// of (f o e v a b) are kept as the segment (a b), and an exact four-element call binds an
		/// empty segment. It never fails and ignores iseg, env and globals.
		/// </summary>
		public Flowable BindConversionParams(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe.addBinding(new Binding(SymbolNames.ScaleModeParam, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}

		/// <summary>
		/// Entry body for closureid 2 and for deferred label 6; it only forwards to
		/// ConvertExpressionBody.
		/// </summary>
		public Flowable ConvertExpression(Environment env, Globals globals) {
			return ConvertExpressionBody(env, globals);
		}

		/// <summary>
		/// Calls ApplyConvFun2 on FuncName, ExpOrig, Exp, FuncVer and then the ScaleModeParam
		/// segment, and keeps only the head of its result. An empty list means no conversion
		/// applies, and the plain Exp is returned. Any other value is bound to Result and passed to
		/// CoerceResult, which may wrap it to keep the original type.
		/// </summary>
		public Flowable ConvertExpressionBody(Environment env, Globals globals) {
			// The four fixed values are joined with crossCons, while the segment is joined with
			// crossAppend, so the segment supplies the tail of the argument list rather than one
			// nested element.
			Sexp converted = env.lookupVariable(SymbolNames.ApplyConvFun2).apply(
				env.lookupVariable(SymbolNames.FuncName)
				.crossCons(env.lookupVariable(SymbolNames.ExpOrig)
				.crossCons(env.lookupVariable(SymbolNames.Exp)
				.crossCons(env.lookupVariable(SymbolNames.FuncVer)
				.crossCons(env.lookupVariable(SymbolNames.ScaleModeParam).crossAppend((Flowable)Compound.nil))))), (Flowable)null, globals).getHead();
			Flowable match;
			// MatchEmpty succeeds only when the converted value is the Compound.nil object itself.
			// It is tested first because BindResult below accepts any value.
			if ((object)(match = MatchEmpty(converted, PairFrame.nil, env, globals)) != (object)KStream.theEmptyStream) {
				env = env.adjoin((Frame)(object)match.getHead());
				return env.lookupVariable(SymbolNames.Exp);
			}
			// The frame from BindResult adds Result, which CoerceResult reads and may overwrite
			// with setVariable.
			if ((object)(match = BindResult(converted, PairFrame.nil, env, globals)) != (object)KStream.theEmptyStream) {
				env = env.adjoin((Frame)(object)match.getHead());
				return CoerceResult(env, globals);
			}
			// Reached only if both matchers return the empty stream; the exception carries
			// MatchCaseAtom.
			throw new OutOfTheLanguageException((Flowable)VbUpgradeAtoms.MatchCaseAtom);
		}

		/// <summary>
		/// Defines OriginalType from ResolveOriginalType. Result is wrapped only when that type is
		/// neither a Double nor a Single form and Result is a funcall whose function name passes
		/// IsSupportLibraryName. The wrapped form is ForceType applied to OriginalType and
		/// RescueExpressionMarker(Result, SingleMarker()), stored back into Result with
		/// setVariable. The returned value is the lookup of Result after that step.
		/// </summary>
		public Flowable CoerceResult(Environment env, Globals globals) {
			((Sexp)env.defineVariable(SymbolNames.OriginalType, ResolveOriginalType(env, globals))).forceAllSolutions();
			// notFloating inverts IsFloatingType. A Double or Single original type gives FALSE
			// here, which skips the support-call test below. OriginalType is defined and forced
			// before this point because IsFloatingType reads it from env.
			Flowable notFloating;
			if ((object)IsFloatingType(env, globals).getHead() != (object)Globals.FALSE) {
				notFloating = Globals.FALSE;
			} else {
				notFloating = Globals.TRUE;
			}
			// needsRescue starts FALSE, and IsSupportFunctionCall runs only for non-floating
			// types, so a Double result is never wrapped even if it is a support call.
			Flowable needsRescue = Globals.FALSE;
			if ((object)notFloating.getHead() != (object)Globals.FALSE) {
				needsRescue = IsSupportFunctionCall(env, globals);
			}
			if ((object)needsRescue.getHead() != (object)Globals.FALSE) {
				// Result is overwritten in place. The SingleMarker function is called with no
				// arguments, and its value becomes the second argument of RescueExpressionMarker.
				env.setVariable(SymbolNames.Result, env.lookupVariable(SymbolNames.ForceType).apply(
					env.lookupVariable(SymbolNames.OriginalType)
					.crossCons(env.lookupVariable(SymbolNames.RescueExpressionMarker).apply(
						env.lookupVariable(SymbolNames.Result)
						.crossCons(env.lookupVariable(SymbolNames.SingleMarker).apply((Compound)Compound.nil, (Flowable)null, globals)
						.crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
					.crossCons((Flowable)Compound.nil)), (Flowable)null, globals)).forceAllSolutions();
			}
			return env.lookupVariable(SymbolNames.Result);
		}

		/// <summary>
		/// Tests the head of OriginalType against the floating-point forms in MatchFloatingTypes
		/// and reports TRUE if any match is found.
		/// </summary>
		public Flowable IsFloatingType(Environment env, Globals globals) {
			Sexp type = env.lookupVariable(SymbolNames.OriginalType).getHead();
			Frame initenv = PairFrame.nil;
			// The frame passed in is empty, so a match only proves the type form; its bindings are
			// discarded.
			if ((object)MatchFloatingTypes(type, initenv, env, globals) != (object)KStream.theEmptyStream) {
				return Globals.TRUE;
			}
			return Globals.FALSE;
		}

		/// <summary>
		/// Matches exp as a Double form and, through a GenericPromise with label 5, as a Single
		/// form, then interleaves the two result streams. The Single test receives the original
		/// frame and the arguments packed in a four-slot state array, which call unpacks in the
		/// same order.
		/// </summary>
		public Flowable MatchFloatingTypes(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Frame startFrame = cframe;
			Flowable doubleMatch = MatchDoubleType(exp, cframe, env, globals);
			// The slot order exp, frame, env, globals must match the casts in call case 5.
			object[] state = new object[4];
			state[0] = exp;
			state[1] = startFrame;
			state[2] = env;
			state[3] = globals;
			return doubleMatch.interleave((Forzable)new GenericPromise((DelayedCallInterface)this, 5, state));
		}

		/// <summary>
		/// Target of deferred label 5; it only forwards to MatchSingleType.
		/// </summary>
		public Flowable MatchSingleTypeDelayed(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return MatchSingleType(exp, cframe, env, globals);
		}

		/// <summary>
		/// Succeeds when exp is a SingleMarker form. The helper returns the form or null, and the
		/// arguments after the functor go to MatchSingleTypeArgs.
		/// </summary>
		public Flowable MatchSingleType(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolNames.SingleMarker)) != null) {
				return MatchSingleTypeArgs(((Compound)(object)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Only a form with no arguments matches, returning the unchanged frame; any argument gives
		/// the empty stream.
		/// </summary>
		public Flowable MatchSingleTypeArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((object)exp == (object)Compound.nil) {
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Same check as MatchSingleType for the DoubleMarker functor, again requiring no
		/// arguments.
		/// </summary>
		public Flowable MatchDoubleType(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolNames.DoubleMarker)) != null) {
				return MatchDoubleTypeArgs(((Compound)(object)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Accepts only an empty argument list and returns the frame as given.
		/// </summary>
		public Flowable MatchDoubleTypeArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((object)exp == (object)Compound.nil) {
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Matches the head of Result as a funcall form, giving frames that bind FunName and
		/// Params. Each frame passes through deferred label 4, which keeps it only when
		/// IsSupportLibraryName is not FALSE. TRUE is returned if any frame survives, so a funcall
		/// whose name has Vb6SupportAtom as its left side yields TRUE. Any non-funcall value fails
		/// at MatchFuncallForm and gives FALSE.
		/// </summary>
		public Flowable IsSupportFunctionCall(Environment env, Globals globals) {
			Sexp result = env.lookupVariable(SymbolNames.Result).getHead();
			Frame initenv = PairFrame.nil;
			Flowable calls = MatchFunctionCall(result, initenv, env, globals);
			// state holds env and globals for call case 4, which adjoins each matched frame to
			// this env.
			object[] state = new object[2];
			state[0] = env;
			state[1] = globals;
			// The flatmap result is compared with the empty stream by reference, so any surviving
			// frame makes the answer TRUE.
			if ((object)calls.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 4, state)) != (object)KStream.theEmptyStream) {
				return Globals.TRUE;
			}
			return Globals.FALSE;
		}

		/// <summary>
		/// Compares GetLeftSide of the FunName bound in env with Vb6SupportAtom using
		/// EqualPredicate. It returns the predicate's result stream, which call case 4 checks for
		/// emptiness, a single value or several values.
		/// </summary>
		public Flowable IsSupportLibraryName(Environment env, Globals globals) {
			return env.lookupVariable(SymbolNames.EqualPredicate).apply(
				env.lookupVariable(SymbolNames.GetLeftSide).apply(env.lookupVariable(SymbolNames.FunName).crossCons((Flowable)Compound.nil), (Flowable)null, globals)
				.crossCons(((Sexp)VbUpgradeAtoms.Vb6SupportAtom).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
		}

		/// <summary>
		/// Forwards unchanged to MatchFuncallForm.
		/// </summary>
		public Flowable MatchFunctionCall(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return MatchFuncallForm(exp, cframe, env, globals);
		}

		/// <summary>
		/// Succeeds when exp is a FuncallKeyword form, then matches its arguments.
		/// </summary>
		public Flowable MatchFuncallForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolNames.FuncallKeyword)) != null) {
				return MatchFuncallArgs(((Compound)(object)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires at least one argument, and the first must be an id form naming the function.
		/// The resulting frames are extended through deferred label 2, which binds the remaining
		/// arguments as Params. So a FuncallKeyword form with arguments (IdKeyword f), a, b binds
		/// FunName=f and Params=(a b).
		/// </summary>
		public Flowable MatchFuncallArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((object)exp == (object)Compound.nil) {
				return KStream.theEmptyStream;
			}
			Flowable named = MatchFunctionName(exp.car, cframe, env, globals);
			// Slots are the remaining arguments, env and globals, in the order call case 2 reads
			// them.
			object[] state = new object[3];
			state[0] = exp.cdr;
			state[1] = env;
			state[2] = globals;
			return named.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 2, state));
		}

		/// <summary>
		/// Binds Params to the whole remaining argument list; never fails.
		/// </summary>
		public Flowable BindCallParams(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindCallParamsSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Wraps exp in a SegmentAtom under Params and ignores iseg, env and globals. An empty tail
		/// binds an empty segment.
		/// </summary>
		public Flowable BindCallParamsSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe.addBinding(new Binding(SymbolNames.Params, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}

		/// <summary>
		/// Matches an IdKeyword form and hands its arguments to MatchFunctionNameArgs.
		/// </summary>
		public Flowable MatchFunctionName(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolNames.IdKeyword)) != null) {
				return MatchFunctionNameArgs(((Compound)(object)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires exactly one argument, which is bound as FunName; an id form with zero or two
		/// arguments fails.
		/// </summary>
		public Flowable MatchFunctionNameArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil) {
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(SymbolNames.FunName, (Flowable)exp.car));
			return cframe;
		}

		/// <summary>
		/// Finds the type of the original expression through the GetType function that
		/// MUtils.the_sexecuting gives for the SymbolTable value. If ExpOrig is an event pair, the
		/// type is taken from the pair's first element. That element is bound as Exp in an adjoined
		/// frame that shadows the outer Exp. Otherwise the whole ExpOrig is bound as Expression and
		/// typed.
		/// </summary>
		public Flowable ResolveOriginalType(Environment env, Globals globals) {
			Sexp original = env.lookupVariable(SymbolNames.ExpOrig).getHead();
			Frame initenv = PairFrame.nil;
			Flowable match;
			// Event pairs are tested first; otherwise BindExpression would capture them whole.
			if ((object)(match = MatchEventPair(original, initenv, env, globals)) != (object)KStream.theEmptyStream) {
				env = env.adjoin((Frame)(object)match.getHead());
				return MUtils.the_sexecuting(SymbolNames.GetType, env.lookupVariable(SymbolNames.SymbolTable)).apply(env.lookupVariable(SymbolNames.Exp).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
			}
			// BindExpression accepts any value, so this branch handles every expression that is
			// not an event pair.
			if ((object)(match = BindExpression(original, PairFrame.nil, env, globals)) != (object)KStream.theEmptyStream) {
				env = env.adjoin((Frame)(object)match.getHead());
				return MUtils.the_sexecuting(SymbolNames.GetType, env.lookupVariable(SymbolNames.SymbolTable)).apply(env.lookupVariable(SymbolNames.Expression).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
			}
			throw new OutOfTheLanguageException((Flowable)VbUpgradeAtoms.MatchCaseAtom);
		}

		/// <summary>
		/// Binds the whole expression as Expression; never fails.
		/// </summary>
		public Flowable BindExpression(Sexp expr, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(SymbolNames.Expression, (Flowable)expr));
			return cframe;
		}

		/// <summary>
		/// Matches an EPair form and checks its arguments.
		/// </summary>
		public Flowable MatchEventPair(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolNames.EPair)) != null) {
				return MatchEventPairArgs(((Compound)(object)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The pair must have exactly two arguments: the first is bound as Exp, and the second must
		/// be equalp to EventAtom. An EPair form with arguments e and EventAtom yields Exp=e. Three
		/// arguments, or a second element that is not EventAtom, give the empty stream.
		/// </summary>
		public Flowable MatchEventPairArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp.Length() != 2) {
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(SymbolNames.Exp, (Flowable)exp.car));
			exp = exp.cdr;
			if (!exp.car.equalp((Sexp)VbUpgradeAtoms.EventAtom)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Binds expr as Result and never fails, so it acts as the catch-all in
		/// ConvertExpressionBody.
		/// </summary>
		public Flowable BindResult(Sexp expr, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(SymbolNames.Result, (Flowable)expr));
			return cframe;
		}

		/// <summary>
		/// Matches only when expr is the Compound.nil object, compared by reference.
		/// </summary>
		public Flowable MatchEmpty(Sexp expr, Frame cframe, Environment env, Globals globals) {
			if ((object)expr != (object)Compound.nil) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Matches a list whose first element is equalp to ToPixelsUserAtom, followed by at least
		/// three more: ExpOrig, Exp and FuncVer, in that order. Any rest is bound by
		/// BindToPixelsParams. (ToPixelsUserAtom o e v) binds ExpOrig=o, Exp=e, FuncVer=v and an
		/// empty segment, while (ToPixelsUserAtom o e) gives the empty stream.
		/// </summary>
		public Flowable MatchToPixelsUser(Compound exp, Environment env, Globals globals) {
			Frame initenv = PairFrame.nil;
			if ((object)exp == (object)Compound.nil || !exp.car.equalp((Sexp)VbUpgradeAtoms.ToPixelsUserAtom)) {
				return KStream.theEmptyStream;
			}
			exp = exp.cdr;
			if ((object)exp == (object)Compound.nil) {
				return KStream.theEmptyStream;
			}
			initenv = initenv.addBinding(new Binding(SymbolNames.ExpOrig, (Flowable)exp.car));
			exp = exp.cdr;
			if ((object)exp == (object)Compound.nil) {
				return KStream.theEmptyStream;
			}
			initenv = initenv.addBinding(new Binding(SymbolNames.Exp, (Flowable)exp.car));
			exp = exp.cdr;
			if ((object)exp == (object)Compound.nil) {
				return KStream.theEmptyStream;
			}
			initenv = initenv.addBinding(new Binding(SymbolNames.FuncVer, (Flowable)exp.car));
			exp = exp.cdr;
			return BindToPixelsParams(exp, exp, initenv, env, globals);
		}

		/// <summary>
		/// Same as BindConversionParams: the tail goes under ScaleModeParam as a segment, never
		/// failing.
		/// </summary>
		public Flowable BindToPixelsParams(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe.addBinding(new Binding(SymbolNames.ScaleModeParam, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}

		/// <summary>
		/// Fills env with the values the emitted call needs, then builds the call with
		/// EmitToPixelsUser. OriginalSize normally comes from Height, falling back to ClientHeight
		/// and then zero, through MapVerticalTwips. When FuncVer equals AxisX it uses Width,
		/// ClientWidth and MapHorizontalTwips instead. VScaleLeft, VScaleWidth, VScaleTop and
		/// VScaleHeight read the matching Scale properties of ExpOrig, each defaulting to zero
		/// through GetNoNull.
		/// </summary>
		public Flowable ConvertToPixelsUser(Environment env, Globals globals) {
			((Sexp)env.defineVariable(SymbolNames.OriginalSize,
				(object)env.lookupVariable(SymbolNames.EqualPredicate).apply(env.lookupVariable(SymbolNames.FuncVer).crossCons(env.lookupVariable(SymbolNames.AxisX).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).getHead() == (object)Globals.FALSE
					? env.lookupVariable(SymbolNames.MapVerticalTwips).apply(
						env.lookupVariable(SymbolNames.GetNoNull).apply(
							env.lookupVariable(SymbolNames.GetObjPropVal).apply(((Sexp)VbUpgradeAtoms.HeightAtom).crossCons(env.lookupVariable(SymbolNames.ExpOrig).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
							.crossCons(env.lookupVariable(SymbolNames.GetNoNull).apply(
								env.lookupVariable(SymbolNames.GetObjPropVal).apply(((Sexp)VbUpgradeAtoms.ClientHeightAtom).crossCons(env.lookupVariable(SymbolNames.ExpOrig).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
								.crossCons(((Sexp)VbUpgradeAtoms.ZeroIntegerAtom).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
							.crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
						.crossCons((Flowable)Compound.nil), (Flowable)null, globals)
					: env.lookupVariable(SymbolNames.MapHorizontalTwips).apply(
						env.lookupVariable(SymbolNames.GetNoNull).apply(
							env.lookupVariable(SymbolNames.GetObjPropVal).apply(((Sexp)VbUpgradeAtoms.WidthAtom).crossCons(env.lookupVariable(SymbolNames.ExpOrig).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
							.crossCons(env.lookupVariable(SymbolNames.GetNoNull).apply(
								env.lookupVariable(SymbolNames.GetObjPropVal).apply(((Sexp)VbUpgradeAtoms.ClientWidthAtom).crossCons(env.lookupVariable(SymbolNames.ExpOrig).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
								.crossCons(((Sexp)VbUpgradeAtoms.ZeroIntegerAtom).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
							.crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
						.crossCons((Flowable)Compound.nil), (Flowable)null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolNames.VScaleLeft, env.lookupVariable(SymbolNames.GetNoNull).apply(
				env.lookupVariable(SymbolNames.GetObjPropVal).apply(((Sexp)VbUpgradeAtoms.ScaleLeftAtom).crossCons(env.lookupVariable(SymbolNames.ExpOrig).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
				.crossCons(((Sexp)VbUpgradeAtoms.ZeroIntegerAtom).crossCons((Flowable)Compound.nil)), (Flowable)null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolNames.VScaleWidth, env.lookupVariable(SymbolNames.GetNoNull).apply(
				env.lookupVariable(SymbolNames.GetObjPropVal).apply(((Sexp)VbUpgradeAtoms.ScaleWidthAtom).crossCons(env.lookupVariable(SymbolNames.ExpOrig).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
				.crossCons(((Sexp)VbUpgradeAtoms.ZeroIntegerAtom).crossCons((Flowable)Compound.nil)), (Flowable)null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolNames.VScaleTop, env.lookupVariable(SymbolNames.GetNoNull).apply(
				env.lookupVariable(SymbolNames.GetObjPropVal).apply(((Sexp)VbUpgradeAtoms.ScaleTopAtom).crossCons(env.lookupVariable(SymbolNames.ExpOrig).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
				.crossCons(((Sexp)VbUpgradeAtoms.ZeroIntegerAtom).crossCons((Flowable)Compound.nil)), (Flowable)null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolNames.VScaleHeight, env.lookupVariable(SymbolNames.GetNoNull).apply(
				env.lookupVariable(SymbolNames.GetObjPropVal).apply(((Sexp)VbUpgradeAtoms.ScaleHeightAtom).crossCons(env.lookupVariable(SymbolNames.ExpOrig).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
				.crossCons(((Sexp)VbUpgradeAtoms.ZeroIntegerAtom).crossCons((Flowable)Compound.nil)), (Flowable)null, globals))).forceAllSolutions();
			// The definitions above must come first, because EmitToPixelsUser only looks these
			// variables up.
			return EmitToPixelsUser(env, globals);
		}

		/// <summary>
		/// Picks the call to emit from the shape of ExpOrig: a dot form whose member id is Left,
		/// Top, Width or Height, tested in that order. Left gives a funcall of ToPixelsUserXAtom on
		/// Exp, VScaleLeft, VScaleWidth and OriginalSize. Top uses ToPixelsUserYAtom with VScaleTop
		/// and VScaleHeight. Width and Height pass only their own scale size and OriginalSize. Any
		/// other shape returns the empty list.
		/// </summary>
		public Flowable EmitToPixelsUser(Environment env, Globals globals) {
			Sexp original = env.lookupVariable(SymbolNames.ExpOrig).getHead();
			Frame initenv = PairFrame.nil;
			Flowable match;
			// Each branch adjoins its match frame, which adds Obj; the emitted call uses Exp and
			// the VScale values, not Obj.
			if ((object)(match = MatchToPixelsLeft(original, initenv, env, globals)) != (object)KStream.theEmptyStream) {
				env = env.adjoin((Frame)(object)match.getHead());
				Flowable funcall = env.lookupVariable(SymbolNames.FuncallKeyword);
				Flowable id = env.lookupVariable(SymbolNames.IdKeyword);
				// The one-element name list is cached in PendingCompound25 on first use. The Top,
				// Width and Height branches cache theirs in PendingCompound24, 23 and 22.
				Compound name = VbUpgradeAtoms.PendingCompound25;
				if ((object)name == null) {
					name = new Compound((Sexp)VbUpgradeAtoms.ToPixelsUserXAtom, (Compound)Compound.nil);
					VbUpgradeAtoms.PendingCompound25 = name;
				}
				// The funcall list is the id of the helper, then Exp, VScaleLeft, VScaleWidth and
				// OriginalSize.
				return funcall.apply(id.apply(name, (Flowable)null, globals)
					.crossCons(env.lookupVariable(SymbolNames.Exp)
					.crossCons(env.lookupVariable(SymbolNames.VScaleLeft)
					.crossCons(env.lookupVariable(SymbolNames.VScaleWidth)
					.crossCons(env.lookupVariable(SymbolNames.OriginalSize)
					.crossCons((Flowable)Compound.nil))))), (Flowable)null, globals);
			}
			if ((object)(match = MatchToPixelsTop(original, initenv, env, globals)) != (object)KStream.theEmptyStream) {
				env = env.adjoin((Frame)(object)match.getHead());
				Flowable funcall = env.lookupVariable(SymbolNames.FuncallKeyword);
				Flowable id = env.lookupVariable(SymbolNames.IdKeyword);
				Compound name = VbUpgradeAtoms.PendingCompound24;
				if ((object)name == null) {
					name = new Compound((Sexp)VbUpgradeAtoms.ToPixelsUserYAtom, (Compound)Compound.nil);
					VbUpgradeAtoms.PendingCompound24 = name;
				}
				return funcall.apply(id.apply(name, (Flowable)null, globals)
					.crossCons(env.lookupVariable(SymbolNames.Exp)
					.crossCons(env.lookupVariable(SymbolNames.VScaleTop)
					.crossCons(env.lookupVariable(SymbolNames.VScaleHeight)
					.crossCons(env.lookupVariable(SymbolNames.OriginalSize)
					.crossCons((Flowable)Compound.nil))))), (Flowable)null, globals);
			}
			if ((object)(match = MatchToPixelsWidth(original, initenv, env, globals)) != (object)KStream.theEmptyStream) {
				env = env.adjoin((Frame)(object)match.getHead());
				Flowable funcall = env.lookupVariable(SymbolNames.FuncallKeyword);
				Flowable id = env.lookupVariable(SymbolNames.IdKeyword);
				Compound name = VbUpgradeAtoms.PendingCompound23;
				if ((object)name == null) {
					name = new Compound((Sexp)VbUpgradeAtoms.ToPixelsUserWidthAtom, (Compound)Compound.nil);
					VbUpgradeAtoms.PendingCompound23 = name;
				}
				// Width and Height calls have no offset argument, so their list is one element
				// shorter than those for Left and Top.
				return funcall.apply(id.apply(name, (Flowable)null, globals)
					.crossCons(env.lookupVariable(SymbolNames.Exp)
					.crossCons(env.lookupVariable(SymbolNames.VScaleWidth)
					.crossCons(env.lookupVariable(SymbolNames.OriginalSize)
					.crossCons((Flowable)Compound.nil)))), (Flowable)null, globals);
			}
			if ((object)(match = MatchToPixelsHeight(original, initenv, env, globals)) != (object)KStream.theEmptyStream) {
				env = env.adjoin((Frame)(object)match.getHead());
				Flowable funcall = env.lookupVariable(SymbolNames.FuncallKeyword);
				Flowable id = env.lookupVariable(SymbolNames.IdKeyword);
				Compound name = VbUpgradeAtoms.PendingCompound22;
				if ((object)name == null) {
					name = new Compound((Sexp)VbUpgradeAtoms.ToPixelsUserHeightAtom, (Compound)Compound.nil);
					VbUpgradeAtoms.PendingCompound22 = name;
				}
				return funcall.apply(id.apply(name, (Flowable)null, globals)
					.crossCons(env.lookupVariable(SymbolNames.Exp)
					.crossCons(env.lookupVariable(SymbolNames.VScaleHeight)
					.crossCons(env.lookupVariable(SymbolNames.OriginalSize)
					.crossCons((Flowable)Compound.nil)))), (Flowable)null, globals);
			}
			// No member matched, so the empty list is returned instead of a call.
			return Compound.nil;
		}

		/// <summary>
		/// The four matcher chains below share one shape: a DotMarker form with exactly two
		/// arguments, an object bound as Obj and an IdMarker form holding a single name. They
		/// differ only in the name atom required, here HeightAtom.
		/// </summary>
		public Flowable MatchToPixelsHeight(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolNames.DotMarker)) != null) {
				return MatchToPixelsHeightArgs(((Compound)(object)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Exactly two arguments are required: after Obj is bound, the tail must hold one element,
		/// so a dot form with one or three arguments fails.
		/// </summary>
		public Flowable MatchToPixelsHeightArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((object)exp == (object)Compound.nil) {
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(SymbolNames.Obj, (Flowable)exp.car));
			exp = exp.cdr;
			if ((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil) {
				return KStream.theEmptyStream;
			}
			return MatchToPixelsHeightId(exp.car, cframe, env, globals);
		}

		/// <summary>
		/// The member must be an IdMarker form; its arguments go to the name check.
		/// </summary>
		public Flowable MatchToPixelsHeightId(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolNames.IdMarker)) != null) {
				return MatchToPixelsHeightName(((Compound)(object)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The id must hold exactly one element equalp to HeightAtom. On success the frame holding
		/// Obj is returned unchanged.
		/// </summary>
		public Flowable MatchToPixelsHeightName(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil || !exp.car.equalp((Sexp)VbUpgradeAtoms.HeightAtom)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Same dot-form chain as the Height matcher, requiring WidthAtom as the member name.
		/// </summary>
		public Flowable MatchToPixelsWidth(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolNames.DotMarker)) != null) {
				return MatchToPixelsWidthArgs(((Compound)(object)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds Obj and requires exactly one element after it, the member id form.
		/// </summary>
		public Flowable MatchToPixelsWidthArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((object)exp == (object)Compound.nil) {
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(SymbolNames.Obj, (Flowable)exp.car));
			exp = exp.cdr;
			if ((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil) {
				return KStream.theEmptyStream;
			}
			return MatchToPixelsWidthId(exp.car, cframe, env, globals);
		}

		public Flowable MatchToPixelsWidthId(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolNames.IdMarker)) != null) {
				return MatchToPixelsWidthName(((Compound)(object)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Succeeds only for a single name equalp to WidthAtom.
		/// </summary>
		public Flowable MatchToPixelsWidthName(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil || !exp.car.equalp((Sexp)VbUpgradeAtoms.WidthAtom)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Dot-form chain for the Top member.
		/// </summary>
		public Flowable MatchToPixelsTop(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolNames.DotMarker)) != null) {
				return MatchToPixelsTopArgs(((Compound)(object)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchToPixelsTopArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((object)exp == (object)Compound.nil) {
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(SymbolNames.Obj, (Flowable)exp.car));
			exp = exp.cdr;
			if ((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil) {
				return KStream.theEmptyStream;
			}
			return MatchToPixelsTopId(exp.car, cframe, env, globals);
		}

		public Flowable MatchToPixelsTopId(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolNames.IdMarker)) != null) {
				return MatchToPixelsTopName(((Compound)(object)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Succeeds only for a single name equalp to TopAtom.
		/// </summary>
		public Flowable MatchToPixelsTopName(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil || !exp.car.equalp((Sexp)VbUpgradeAtoms.TopAtom)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Dot-form chain for the Left member; EmitToPixelsUser tries it first.
		/// </summary>
		public Flowable MatchToPixelsLeft(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolNames.DotMarker)) != null) {
				return MatchToPixelsLeftArgs(((Compound)(object)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchToPixelsLeftArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((object)exp == (object)Compound.nil) {
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(SymbolNames.Obj, (Flowable)exp.car));
			exp = exp.cdr;
			if ((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil) {
				return KStream.theEmptyStream;
			}
			return MatchToPixelsLeftId(exp.car, cframe, env, globals);
		}

		public Flowable MatchToPixelsLeftId(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolNames.IdMarker)) != null) {
				return MatchToPixelsLeftName(((Compound)(object)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Succeeds only for a single name equalp to LeftAtom.
		/// </summary>
		public Flowable MatchToPixelsLeftName(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil || !exp.car.equalp((Sexp)VbUpgradeAtoms.LeftAtom)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Matches the from-pixels argument list the same way as MatchToPixelsUser, but requires
		/// FromPixelsUserAtom as the first element. It binds ExpOrig, Exp and FuncVer and sends any
		/// further arguments to BindFromPixelsParams.
		/// </summary>
		public Flowable MatchFromPixelsUser(Compound exp, Environment env, Globals globals) {
			Frame initenv = PairFrame.nil;
			if ((object)exp == (object)Compound.nil || !exp.car.equalp((Sexp)VbUpgradeAtoms.FromPixelsUserAtom)) {
				return KStream.theEmptyStream;
			}
			exp = exp.cdr;
			if ((object)exp == (object)Compound.nil) {
				return KStream.theEmptyStream;
			}
			initenv = initenv.addBinding(new Binding(SymbolNames.ExpOrig, (Flowable)exp.car));
			exp = exp.cdr;
			if ((object)exp == (object)Compound.nil) {
				return KStream.theEmptyStream;
			}
			initenv = initenv.addBinding(new Binding(SymbolNames.Exp, (Flowable)exp.car));
			exp = exp.cdr;
			if ((object)exp == (object)Compound.nil) {
				return KStream.theEmptyStream;
			}
			initenv = initenv.addBinding(new Binding(SymbolNames.FuncVer, (Flowable)exp.car));
			exp = exp.cdr;
			return BindFromPixelsParams(exp, exp, initenv, env, globals);
		}

		/// <summary>
		/// Binds the tail under ScaleModeParam as a SegmentAtom; never fails.
		/// </summary>
		public Flowable BindFromPixelsParams(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe.addBinding(new Binding(SymbolNames.ScaleModeParam, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}

		/// <summary>
		/// Defines the values the from-pixels call needs, then emits it. UseParentProps is defined
		/// TRUE before SimplifyOriginal runs, because that call sets it to FALSE for an event pair,
		/// and DefineMappedScaleValues later reads it. ExpOrigSimple is ExpOrig with an event pair
		/// reduced to its first element, and ParentObj comes from GetParentObj on ObjName. Which
		/// scale definer runs depends on the parent checks below.
		/// </summary>
		public Flowable ConvertFromPixelsUser(Environment env, Globals globals) {
			((Sexp)env.defineVariable(SymbolNames.UseParentProps, (Flowable)Globals.TRUE)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolNames.ExpOrigSimple, SimplifyOriginal(env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolNames.ExpGetProps, env.lookupVariable(SymbolNames.ExpOrigSimple))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolNames.ParentObj, env.lookupVariable(SymbolNames.GetParentObj).apply(env.lookupVariable(SymbolNames.ObjName).crossCons((Flowable)Compound.nil), (Flowable)null, globals))).forceAllSolutions();
			// hasParent is TRUE exactly when NullPredicate reports ParentObj as non-null; the
			// ScaleWidth test below runs only in that case.
			Flowable hasParent;
			if ((object)env.lookupVariable(SymbolNames.NullPredicate).apply(env.lookupVariable(SymbolNames.ParentObj).crossCons((Flowable)Compound.nil), (Flowable)null, globals).getHead() != (object)Globals.FALSE) {
				hasParent = Globals.FALSE;
			} else {
				hasParent = Globals.TRUE;
			}
			// parentScaled stays FALSE without a parent. With one, it is TRUE when
			// GetObjDesignProp gives a non-null ScaleWidth for ParentObj. TRUE selects
			// DefineMappedScaleValues, FALSE selects DefineConvertedScaleValues.
			Flowable parentScaled;
			if ((object)hasParent.getHead() != (object)Globals.FALSE) {
				if ((object)env.lookupVariable(SymbolNames.NullPredicate).apply(
					env.lookupVariable(SymbolNames.GetObjDesignProp).apply(env.lookupVariable(SymbolNames.ParentObj).crossCons(((Sexp)VbUpgradeAtoms.ScaleWidthAtom).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
					.crossCons((Flowable)Compound.nil), (Flowable)null, globals).getHead() != (object)Globals.FALSE) {
					parentScaled = Globals.FALSE;
				} else {
					parentScaled = Globals.TRUE;
				}
			} else {
				parentScaled = Globals.FALSE;
			}
			((object)parentScaled.getHead() == (object)Globals.FALSE ? DefineConvertedScaleValues(env, globals) : DefineMappedScaleValues(env, globals)).forceAllSolutions();
			// Only the chosen definer runs, and its last definition is forced first. Both leave
			// OriginalSize and the four VScale values defined for EmitFromPixelsUser.
			return EmitFromPixelsUser(env, globals);
		}

		/// <summary>
		/// Builds the from-pixels call from ExpOrigSimple rather than ExpOrig, so an event pair is
		/// matched by its first element. Member order and argument lists follow EmitToPixelsUser,
		/// using FromPixelsUserXAtom, FromPixelsUserYAtom, FromPixelsUserWidthAtom and
		/// FromPixelsUserHeightAtom. The difference is that OriginalSize is passed wrapped in a
		/// CastKeyword call.
		/// </summary>
		public Flowable EmitFromPixelsUser(Environment env, Globals globals) {
			Sexp original = env.lookupVariable(SymbolNames.ExpOrigSimple).getHead();
			Frame initenv = PairFrame.nil;
			Flowable match;
			if ((object)(match = MatchFromPixelsLeft(original, initenv, env, globals)) != (object)KStream.theEmptyStream) {
				env = env.adjoin((Frame)(object)match.getHead());
				Flowable funcall = env.lookupVariable(SymbolNames.FuncallKeyword);
				Flowable id = env.lookupVariable(SymbolNames.IdKeyword);
				// Name lists are cached in PendingCompound29, 28, 27 and 26 for the Left, Top,
				// Width and Height branches.
				Compound name = VbUpgradeAtoms.PendingCompound29;
				if ((object)name == null) {
					name = new Compound((Sexp)VbUpgradeAtoms.FromPixelsUserXAtom, (Compound)Compound.nil);
					VbUpgradeAtoms.PendingCompound29 = name;
				}
				// The cast is built by calling CastKeyword on OriginalSize and on the result of
				// calling IntegerKeyword with no arguments.
				return funcall.apply(id.apply(name, (Flowable)null, globals)
					.crossCons(env.lookupVariable(SymbolNames.Exp)
					.crossCons(env.lookupVariable(SymbolNames.VScaleLeft)
					.crossCons(env.lookupVariable(SymbolNames.VScaleWidth)
					.crossCons(env.lookupVariable(SymbolNames.CastKeyword).apply(env.lookupVariable(SymbolNames.OriginalSize).crossCons(env.lookupVariable(SymbolNames.IntegerKeyword).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
					.crossCons((Flowable)Compound.nil))))), (Flowable)null, globals);
			}
			if ((object)(match = MatchFromPixelsTop(original, initenv, env, globals)) != (object)KStream.theEmptyStream) {
				env = env.adjoin((Frame)(object)match.getHead());
				Flowable funcall = env.lookupVariable(SymbolNames.FuncallKeyword);
				Flowable id = env.lookupVariable(SymbolNames.IdKeyword);
				Compound name = VbUpgradeAtoms.PendingCompound28;
				if ((object)name == null) {
					name = new Compound((Sexp)VbUpgradeAtoms.FromPixelsUserYAtom, (Compound)Compound.nil);
					VbUpgradeAtoms.PendingCompound28 = name;
				}
				return funcall.apply(id.apply(name, (Flowable)null, globals)
					.crossCons(env.lookupVariable(SymbolNames.Exp)
					.crossCons(env.lookupVariable(SymbolNames.VScaleTop)
					.crossCons(env.lookupVariable(SymbolNames.VScaleHeight)
					.crossCons(env.lookupVariable(SymbolNames.CastKeyword).apply(env.lookupVariable(SymbolNames.OriginalSize).crossCons(env.lookupVariable(SymbolNames.IntegerKeyword).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
					.crossCons((Flowable)Compound.nil))))), (Flowable)null, globals);
			}
			if ((object)(match = MatchFromPixelsWidth(original, initenv, env, globals)) != (object)KStream.theEmptyStream) {
				env = env.adjoin((Frame)(object)match.getHead());
				Flowable funcall = env.lookupVariable(SymbolNames.FuncallKeyword);
				Flowable id = env.lookupVariable(SymbolNames.IdKeyword);
				Compound name = VbUpgradeAtoms.PendingCompound27;
				if ((object)name == null) {
					name = new Compound((Sexp)VbUpgradeAtoms.FromPixelsUserWidthAtom, (Compound)Compound.nil);
					VbUpgradeAtoms.PendingCompound27 = name;
				}
				return funcall.apply(id.apply(name, (Flowable)null, globals)
					.crossCons(env.lookupVariable(SymbolNames.Exp)
					.crossCons(env.lookupVariable(SymbolNames.VScaleWidth)
					.crossCons(env.lookupVariable(SymbolNames.CastKeyword).apply(env.lookupVariable(SymbolNames.OriginalSize).crossCons(env.lookupVariable(SymbolNames.IntegerKeyword).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
					.crossCons((Flowable)Compound.nil)))), (Flowable)null, globals);
			}
			if ((object)(match = MatchFromPixelsHeight(original, initenv, env, globals)) != (object)KStream.theEmptyStream) {
				env = env.adjoin((Frame)(object)match.getHead());
				Flowable funcall = env.lookupVariable(SymbolNames.FuncallKeyword);
				Flowable id = env.lookupVariable(SymbolNames.IdKeyword);
				Compound name = VbUpgradeAtoms.PendingCompound26;
				if ((object)name == null) {
					name = new Compound((Sexp)VbUpgradeAtoms.FromPixelsUserHeightAtom, (Compound)Compound.nil);
					VbUpgradeAtoms.PendingCompound26 = name;
				}
				return funcall.apply(id.apply(name, (Flowable)null, globals)
					.crossCons(env.lookupVariable(SymbolNames.Exp)
					.crossCons(env.lookupVariable(SymbolNames.VScaleHeight)
					.crossCons(env.lookupVariable(SymbolNames.CastKeyword).apply(env.lookupVariable(SymbolNames.OriginalSize).crossCons(env.lookupVariable(SymbolNames.IntegerKeyword).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
					.crossCons((Flowable)Compound.nil)))), (Flowable)null, globals);
			}
			// No Left, Top, Width or Height member matched, so the empty list is returned.
			return Compound.nil;
		}

		/// <summary>
		/// The from-pixels dot matchers repeat the to-pixels ones: a DotMarker form with exactly
		/// Obj and an IdMarker holding the single name, here HeightAtom.
		/// </summary>
		public Flowable MatchFromPixelsHeight(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolNames.DotMarker)) != null) {
				return MatchFromPixelsHeightArgs(((Compound)(object)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchFromPixelsHeightArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((object)exp == (object)Compound.nil) {
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(SymbolNames.Obj, (Flowable)exp.car));
			exp = exp.cdr;
			if ((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil) {
				return KStream.theEmptyStream;
			}
			return MatchFromPixelsHeightId(exp.car, cframe, env, globals);
		}

		public Flowable MatchFromPixelsHeightId(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolNames.IdMarker)) != null) {
				return MatchFromPixelsHeightName(((Compound)(object)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Accepts only a one-element id equalp to HeightAtom.
		/// </summary>
		public Flowable MatchFromPixelsHeightName(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil || !exp.car.equalp((Sexp)VbUpgradeAtoms.HeightAtom)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Dot-form chain requiring WidthAtom.
		/// </summary>
		public Flowable MatchFromPixelsWidth(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolNames.DotMarker)) != null) {
				return MatchFromPixelsWidthArgs(((Compound)(object)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchFromPixelsWidthArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((object)exp == (object)Compound.nil) {
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(SymbolNames.Obj, (Flowable)exp.car));
			exp = exp.cdr;
			if ((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil) {
				return KStream.theEmptyStream;
			}
			return MatchFromPixelsWidthId(exp.car, cframe, env, globals);
		}

		public Flowable MatchFromPixelsWidthId(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolNames.IdMarker)) != null) {
				return MatchFromPixelsWidthName(((Compound)(object)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchFromPixelsWidthName(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil || !exp.car.equalp((Sexp)VbUpgradeAtoms.WidthAtom)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Dot-form chain requiring TopAtom.
		/// </summary>
		public Flowable MatchFromPixelsTop(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolNames.DotMarker)) != null) {
				return MatchFromPixelsTopArgs(((Compound)(object)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchFromPixelsTopArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((object)exp == (object)Compound.nil) {
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(SymbolNames.Obj, (Flowable)exp.car));
			exp = exp.cdr;
			if ((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil) {
				return KStream.theEmptyStream;
			}
			return MatchFromPixelsTopId(exp.car, cframe, env, globals);
		}

		public Flowable MatchFromPixelsTopId(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolNames.IdMarker)) != null) {
				return MatchFromPixelsTopName(((Compound)(object)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchFromPixelsTopName(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil || !exp.car.equalp((Sexp)VbUpgradeAtoms.TopAtom)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Dot-form chain requiring LeftAtom, tried first by EmitFromPixelsUser.
		/// </summary>
		public Flowable MatchFromPixelsLeft(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolNames.DotMarker)) != null) {
				return MatchFromPixelsLeftArgs(((Compound)(object)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchFromPixelsLeftArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((object)exp == (object)Compound.nil) {
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(SymbolNames.Obj, (Flowable)exp.car));
			exp = exp.cdr;
			if ((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil) {
				return KStream.theEmptyStream;
			}
			return MatchFromPixelsLeftId(exp.car, cframe, env, globals);
		}

		public Flowable MatchFromPixelsLeftId(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolNames.IdMarker)) != null) {
				return MatchFromPixelsLeftName(((Compound)(object)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchFromPixelsLeftName(Compound exp, Frame cframe, Environment env, Globals globals) {
			if ((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil || !exp.car.equalp((Sexp)VbUpgradeAtoms.LeftAtom)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Used when the parent object has a design-time ScaleWidth. If UseParentProps is FALSE,
		/// which SimplifyOriginal sets for an event pair, ExpGetProps is replaced by a derived
		/// name. That name is CompleteNameToDot of the left side of the formatted ExpOrigSimple
		/// joined with ScaleLeftSuffixAtom. OriginalSize and the four VScale values are then read
		/// from ExpGetProps, with the same FuncVer-based Height or Width choice and zero fallbacks
		/// as ConvertToPixelsUser.
		/// </summary>
		public Flowable DefineMappedScaleValues(Environment env, Globals globals) {
			Flowable ownProps;
			if ((object)env.lookupVariable(SymbolNames.UseParentProps).getHead() != (object)Globals.FALSE) {
				ownProps = Globals.FALSE;
			} else {
				ownProps = Globals.TRUE;
			}
			// ownProps is the inverse of UseParentProps, so it is TRUE only after
			// DisableParentProps has run.
			if ((object)ownProps.getHead() != (object)Globals.FALSE) {
				env.setVariable(SymbolNames.ExpGetProps, MUtils.the_sexecuting(SymbolNames.CompleteNameToDot, env.lookupVariable(SymbolNames.SymbolTable)).apply(
					env.lookupVariable(SymbolNames.StringAppend).apply(
						env.lookupVariable(SymbolNames.GetLeftSide).apply(
							MUtils.the_sexecuting(SymbolNames.GetExpr, env.lookupVariable(SymbolNames.FormatExpression)).apply(env.lookupVariable(SymbolNames.ExpOrigSimple).crossCons((Flowable)Compound.nil), (Flowable)null, globals)
							.crossCons((Flowable)Compound.nil), (Flowable)null, globals)
						.crossCons(((Sexp)VbUpgradeAtoms.ScaleLeftSuffixAtom).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
					.crossCons((Flowable)Compound.nil), (Flowable)null, globals)).forceAllSolutions();
			}
			((Sexp)env.defineVariable(SymbolNames.OriginalSize,
				(object)env.lookupVariable(SymbolNames.EqualPredicate).apply(env.lookupVariable(SymbolNames.FuncVer).crossCons(env.lookupVariable(SymbolNames.AxisX).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).getHead() == (object)Globals.FALSE
					? env.lookupVariable(SymbolNames.MapVerticalTwips).apply(
						env.lookupVariable(SymbolNames.GetNoNull).apply(
							env.lookupVariable(SymbolNames.GetObjPropVal).apply(((Sexp)VbUpgradeAtoms.HeightAtom).crossCons(env.lookupVariable(SymbolNames.ExpGetProps).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
							.crossCons(env.lookupVariable(SymbolNames.GetNoNull).apply(
								env.lookupVariable(SymbolNames.GetObjPropVal).apply(((Sexp)VbUpgradeAtoms.ClientHeightAtom).crossCons(env.lookupVariable(SymbolNames.ExpGetProps).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
								.crossCons(((Sexp)VbUpgradeAtoms.ZeroIntegerAtom).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
							.crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
						.crossCons((Flowable)Compound.nil), (Flowable)null, globals)
					: env.lookupVariable(SymbolNames.MapHorizontalTwips).apply(
						env.lookupVariable(SymbolNames.GetNoNull).apply(
							env.lookupVariable(SymbolNames.GetObjPropVal).apply(((Sexp)VbUpgradeAtoms.WidthAtom).crossCons(env.lookupVariable(SymbolNames.ExpGetProps).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
							.crossCons(env.lookupVariable(SymbolNames.GetNoNull).apply(
								env.lookupVariable(SymbolNames.GetObjPropVal).apply(((Sexp)VbUpgradeAtoms.ClientWidthAtom).crossCons(env.lookupVariable(SymbolNames.ExpGetProps).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
								.crossCons(((Sexp)VbUpgradeAtoms.ZeroIntegerAtom).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
							.crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
						.crossCons((Flowable)Compound.nil), (Flowable)null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolNames.VScaleLeft, env.lookupVariable(SymbolNames.GetNoNull).apply(
				env.lookupVariable(SymbolNames.GetObjPropVal).apply(((Sexp)VbUpgradeAtoms.ScaleLeftAtom).crossCons(env.lookupVariable(SymbolNames.ExpGetProps).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
				.crossCons(((Sexp)VbUpgradeAtoms.ZeroIntegerAtom).crossCons((Flowable)Compound.nil)), (Flowable)null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolNames.VScaleWidth, env.lookupVariable(SymbolNames.GetNoNull).apply(
				env.lookupVariable(SymbolNames.GetObjPropVal).apply(((Sexp)VbUpgradeAtoms.ScaleWidthAtom).crossCons(env.lookupVariable(SymbolNames.ExpGetProps).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
				.crossCons(((Sexp)VbUpgradeAtoms.ZeroIntegerAtom).crossCons((Flowable)Compound.nil)), (Flowable)null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolNames.VScaleTop, env.lookupVariable(SymbolNames.GetNoNull).apply(
				env.lookupVariable(SymbolNames.GetObjPropVal).apply(((Sexp)VbUpgradeAtoms.ScaleTopAtom).crossCons(env.lookupVariable(SymbolNames.ExpGetProps).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
				.crossCons(((Sexp)VbUpgradeAtoms.ZeroIntegerAtom).crossCons((Flowable)Compound.nil)), (Flowable)null, globals))).forceAllSolutions();
			// The last definition is returned rather than forced here; the caller forces it with
			// forceAllSolutions.
			return env.defineVariable(SymbolNames.VScaleHeight, env.lookupVariable(SymbolNames.GetNoNull).apply(
				env.lookupVariable(SymbolNames.GetObjPropVal).apply(((Sexp)VbUpgradeAtoms.ScaleHeightAtom).crossCons(env.lookupVariable(SymbolNames.ExpGetProps).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
				.crossCons(((Sexp)VbUpgradeAtoms.ZeroIntegerAtom).crossCons((Flowable)Compound.nil)), (Flowable)null, globals));
		}

		/// <summary>
		/// Used when no scaled parent exists. ExpOrigScaleLeft is the name built from the left side
		/// of ExpOrigSimple and ScaleLeftSuffixAtom, and the ScaleLeft and ScaleTop values are read
		/// from it. WidthVal and HeightVal come from ExpOrigSimple, with ClientWidth or
		/// ClientHeight and then zero as fallbacks, and become VScaleWidth and VScaleHeight
		/// directly. OriginalSize is CoordConv of ExpOrigSimple and the height from CoordTwip to
		/// CoordPixel on AxisY. When FuncVer equals AxisX, the width on AxisX is used instead.
		/// </summary>
		public Flowable DefineConvertedScaleValues(Environment env, Globals globals) {
			((Sexp)env.defineVariable(SymbolNames.ExpOrigScaleLeft, MUtils.the_sexecuting(SymbolNames.CompleteNameToDot, env.lookupVariable(SymbolNames.SymbolTable)).apply(
				env.lookupVariable(SymbolNames.StringAppend).apply(
					env.lookupVariable(SymbolNames.GetLeftSide).apply(
						MUtils.the_sexecuting(SymbolNames.GetExpr, env.lookupVariable(SymbolNames.FormatExpression)).apply(env.lookupVariable(SymbolNames.ExpOrigSimple).crossCons((Flowable)Compound.nil), (Flowable)null, globals)
						.crossCons((Flowable)Compound.nil), (Flowable)null, globals)
					.crossCons(((Sexp)VbUpgradeAtoms.ScaleLeftSuffixAtom).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
				.crossCons((Flowable)Compound.nil), (Flowable)null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolNames.WidthVal, env.lookupVariable(SymbolNames.GetNoNull).apply(
				env.lookupVariable(SymbolNames.GetObjPropVal).apply(((Sexp)VbUpgradeAtoms.WidthAtom).crossCons(env.lookupVariable(SymbolNames.ExpOrigSimple).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
				.crossCons(env.lookupVariable(SymbolNames.GetNoNull).apply(
					env.lookupVariable(SymbolNames.GetObjPropVal).apply(((Sexp)VbUpgradeAtoms.ClientWidthAtom).crossCons(env.lookupVariable(SymbolNames.ExpOrigSimple).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
					.crossCons(((Sexp)VbUpgradeAtoms.ZeroIntegerAtom).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
				.crossCons((Flowable)Compound.nil)), (Flowable)null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolNames.HeightVal, env.lookupVariable(SymbolNames.GetNoNull).apply(
				env.lookupVariable(SymbolNames.GetObjPropVal).apply(((Sexp)VbUpgradeAtoms.HeightAtom).crossCons(env.lookupVariable(SymbolNames.ExpOrigSimple).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
				.crossCons(env.lookupVariable(SymbolNames.GetNoNull).apply(
					env.lookupVariable(SymbolNames.GetObjPropVal).apply(((Sexp)VbUpgradeAtoms.ClientHeightAtom).crossCons(env.lookupVariable(SymbolNames.ExpOrigSimple).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
					.crossCons(((Sexp)VbUpgradeAtoms.ZeroIntegerAtom).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
				.crossCons((Flowable)Compound.nil)), (Flowable)null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolNames.OriginalSize,
				(object)env.lookupVariable(SymbolNames.EqualPredicate).apply(env.lookupVariable(SymbolNames.FuncVer).crossCons(env.lookupVariable(SymbolNames.AxisX).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).getHead() == (object)Globals.FALSE
					? env.lookupVariable(SymbolNames.CoordConv).apply(
						env.lookupVariable(SymbolNames.ExpOrigSimple)
						.crossCons(env.lookupVariable(SymbolNames.HeightVal)
						.crossCons(env.lookupVariable(SymbolNames.CoordTwip)
						.crossCons(env.lookupVariable(SymbolNames.CoordPixel)
						.crossCons(env.lookupVariable(SymbolNames.AxisY)
						.crossCons((Flowable)Compound.nil))))), (Flowable)null, globals)
					: env.lookupVariable(SymbolNames.CoordConv).apply(
						env.lookupVariable(SymbolNames.ExpOrigSimple)
						.crossCons(env.lookupVariable(SymbolNames.WidthVal)
						.crossCons(env.lookupVariable(SymbolNames.CoordTwip)
						.crossCons(env.lookupVariable(SymbolNames.CoordPixel)
						.crossCons(env.lookupVariable(SymbolNames.AxisX)
						.crossCons((Flowable)Compound.nil))))), (Flowable)null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolNames.VScaleLeft, env.lookupVariable(SymbolNames.GetNoNull).apply(
				env.lookupVariable(SymbolNames.GetObjPropVal).apply(((Sexp)VbUpgradeAtoms.ScaleLeftAtom).crossCons(env.lookupVariable(SymbolNames.ExpOrigScaleLeft).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
				.crossCons(((Sexp)VbUpgradeAtoms.ZeroIntegerAtom).crossCons((Flowable)Compound.nil)), (Flowable)null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolNames.VScaleWidth, env.lookupVariable(SymbolNames.WidthVal))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolNames.VScaleTop, env.lookupVariable(SymbolNames.GetNoNull).apply(
				env.lookupVariable(SymbolNames.GetObjPropVal).apply(((Sexp)VbUpgradeAtoms.ScaleTopAtom).crossCons(env.lookupVariable(SymbolNames.ExpOrigScaleLeft).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
				.crossCons(((Sexp)VbUpgradeAtoms.ZeroIntegerAtom).crossCons((Flowable)Compound.nil)), (Flowable)null, globals))).forceAllSolutions();
			// As in DefineMappedScaleValues, the final definition is returned for the caller to
			// force.
			return env.defineVariable(SymbolNames.VScaleHeight, env.lookupVariable(SymbolNames.HeightVal));
		}

		/// <summary>
		/// Returns the expression to read properties from. For an event pair it calls
		/// DisableParentProps, which sets UseParentProps to FALSE, and returns the pair's first
		/// element. Anything else returns ExpOrig unchanged. An EPair form with arguments e and
		/// EventAtom gives e.
		/// </summary>
		public Flowable SimplifyOriginal(Environment env, Globals globals) {
			Sexp original = env.lookupVariable(SymbolNames.ExpOrig).getHead();
			Frame initenv = PairFrame.nil;
			Flowable match;
			if ((object)(match = MatchOriginalEventPair(original, initenv, env, globals)) != (object)KStream.theEmptyStream) {
				env = env.adjoin((Frame)(object)match.getHead());
				return DisableParentProps(env, globals);
			}
			// The fallback adjoins the head of an empty PairFrame, adding no bindings, before
			// returning ExpOrig.
			match = PairFrame.nil;
			env = env.adjoin((Frame)(object)match.getHead());
			return env.lookupVariable(SymbolNames.ExpOrig);
		}

		/// <summary>
		/// Sets UseParentProps, which ConvertFromPixelsUser defines before calling
		/// SimplifyOriginal, to FALSE. It then returns the Exp bound by the event-pair match.
		/// </summary>
		public Flowable DisableParentProps(Environment env, Globals globals) {
			env.setVariable(SymbolNames.UseParentProps, (Flowable)Globals.FALSE).forceAllSolutions();
			return env.lookupVariable(SymbolNames.Exp);
		}

		/// <summary>
		/// Same EPair check as MatchEventPair, used by SimplifyOriginal.
		/// </summary>
		public Flowable MatchOriginalEventPair(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolNames.EPair)) != null) {
				return MatchOriginalEventPairArgs(((Compound)(object)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Exactly two arguments: the first is bound as Exp, and the second must be equalp to
		/// EventAtom.
		/// </summary>
		public Flowable MatchOriginalEventPairArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp.Length() != 2) {
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(SymbolNames.Exp, (Flowable)exp.car));
			exp = exp.cdr;
			if (!exp.car.equalp((Sexp)VbUpgradeAtoms.EventAtom)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Continuation dispatcher for the GenericPromise and GenericInternalFunction objects built
		/// with this closure. label selects the step, and state holds the values packed when the
		/// object was created. Labels 0, 1 and 6 finish the from-pixels, to-pixels and conversion
		/// bodies for each matched frame. Label 2 binds funcall Params, 3 and 4 filter
		/// support-library calls, and 5 runs the delayed Single-type match.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			Flowable found;
			switch (label) {
				case 6:
				{
					// arg is a matched frame stream. Its head frame is adjoined to the closure's
					// own env rather than to an env from state, which here holds only globals.
					Environment addjoinresult = env.adjoin((Frame)(object)arg.getHead());
					result = ConvertExpression(addjoinresult, (Globals)state[0]);
					break;
				}
				case 5:
					result = MatchSingleTypeDelayed((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				// Keeps the funcall frame arg when IsSupportLibraryName, evaluated with that frame
				// adjoined, is true. An empty predicate result drops arg. A single value keeps arg
				// unless that value is the FALSE object. Several values are filtered one by one
				// through label 3.
				case 4:
					found = IsSupportLibraryName(((Environment)state[0]).adjoin((Frame)(object)arg), (Globals)state[1]);
					if ((object)found == (object)KStream.theEmptyStream) {
						result = KStream.theEmptyStream;
					} else if (found.isSingletonStream()) {
						if ((object)found != (object)Globals.FALSE) {
							return arg;
						}
						result = KStream.theEmptyStream;
					} else {
						object[] filterState = new object[1];
						filterState[0] = arg;
						return found.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 3, filterState));
					}
					break;
				// Filter step for a predicate result with several values. FALSE is dropped, and
				// anything else passes the frame held in state[0] through.
				case 3:
					if ((object)arg == (object)Globals.FALSE) {
						return KStream.theEmptyStream;
					}
					result = (Flowable)state[0];
					break;
				// Called for each frame from MatchFunctionName; it binds the remaining funcall
				// arguments from state[0] as Params in that frame.
				case 2:
					result = BindCallParams((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				// To-pixels continuation: runs ConvertToPixelsUser with the bindings of the
				// frame's head.
				case 1:
				{
					Environment addjoinresult = env.adjoin((Frame)(object)arg.getHead());
					result = ConvertToPixelsUser(addjoinresult, (Globals)state[0]);
					break;
				}
				// From-pixels continuation: runs ConvertFromPixelsUser with the bindings of the
				// frame's head.
				case 0:
				{
					Environment addjoinresult = env.adjoin((Frame)(object)arg.getHead());
					result = ConvertFromPixelsUser(addjoinresult, (Globals)state[0]);
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// Selects the entry point run by apply: 3 maps a scale-mode value, 2 converts a conversion
		/// call, 1 builds a to-pixels call and 0 a from-pixels call.
		/// </summary>
		public int closureid;

		/// <summary>
		/// globals is accepted but not stored; only cid and env are kept.
		/// </summary>
		public PatternMatcherClosure(int cid, Environment env, Globals globals): base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Runs the matcher for closureid on args, then its body in the closure env extended with
		/// the match. When exp is the CallXOperator object, the body is mapped over every matched
		/// frame through call, and a stream is returned. Otherwise only the head frame is used and
		/// a single value is returned. Case 3 does not check exp and always uses the head frame.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable matched = null;
			object[] state;
			switch (closureid) {
				case 3:
					matched = MatchScaleModeValue(args, env, globals);
					if ((object)matched != (object)KStream.theEmptyStream) {
						result = MapScaleModeConstant(env.adjoin((Frame)(object)matched.getHead()), globals);
					}
					break;
				case 2:
					matched = MatchConversionCall(args, env, globals);
					if ((object)matched != (object)KStream.theEmptyStream) {
						// Reference comparison: only the CallXOperator object itself selects the
						// streaming path.
						if ((object)exp != (object)SymbolNames.CallXOperator) {
							result = ConvertExpression(env.adjoin((Frame)(object)matched.getHead()), globals);
						} else {
							state = new object[1];
							state[0] = globals;
							result = matched.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 6, state));
						}
					}
					break;
				case 1:
					matched = MatchToPixelsUser(args, env, globals);
					if ((object)matched != (object)KStream.theEmptyStream) {
						if ((object)exp != (object)SymbolNames.CallXOperator) {
							result = ConvertToPixelsUser(env.adjoin((Frame)(object)matched.getHead()), globals);
						} else {
							state = new object[1];
							state[0] = globals;
							result = matched.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 1, state));
						}
					}
					break;
				case 0:
					matched = MatchFromPixelsUser(args, env, globals);
					if ((object)matched != (object)KStream.theEmptyStream) {
						if ((object)exp != (object)SymbolNames.CallXOperator) {
							result = ConvertFromPixelsUser(env.adjoin((Frame)(object)matched.getHead()), globals);
						} else {
							state = new object[1];
							state[0] = globals;
							result = matched.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 0, state));
						}
					}
					break;
			}
			// When the matcher fails, CallXOperator gets the empty stream, a symbol exp is
			// returned as it is, and any other exp raises OutOfTheLanguageException carrying exp.
			// For example, closureid 3 given (x y) with a symbol exp returns that symbol.
			if ((object)matched == (object)KStream.theEmptyStream) {
				if ((object)exp == (object)SymbolNames.CallXOperator) {
					result = KStream.theEmptyStream;
				} else if ((object)exp is SymbolAtom) {
					result = exp;
				} else {
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}

		/// <summary>
		/// The copy keeps closureid and takes the new env; globals is passed as null, which the
		/// constructor ignores.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new PatternMatcherClosure(closureid, env, null);
		}
	}
}
