/*
 * Converts a list-view view value into a view constant by trying pattern matchers in a fixed order
 * and, when none fits, testing whether the value is a constant or enum element and mapping it
 * through rule functions looked up in the environment. Each matcher takes an expression and a
 * binding frame and returns a stream: the frame itself on success, the empty stream on failure.
 * Flatmap chains the nested parts of a pattern, and interleave merges alternatives. The converters
 * read and define variables in a shared Environment, so ConvertConstantValue needs
 * ConstPredicateSymbol to be defined first by ConvertUnmatchedValue. Continuations and promises
 * are deferred through numbered selectors on this object.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq {
	public partial class AmbClosureAtom: ClosureAtom {
		/// <summary>
		/// Tries four matchers against the bound value in order and returns at the first non-empty
		/// stream, so an earlier pattern wins when several fit. On success it adjoins the frame of
		/// the first solution, making the pattern bindings visible. It then applies the id keyword
		/// function to a one-element argument list holding the matching view constant. Each
		/// argument list is built once and cached in a static VbConstantMappings field.
		/// </summary>
		public Flowable ConvertListViewValue(Environment env, Globals globals) {
			// Only the head of the bound value is matched; any further solutions of that variable
			// are ignored.
			Sexp value = env.lookupVariable(RuleSymbols.ValueSymbol).getHead();
			Flowable result = null;
			// Every matcher starts from the empty frame, so no bindings carry over from a failed
			// attempt to the next.
			Frame frame = PairFrame.nil;
			if ((result = z161095(value, frame, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame) result.getHead());
				Flowable idKeyword = (env.lookupVariable(RuleSymbols.IdKeywordSymbol));
				Compound viewArgs = ((VbConstantMappings.CompoundRule60 != null) ? VbConstantMappings.CompoundRule60 : (VbConstantMappings.CompoundRule60 = new Compound((Sexp) VbConstantMappings.ViewLargeIcon, (Compound) Compound.nil)));
				return (idKeyword.apply(viewArgs, (Flowable) null, globals));
			} else {
				if ((result = z161133(value, frame, env, globals)) != KStream.theEmptyStream) {
					env = env.adjoin((Frame) result.getHead());
					Flowable idKeyword = (env.lookupVariable(RuleSymbols.IdKeywordSymbol));
					Compound viewArgs = ((VbConstantMappings.CompoundRule59 != null) ? VbConstantMappings.CompoundRule59 : (VbConstantMappings.CompoundRule59 = new Compound((Sexp) VbConstantMappings.ViewSmallIcon, (Compound) Compound.nil)));
					return (idKeyword.apply(viewArgs, (Flowable) null, globals));
				} else {
					if ((result = z161171(value, frame, env, globals)) != KStream.theEmptyStream) {
						env = env.adjoin((Frame) result.getHead());
						Flowable idKeyword = (env.lookupVariable(RuleSymbols.IdKeywordSymbol));
						Compound viewArgs = ((VbConstantMappings.CompoundRule58 != null) ? VbConstantMappings.CompoundRule58 : (VbConstantMappings.CompoundRule58 = new Compound((Sexp) VbConstantMappings.ViewList, (Compound) Compound.nil)));
						return (idKeyword.apply(viewArgs, (Flowable) null, globals));
					} else {
						if ((result = MatchReportView(value, frame, env, globals)) != KStream.theEmptyStream) {
							env = env.adjoin((Frame) result.getHead());
							Flowable idKeyword = (env.lookupVariable(RuleSymbols.IdKeywordSymbol));
							Compound viewArgs = ((VbConstantMappings.CompoundRule57 != null) ? VbConstantMappings.CompoundRule57 : (VbConstantMappings.CompoundRule57 = new Compound((Sexp) VbConstantMappings.ViewDetails, (Compound) Compound.nil)));
							return (idKeyword.apply(viewArgs, (Flowable) null, globals));
						} else {
							// No pattern matched, so the value goes to the general constant or
							// enum conversion.
							frame = PairFrame.nil;
							env = env.adjoin((Frame) frame.getHead());
							return (ConvertUnmatchedValue(env, globals));
						}
					}
				}
			}
		}
		/// <summary>
		/// Defines two predicate variables, one for whether the value is a constant and one for
		/// whether it is an enum element, and forces each fully so later lookups see finished
		/// streams. It then flatmaps the constant predicate through the continuation with selector
		/// 52. A non-FALSE head leads to ConvertConstantValue. Otherwise ForceType is applied to
		/// the list (type of ListViewConstants, value).
		/// </summary>
		public Flowable ConvertUnmatchedValue(Environment env, Globals globals) {
			((Sexp) env.defineVariable(RuleSymbols.ConstPredicateSymbol, (env.lookupVariable(RuleSymbols.IsConstSymbol).apply(env.lookupVariable(RuleSymbols.ValueSymbol).crossCons(Compound.nil), (Flowable) null, globals)))).forceAllSolutions();
			((Sexp) env.defineVariable(RuleSymbols.EnumPredicateSymbol, (env.lookupVariable(RuleSymbols.IsEnumElementSymbol).apply(env.lookupVariable(RuleSymbols.ValueSymbol).crossCons(Compound.nil), (Flowable) null, globals)))).forceAllSolutions();
			// The continuation captures env and globals so it can reach the predicate variables
			// defined just above.
			GenericInternalFunction constOrEnumTest = new GenericInternalFunction((DelayedCallInterface) this, 52, new object [] {env, globals});
			return (env.lookupVariable(RuleSymbols.ConstPredicateSymbol).flatmap((InternalFunction) constOrEnumTest)).getHead() != Globals.FALSE ? ConvertConstantValue(env, globals) : (env.lookupVariable(RuleSymbols.ForceTypeSymbol).apply(env.lookupVariable(RuleSymbols.TypeSymbol).apply((VbConstantMappings.CompoundRule56 != null) ? VbConstantMappings.CompoundRule56 : (VbConstantMappings.CompoundRule56 = new Compound((Sexp) VbConstantMappings.ListViewConstants, (Compound) Compound.nil)), (Flowable) null, globals).crossCons(env.lookupVariable(RuleSymbols.ValueSymbol).crossCons(Compound.nil)), (Flowable) null, globals));
		}
		/// <summary>
		/// Acts as an or over the two predicates. A non-FALSE constant result is returned
		/// unchanged, while FALSE falls through to the enum predicate stream via selector 51. A
		/// symbolic argument cannot be decided here, so it raises UnknownErrorException instead of
		/// choosing a branch.
		/// </summary>
		public Flowable TestConstOrEnumElement(Sexp arg, Environment env, Globals globals) {
			if (arg.symbolicP()) {
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE) {
				GenericInternalFunction enumElementTest = new GenericInternalFunction((DelayedCallInterface) this, 51, new object [] {env, globals});
				return (env.lookupVariable(RuleSymbols.EnumPredicateSymbol).flatmap((InternalFunction) enumElementTest));
			} else {
				return (arg);
			}
		}
		/// <summary>
		/// Any non-symbolic argument passes through unchanged: FALSE yields FALSE and any other
		/// value yields itself. Symbolic values throw, as in TestConstOrEnumElement.
		/// </summary>
		public Flowable TestEnumElement(Sexp arg, Environment env, Globals globals) {
			if (arg.symbolicP()) {
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == Globals.FALSE) {
				return (Globals.FALSE);
			} else {
				return (arg);
			}
		}
		/// <summary>
		/// Must run after ConvertUnmatchedValue, because it reads ConstPredicateSymbol from the
		/// environment. A FALSE constant predicate takes the value from GetValueFromEnumMember; any
		/// other result uses GetConstValue. The chosen result is stored as ConstValueSymbol and
		/// forced.
		/// </summary>
		public Flowable ConvertConstantValue(Environment env, Globals globals) {
			((Sexp) env.defineVariable(RuleSymbols.ConstValueSymbol, (env.lookupVariable(RuleSymbols.ConstPredicateSymbol).getHead() == Globals.FALSE) ? (env.lookupVariable(RuleSymbols.GetValueFromEnumMemberSymbol).apply(env.lookupVariable(RuleSymbols.ValueSymbol).crossCons(Compound.nil), (Flowable) null, globals)) : (env.lookupVariable(RuleSymbols.GetConstValueSymbol).apply(env.lookupVariable(RuleSymbols.ValueSymbol).crossCons(Compound.nil), (Flowable) null, globals)))).forceAllSolutions();
			// An integer constant is mapped through GetMscomctllibLvView. A non-integer falls back
			// to the same ForceType call as ConvertUnmatchedValue, applied to the original value
			// rather than to the computed constant.
			return env.lookupVariable(RuleSymbols.IntegerPredicateSymbol).apply(env.lookupVariable(RuleSymbols.ConstValueSymbol).crossCons(Compound.nil), (Flowable) null, globals).getHead() != Globals.FALSE ? env.lookupVariable(RuleSymbols.GetMscomctllibLvViewSymbol).apply(env.lookupVariable(RuleSymbols.ConstValueSymbol).crossCons(Compound.nil), (Flowable) null, globals) : (env.lookupVariable(RuleSymbols.ForceTypeSymbol).apply(env.lookupVariable(RuleSymbols.TypeSymbol).apply((VbConstantMappings.CompoundRule56 != null) ? VbConstantMappings.CompoundRule56 : (VbConstantMappings.CompoundRule56 = new Compound((Sexp) VbConstantMappings.ListViewConstants, (Compound) Compound.nil)), (Flowable) null, globals).crossCons(env.lookupVariable(RuleSymbols.ValueSymbol).crossCons(Compound.nil)), (Flowable) null, globals));
		}
		/// <summary>
		/// Interleaves the literal ThreeValue match with the alternatives behind the promise with
		/// selector 50. The promise holds back the second branch until it is forced, while
		/// MatchThreeValue runs immediately.
		/// </summary>
		public Flowable MatchReportView(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// Keeps the incoming frame for the deferred branch, so that branch starts from the
			// same bindings.
			Frame lcframe = cframe;
			Flowable result = null;
			result = MatchThreeValue(exp, cframe, env, globals);
			return (result).interleave((Forzable) new GenericPromise((DelayedCallInterface) this, 50, new object [] {exp, lcframe, env, globals}));
		}
		/// <summary>
		/// Forwards its arguments unchanged, so the frame and the result stream of the delegate
		/// pass straight through.
		/// </summary>
		public Flowable MatchQualifiedView4(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return (MatchView4DotExpression(exp, cframe, env, globals));
		}
		public Flowable MatchQualifiedView3(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return (MatchView3DotExpression(exp, cframe, env, globals));
		}
		public Flowable MatchQualifiedView2(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return (z161189(exp, cframe, env, globals));
		}
		public Flowable MatchQualifiedView1(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return (m61182(exp, cframe, env, globals));
		}
		/// <summary>
		/// Succeeds only when exp is equalp to ThreeValue. The unchanged frame is returned as a
		/// one-solution stream and adds no bindings.
		/// </summary>
		public Flowable MatchThreeValue(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!exp.equalp((Sexp) VbConstantMappings.ThreeValue)) {
				return KStream.theEmptyStream;
			}
			return (cframe);
		}
		/// <summary>
		/// Continues only when wfeFunctorCheckExpression with the dot symbol returns non-null; the
		/// cdr of that compound is then matched as the dot's argument list.
		/// </summary>
		public Flowable MatchView4DotExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) RuleSymbols.DotSymbol)) != null) {
				return (MatchView4DotArguments(((Compound) exp).cdr, cframe, env, globals));
			}
			return (KStream.theEmptyStream);
		}
		/// <summary>
		/// Matches the first dot argument as the enum type expression. For each frame that match
		/// yields, the continuation with selector 46 receives the remaining arguments. An empty
		/// argument list fails.
		/// </summary>
		public Flowable MatchView4DotArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				Flowable typeMatches = (MatchEnumTypeDotExpression(exp.car, cframe, env, globals));
				return (typeMatches.flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) this, 46, new object [] {((Compound) exp).cdr, env, globals})));
			}
			return (KStream.theEmptyStream);
		}
		/// <summary>
		/// Requires exactly one remaining argument: for (x) it matches x, while () and (x y) give
		/// the empty stream.
		/// </summary>
		public Flowable MatchView4MemberTail(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				return MatchView4MemberId(exp.car, cframe, env, globals);
			}
			return (KStream.theEmptyStream);
		}
		/// <summary>
		/// The member must be an id expression; its argument list is checked for the report name.
		/// </summary>
		public Flowable MatchView4MemberId(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) RuleSymbols.IdSymbol)) != null) {
				return (MatchLvwReportName(((Compound) exp).cdr, cframe, env, globals));
			}
			return (KStream.theEmptyStream);
		}
		/// <summary>
		/// Accepts a list of exactly one element equal to LvwReport. For example, (LvwReport)
		/// returns the frame, while (LvwReport LvwReport) fails because its cdr is not nil.
		/// </summary>
		public Flowable MatchLvwReportName(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp((Sexp) VbConstantMappings.LvwReport))) {
				return cframe;
			}
			return (KStream.theEmptyStream);
		}
		/// <summary>
		/// Matches an inner dot expression, whose arguments are checked against a library id and
		/// then a member name.
		/// </summary>
		public Flowable MatchEnumTypeDotExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) RuleSymbols.DotSymbol)) != null) {
				return (MatchEnumTypeDotArguments(((Compound) exp).cdr, cframe, env, globals));
			}
			return (KStream.theEmptyStream);
		}
		/// <summary>
		/// The library id must match first. For each resulting frame, selector 45 continues with
		/// the rest of the arguments, and an empty list fails.
		/// </summary>
		public Flowable MatchEnumTypeDotArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				Flowable libraryMatches = (MatchLibraryId(exp.car, cframe, env, globals));
				return (libraryMatches.flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) this, 45, new object [] {((Compound) exp).cdr, env, globals})));
			}
			return (KStream.theEmptyStream);
		}
		/// <summary>
		/// Same single-element rule as the four-part tail: only a one-element list continues to the
		/// member id check.
		/// </summary>
		public Flowable MatchEnumTypeMemberTail(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				return MatchEnumTypeMemberId(exp.car, cframe, env, globals);
			}
			return (KStream.theEmptyStream);
		}
		/// <summary>
		/// The member must be an id expression whose argument list names ListViewConstants.
		/// </summary>
		public Flowable MatchEnumTypeMemberId(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) RuleSymbols.IdSymbol)) != null) {
				return (MatchListViewConstantsName(((Compound) exp).cdr, cframe, env, globals));
			}
			return (KStream.theEmptyStream);
		}
		/// <summary>
		/// Passes only for the one-element list (ListViewConstants); any other length or element
		/// gives the empty stream.
		/// </summary>
		public Flowable MatchListViewConstantsName(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp((Sexp) VbConstantMappings.ListViewConstants))) {
				return cframe;
			}
			return (KStream.theEmptyStream);
		}
		/// <summary>
		/// The library part must be an id expression; its argument list is checked for the
		/// MsComCtlLib name.
		/// </summary>
		public Flowable MatchLibraryId(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) RuleSymbols.IdSymbol)) != null) {
				return (MatchMsComCtlLibName(((Compound) exp).cdr, cframe, env, globals));
			}
			return (KStream.theEmptyStream);
		}
		/// <summary>
		/// Passes only for the one-element list (MsComCtlLib), returning the frame unchanged.
		/// </summary>
		public Flowable MatchMsComCtlLibName(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp((Sexp) VbConstantMappings.MsComCtlLib))) {
				return cframe;
			}
			return (KStream.theEmptyStream);
		}
		/// <summary>
		/// Same dot check as the four-part form, but the arguments go to the three-part argument
		/// matcher.
		/// </summary>
		public Flowable MatchView3DotExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) RuleSymbols.DotSymbol)) != null) {
				return (MatchView3DotArguments(((Compound) exp).cdr, cframe, env, globals));
			}
			return (KStream.theEmptyStream);
		}
		/// <summary>
		/// Matches the first argument with m61192, then hands the remaining arguments to the
		/// continuation with selector 44 for each frame produced.
		/// </summary>
		public Flowable MatchView3DotArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				Flowable typeMatches = (m61192(exp.car, cframe, env, globals));
				return (typeMatches.flatmap((InternalFunction) new GenericInternalFunction((DelayedCallInterface) this, 44, new object [] {((Compound) exp).cdr, env, globals})));
			}
			return (KStream.theEmptyStream);
		}
		/// <summary>
		/// Requires exactly one remaining argument, which is passed to m61194; an empty or longer
		/// list fails.
		/// </summary>
		public Flowable MatchView3MemberTail(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				return m61194(exp.car, cframe, env, globals);
			}
			return (KStream.theEmptyStream);
		}
	}
}
