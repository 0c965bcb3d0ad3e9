/*
 * Implements several interpreter closures in one class. The integer closure id picks which body
 * apply runs, and call resumes the continuations that lazy stream operations reach through
 * numbered labels. Each body first matches its argument list against a fixed shape, building a
 * Frame of bindings, then adjoins that frame to the captured environment and evaluates. Segment
 * patterns walk a list split by split, interleaving the first hit with a promise that resumes at
 * the next position, so later splits are produced lazily. Closures 3 and 1 create closures 4 and 2
 * over their own adjoined environment, so the inner bodies read and update Result and GenericCount
 * defined by the outer ones.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_obujwf_nbqqjoht_mtq {
	/// <summary>
	/// The closure id and the environment held by ClosureAtom together decide what apply evaluates.
	/// </summary>
	[System.Serializable] public class EvalClosure : ClosureAtom {
		/// <summary>
		/// Closure 3 pattern: exactly two arguments, the first bound to ArgNames and the second to
		/// Args. Any other length yields the empty stream, which apply treats as a failed match.
		/// </summary>
		public Flowable ExtractPairBindings(Compound exp, Environment env, Globals globals) {
			Frame bindings = PairFrame.nil;
			if (exp.Length() == 2) {
				bindings = bindings.addBinding(new Binding(Symbols.ArgNamesAtom, (Flowable)exp.car));
				exp = exp.cdr;
				bindings = bindings.addBinding(new Binding(Symbols.ArgsAtom, (Flowable)exp.car));
				return bindings;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Closure 3 body: defines Result as FALSE, maps closure 4 over ArgNames and returns
		/// Result. Closure 4 is built over this env, so it sees Args and can overwrite Result.
		/// forceAllSolutions runs the definition and the mapping before Result is read.
		/// </summary>
		public Flowable InitializeAndRun(Environment env, Globals globals) {
			((Sexp)env.defineVariable(Symbols.ResultAtom, (Flowable)Globals.FALSE)).forceAllSolutions();
			env.lookupVariable(Symbols.MapSegmentAtom).apply(new EvalClosure(4, env, globals).crossCons(env.lookupVariable(Symbols.ArgNamesAtom).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).forceAllSolutions();
			return env.lookupVariable(Symbols.ResultAtom);
		}
		/// <summary>
		/// Closure 4 pattern: exactly one argument, bound to ArgName.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals) {
			Frame bindings = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				bindings = bindings.addBinding(new Binding(Symbols.ArgNameAtom, (Flowable)exp.car));
				return bindings;
			}
			return KStream.theEmptyStream;
		}
		public Flowable ProcessEnvironment(Environment env, Globals globals) {
			return ApplyMatchAndSetTrue(env, globals);
		}
		/// <summary>
		/// Applies Epair to ArgName and Args, keeping only its first result. It matches that
		/// against (epair AName &lt;segment&gt;) where the segment holds a (%variable ... (%var
		/// ParamName) (%usertype x)) item with ParamName equal? to AName. On the first match Result
		/// becomes TRUE. Otherwise nil is returned and Result is left alone, so Result ends TRUE
		/// when any argument name matches.
		/// </summary>
		public Flowable ApplyMatchAndSetTrue(Environment env, Globals globals) {
			Sexp pair = env.lookupVariable(Symbols.EpairAtom).apply(env.lookupVariable(Symbols.ArgNameAtom).crossCons(env.lookupVariable(Symbols.ArgsAtom).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).getHead();
			Flowable matches = CheckFunctorTail(pair, PairFrame.nil, env, globals);
			if (matches != KStream.theEmptyStream) {
				env = env.adjoin((Frame)matches.getHead());
				return env.setVariable(Symbols.ResultAtom, (Flowable)Globals.TRUE);
			}
			return Compound.nil;
		}
		/// <summary>
		/// A non-null check result is cast to Compound, and its cdr, the items after the epair
		/// functor, goes on to MatchSingleSegment.
		/// </summary>
		public Flowable CheckFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.EpairAtom)) != null) {
				return MatchSingleSegment(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Exactly two items must follow epair. The first is bound to AName and the second is
		/// passed on; fewer or more items give the empty stream.
		/// </summary>
		public Flowable MatchSingleSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil) {
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(Symbols.ANameAtom, (Flowable)exp.car));
			exp = exp.cdr;
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				return MatchSegmentAtom(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Only a SegmentAtom is accepted; its segmentValue list is searched for the %variable
		/// item.
		/// </summary>
		public Flowable MatchSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (exp is SegmentAtom) {
				return MatchSegments(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchSegments(Compound exp, Frame cframe, Environment env, Globals globals) {
			return MatchSegmentsInterleaved(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Tries each list position as the place of the %variable item, with S1 bound to the prefix
		/// before it. The SegmentAtom bound to S1 is moved forward by setEnd on each miss, so it
		/// always spans iseg up to the current position. The first hit is interleaved with a label
		/// 11 promise that restarts one cell later from startframe with a fresh SegmentAtom.
		/// Example: in (a b X c) with X matching, S1 is (a b) and S2 is (c).
		/// </summary>
		public Flowable MatchSegmentsInterleaved(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame startframe = cframe;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(Symbols.S1Atom, (Flowable)segment));
			while (exp != Compound.nil) {
				Flowable matches = MatchHeadFlatMap(exp, cframe, env, globals);
				if (matches != KStream.theEmptyStream) {
					return matches.interleave(new GenericPromise(this, 11, new object[] { exp, iseg, startframe, env, globals }));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			// Reached only when no position matched; exp is nil here, so this yields the empty
			// stream.
			return MatchHeadFlatMap(exp, cframe, env, globals);
		}
		/// <summary>
		/// Matches the head item as a %variable form and, for each resulting frame, binds S2 to the
		/// items after it through label 10.
		/// </summary>
		public Flowable MatchHeadFlatMap(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				return CheckFirstFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 10, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// S2 spans everything from exp to the end of the list, possibly nothing.
		/// </summary>
		public Flowable BindRestSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindRestSegmentFrame(exp, exp, cframe, env, globals);
		}
		public Flowable BindRestSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe.addBinding(new Binding(Symbols.S2Atom, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}
		/// <summary>
		/// Only a (%variable ...) form passes; its arguments go to the Byval / %var split.
		/// </summary>
		public Flowable CheckFirstFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.PercentVariableAtom)) != null) {
				return MatchFirstFunctorRest(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchFirstFunctorRest(Compound exp, Frame cframe, Environment env, Globals globals) {
			return MatchFirstInterleaved(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Same split walk as MatchSegmentsInterleaved, over the arguments of %variable. Byval gets
		/// the prefix before a %var item, and label 9 resumes at the next position.
		/// </summary>
		public Flowable MatchFirstInterleaved(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame startframe = cframe;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(Symbols.ByvalAtom, (Flowable)segment));
			while (exp != Compound.nil) {
				Flowable matches = MatchTailFlatMap(exp, cframe, env, globals);
				if (matches != KStream.theEmptyStream) {
					return matches.interleave(new GenericPromise(this, 9, new object[] { exp, iseg, startframe, env, globals }));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			return MatchTailFlatMap(exp, cframe, env, globals);
		}
		/// <summary>
		/// After a %var item matches, label 8 requires the remaining arguments to be one %usertype
		/// form.
		/// </summary>
		public Flowable MatchTailFlatMap(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				return CheckThirdFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 8, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Exactly one item may follow the %var item, so %variable must end with (%var ...) then
		/// (%usertype ...).
		/// </summary>
		public Flowable CheckSecondFunctor(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				return MatchSecondFunctorRest(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// %usertype must carry exactly one argument. That argument is not bound; the frame built
		/// so far is returned unchanged.
		/// </summary>
		public Flowable MatchSecondFunctorRest(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.PercentUserTypeAtom)) != null) {
				return ReturnCurrentFrame(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable ReturnCurrentFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// A %var form with exactly one argument binds it to ParamName and is then filtered by the
		/// equal? guard.
		/// </summary>
		public Flowable CheckThirdFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.PercentVarAtom)) != null) {
				return MatchThirdFunctorRest(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchThirdFunctorRest(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				return ApplyMatchResult(AddMatchBinding(exp.car, cframe, env, globals), env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Guard filter. An empty answer drops the candidate, and so does a singleton FALSE; any
		/// other singleton keeps the frame. A stream of several answers is flatmapped through label
		/// 7, which yields matchresult once per non-FALSE answer, so a frame can appear more than
		/// once.
		/// </summary>
		public Flowable ApplyMatchResult(Flowable matchresult, Environment env, Globals globals) {
			if (matchresult == KStream.theEmptyStream) {
				return KStream.theEmptyStream;
			}
			Flowable result = LookupMatchProcedure(env.adjoin((Frame)matchresult), globals);
			if (result == KStream.theEmptyStream) {
				result = KStream.theEmptyStream;
			} else if (result.isSingletonStream()) {
				if (result != Globals.FALSE) {
					result = matchresult;
				} else {
					result = KStream.theEmptyStream;
				}
			} else {
				result = result.flatmap(new GenericInternalFunction(this, 7, new object[] { matchresult }));
			}
			return result;
		}
		/// <summary>
		/// Calls equal? on ParamName and AName in the environment extended by the candidate frame.
		/// </summary>
		public Flowable LookupMatchProcedure(Environment env, Globals globals) {
			return env.lookupVariable(Symbols.EqualQueryAtom).apply(env.lookupVariable(Symbols.ParamNameAtom).crossCons(env.lookupVariable(Symbols.ANameAtom).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
		}
		public Flowable AddMatchBinding(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(Symbols.ParamNameAtom, (Flowable)exp));
			return cframe;
		}
		/// <summary>
		/// Closure 1 pattern: exactly two arguments. The first is LibraryName; the second must be a
		/// (%method MethodName M1... (%args Args...) Code Modifiers...) form, with guards on
		/// MethodName and Code.
		/// </summary>
		public Flowable BindHeadAndTail(Compound exp, Environment env, Globals globals) {
			Frame bindings = PairFrame.nil;
			if (exp == Compound.nil) {
				return KStream.theEmptyStream;
			}
			bindings = bindings.addBinding(new Binding(Symbols.LibraryNameAtom, (Flowable)exp.car));
			exp = exp.cdr;
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				return CheckFourthFunctor(exp.car, bindings, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable CheckFourthFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.PercentMethodAtom)) != null) {
				return MatchFourthFunctorRest(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds the first %method argument to MethodName and keeps frames passing
		/// EvaluateSideCondition. Label 5 then matches the rest against M1, %args, Code and
		/// Modifiers; an empty %method argument list fails.
		/// </summary>
		public Flowable MatchFourthFunctorRest(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				return ApplyFirstMatch(BindCurrentMatch(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchOuterSegments(Compound exp, Frame cframe, Environment env, Globals globals) {
			return MatchOuterInterleaved(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Split walk: M1 is the prefix before a %args item that leads to a full match; label 4
		/// resumes one position later from startframe.
		/// </summary>
		public Flowable MatchOuterInterleaved(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame startframe = cframe;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(Symbols.M1Atom, (Flowable)segment));
			while (exp != Compound.nil) {
				Flowable matches = MatchOuterFlatMap(exp, cframe, env, globals);
				if (matches != KStream.theEmptyStream) {
					return matches.interleave(new GenericPromise(this, 4, new object[] { exp, iseg, startframe, env, globals }));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			return MatchOuterFlatMap(exp, cframe, env, globals);
		}
		/// <summary>
		/// For a %args item, label 3 then binds Code to the next item and checks the outer guard.
		/// </summary>
		public Flowable MatchOuterFlatMap(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				return CheckOuterFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Code is the item right after %args, and label 2 binds Modifiers to whatever follows. If
		/// nothing follows %args, the match fails.
		/// </summary>
		public Flowable MatchOuterFirst(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				return ApplyOuterMatch(BindCodeArgument(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}
		public Flowable BindOuterSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindOuterSegmentFrame(exp, exp, cframe, env, globals);
		}
		public Flowable BindOuterSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe.addBinding(new Binding(Symbols.ModifiersAtom, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}
		/// <summary>
		/// Same filtering as ApplyMatchResult, using label 1 for multi-answer guards.
		/// </summary>
		public Flowable ApplyOuterMatch(Flowable matchresult, Environment env, Globals globals) {
			if (matchresult == KStream.theEmptyStream) {
				return KStream.theEmptyStream;
			}
			Flowable result = EvaluateOuterCondition(env.adjoin((Frame)matchresult), globals);
			if (result == KStream.theEmptyStream) {
				result = KStream.theEmptyStream;
			} else if (result.isSingletonStream()) {
				if (result != Globals.FALSE) {
					result = matchresult;
				} else {
					result = KStream.theEmptyStream;
				}
			} else {
				result = result.flatmap(new GenericInternalFunction(this, 1, new object[] { matchresult }));
			}
			return result;
		}
		/// <summary>
		/// Looks up LibraryName joined with DotAtom and MethodName in ArgsToGenericStruct via
		/// gethash. It passes that entry and Args to ContainsPossibleGenericArg, whose answer is
		/// the guard value.
		/// </summary>
		public Flowable EvaluateOuterCondition(Environment env, Globals globals) {
			return env.lookupVariable(Symbols.ContainsPossibleGenericArgAtom).apply(
				env.lookupVariable(Symbols.GethashAtom).apply(
					env.lookupVariable(Symbols.StringAppendAtom).apply(env.lookupVariable(Symbols.LibraryNameAtom).crossCons(((Sexp)NativeDeclarationAtoms.DotAtom).crossCons(env.lookupVariable(Symbols.MethodNameAtom).crossCons((Flowable)Compound.nil))), (Flowable)null, globals)
						.crossCons(env.lookupVariable(Symbols.ArgsToGenericStructAtom).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
					.crossCons(env.lookupVariable(Symbols.ArgsAtom).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
		}
		public Flowable BindCodeArgument(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(Symbols.CodeAtom, (Flowable)exp));
			return cframe;
		}
		/// <summary>
		/// A (%args ...) form binds all of its arguments to Args as one segment, with no further
		/// checks.
		/// </summary>
		public Flowable CheckOuterFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.PercentArgsAtom)) != null) {
				return MatchOuterFunctorRest(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchOuterFunctorRest(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindOuterTailSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindOuterTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe.addBinding(new Binding(Symbols.ArgsAtom, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}
		/// <summary>
		/// Same filtering as ApplyMatchResult, using label 0 for multi-answer guards.
		/// </summary>
		public Flowable ApplyFirstMatch(Flowable matchresult, Environment env, Globals globals) {
			if (matchresult == KStream.theEmptyStream) {
				return KStream.theEmptyStream;
			}
			Flowable result = EvaluateSideCondition(env.adjoin((Frame)matchresult), globals);
			if (result == KStream.theEmptyStream) {
				result = KStream.theEmptyStream;
			} else if (result.isSingletonStream()) {
				if (result != Globals.FALSE) {
					result = matchresult;
				} else {
					result = KStream.theEmptyStream;
				}
			} else {
				result = result.flatmap(new GenericInternalFunction(this, 0, new object[] { matchresult }));
			}
			return result;
		}
		/// <summary>
		/// Yields TRUE only when MethodName is a string and the gethash lookup for LibraryName,
		/// DotAtom and MethodName in ArgsToGenericStruct is not null?. A non-string MethodName or a
		/// null entry gives FALSE. Each call keeps only the head of its result.
		/// </summary>
		public Flowable EvaluateSideCondition(Environment env, Globals globals) {
			Flowable result;
			if (env.lookupVariable(Symbols.IsStringAtom).apply(env.lookupVariable(Symbols.MethodNameAtom).crossCons((Flowable)Compound.nil), (Flowable)null, globals).getHead() != Globals.FALSE) {
				if (env.lookupVariable(Symbols.NullQueryAtom).apply(
						env.lookupVariable(Symbols.GethashAtom).apply(
							env.lookupVariable(Symbols.StringAppendAtom).apply(env.lookupVariable(Symbols.LibraryNameAtom).crossCons(((Sexp)NativeDeclarationAtoms.DotAtom).crossCons(env.lookupVariable(Symbols.MethodNameAtom).crossCons((Flowable)Compound.nil))), (Flowable)null, globals)
								.crossCons(env.lookupVariable(Symbols.ArgsToGenericStructAtom).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
							.crossCons((Flowable)Compound.nil), (Flowable)null, globals).getHead() != Globals.FALSE) {
					result = Globals.FALSE;
				} else {
					result = Globals.TRUE;
				}
			} else {
				result = Globals.FALSE;
			}
			return result;
		}
		public Flowable BindCurrentMatch(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(Symbols.MethodNameAtom, (Flowable)exp));
			return cframe;
		}
		/// <summary>
		/// Closure 1 body: defines ArgsNames as the table entry for this method and GenericCount
		/// from IntZeroAtom, then rebuilds the %method form. Its first argument is %generic-id over
		/// MethodName followed by the results of mapping closure 2 over ArgsNames. Then come M1,
		/// the CorrectNativeGenericTypesArgsCode output for ArgsNames, Args and Code, a
		/// GenericConstraintWhere form on TypeCodeTAtom and GenericConstraintStruct(), and
		/// Modifiers. Closure 2 shares this env, so it updates this GenericCount.
		/// </summary>
		public Flowable DefineMatchRules(Environment env, Globals globals) {
			((Sexp)env.defineVariable(Symbols.ArgsNamesAtom,
				env.lookupVariable(Symbols.GethashAtom).apply(
					env.lookupVariable(Symbols.StringAppendAtom).apply(env.lookupVariable(Symbols.LibraryNameAtom).crossCons(((Sexp)NativeDeclarationAtoms.DotAtom).crossCons(env.lookupVariable(Symbols.MethodNameAtom).crossCons((Flowable)Compound.nil))), (Flowable)null, globals)
						.crossCons(env.lookupVariable(Symbols.ArgsToGenericStructAtom).crossCons((Flowable)Compound.nil)), (Flowable)null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.GenericCountAtom, (Flowable)NativeDeclarationAtoms.IntZeroAtom)).forceAllSolutions();
			return env.lookupVariable(Symbols.PercentMethodAtom).apply(
				env.lookupVariable(Symbols.PercentGenericIdAtom).apply(
					env.lookupVariable(Symbols.MethodNameAtom).crossCons(
						env.lookupVariable(Symbols.MapSegmentAtom).apply(new EvalClosure(2, env, globals).crossCons(env.lookupVariable(Symbols.ArgsNamesAtom).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
							.crossAppend((Flowable)Compound.nil)), (Flowable)null, globals)
					.crossCons(env.lookupVariable(Symbols.M1Atom).crossAppend(
						env.lookupVariable(Symbols.CorrectNativeGenericTypesArgsCodeAtom).apply(env.lookupVariable(Symbols.ArgsNamesAtom).crossCons(env.lookupVariable(Symbols.ArgsAtom).crossCons(env.lookupVariable(Symbols.CodeAtom).crossCons((Flowable)Compound.nil))), (Flowable)null, globals)
							.crossAppend(env.lookupVariable(Symbols.GenericConstraintWhereAtom).apply(((Sexp)NativeDeclarationAtoms.TypeCodeTAtom).crossCons(env.lookupVariable(Symbols.GenericConstraintStructAtom).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
								.crossCons(env.lookupVariable(Symbols.ModifiersAtom).crossAppend((Flowable)Compound.nil))))), (Flowable)null, globals);
		}
		/// <summary>
		/// Closure 2 pattern: exactly one argument, bound to ArgName.
		/// </summary>
		public Flowable BindSingleMatchResult(Compound exp, Environment env, Globals globals) {
			Frame bindings = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				bindings = bindings.addBinding(new Binding(Symbols.ArgNameAtom, (Flowable)exp.car));
				return bindings;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Adds IntOneAtom to the shared GenericCount before asking GetNewGenericTypeName for a
		/// name, so successive mapped arguments get successive counts. Each result is wrapped in a
		/// %usertype form.
		/// </summary>
		public Flowable RunMatchProcedure(Environment env, Globals globals) {
			env.setVariable(Symbols.GenericCountAtom, env.lookupVariable(Symbols.PlusAtom).apply(env.lookupVariable(Symbols.GenericCountAtom).crossCons(((Sexp)NativeDeclarationAtoms.IntOneAtom).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)).forceAllSolutions();
			return env.lookupVariable(Symbols.PercentUserTypeAtom).apply(env.lookupVariable(Symbols.GetNewGenericTypeNameAtom).apply(env.lookupVariable(Symbols.GenericCountAtom).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
		}
		/// <summary>
		/// Closure 0 pattern: exactly two arguments, LibraryName and Method; its body returns
		/// Method unchanged.
		/// </summary>
		public Flowable BindExpressionPair(Compound exp, Environment env, Globals globals) {
			Frame bindings = PairFrame.nil;
			if (exp.Length() == 2) {
				bindings = bindings.addBinding(new Binding(Symbols.LibraryNameAtom, (Flowable)exp.car));
				exp = exp.cdr;
				bindings = bindings.addBinding(new Binding(Symbols.MethodAtom, (Flowable)exp.car));
				return bindings;
			}
			return KStream.theEmptyStream;
		}
		public Flowable LookupSecondBinding(Environment env, Globals globals) {
			return env.lookupVariable(Symbols.MethodAtom);
		}
		/// <summary>
		/// Continuation dispatcher. Labels 11, 9 and 4 resume a split walk one cell further from
		/// the saved start frame. Labels 10, 8, 5, 3 and 2 continue a pattern on the frame given in
		/// arg. Labels 7, 1 and 0 return the saved frame only when the guard answer arg is not
		/// FALSE, and 6 runs closure 1's body for one more frame.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg) {
			Flowable result = null;
			switch (label) {
				case 11: result = MatchSegmentsInterleaved(((Compound)state[0]).cdr, ((Compound)state[1]), ((Frame)state[2]), ((Environment)state[3]), ((Globals)state[4])); break;
				case 10: result = BindRestSegment(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2])); break;
				case 9: result = MatchFirstInterleaved(((Compound)state[0]).cdr, ((Compound)state[1]), ((Frame)state[2]), ((Environment)state[3]), ((Globals)state[4])); break;
				case 8: result = CheckSecondFunctor(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2])); break;
				case 7: if(arg!=Globals.FALSE) ; else return KStream.theEmptyStream;
					result = ((Flowable)state[0]); break;
				// Adjoins the frame to the closure's own env and stores the result in the static
				// InternalFunction.addjoinresult before DefineMatchRules runs on it.
				case 6: InternalFunction.addjoinresult = env.adjoin(((Frame)arg.getHead())); result = DefineMatchRules(InternalFunction.addjoinresult, ((Globals)state[0])); break;
				case 5: result = MatchOuterSegments(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2])); break;
				case 4: result = MatchOuterInterleaved(((Compound)state[0]).cdr, ((Compound)state[1]), ((Frame)state[2]), ((Environment)state[3]), ((Globals)state[4])); break;
				case 3: result = MatchOuterFirst(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2])); break;
				case 2: result = BindOuterSegment(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2])); break;
				case 1: if(arg!=Globals.FALSE) ; else return KStream.theEmptyStream;
					result = ((Flowable)state[0]); break;
				case 0: if(arg!=Globals.FALSE) ; else return KStream.theEmptyStream;
					result = ((Flowable)state[0]); break;
			}
			return result;
		}
		/// <summary>
		/// Selects the pattern and body used by apply; apply handles ids 0 to 4.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Only env reaches the base class; globals is not stored by this constructor, so getcopy
		/// passes null for it.
		/// </summary>
		public EvalClosure(int cid, Environment env, Globals globals) : base(env) {
			closureid = cid;
		}
		/// <summary>
		/// Matches args with the pattern for closureid, then runs the body on the first binding
		/// frame.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable result = null;
			Flowable matchresult = null;
			switch (closureid) {
				case 4: matchresult = BindSingleArgument(((Compound)args), ((Environment)env), ((Globals)globals)); if(matchresult!=KStream.theEmptyStream) {
					result = ProcessEnvironment(env.adjoin((Frame)matchresult.getHead()), ((Globals)globals));
				} break;
				case 2: matchresult = BindSingleMatchResult(((Compound)args), ((Environment)env), ((Globals)globals)); if(matchresult!=KStream.theEmptyStream) {
					result = RunMatchProcedure(env.adjoin((Frame)matchresult.getHead()), ((Globals)globals));
				} break;
				case 3: matchresult = ExtractPairBindings(((Compound)args), ((Environment)env), ((Globals)globals)); if(matchresult!=KStream.theEmptyStream) {
					result = InitializeAndRun(env.adjoin((Frame)matchresult.getHead()), ((Globals)globals));
				} break;
				case 1: matchresult = BindHeadAndTail(((Compound)args), ((Environment)env), ((Globals)globals)); if(matchresult!=KStream.theEmptyStream) {
					// An ordinary call uses only the first matching frame. Under
					// CallXOperatorAtom, label 6 runs the body for every matching frame and
					// returns all answers as a stream.
					if(exp!=Symbols.CallXOperatorAtom) {
						result = DefineMatchRules(env.adjoin((Frame)matchresult.getHead()), ((Globals)globals));
					} else {
						result = matchresult.flatmap(new GenericInternalFunction(this, 6, new object[] { globals }));
					}
				} break;
				case 0: matchresult = BindExpressionPair(((Compound)args), ((Environment)env), ((Globals)globals)); if(matchresult!=KStream.theEmptyStream) {
					result = LookupSecondBinding(env.adjoin((Frame)matchresult.getHead()), ((Globals)globals));
				} break;
			}
			// On a failed pattern, a CallXOperatorAtom call gets the empty stream. A symbol
			// expression is returned as is, and anything else raises OutOfTheLanguageException
			// with that expression.
			if(matchresult==KStream.theEmptyStream) {
				if(exp==Symbols.CallXOperatorAtom) {
					return KStream.theEmptyStream;
				} else if(exp is SymbolAtom) {
					return exp;
				} else {
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		/// <summary>
		/// A copy keeps the closure id but captures the given environment.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new EvalClosure(closureid, env, null);
		}
	}
}
