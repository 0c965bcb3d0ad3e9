/*
 * Implements four pattern-matched functions as one closure, chosen by closureid. apply matches the
 * argument list against that function's pattern, producing a stream of binding frames through a
 * chain of matcher methods. Each step that can yield several frames continues through flatmap or
 * interleave with a numbered GenericInternalFunction or GenericPromise, and call routes those
 * numbers to the next matcher or to the body. A body runs in the closure environment adjoined with
 * one match frame and calls functions it looks up by name there. Labels 13, 8, 3 and 1 write the
 * adjoined environment into the static InternalFunction.addjoinresult before running a body.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using SymbolAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using VbUpgradeAtoms = Zenletia.VBUpgrade.VbUtilFunctions.VbUpgradeAtoms;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot3_mtq {
	/// <summary>
	/// Closure whose behaviour depends only on closureid and the captured environment, which
	/// getcopy reuses to rebuild it over another environment.
	/// </summary>
	[Serializable()]
	public class PatternClosure: ClosureAtom {
		/// <summary>
		/// Selects the function: 3, 2, 1 or 0; any other value matches nothing and apply returns
		/// null.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored; each call receives its own.
		/// </summary>
		public PatternClosure(int cid, Environment env, Globals globals): base(env) {
			closureid = cid;
		}
		/// <summary>
		/// When exp is CallXOperator every matching frame is run and the results are joined.
		/// Otherwise only the first frame is used, and exp becomes the fallback result when nothing
		/// matches.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			var _return_ = (Flowable) null;
			Flowable matchresult = (Flowable) null;
			switch (closureid) {
				case 3:
					matchresult = BindFirstArgument(args, env, globals);
					if (matchresult != KStream.theEmptyStream) {
						// With an ordinary exp the body runs once on the head frame, so later
						// alternative matches are dropped.
						if (exp != SymbolNames.CallXOperator) {
							_return_ = ResolveMatchResult(env.adjoin((Frame) matchresult.getHead()), globals);
						} else {
							// Label 13 returns through call to ResolveMatchResult for each frame.
							_return_ = matchresult.flatmap(new GenericInternalFunction(this, 13, globals));
						}
					}
					break;
				case 2:
					matchresult = MatchPattern(args, env, globals);
					if (matchresult != KStream.theEmptyStream) {
						if (exp != SymbolNames.CallXOperator) {
							_return_ = ReduceMatches(env.adjoin((Frame) matchresult.getHead()), globals);
						} else {
							// Label 8 returns through call to ReduceMatches for each frame.
							_return_ = matchresult.flatmap(new GenericInternalFunction(this, 8, globals));
						}
					}
					break;
				case 1:
					matchresult = MatchDeclaredPattern(args, env, globals);
					if (matchresult != KStream.theEmptyStream) {
						if (exp != SymbolNames.CallXOperator) {
							_return_ = CollectMatches(env.adjoin((Frame) matchresult.getHead()), globals);
						} else {
							// Label 3 returns through call to CollectMatches for each frame.
							_return_ = matchresult.flatmap(new GenericInternalFunction(this, 3, globals));
						}
					}
					break;
				case 0:
					matchresult = MatchSpecialForm(args, env, globals);
					if (matchresult != KStream.theEmptyStream) {
						if (exp != SymbolNames.CallXOperator) {
							_return_ = CollectFormMatches(env.adjoin((Frame) matchresult.getHead()), globals);
						} else {
							// Label 1 returns through call to CollectFormMatches for each frame.
							_return_ = matchresult.flatmap(new GenericInternalFunction(this, 1, globals));
						}
					}
					break;
			}
			// No match yields an empty stream for CallXOperator, echoes a symbol exp unchanged,
			// and throws for anything else.
			if (matchresult == KStream.theEmptyStream) {
				if (exp == SymbolNames.CallXOperator) {
					_return_ = KStream.theEmptyStream;
				} else if (exp is SymbolAtom) {
					_return_ = exp;
				} else {
					throw new OutOfTheLanguageException(exp);
				}
			}
			return _return_;
		}
		/// <summary>
		/// Pattern for function 3: exactly two arguments, the first bound to Ctrl, the second
		/// matched by MatchExpression. One or three arguments give no match.
		/// </summary>
		public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil) {
				cframe = cframe.addBinding(new Binding(SymbolNames.Ctrl, (Flowable) exp.car));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				return MatchExpression(exp.car, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// After all nested matches succeed, label 12 binds Exp to the whole second argument in
		/// each resulting frame.
		/// </summary>
		public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Flowable exp2 = null;
			exp2 = MatchFunctorBody(exp, cframe, env, globals);
			return exp2.flatmap(new GenericInternalFunction(this, 12, exp, env, globals));
		}
		public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(SymbolNames.Exp, (Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// Requires a DotMarker form; its elements after the functor go to MatchArgumentList.
		/// </summary>
		public Flowable MatchFunctorBody(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DotMarker)) != null) {
				return MatchArgumentList(((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchArgumentList(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				// The first element must be a CallMarker form; label 11 then requires exactly one
				// more element, which is bound to Prop.
				return MatchFunctorHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 11, exp.cdr, env, globals));
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				cframe = cframe.addBinding(new Binding(SymbolNames.Prop, (Flowable) exp.car));
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.CallMarker)) != null) {
				return MatchRestOfList(((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// First element of the CallMarker form goes to MatchPairHead; label 10 hands the remaining
		/// elements to MatchListTail.
		/// </summary>
		public Flowable MatchRestOfList(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				return MatchPairHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 10, exp.cdr, env, globals));
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchListTail(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				// The next element must be a ParamListMarker form with one element (Index); label
				// 9 binds whatever elements follow as FunctionVar.
				return MatchPairFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 9, exp.cdr, env, globals));
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindSegmentFrom(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// The segment runs from exp to the end of the list, so an empty remainder binds an empty
		/// segment rather than failing.
		/// </summary>
		public Flowable BindSegmentFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(SymbolNames.FunctionVar, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable MatchPairFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.ParamListMarker)) != null) {
				return MatchPairTail(((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchPairTail(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				cframe = cframe.addBinding(new Binding(SymbolNames.Index, (Flowable) exp.car));
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires a DotMarker form with exactly two elements, binding ImgList then X; for example
		/// (DotMarker a b) gives ImgList=a, X=b.
		/// </summary>
		public Flowable MatchPairHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DotMarker)) != null) {
				return MatchTwoElements(((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchTwoElements(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp.Length() == 2) {
				cframe = cframe.addBinding(new Binding(SymbolNames.ImgList, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolNames.X, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Three-way decision. If the type of ImgList is not the type built from ImageListAtom,
		/// ArrowRes is applied to Exp. If it is, and Index has a numeric VB type, the result is
		/// DecAmount(Index). If Index is not numeric but is a string, ExpandTemplate runs.
		/// </summary>
		public Flowable ResolveMatchResult(Environment env, Globals globals) {
			Compound typeArgs;
			// The one-element type argument list is built on first use and kept in the static
			// PendingCompound6, so later calls reuse the same Compound.
			if (VbUpgradeAtoms.PendingCompound6 != null) {
				typeArgs = VbUpgradeAtoms.PendingCompound6;
			} else {
				typeArgs = new Compound(VbUpgradeAtoms.ImageListAtom, Compound.nil);
				VbUpgradeAtoms.PendingCompound6 = typeArgs;
			}
			return env.lookupVariable(SymbolNames.EqualPredicate).apply(MUtils.the_sexecuting(SymbolNames.GetType, env.lookupVariable(SymbolNames.SymbolTable)).apply(env.lookupVariable(SymbolNames.ImgList).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolNames.TypeMarker).apply(typeArgs, null, globals).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE ? env.lookupVariable(SymbolNames.ArrowRes).apply(env.lookupVariable(SymbolNames.Exp).crossCons(Compound.nil), null, globals) : env.lookupVariable(SymbolNames.IsVbNumericTypePredicate).apply(MUtils.the_sexecuting(SymbolNames.GetType, env.lookupVariable(SymbolNames.SymbolTable)).apply(env.lookupVariable(SymbolNames.Index).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? (env.lookupVariable(SymbolNames.StringPredicate).apply(env.lookupVariable(SymbolNames.Index).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? (Globals.TRUE.getHead() == Globals.FALSE ? Globals.FALSE : env.lookupVariable(SymbolNames.ArrowRes).apply(env.lookupVariable(SymbolNames.Exp).crossCons(Compound.nil), null, globals)) : ExpandTemplate(env, globals)) : env.lookupVariable(SymbolNames.DecAmount).apply(env.lookupVariable(SymbolNames.Index).crossCons(Compound.nil), null, globals);
		}
		public Flowable ExpandTemplate(Environment env, Globals globals) {
			// forceAllSolutions runs the lazy AddPostStats call now, queuing a remark line built
			// from ImageIndexAssignAtom, Index and QuoteAtom before the value below is computed.
			MUtils.the_sexecuting(SymbolNames.AddPostStats, env.lookupVariable(SymbolNames.StatementsControl)).apply(env.lookupVariable(SymbolNames.LineRemKeyword).apply(env.lookupVariable(SymbolNames.StringAppend).apply(VbUpgradeAtoms.ImageIndexAssignAtom.crossCons(env.lookupVariable(SymbolNames.Index).crossCons(VbUpgradeAtoms.QuoteAtom.crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).forceAllSolutions();
			// Returns GetCollectionKey(ImgList, Index) plus one.
			return env.lookupVariable(SymbolNames.Plus).apply(env.lookupVariable(SymbolNames.GetCollectionKey).apply(env.lookupVariable(SymbolNames.ImgList).crossCons(env.lookupVariable(SymbolNames.Index).crossCons(Compound.nil)), null, globals).crossCons(VbUpgradeAtoms.OneIntegerAtom.crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Pattern for function 2: the first argument binds CtrlName and must pass
		/// ApplyMatchResult; label 7 then requires exactly one more argument, bound to KeyValue.
		/// </summary>
		public Flowable MatchPattern(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil) {
				return ApplyMatchResult(BindMatchInput(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 7, exp.cdr, env, globals));
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindPatternResult(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				cframe = cframe.addBinding(new Binding(SymbolNames.KeyValue, (Flowable) exp.car));
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Keeps the frame only when StringPredicate on CtrlName is not FALSE, so CtrlName must be
		/// a string.
		/// </summary>
		public Flowable ApplyMatchResult(Flowable matchresult, Environment env, Globals globals) {
			if (matchresult == KStream.theEmptyStream) {
				return KStream.theEmptyStream;
			}
			var cValue = (Flowable) null;
			cValue = TestMatchIsEmpty(env.adjoin((Frame) matchresult), globals);
			if (cValue == KStream.theEmptyStream) {
				cValue = KStream.theEmptyStream;
			} else if (cValue.isSingletonStream()) {
				if (cValue != Globals.FALSE) {
					cValue = matchresult;
				} else {
					cValue = KStream.theEmptyStream;
				}
			} else {
				cValue = cValue.flatmap(new GenericInternalFunction(this, 6, matchresult));
			}
			return cValue;
		}
		public Flowable BindMatchInput(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(SymbolNames.CtrlName, (Flowable) exp));
			return cframe;
		}
		public Flowable TestMatchIsEmpty(Environment env, Globals globals) {
			return env.lookupVariable(SymbolNames.StringPredicate).apply(env.lookupVariable(SymbolNames.CtrlName).crossCons(Compound.nil), null, globals);
		}
		/// <summary>
		/// Defines Index as GetCollectionHash(CtrlName, KeyValue). If that is null, AppendMatches
		/// retries with a key taken from CtrlName. The result is DecAmount(Index) when Index is
		/// set, else MinusOneAtom.
		/// </summary>
		public Flowable ReduceMatches(Environment env, Globals globals) {
			((Sexp) env.defineVariable(SymbolNames.Index, env.lookupVariable(SymbolNames.GetCollectionHash).apply(env.lookupVariable(SymbolNames.CtrlName).crossCons(env.lookupVariable(SymbolNames.KeyValue).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			(env.lookupVariable(SymbolNames.NullPredicate).apply(env.lookupVariable(SymbolNames.Index).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? Globals.TRUE : AppendMatches(env, globals)).forceAllSolutions();
			return env.lookupVariable(SymbolNames.NullPredicate).apply(env.lookupVariable(SymbolNames.Index).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? env.lookupVariable(SymbolNames.DecAmount).apply(env.lookupVariable(SymbolNames.Index).crossCons(Compound.nil), null, globals) : VbUpgradeAtoms.MinusOneAtom;
		}
		/// <summary>
		/// Retries only when CtrlName is a string of the form _name_suffix; otherwise it returns
		/// nil and Index stays null.
		/// </summary>
		public Flowable AppendMatches(Environment env, Globals globals) {
			var tempList = env.lookupVariable(SymbolNames.CtrlName).getHead();
			var matchresult = (Flowable) null;
			Frame cframe = PairFrame.nil;
			// Only the first split of the string is used; Index is set from the String of the
			// CountVar characters together with KeyValue.
			if ((matchresult = MatchStringAtom(tempList, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) matchresult.getHead());
				return env.setVariable(SymbolNames.Index, env.lookupVariable(SymbolNames.GetCollectionHash).apply(env.lookupVariable(SymbolNames.String).apply(env.lookupVariable(SymbolNames.CountVar).crossAppend(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolNames.KeyValue).crossCons(Compound.nil)), null, globals));
			} else {
				matchresult = cframe;
				return Compound.nil;
			}
		}
		public Flowable MatchStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (exp is StringAtom) {
				return MatchStringChars(((StringAtom) exp).toCharList(), cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The string must start with an underscore, which is dropped before the segment search.
		/// </summary>
		public Flowable MatchStringChars(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.car.equalp(VbUpgradeAtoms.CharUnderscore)) {
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			return MatchSegmentTail(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Grows CountVar one character at a time until the rest starts with an underscore followed
		/// by no further underscore. For "_Img_3" the search starts at "Img_3", fails on I, m and
		/// g, then succeeds at "_3" with CountVar="Img" and TVar="3".
		/// </summary>
		public Flowable MatchSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			var isaveframe = cframe;
			var matchresult = (Flowable) null;
			var segment = new SegmentAtom(iseg, exp);
			// The frame holds this SegmentAtom itself, so each setEnd below also changes the bound
			// CountVar until a match returns.
			cframe = cframe.addBinding(new Binding(SymbolNames.CountVar, (Flowable) segment));
			while (exp != Compound.nil) {
				if ((matchresult = MatchSkippingHead(exp, cframe, env, globals)) != KStream.theEmptyStream) {
					// Label 5 lazily resumes the search one character past the current underscore
					// with a fresh segment from the saved frame, so later splits stay available.
					return matchresult.interleave(new GenericPromise(this, 5, exp, iseg, isaveframe, env, globals));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			return MatchSkippingHead(exp, cframe, env, globals);
		}
		public Flowable MatchSkippingHead(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.car.equalp(VbUpgradeAtoms.CharUnderscore)) {
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			return MatchEachElement(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// TVar is bound to the characters after the underscore. Every one of them must differ from
		/// an underscore, or FinishMatch fails because characters remain.
		/// </summary>
		public Flowable MatchEachElement(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			var matchresult = (Flowable) null;
			var c = cframe;
			var segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolNames.TVar, (Flowable) segment));
			while (exp != Compound.nil) {
				if ((matchresult = MatchElementOrFail(exp.car, c, env, globals)) != KStream.theEmptyStream) {
					exp = exp.cdr;
					if (matchresult.isSingletonStream()) {
						c = (Frame) matchresult.getHead();
					} else {
						// Label 4 continues the element scan for each frame when a test yields
						// several.
						return matchresult.flatmap(new GenericInternalFunction(this, 4, exp, iseg, env, globals));
					}
				} else {
					return FinishMatch(exp, cframe, env, globals);
				}
				segment.setEnd(exp);
			}
			return FinishMatch(exp, cframe, env, globals);
		}
		/// <summary>
		/// Succeeds with the frame exactly when the element is not an underscore.
		/// </summary>
		public Flowable MatchElementOrFail(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (MatchLiteralEmpty(exp, cframe, env, globals) != KStream.theEmptyStream) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Succeeds only when the whole list was consumed.
		/// </summary>
		public Flowable FinishMatch(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchLiteralEmpty(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!exp.equalp(VbUpgradeAtoms.CharUnderscore)) {
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Pattern for function 1: the first argument is an IdMarker form with one element
		/// (CountVar), and label 2 requires exactly one more argument, bound to KeyValue.
		/// </summary>
		public Flowable MatchDeclaredPattern(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil) {
				return MatchFunctorCheck(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, exp.cdr, env, globals));
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindSingleValue(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				cframe = cframe.addBinding(new Binding(SymbolNames.KeyValue, (Flowable) exp.car));
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchFunctorCheck(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.IdMarker)) != null) {
				return BindSingleSegment(((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindSingleSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				cframe = cframe.addBinding(new Binding(SymbolNames.CountVar, (Flowable) exp.car));
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Returns GetCollectionKey(CountVar, KeyValue).
		/// </summary>
		public Flowable CollectMatches(Environment env, Globals globals) {
			return env.lookupVariable(SymbolNames.GetCollectionKey).apply(env.lookupVariable(SymbolNames.CountVar).crossCons(env.lookupVariable(SymbolNames.KeyValue).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Pattern for function 0: the first argument is a DotMarker form with two parts, Left and
		/// an IdMarker form with one element (CountVar); label 0 then requires exactly one more
		/// argument, bound to KeyValue.
		/// </summary>
		public Flowable MatchSpecialForm(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil) {
				return MatchFunctorCall(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, exp.cdr, env, globals));
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindFirstSymbol(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				cframe = cframe.addBinding(new Binding(SymbolNames.KeyValue, (Flowable) exp.car));
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchFunctorCall(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.DotMarker)) != null) {
				return MatchFormPairs(((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly two elements after the functor: one or three give no match.
		/// </summary>
		public Flowable MatchFormPairs(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				cframe = cframe.addBinding(new Binding(SymbolNames.Left, (Flowable) exp.car));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				return MatchFormBody(exp.car, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchFormBody(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.IdMarker)) != null) {
				return BindFormSegment(((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindFormSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				cframe = cframe.addBinding(new Binding(SymbolNames.CountVar, (Flowable) exp.car));
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Returns GetCollectionKey(CountVar, KeyValue).
		/// </summary>
		public Flowable CollectFormMatches(Environment env, Globals globals) {
			return env.lookupVariable(SymbolNames.GetCollectionKey).apply(env.lookupVariable(SymbolNames.CountVar).crossCons(env.lookupVariable(SymbolNames.KeyValue).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Continuation dispatch. For matcher labels, state holds the pending list or expression,
		/// then environment and globals, and arg is the frame so far. Body labels 13, 8, 3 and 1
		/// keep only globals in state, and arg is a stream whose head frame is adjoined to the
		/// closure environment.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			var _return_ = (Flowable) null;
			switch (label) {
				case 13:
					// The adjoined environment is published in the static
					// InternalFunction.addjoinresult before the body runs.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					_return_ = ResolveMatchResult(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 12:
					_return_ = BindExpression((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 11:
					_return_ = BindSingleArgument((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 10:
					_return_ = MatchListTail((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 9:
					_return_ = BindSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 8:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					_return_ = ReduceMatches(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 7:
					_return_ = BindPatternResult((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 6:
					// Filter step for ApplyMatchResult: state[0] is the candidate frame, passed on
					// unless the test result is FALSE.
					if (arg != Globals.FALSE) {
						_return_ = (Flowable) state[0];
					} else {
						return KStream.theEmptyStream;
					}
					break;
				case 5:
					// state holds the underscore position, segment start, frame without CountVar,
					// environment and globals; the search restarts one character further on.
					_return_ = MatchSegmentTail(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 4:
					_return_ = MatchEachElement((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
					break;
				case 3:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					_return_ = CollectMatches(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 2:
					_return_ = BindSingleValue((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 1:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					_return_ = CollectFormMatches(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 0:
					_return_ = BindFirstSymbol((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
			}
			return _return_;
		}
		/// <summary>
		/// Copies keep the function id and take the new environment.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new PatternClosure(closureid, env, null);
		}
	}
}
