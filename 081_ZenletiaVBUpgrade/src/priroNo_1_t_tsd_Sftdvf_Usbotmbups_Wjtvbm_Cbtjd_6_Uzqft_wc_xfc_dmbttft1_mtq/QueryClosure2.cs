/*
 * Implements the runtime closures behind a set of pattern-directed rules that rewrite segments of
 * web-class elements; the instance's closureid picks which rule apply runs, and call resumes a
 * rule after a flatmap over match frames. Each rule first matches its argument list with small
 * matcher methods that return a Frame of bindings on success or KStream.theEmptyStream on failure,
 * then runs a body in the closure env adjoined with that frame. Closure 0 defines four empty
 * accumulator segments, passes closure 1 and the element count to IterN so each element can be
 * pushed onto one of them, then hands the four to DivideWebClassTwo. Closures 2 and 3 both match a
 * leading Epair plus a segment: 3 rewrites the segment's first property, and 2 answers with an
 * empty segment when the segment is empty. The label numbers given to GenericInternalFunction must
 * stay in step with the cases in call.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_xfc_dmbttft1_mtq
	{
		/// <summary>
		/// A ClosureAtom whose behaviour is chosen by the closureid value, not by subclass; the env
		/// it closes over is the one given to the constructor or to getcopy.
		/// </summary>
		[Serializable]
		public class QueryClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
		{
			
			/// <summary>
			/// Selects the rule apply runs (0, 1, 2 or 3 as handled there); getcopy carries it over
			/// to the copy.
			/// </summary>
			public int closureid = 0;
			
			public  QueryClosure2(  int cid,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
			{
				closureid = cid;
			}
			
			/// <summary>
			/// Continuation entry for GenericInternalFunction: label is the number given when that
			/// function was built and state is its object array. Labels 2, 4 and 6 receive a
			/// match-stream element in arg, adjoin its head frame to the closure env and run a rule
			/// body with state[0] as Globals. Labels 0, 1, 3 and 5 receive a single Frame in arg
			/// and continue matching the rest of an argument list, with state holding the remaining
			/// Compound, the Environment and the Globals.
			/// </summary>
			public override Flowable call( int label,  object[] state,  Sexp arg)
			{
				Flowable resultStream = null;
				
				switch (label)
				{
					
					// Per-match body of closure 3; the adjoined env passes through the shared
					// static InternalFunction.addjoinresult on its way to ExpandRuleTemplate.
					case 6:
						InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
						resultStream = ExpandRuleTemplate(InternalFunction.addjoinresult, (Globals) state[0]);
						break;
					
					// Second half of closure 3's match, begun in ProcessSequence.
					case 5:
						resultStream = EvaluateElements((Compound) state[0], (Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Globals) state[2]);
						break;
					
					// Per-match body of closure 2.
					case 4:
						InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
						resultStream = ReturnEmptyResult(InternalFunction.addjoinresult, (Globals) state[0]);
						break;
					
					// Second half of closure 2's match, begun in ProcessPatternList.
					case 3:
						resultStream = CheckEmptyPattern((Compound) state[0], (Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Globals) state[2]);
						break;
					
					// Per-match body of closure 0.
					case 2:
						InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
						resultStream = InitializeQuery(InternalFunction.addjoinresult, (Globals) state[0]);
						break;
					
					// Continues the web-object match after its AmpType element, begun in
					// ProcessDefinitionList.
					case 1:
						resultStream = ProcessBindingList((Compound) state[0], (Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Globals) state[2]);
						break;
					
					// Last step of the web-object match: binds whatever follows the AmpVbProp
					// element, begun in ProcessBindingList.
					case 0:
						resultStream = BindQueryBody((Compound) state[0], (Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Globals) state[2]);
						break;
					}
				return resultStream;
			}
			
			/// <summary>
			/// Matches args with the rule chosen by closureid and runs its body. When exp is
			/// WebClassKeywords.CallXOperator the body is flatmapped over every match frame,
			/// labelled 6, 4 or 2 so that call can resume it; otherwise only the first frame is
			/// used. Closure 1 does not look at exp on success and always takes the first frame.
			/// </summary>
			public override Flowable apply( Compound args,  Flowable exp,  Globals globals)
			{
				Flowable result = null;
				Flowable stream = null;
				switch (closureid)
				{
					
					case 1:
						stream = BindSingleValue(args, env, globals);
						// theEmptyStream is the shared no-match value, so failure is detected
						// throughout this class by reference comparison against it.
						if ((stream != KStream.theEmptyStream))
						{
							result = RunDefinition(env.adjoin((Frame) stream.getHead()), globals);
						}
						break;
					
					case 3:
						stream = ProcessSequence(args, env, globals);
						if ((stream != KStream.theEmptyStream))
						{
							if ((exp != WebClassKeywords.CallXOperator))
							{
								result = ExpandRuleTemplate(env.adjoin((Frame) stream.getHead()), globals);
							}
							else
							{
								result = stream.flatmap(new GenericInternalFunction(this, 6, new object[]{globals}));
							}
						}
						break;
					
					case 2:
						stream = ProcessPatternList(args, env, globals);
						if ((stream != KStream.theEmptyStream))
						{
							if ((exp != WebClassKeywords.CallXOperator))
							{
								result = ReturnEmptyResult(env.adjoin((Frame) stream.getHead()), globals);
							}
							else
							{
								result = stream.flatmap(new GenericInternalFunction(this, 4, new object[]{globals}));
							}
						}
						break;
					
					case 0:
						stream = BuildSegmentFrame(args, env, globals);
						if ((stream != KStream.theEmptyStream))
						{
							if ((exp != WebClassKeywords.CallXOperator))
							{
								result = InitializeQuery(env.adjoin((Frame) stream.getHead()), globals);
							}
							else
							{
								result = stream.flatmap(new GenericInternalFunction(this, 2, new object[]{globals}));
							}
						}
						break;
					}
				
				// On a failed match: under CallXOperator the answer is an empty stream, a
				// SymbolAtom exp is returned unchanged, and anything else is reported as
				// OutOfTheLanguageException.
				if ((stream == KStream.theEmptyStream))
				{
					if ((exp == WebClassKeywords.CallXOperator))
					{
						result = KStream.theEmptyStream;
					}
					else if ((exp is SymbolAtom))
					{
						result = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
				return result;
			}
			
			/// <summary>
			/// Return the an Atom that is a copy of this Atom, with a
			/// different closure environment.
			/// </summary>
			public override ClosureAtom getcopy( Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
			{
				return new QueryClosure2(closureid, env, null);
			}
			
			/// <summary>
			/// Closure 3 match, first half: the first argument must be an Epair form binding
			/// OriginalName and RenamedName, then label 5 checks the rest; an empty argument list
			/// fails at once.
			/// </summary>
			public Flowable ProcessSequence(Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Frame cframe = PairFrame.nil;
				if ((exp != Compound.nil))
				{
					// cframe starts as PairFrame.nil, so each match builds its bindings in a fresh
					// frame.
					return MatchPattern(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 5, new object[]{exp.cdr, env, globals}));
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// Exactly one argument must remain; both () and (x y) fail here.
			/// </summary>
			public  Flowable EvaluateElements(  Compound exp,  Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (((exp == Compound.nil) 
							|| (exp.cdr != Compound.nil)))
				{
					return KStream.theEmptyStream;
				}
				return EvaluateSegment(exp.car, cframe, env, globals);
			}
			
			public Flowable EvaluateSegment(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
			{
				// Only a SegmentAtom can carry the property list; any other value fails the match.
				if ((exp is SegmentAtom))
				{
					return BindFirstAndRest(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// Splits a non-empty segment: its first element is bound to PropertySymbol and its
			/// tail goes on to BindSegmentRemainder, while an empty segment fails. Example: segment
			/// (p q r) binds PropertySymbol=p and then Props to a new SegmentAtom over (q r).
			/// </summary>
			public  Flowable BindFirstAndRest(  Compound exp,  Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Globals globals)
			{
				if ((exp != Compound.nil))
				{
					cframe = cframe.addBinding(new Binding(WebClassKeywords.PropertySymbol, exp.car));
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
				return BindSegmentRemainder(exp, exp, cframe, env, globals);
			}
			
			/// <summary>
			/// The tail is wrapped in a new SegmentAtom with Compound.nil as the second argument
			/// and bound to Props; there is no test, so this step does not fail.
			/// </summary>
			public Flowable BindSegmentRemainder(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
			{
				return cframe = cframe.addBinding(new Binding(WebClassKeywords.Props, new SegmentAtom(exp, Compound.nil)));
			}
			
			/// <summary>
			/// Checks for a form headed by Epair, as WfeHelper.wfeFunctorCheckExpression accepts
			/// it, and hands its arguments to BindPairPattern.
			/// </summary>
			public  Flowable MatchPattern(  Sexp exp,  Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Globals globals)
			{
				if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, WebClassKeywords.Epair)) != null))
				{
					return BindPairPattern(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// Exactly two arguments are required: the first becomes OriginalName and the second
			/// RenamedName. For example, (x y) gives OriginalName=x and RenamedName=y, while (x) or
			/// (x y z) fails.
			/// </summary>
			public Flowable BindPairPattern(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
			{
				if ((exp.Length() == 2))
				{
					cframe = cframe.addBinding(new Binding(WebClassKeywords.OriginalName, exp.car));
					exp = exp.cdr;
					cframe = cframe.addBinding(new Binding(WebClassKeywords.RenamedName, exp.car));
					exp = exp.cdr;
					return cframe;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// Body of closure 3: calls SegmentSymbol on the elements of ResolveRule's result for
			/// the current property, joined by crossAppend with the result of AddInitialize applied
			/// to two values: Epair called on OriginalName and RenamedName, and the remaining
			/// Props. Every callee is looked up by name in env, so the matched frame's bindings
			/// must be reachable there.
			/// </summary>
			public Flowable ExpandRuleTemplate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
			{
				return env.lookupVariable(WebClassKeywords.SegmentSymbol).apply(ResolveRule(env, globals).crossAppend(env.lookupVariable(WebClassKeywords.AddInitialize).apply(env.lookupVariable(WebClassKeywords.Epair).apply(env.lookupVariable(WebClassKeywords.OriginalName).crossCons(env.lookupVariable(WebClassKeywords.RenamedName).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(WebClassKeywords.Props).crossCons(Compound.nil)), null, globals).crossAppend(Compound.nil)), null, globals);
			}
			
			/// <summary>
			/// Chooses how to rewrite the single property bound to PropertySymbol. The matchers are
			/// tried in a fixed order, each on a fresh PairFrame.nil, and the first success wins:
			/// an Epair keyed by TemplateKey, then one keyed by TokenKey, then one keyed by
			/// ParseReplacementsKey, then a catch-all. The catch-all must stay last, or it would
			/// take every property.
			/// </summary>
			public Flowable ResolveRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
			{
				Sexp expr = env.lookupVariable(WebClassKeywords.PropertySymbol).getHead();
				Flowable stream = null;
				Frame cframe = PairFrame.nil;
				if ((stream = MatchLeadingClause(expr, cframe, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame) stream.getHead());
					return EvaluateBranchTest(env, globals);
				}
				else if ((stream = MatchBindingForm(expr, cframe, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame) stream.getHead());
					Flowable tmp2;
					// tmp2 is the negation of EqualP(TokenValue, WebClassMarker), so it is TRUE
					// when the token differs from the marker.
					if ((env.lookupVariable(WebClassKeywords.EqualP).apply(env.lookupVariable(WebClassKeywords.TokenValue).crossCons(WebClassKeys.WebClassMarker.crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE))
					{
						tmp2 = Globals.FALSE;
					}
					else
					{
						tmp2 = Globals.TRUE;
					}
					Flowable tmp3;
					// A token other than the marker produces AssignKeyword applied to
					// DotKeyword(IdKeyword(RenamedName), IdKeyword(cached list)) and TokenValue; a
					// token equal to the marker yields SegmentSymbol called with no arguments.
					if ((tmp2.getHead() != Globals.FALSE))
					{
						Flowable leftStream = env.lookupVariable(WebClassKeywords.AssignKeyword);
						Flowable rightStream = env.lookupVariable(WebClassKeywords.DotKeyword);
						Flowable farg1 = env.lookupVariable(WebClassKeywords.IdKeyword).apply(env.lookupVariable(WebClassKeywords.RenamedName).crossCons(Compound.nil), null, globals);
						Flowable farg2 = env.lookupVariable(WebClassKeywords.IdKeyword);
						// The one-element list holding TagPrefixKey is built on first use and
						// stored in the static WebClassKeys.ReScanReplacementsList, so later calls
						// reuse the same Compound.
						Compound carg = (WebClassKeys.ReScanReplacementsList == null ? WebClassKeys.ReScanReplacementsList = new Compound(WebClassKeys.TagPrefixKey, Compound.nil) : WebClassKeys.ReScanReplacementsList);
						tmp3 = leftStream.apply(rightStream.apply(farg1.crossCons(farg2.apply(carg, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(WebClassKeywords.TokenValue).crossCons(Compound.nil)), null, globals);
					}
					else
					{
						tmp3 = env.lookupVariable(WebClassKeywords.SegmentSymbol).apply(Compound.nil, null, globals);
					}
					return tmp3;
				}
				else if ((stream = MatchOptionalTag(expr, cframe, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame) stream.getHead());
					Flowable tmp4;
					// Any ParseValue other than Globals.FALSE produces AssignKeyword applied to
					// DotKeyword(IdKeyword(RenamedName), IdKeyword(ParseReplacementsList)) and the
					// constant Globals.TRUE, not ParseValue itself; a FALSE value yields
					// SegmentSymbol called with no arguments.
					if ((env.lookupVariable(WebClassKeywords.ParseValue).getHead() != Globals.FALSE))
					{
						Flowable leftStream = env.lookupVariable(WebClassKeywords.AssignKeyword);
						Flowable rightStream = env.lookupVariable(WebClassKeywords.DotKeyword);
						Flowable farg1 = env.lookupVariable(WebClassKeywords.IdKeyword).apply(env.lookupVariable(WebClassKeywords.RenamedName).crossCons(Compound.nil), null, globals);
						Flowable farg2 = env.lookupVariable(WebClassKeywords.IdKeyword);
						// Cached the same way in a static field, holding ReScanReplacementsKey.
						Compound carg = (WebClassKeys.ParseReplacementsList == null ? WebClassKeys.ParseReplacementsList = new Compound(WebClassKeys.ReScanReplacementsKey, Compound.nil) : WebClassKeys.ParseReplacementsList);
						tmp4 = leftStream.apply(rightStream.apply(farg1.crossCons(farg2.apply(carg, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Globals.TRUE.crossCons(Compound.nil)), null, globals);
					}
					else
					{
						tmp4 = env.lookupVariable(WebClassKeywords.SegmentSymbol).apply(Compound.nil, null, globals);
					}
					return tmp4;
				}
				else if ((stream = BindSingleton(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame) stream.getHead());
					return env.lookupVariable(WebClassKeywords.SegmentSymbol).apply(Compound.nil, null, globals);
				}
				else
				{
					throw new OutOfTheLanguageException(WebClassKeys.MatchCaseFlag);
				}
			}
			
			/// <summary>
			/// Binds the whole expression to ElseKeyword with no test.
			/// </summary>
			public Flowable BindSingleton(Sexp expr, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
			{
				cframe = cframe.addBinding(new Binding(WebClassKeywords.ElseKeyword, expr));
				return cframe;
			}
			
			/// <summary>
			/// Epair check for the ParseReplacementsKey case.
			/// </summary>
			public Flowable MatchOptionalTag(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
			{
				if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, WebClassKeywords.Epair)) != null))
				{
					return BindKeywordValue(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// Accepts exactly two arguments whose first is equalp to ParseReplacementsKey, and
			/// binds the second to ParseValue. tmp5 is true for any mismatch, so
			/// (ParseReplacementsKey v) binds ParseValue=v while (OtherKey v) or a three-argument
			/// list fails.
			/// </summary>
			public Flowable BindKeywordValue(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
			{
				bool tmp5;
				if ((exp.Length() == 2))
				{
					tmp5 = !(exp.car.equalp(WebClassKeys.ParseReplacementsKey));
				}
				else
				{
					tmp5 = true;
				}
				if (tmp5)
				{
					return KStream.theEmptyStream;
				}
				else
				{
					exp = exp.cdr;
					cframe = cframe.addBinding(new Binding(WebClassKeywords.ParseValue, exp.car));
					exp = exp.cdr;
					return cframe;
				}
			}
			
			/// <summary>
			/// Epair check for the TokenKey case.
			/// </summary>
			public Flowable MatchBindingForm(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
			{
				if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, WebClassKeywords.Epair)) != null))
				{
					return BindBindingKeyword(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// Same shape as BindKeywordValue, but keyed by TokenKey and binding TokenValue.
			/// </summary>
			public Flowable BindBindingKeyword(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
			{
				bool tmp6;
				if ((exp.Length() == 2))
				{
					tmp6 = !(exp.car.equalp(WebClassKeys.TokenKey));
				}
				else
				{
					tmp6 = true;
				}
				if (tmp6)
				{
					return KStream.theEmptyStream;
				}
				else
				{
					exp = exp.cdr;
					cframe = cframe.addBinding(new Binding(WebClassKeywords.TokenValue, exp.car));
					exp = exp.cdr;
					return cframe;
				}
			}
			
			/// <summary>
			/// Body for a TemplateKey property. When the value bound to FileSymbol is not EqualP to
			/// WebClassKeys.EmptyString, LogEwi is called with LogTemplateFilesNotUpgraded and that
			/// file before the result is built; forceAllSolutions makes that call run now, and the
			/// Compound.nil arm does nothing.
			/// </summary>
			public Flowable EvaluateBranchTest(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
			{
				Flowable tmp7;
				if ((env.lookupVariable(WebClassKeywords.EqualP).apply(env.lookupVariable(WebClassKeywords.FileSymbol).crossCons(WebClassKeys.EmptyString.crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE))
				{
					tmp7 = Globals.FALSE;
				}
				else
				{
					tmp7 = Globals.TRUE;
				}
				((tmp7.getHead() == Globals.FALSE) ? Compound.nil : env.lookupVariable(WebClassKeywords.LogEwi).apply(env.lookupVariable(WebClassKeywords.LogTemplateFilesNotUpgraded).crossCons(env.lookupVariable(WebClassKeywords.FileSymbol).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
				// The result is AssignKeyword applied to IdKeyword(RenamedName) and to
				// NewKeyword(ConstructorKeyword(TokenList), ParamKeyword(OriginalName,
				// IdKeyword(LetList), FileSymbol)). TokenList and LetList are one-element lists
				// built on first use and cached in static fields of WebClassKeys.
				Flowable leftStream = env.lookupVariable(WebClassKeywords.AssignKeyword);
				Flowable rightStream = env.lookupVariable(WebClassKeywords.IdKeyword).apply(env.lookupVariable(WebClassKeywords.RenamedName).crossCons(Compound.nil), null, globals);
				Flowable farg1 = env.lookupVariable(WebClassKeywords.NewKeyword);
				Flowable farg2 = env.lookupVariable(WebClassKeywords.ConstructorKeyword);
				Compound carg = (WebClassKeys.TokenList == null ? WebClassKeys.TokenList = new Compound(WebClassKeys.WebItemTypeName, Compound.nil) : WebClassKeys.TokenList);
				Flowable arg = farg2.apply(carg, null, globals);
				Flowable farg3 = env.lookupVariable(WebClassKeywords.ParamKeyword);
				Flowable farg4 = env.lookupVariable(WebClassKeywords.OriginalName);
				Flowable farg5 = env.lookupVariable(WebClassKeywords.IdKeyword);
				Compound carg2 = (WebClassKeys.LetList == null ? WebClassKeys.LetList = new Compound(WebClassKeys.WebClassKey, Compound.nil) : WebClassKeys.LetList);
				return leftStream.apply(rightStream.crossCons(farg1.apply(arg.crossCons(farg3.apply(farg4.crossCons(farg5.apply(carg2, null, globals).crossCons(env.lookupVariable(WebClassKeywords.FileSymbol).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
			}
			
			/// <summary>
			/// Epair check for the TemplateKey case.
			/// </summary>
			public Flowable MatchLeadingClause(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
			{
				if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, WebClassKeywords.Epair)) != null))
				{
					return BindLeadingKeyword(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// Same shape as BindKeywordValue, but keyed by TemplateKey and binding FileSymbol.
			/// </summary>
			public Flowable BindLeadingKeyword(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
			{
				bool tmp8;
				if ((exp.Length() == 2))
				{
					tmp8 = !(exp.car.equalp(WebClassKeys.TemplateKey));
				}
				else
				{
					tmp8 = true;
				}
				if (tmp8)
				{
					return KStream.theEmptyStream;
				}
				else
				{
					exp = exp.cdr;
					cframe = cframe.addBinding(new Binding(WebClassKeywords.FileSymbol, exp.car));
					exp = exp.cdr;
					return cframe;
				}
			}
			
			/// <summary>
			/// Closure 2 match, first half: an Epair binding OriginalName and RenamedName, then
			/// label 3 checks the rest; an empty argument list fails.
			/// </summary>
			public Flowable ProcessPatternList(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
			{
				Frame cframe = PairFrame.nil;
				if ((exp != Compound.nil))
				{
					return MatchTemplate(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[]{exp.cdr, env, globals}));
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// Succeeds only when exactly one argument remains and it is a SegmentAtom whose
			/// isEmpty is true. An empty segment passes, while a non-empty segment, a plain atom or
			/// () fails. This test is where closure 2 differs from closure 3, which needs a
			/// non-empty segment.
			/// </summary>
			public Flowable CheckEmptyPattern(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
			{
				bool tmp9;
				if (!((exp == Compound.nil) 
								|| (exp.cdr != Compound.nil)))
				{
					if ((exp.car is SegmentAtom))
					{
						tmp9 = ((SegmentAtom) exp.car).isEmpty();
					}
					else
					{
						tmp9 = false;
					}
				}
				else
				{
					tmp9 = false;
				}
				if (!tmp9)
				{
					return KStream.theEmptyStream;
				}
				else
				{
					return cframe;
				}
			}
			
			/// <summary>
			/// Same Epair check as MatchPattern, feeding BindPairTemplate.
			/// </summary>
			public Flowable MatchTemplate(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
			{
				if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, WebClassKeywords.Epair)) != null))
				{
					return BindPairTemplate(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// Same two-argument binding as BindPairPattern.
			/// </summary>
			public Flowable BindPairTemplate(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
			{
				if ((exp.Length() == 2))
				{
					cframe = cframe.addBinding(new Binding(WebClassKeywords.OriginalName, exp.car));
					exp = exp.cdr;
					cframe = cframe.addBinding(new Binding(WebClassKeywords.RenamedName, exp.car));
					exp = exp.cdr;
					return cframe;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// Body of closure 2: the same no-argument SegmentSymbol call that seeds the
			/// accumulators in InitializeQuery.
			/// </summary>
			public Flowable ReturnEmptyResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
			{
				return env.lookupVariable(WebClassKeywords.SegmentSymbol).apply(Compound.nil, null, globals);
			}
			
			/// <summary>
			/// Closure 0 match: takes the whole argument list as one segment bound to Elements,
			/// with no test on its shape.
			/// </summary>
			public Flowable BuildSegmentFrame(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
			{
				Frame cframe = PairFrame.nil;
				return BindSegmentAtom(exp, exp, cframe, env, globals);
			}
			
			public Flowable BindSegmentAtom(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
			{
				return cframe = cframe.addBinding(new Binding(WebClassKeywords.Elements, new SegmentAtom(exp, Compound.nil)));
			}
			
			/// <summary>
			/// Body of closure 0. Props, Attrs, Decls and Opts are defined and forced first, so
			/// they exist in env before any element is sorted; closure 1 later updates them with
			/// setVariable.
			/// </summary>
			public Flowable InitializeQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
			{
				env.defineVariable(WebClassKeywords.Props, env.lookupVariable(WebClassKeywords.SegmentSymbol).apply(Compound.nil, null, globals)).forceAllSolutions();
				env.defineVariable(WebClassKeywords.Attrs, env.lookupVariable(WebClassKeywords.SegmentSymbol).apply(Compound.nil, null, globals)).forceAllSolutions();
				env.defineVariable(WebClassKeywords.Decls, env.lookupVariable(WebClassKeywords.SegmentSymbol).apply(Compound.nil, null, globals)).forceAllSolutions();
				env.defineVariable(WebClassKeywords.Opts, env.lookupVariable(WebClassKeywords.SegmentSymbol).apply(Compound.nil, null, globals)).forceAllSolutions();
				// When EmptySegment reports Elements as empty, no iteration runs and the four
				// accumulators keep their starting values.
				if ((env.lookupVariable(WebClassKeywords.EmptySegment).apply(env.lookupVariable(WebClassKeywords.Elements).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE))
				{
					Globals.TRUE.forceAllSolutions();
				}
				else
				{
					// IterN receives the count from SegmentLength and a new closure 1 created over
					// this env. Each index it passes therefore reaches DefineAndRun with Elements,
					// Decls, Opts, Props and Attrs visible through that env. For example, three
					// elements give IterN a count of 3.
					env.lookupVariable(WebClassKeywords.IterN).apply(env.lookupVariable(WebClassKeywords.SegmentLength).apply(env.lookupVariable(WebClassKeywords.Elements).crossCons(Compound.nil), null, globals).crossCons(new QueryClosure2(1, env, globals).crossCons(Compound.nil)), null, globals).forceAllSolutions();
				}
				// The four accumulators are passed to DivideWebClassTwo in the order Props, Attrs,
				// Decls, Opts; its result is closure 0's result.
				return env.lookupVariable(WebClassKeywords.DivideWebClassTwo).apply(env.lookupVariable(WebClassKeywords.Props).crossCons(env.lookupVariable(WebClassKeywords.Attrs).crossCons(env.lookupVariable(WebClassKeywords.Decls).crossCons(env.lookupVariable(WebClassKeywords.Opts).crossCons(Compound.nil)))), null, globals);
			}
			
			/// <summary>
			/// Closure 1 match: exactly one argument, bound to IndexI; zero or several arguments
			/// fail.
			/// </summary>
			public Flowable BindSingleValue(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
			{
				Frame cframe = PairFrame.nil;
				if (((exp == Compound.nil) 
							|| (exp.cdr != Compound.nil)))
				{
					return KStream.theEmptyStream;
				}
				cframe = cframe.addBinding(new Binding(WebClassKeywords.IndexI, exp.car));
				return cframe;
			}
			
			public Flowable RunDefinition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
			{
				return DefineAndRun(env, globals);
			}
			
			/// <summary>
			/// Fetches the element at IndexI in Elements with SegmentRef, defines it as Elem in
			/// this call's env, then sorts it. Both calls are forced so their effects happen here;
			/// the method returns Compound.nil whatever the element was.
			/// </summary>
			public Flowable DefineAndRun(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
			{
				env.defineVariable(WebClassKeywords.Elem, env.lookupVariable(WebClassKeywords.SegmentRef).apply(env.lookupVariable(WebClassKeywords.IndexI).crossCons(env.lookupVariable(WebClassKeywords.Elements).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
				DispatchClauseForm(env, globals).forceAllSolutions();
				return Compound.nil;
			}
			
			/// <summary>
			/// Sorts Elem into one accumulator. Tests run in order and the first success wins. A
			/// web-object form with a matching item list goes to ProcessWebItemsProperties.
			/// Otherwise isType checks for VbDeclaration, VbCompilationErrorComp, VbOption,
			/// VbProperty and VbAttribute decide whether Decls, Decls via ExecuteAssignment, Opts,
			/// Props or Attrs grows. Anything left is dropped. Only the first frame of each match
			/// is used.
			/// </summary>
			public Flowable DispatchClauseForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
			{
				Sexp expr = env.lookupVariable(WebClassKeywords.Elem).getHead();
				Flowable stream = null;
				Frame cframe = PairFrame.nil;
				if ((stream = MatchDefinitionForm(expr, cframe, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame) stream.getHead());
					// The ProcessWebItemsProperties result is not stored here; DefineAndRun forces
					// it and discards it.
					return env.lookupVariable(WebClassKeywords.ProcessWebItemsProperties).apply(env.lookupVariable(WebClassKeywords.WebItems).crossCons(Compound.nil), null, globals);
				}
				else if ((stream = RequireTermType(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame) stream.getHead());
					// ConsSegment joins Elem with the current Decls, and setVariable replaces
					// Decls with the result, reaching the binding made in InitializeQuery through
					// the closure env.
					return env.setVariable(WebClassKeywords.Decls, env.lookupVariable(WebClassKeywords.ConsSegment).apply(env.lookupVariable(WebClassKeywords.Elem).crossCons(env.lookupVariable(WebClassKeywords.Decls).crossCons(Compound.nil)), null, globals));
				}
				else if ((stream = RequireCallType(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame) stream.getHead());
					return ExecuteAssignment(env, globals);
				}
				else if ((stream = RequireResultType(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame) stream.getHead());
					return env.setVariable(WebClassKeywords.Opts, env.lookupVariable(WebClassKeywords.ConsSegment).apply(env.lookupVariable(WebClassKeywords.Elem).crossCons(env.lookupVariable(WebClassKeywords.Opts).crossCons(Compound.nil)), null, globals));
				}
				else if ((stream = RequireOperandType(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame) stream.getHead());
					return env.setVariable(WebClassKeywords.Props, env.lookupVariable(WebClassKeywords.ConsSegment).apply(env.lookupVariable(WebClassKeywords.Elem).crossCons(env.lookupVariable(WebClassKeywords.Props).crossCons(Compound.nil)), null, globals));
				}
				else if ((stream = RequireOperatorType(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame) stream.getHead());
					return env.setVariable(WebClassKeywords.Attrs, env.lookupVariable(WebClassKeywords.ConsSegment).apply(env.lookupVariable(WebClassKeywords.Elem).crossCons(env.lookupVariable(WebClassKeywords.Attrs).crossCons(Compound.nil)), null, globals));
				}
				else if ((stream = BindExpression(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
				{
					// Elements that match nothing above leave every accumulator unchanged.
					return Compound.nil;
				}
				else
				{
					throw new OutOfTheLanguageException(WebClassKeys.MatchCaseFlag);
				}
			}
			
			public Flowable BindExpression(Sexp expr, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
			{
				cframe = cframe.addBinding(new Binding(WebClassKeywords.ElseKeyword, expr));
				return cframe;
			}
			
			/// <summary>
			/// Type test with no bindings: on success the incoming frame passes through unchanged.
			/// The other Require methods below work the same way with their own type.
			/// </summary>
			public Flowable RequireOperatorType(Sexp expr, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
			{
				if ((!AMHelper.isType(WebClassKeywords.VbAttribute, expr, env, globals)))
				{
					return KStream.theEmptyStream;
				}
				return cframe;
			}
			
			public Flowable RequireOperandType(Sexp expr, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
			{
				if ((!AMHelper.isType(WebClassKeywords.VbProperty, expr, env, globals)))
				{
					return KStream.theEmptyStream;
				}
				return cframe;
			}
			
			public Flowable RequireResultType(Sexp expr, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
			{
				if ((!AMHelper.isType(WebClassKeywords.VbOption, expr, env, globals)))
				{
					return KStream.theEmptyStream;
				}
				return cframe;
			}
			
			/// <summary>
			/// Handles a compilation-error element. DisplayLog is called with LogSyntaxParseError,
			/// then ErrorNum and CompErrorStat are defined in that order, since CompErrorStat reads
			/// ErrorNum. CompErrorStat is AmpSeq of AmpUpgradeTodo(ErrorNum) and AmpRem of the
			/// formatted Elem, and that built value, not Elem itself, is consed onto Decls.
			/// </summary>
			public Flowable ExecuteAssignment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
			{
				env.lookupVariable(WebClassKeywords.DisplayLog).apply(env.lookupVariable(WebClassKeywords.LogSyntaxParseError).crossCons(Compound.nil), null, globals).forceAllSolutions();
				env.defineVariable(WebClassKeywords.ErrorNum, ComputeValueBinding(env, globals)).forceAllSolutions();
				env.defineVariable(WebClassKeywords.CompErrorStat, env.lookupVariable(WebClassKeywords.AmpSeq).apply(env.lookupVariable(WebClassKeywords.AmpUpgradeTodo).apply(env.lookupVariable(WebClassKeywords.ErrorNum).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(WebClassKeywords.AmpRem).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(WebClassKeywords.GetExpr, env.lookupVariable(WebClassKeywords.FormatExpression)).apply(env.lookupVariable(WebClassKeywords.Elem).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
				return env.setVariable(WebClassKeywords.Decls, env.lookupVariable(WebClassKeywords.ConsSegment).apply(env.lookupVariable(WebClassKeywords.CompErrorStat).crossCons(env.lookupVariable(WebClassKeywords.Decls).crossCons(Compound.nil)), null, globals));
			}
			
			/// <summary>
			/// Reads the value bound to LogSyntaxParseError. An Epair with two arguments yields its
			/// first argument through Num, so an Epair of n and msg gives n. Any other shape falls
			/// back to WebClassKeys.FormatVersion.
			/// </summary>
			public Flowable ComputeValueBinding(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
			{
				Sexp expr = env.lookupVariable(WebClassKeywords.LogSyntaxParseError).getHead();
				Flowable stream = null;
				Frame cframe = PairFrame.nil;
				if ((stream = MatchAssignmentTarget(expr, cframe, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame) stream.getHead());
					return env.lookupVariable(WebClassKeywords.Num);
				}
				else
				{
					return WebClassKeys.FormatVersion;
				}
			}
			
			public Flowable MatchAssignmentTarget(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
			{
				if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, WebClassKeywords.Epair)) != null))
				{
					return BindAssignmentPair(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// Binds Num and Other from exactly two arguments; any other count fails.
			/// </summary>
			public Flowable BindAssignmentPair(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
			{
				if ((exp.Length() == 2))
				{
					cframe = cframe.addBinding(new Binding(WebClassKeywords.Num, exp.car));
					exp = exp.cdr;
					cframe = cframe.addBinding(new Binding(WebClassKeywords.Other, exp.car));
					exp = exp.cdr;
					return cframe;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			
			public Flowable RequireCallType(Sexp expr, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
			{
				if ((!AMHelper.isType(WebClassKeywords.VbCompilationErrorComp, expr, env, globals)))
				{
					return KStream.theEmptyStream;
				}
				return cframe;
			}
			
			public Flowable RequireTermType(Sexp expr, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
			{
				if ((!AMHelper.isType(WebClassKeywords.VbDeclaration, expr, env, globals)))
				{
					return KStream.theEmptyStream;
				}
				return cframe;
			}
			
			/// <summary>
			/// Web-object match, first step: the form must be headed by AmpVbWebObject, and its
			/// arguments go to ProcessDefinitionList.
			/// </summary>
			public Flowable MatchDefinitionForm(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
			{
				if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, WebClassKeywords.AmpVbWebObject)) != null))
				{
					return ProcessDefinitionList(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// The first argument must be an AmpType form naming WebItemsKey; label 1 then checks
			/// the remaining arguments in ProcessBindingList.
			/// </summary>
			public Flowable ProcessDefinitionList(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
			{
				if ((exp != Compound.nil))
				{
					return MatchEmptyAssertion(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[]{exp.cdr, env, globals}));
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// The next argument must be an AmpVbProp form for WebItemCountKey; label 0 then binds
			/// everything after it as WebItems.
			/// </summary>
			public Flowable ProcessBindingList(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
			{
				if ((exp != Compound.nil))
				{
					return MatchAssertionForm(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals}));
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			
			public Flowable BindQueryBody(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
			{
				return BindQuerySegment(exp, exp, cframe, env, globals);
			}
			
			/// <summary>
			/// The remaining arguments, possibly none, are bound to WebItems as a SegmentAtom.
			/// Example: AmpVbWebObject with an AmpType of WebItemsKey, an AmpVbProp of
			/// WebItemCountKey, 2 and Globals.FALSE, then i1 and i2, binds NumberSymbol=2 and
			/// WebItems=(i1 i2).
			/// </summary>
			public Flowable BindQuerySegment(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
			{
				return cframe = cframe.addBinding(new Binding(WebClassKeywords.WebItems, new SegmentAtom(exp, Compound.nil)));
			}
			
			public Flowable MatchAssertionForm(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
			{
				if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, WebClassKeywords.AmpVbProp)) != null))
				{
					return BindAssertionPair(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// Needs exactly three arguments: first WebItemCountKey, then a value bound to
			/// NumberSymbol, then a third that is equalp to Globals.FALSE. tmp11 is true for any
			/// other third value, and that fails the match.
			/// </summary>
			public Flowable BindAssertionPair(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
			{
				bool tmp10;
				if ((exp.Length() == 3))
				{
					tmp10 = !(exp.car.equalp(WebClassKeys.WebItemCountKey));
				}
				else
				{
					tmp10 = true;
				}
				if (tmp10)
				{
					return KStream.theEmptyStream;
				}
				else
				{
					exp = exp.cdr;
					cframe = cframe.addBinding(new Binding(WebClassKeywords.NumberSymbol, exp.car));
					exp = exp.cdr;
					bool tmp11;
					if ((exp.car.equalp(Globals.FALSE)))
					{
						tmp11 = false;
					}
					else
					{
						tmp11 = true;
					}
					if (tmp11)
					{
						return KStream.theEmptyStream;
					}
					else
					{
						exp = exp.cdr;
						return cframe;
					}
				}
			}
			
			/// <summary>
			/// Checks for a form headed by AmpType and hands its arguments to CheckNoAssertion.
			/// </summary>
			public Flowable MatchEmptyAssertion(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
			{
				if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, WebClassKeywords.AmpType)) != null))
				{
					return CheckNoAssertion(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
			
			/// <summary>
			/// Needs exactly one argument, equalp to WebItemsKey; none, several or any other value
			/// fail.
			/// </summary>
			public Flowable CheckNoAssertion(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals)
			{
				if (((exp == Compound.nil) 
							|| ((exp.cdr != Compound.nil) 
							|| (!exp.car.equalp(WebClassKeys.WebItemsKey)))))
				{
					return KStream.theEmptyStream;
				}
				return cframe;
			}
		}
	}
