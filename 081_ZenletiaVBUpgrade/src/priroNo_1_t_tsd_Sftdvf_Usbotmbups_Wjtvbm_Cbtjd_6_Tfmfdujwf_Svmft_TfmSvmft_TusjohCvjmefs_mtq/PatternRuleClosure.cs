/*
 * Matches a two-element argument list against one of four nested patterns, chosen by closureid. On
 * success it returns Globals.TRUE or the result of calling the function bound to
 * IsConcatToAppendPatternSymbol. Each keyword test yields its incoming frame or the empty stream.
 * Alternatives are merged with interleave, with the second one deferred through a GenericPromise,
 * and list positions are chained with flatmap through GenericInternalFunction. Both kinds of
 * callback re-enter call with a numbered label and a saved state array, so construction sites and
 * call's switch must agree. apply uses the first frame, or maps every frame when exp is
 * CallXOperatorSymbol.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_TusjohCvjmefs_mtq
{
	/// <summary>
	/// Closure whose rule is picked by closureid and whose environment is held by the ClosureAtom
	/// base. The same instance is the callback target for every promise and mapping step it
	/// creates, and each callback is told apart only by its label number.
	/// </summary>
	[System.Serializable]
	public class PatternRuleClosure : ClosureAtom
	{
				/// <summary>
				/// Entry matcher for closureid 3. It accepts exactly two arguments and binds the
				/// first to VarNameSymbol. The second must be a list headed by ConcatTagSymbol or
				/// AmpConcatSymbol, then an inner list headed by IdTagSymbol or AmpIdSymbol that
				/// holds one element equalp to the first argument, then any remaining elements. For
				/// args (a (k (i a) x y)) the answer binds VarName to a and Rest to a segment over
				/// x y. With (a (k (i b))), where b is not equal to a, the stream is empty.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleVariable(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					// Matching starts from the empty PairFrame; the closure environment is
					// adjoined only later, in apply or in a body label of call.
					Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					// An empty argument list cannot match any pattern.
					if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					{
						// Bound unconditionally here because MatchEmptyTail later reads this
						// binding back to compare the inner element.
						cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.VarNameSymbol, exp.car));
						exp = exp.cdr;
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					// The negated test passes only when exactly one element remains, so a missing
					// second argument or an extra third argument fails the rule.
					if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					{
						// Only the second argument goes on; the first already lives in cframe.
						return this.MatchExpression(exp.car, cframe, env, globals);
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				/// <summary>
				/// Runs the argument through WfeHelper.wfeCheckExpression and matches the returned
				/// value as a list. A null from the helper yields no frames.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					// The assignment replaces exp with the helper's result, and the cast below
					// treats that result as a Compound.
					if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
					{
						return MatchHeadThenTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp), cframe, env, globals);
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				/// <summary>
				/// Matches the outer list of rule 3. The head must be one of the two concatenation
				/// symbols, and for every frame that test yields, label 17 continues with the
				/// elements after the head.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadThenTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					// An empty outer list has no head to test.
					if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					{
						// cs holds the incoming frame once for each head alternative that accepted
						// exp.car, or nothing.
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable cs = MatchInterleavedTail(exp.car, cframe, env, globals);
						// Label 17 saves the tail, env and globals; each frame from cs arrives
						// later as the call argument, so the tail is matched once per accepted
						// head.
						return cs.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 17, new object[]{exp.cdr, env, globals}));
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				/// <summary>
				/// Second position of the outer list. At least one element must follow the head; it
				/// is matched as the inner (i var) list, and label 16 then binds whatever follows
				/// it.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadWithSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					// With nothing after the head, e.g. (k), rule 3 fails here.
					if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					{
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable fs = MatchSubexpression(exp.car, cframe, env, globals);
						// exp.cdr is the part of the outer list after the inner list. It may be
						// empty, and an empty tail still produces a Rest binding.
						return fs.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 16, new object[]{exp.cdr, env, globals}));
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				/// <summary>
				/// Last step of rule 3, binding the remaining outer elements to RestKeywordSymbol.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					return BindSegmentVariable(exp, exp, cframe, env, globals);
				}
				/// <summary>
				/// Performs no test on the remainder, so any tail, including an empty one, is
				/// accepted. The frame returned by addBinding is itself the answer.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentVariable(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					// The segment is built from the remaining list with nil as its second bound;
					// the assignment to cframe only feeds the return.
					return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.RestKeywordSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
				}
				/// <summary>
				/// The same wfeCheckExpression step as MatchExpression, applied to the element
				/// after the outer head.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSubexpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					// A null result rejects this branch only; other frames from the outer head
					// test continue independently.
					if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
					{
						return MatchListHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp), cframe, env, globals);
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				/// <summary>
				/// Inner list of rule 3. Its head must be IdTagSymbol or AmpIdSymbol, and label 15
				/// then checks what follows against the VarName binding.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					{
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable fs = MatchInterleavedHead(exp.car, cframe, env, globals);
						// Label 15 hands the inner list's tail, together with each frame from fs,
						// to MatchEmptyTail.
						return fs.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 15, new object[]{exp.cdr, env, globals}));
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				/// <summary>
				/// Succeeds only when exactly one element remains and it is equalp to the value
				/// bound to VarNameSymbol. This ties the inner element to the rule's first
				/// argument. For argument a, (i a) matches, but (i a b), (i) and (i c) do not.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					// Short-circuit order matters here: the nil test and the length test run
					// before getBinding, and the lookup depends on BindSingleVariable having bound
					// VarNameSymbol in the starting frame.
					if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && cframe.getBinding(RuleSymbols.VarNameSymbol).firstValue().equalp(exp.car))
					{
						// No new binding is needed because the element already equals VarName, so
						// the frame passes through unchanged.
						return cframe;
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				/// <summary>
				/// Head test for rule 3's inner list. AmpIdSymbol is tried eagerly, and IdTagSymbol
				/// is tried lazily through a label-14 promise; their answers are merged by
				/// interleave.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInterleavedHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					// Saves the frame before any test so the deferred alternative starts from the
					// same bindings as the first.
					Zenletia.Kablok.Runtime.evaluator.environments.Frame __intached__exp = cframe;
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable cs = null;
					cs = CheckDotKeyword(exp, cframe, env, globals);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable cs2 = cs;
					// The state order for label 14 is expression, frame, env, globals, matching
					// the four casts in call.
					return cs2.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 14, new object[]{exp, __intached__exp, env, globals}));
				}
				/// <summary>
				/// Accepts exp when it equals IdTagSymbol, or when exp is a typed expression whose
				/// inner expression equals it. On success the frame passes through unchanged as the
				/// single answer.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEllipsisKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					// && binds tighter than ||, so the typed-expression branch is tried only when
					// the direct comparison fails, and getExpression runs only after
					// typedExpressionp returns true.
					if (!(exp.equalp(RuleSymbols.IdTagSymbol) || exp.typedExpressionp() && exp.getExpression().equalp(RuleSymbols.IdTagSymbol)))
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else
					{
						return cframe;
					}
				}
				/// <summary>
				/// The same acceptance test for AmpIdSymbol; it is the eager first alternative in
				/// MatchInterleavedHead.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckDotKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					if (!(exp.equalp(RuleSymbols.AmpIdSymbol) || exp.typedExpressionp() && exp.getExpression().equalp(RuleSymbols.AmpIdSymbol)))
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else
					{
						return cframe;
					}
				}
				/// <summary>
				/// Head test for rule 3's outer list. AmpConcatSymbol is tried eagerly, and
				/// ConcatTagSymbol is deferred through a label-13 promise.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInterleavedTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					// The frame saved for the promise is the one the first alternative sees.
					Zenletia.Kablok.Runtime.evaluator.environments.Frame __intached__exp = cframe;
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable cs = null;
					cs = CheckLiteralKeyword(exp, cframe, env, globals);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable cs2 = cs;
					return cs2.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 13, new object[]{exp, __intached__exp, env, globals}));
				}
				/// <summary>
				/// Accepts ConcatTagSymbol directly or inside a typed expression; it is reached
				/// only through label 13.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckUnderscoreKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					if (!(exp.equalp(RuleSymbols.ConcatTagSymbol) || exp.typedExpressionp() && exp.getExpression().equalp(RuleSymbols.ConcatTagSymbol)))
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else
					{
						return cframe;
					}
				}
				/// <summary>
				/// Accepts AmpConcatSymbol directly or inside a typed expression; it runs eagerly
				/// as the first alternative.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckLiteralKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					if (!(exp.equalp(RuleSymbols.AmpConcatSymbol) || exp.typedExpressionp() && exp.getExpression().equalp(RuleSymbols.AmpConcatSymbol)))
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else
					{
						return cframe;
					}
				}
				/// <summary>
				/// Body of rule 3. Once the pattern matches, the result is Globals.TRUE whatever
				/// the bindings are, so env is not consulted.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnTrue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
				}
				/// <summary>
				/// Entry matcher for closureid 2. It takes exactly two arguments and binds the
				/// first to VarNameSymbol. The second must be (k (p e) . rest), with k being
				/// ConcatTagSymbol or AmpConcatSymbol and p being ParenTagSymbol or AmpParenSymbol.
				/// For (v (k (p e) r1 r2)) the answer binds VarName to v, FunctorSymbol to k as
				/// written, ExprKeyword to e, and Rest to a segment over r1 r2.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseSingleElementList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					// Starts from a fresh frame; the two argument checks below follow the same
					// two-argument rule as BindSingleVariable.
					Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					{
						cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.VarNameSymbol, exp.car));
						exp = exp.cdr;
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					// Passes only when exactly one element follows the first argument.
					if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					{
						return this.ParseSingleElement(exp.car, cframe, env, globals);
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				/// <summary>
				/// Applies wfeCheckExpression to the second argument and treats the result as a
				/// list; a null result means no match.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
					{
						return ParseSingleElementTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp), cframe, env, globals);
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				/// <summary>
				/// Matches the outer head with ParseNestedHead, which both tests the keyword and
				/// records it under FunctorSymbol. Label 11 then continues with the elements after
				/// the head.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseSingleElementTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					{
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable cs = ParseNestedHead(exp.car, cframe, env, globals);
						// Label 11 receives the outer tail; each head answer already carries the
						// FunctorSymbol binding.
						return cs.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new object[]{exp.cdr, env, globals}));
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				/// <summary>
				/// Requires at least one element after the head. That element is matched as the (p
				/// e) list, and label 10 then binds whatever follows as the Rest segment.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseElementSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					{
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable fs = ParseSequenceElement(exp.car, cframe, env, globals);
						// exp.cdr is the outer list after the inner (p e) list, and it may be
						// empty.
						return fs.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[]{exp.cdr, env, globals}));
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				/// <summary>
				/// Last step of rule 2, binding the remaining outer elements to RestKeywordSymbol.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseSequenceRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					return BindSequenceSegment(exp, exp, cframe, env, globals);
				}
				/// <summary>
				/// Accepts any remainder, including an empty one, and returns the extended frame as
				/// the sole answer.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSequenceSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.RestKeywordSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
				}
				/// <summary>
				/// Applies the well-formedness step to the inner (p e) list of rule 2.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseSequenceElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
					{
						return ParseSequenceElementTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp), cframe, env, globals);
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				/// <summary>
				/// Inner list of rule 2. Its head must be AmpParenSymbol or ParenTagSymbol, and
				/// label 9 then requires exactly one following element.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseSequenceElementTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					{
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable cs = ParseBindingHead(exp.car, cframe, env, globals);
						return cs.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[]{exp.cdr, env, globals}));
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				/// <summary>
				/// Binds the only remaining element to ExprKeywordSymbol. Zero remaining elements,
				/// or two or more, give the empty stream, so (p) and (p e f) do not match.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					// The negated test passes only when exp has exactly one element.
					if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					{
						cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.ExprKeywordSymbol, exp.car));
						return cframe;
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				/// <summary>
				/// Head test for rule 2's inner list. AmpParenSymbol is tried eagerly, and
				/// ParenTagSymbol is tried through a label-8 promise.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseBindingHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					Zenletia.Kablok.Runtime.evaluator.environments.Frame __intached__exp = cframe;
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable cs = null;
					cs = CheckWildcardKeyword(exp, cframe, env, globals);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable cs2 = cs;
					return cs2.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 8, new object[]{exp, __intached__exp, env, globals}));
				}
				/// <summary>
				/// ParenTagSymbol test, used only as the deferred alternative of ParseBindingHead.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEllipsisBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					if (!(exp.equalp(RuleSymbols.ParenTagSymbol) || exp.typedExpressionp() && exp.getExpression().equalp(RuleSymbols.ParenTagSymbol)))
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else
					{
						return cframe;
					}
				}
				/// <summary>
				/// AmpParenSymbol test, tried first by ParseBindingHead.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckWildcardKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					if (!(exp.equalp(RuleSymbols.AmpParenSymbol) || exp.typedExpressionp() && exp.getExpression().equalp(RuleSymbols.AmpParenSymbol)))
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else
					{
						return cframe;
					}
				}
				/// <summary>
				/// Tests the outer head against the two concatenation symbols. For each frame that
				/// passes, label 7 binds the head expression itself, including any typed wrapper,
				/// to FunctorSymbol.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseNestedHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable cs = null;
					cs = ParseNestedSequence(exp, cframe, env, globals);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable cs2 = cs;
					// The state keeps exp rather than exp.cdr, because label 7 needs the matched
					// head, not the tail.
					return cs2.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[]{exp, env, globals}));
				}
				/// <summary>
				/// Records the head exactly as it appears. ApplyDoubleCross later looks this
				/// binding up and calls apply on it.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRawExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.FunctorSymbol, exp));
					return cframe;
				}
				/// <summary>
				/// AmpConcatSymbol is tested first; ConcatTagSymbol is tested through a label-6
				/// promise starting from the saved frame.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseNestedSequence(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					Zenletia.Kablok.Runtime.evaluator.environments.Frame __intached__exp = cframe;
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable cs = null;
					cs = CheckTailKeyword(exp, cframe, env, globals);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable cs2 = cs;
					return cs2.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 6, new object[]{exp, __intached__exp, env, globals}));
				}
				/// <summary>
				/// ConcatTagSymbol test, reached through label 6.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNestedUnderscoreKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					if (!(exp.equalp(RuleSymbols.ConcatTagSymbol) || exp.typedExpressionp() && exp.getExpression().equalp(RuleSymbols.ConcatTagSymbol)))
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else
					{
						return cframe;
					}
				}
				/// <summary>
				/// AmpConcatSymbol test, run eagerly by ParseNestedSequence.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTailKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					if (!(exp.equalp(RuleSymbols.AmpConcatSymbol) || exp.typedExpressionp() && exp.getExpression().equalp(RuleSymbols.AmpConcatSymbol)))
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else
					{
						return cframe;
					}
				}
				/// <summary>
				/// Body of rule 2. It builds a list of ExprKeyword followed by the Rest segment
				/// (crossAppend onto nil) and applies the FunctorSymbol value to it. The
				/// IsConcatToAppendPatternSymbol value is then applied to a two-element list of
				/// VarName and that result. With v, k, e and rest r1 r2 bound, the outer call
				/// receives v paired with the result of applying k to e followed by the segment.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyDoubleCross(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					// Every lookup goes through env, which the caller has already extended with
					// the match frame. Each apply gets null as its second argument and the same
					// globals.
					return env.lookupVariable(RuleSymbols.IsConcatToAppendPatternSymbol).apply(env.lookupVariable(RuleSymbols.VarNameSymbol).crossCons(env.lookupVariable(RuleSymbols.FunctorSymbol).apply(env.lookupVariable(RuleSymbols.ExprKeywordSymbol).crossCons(env.lookupVariable(RuleSymbols.RestKeywordSymbol).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				}
				/// <summary>
				/// Entry matcher for closureid 1. It takes exactly two arguments and binds the
				/// first to VarNameSymbol. The second is matched as (p e), with p being
				/// ParenTagSymbol or AmpParenSymbol, and e is bound to ExprKeywordSymbol. For (v (p
				/// e)) the answer binds VarName to v and ExprKeyword to e; (v (p)) and (v (p e f))
				/// fail.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseLeafList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					{
						cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.VarNameSymbol, exp.car));
						exp = exp.cdr;
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					// Passes only when exactly one element follows the first argument.
					if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					{
						return this.ParseLeafExpression(exp.car, cframe, env, globals);
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				/// <summary>
				/// Applies wfeCheckExpression to the second argument of rule 1; a null result gives
				/// no frames.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseLeafExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
					{
						return ParseLeafListTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp), cframe, env, globals);
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				/// <summary>
				/// Tests the head via ParseLeafHead, and label 4 then requires exactly one further
				/// element.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseLeafListTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					{
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable cs = ParseLeafHead(exp.car, cframe, env, globals);
						// Label 4 saves the tail after p; each accepted head frame is passed in as
						// arg.
						return cs.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[]{exp.cdr, env, globals}));
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				/// <summary>
				/// Uses the same one-element rule as BindSingleBinding. That element is bound to
				/// ExprKeywordSymbol, and empty or longer tails are rejected.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLeafBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					{
						cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.ExprKeywordSymbol, exp.car));
						return cframe;
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				/// <summary>
				/// AmpParenSymbol is tried first; ParenTagSymbol is tried through a label-3
				/// promise, and the answers are interleaved.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseLeafHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					Zenletia.Kablok.Runtime.evaluator.environments.Frame __intached__exp = cframe;
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable cs = null;
					cs = CheckLeafAlternativeKeyword(exp, cframe, env, globals);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable cs2 = cs;
					return cs2.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3, new object[]{exp, __intached__exp, env, globals}));
				}
				/// <summary>
				/// ParenTagSymbol test, reached through label 3.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckLeafKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					if (!(exp.equalp(RuleSymbols.ParenTagSymbol) || exp.typedExpressionp() && exp.getExpression().equalp(RuleSymbols.ParenTagSymbol)))
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else
					{
						return cframe;
					}
				}
				/// <summary>
				/// AmpParenSymbol test, tried eagerly by ParseLeafHead.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckLeafAlternativeKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					if (!(exp.equalp(RuleSymbols.AmpParenSymbol) || exp.typedExpressionp() && exp.getExpression().equalp(RuleSymbols.AmpParenSymbol)))
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else
					{
						return cframe;
					}
				}
				/// <summary>
				/// Body of rule 1. It applies the IsConcatToAppendPatternSymbol value to the list
				/// built from VarName and ExprKeyword; with v and e bound, that list is (v e).
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplySingleCross(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					return env.lookupVariable(RuleSymbols.IsConcatToAppendPatternSymbol).apply(env.lookupVariable(RuleSymbols.VarNameSymbol).crossCons(env.lookupVariable(RuleSymbols.ExprKeywordSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				}
				/// <summary>
				/// Entry matcher for closureid 0. It takes two arguments and binds the first to
				/// VarNameSymbol. The second is matched as (k e . rest), with k being
				/// ConcatTagSymbol or AmpConcatSymbol. For (v (k e r1)) the answer binds VarName to
				/// v, ExprKeyword to e, and Rest to a segment over r1. (v (k)) fails because
				/// BindAtomBinding needs an element after k.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseAtomList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					{
						cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.VarNameSymbol, exp.car));
						exp = exp.cdr;
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					// Passes only when exactly one element follows the first argument.
					if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					{
						return this.ParseAtomExpression(exp.car, cframe, env, globals);
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				/// <summary>
				/// Applies wfeCheckExpression to the second argument of rule 0; a null result gives
				/// no frames.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseAtomExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
					{
						return ParseAtomListTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp), cframe, env, globals);
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				/// <summary>
				/// Tests the head via ParseAtomHead, and label 1 then binds the next element and
				/// the remainder.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseAtomListTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					{
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable cs = ParseAtomHead(exp.car, cframe, env, globals);
						return cs.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[]{exp.cdr, env, globals}));
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				/// <summary>
				/// Needs at least one element after the head. That element is bound to
				/// ExprKeywordSymbol, and everything after it is bound as the Rest segment in the
				/// same step; the segment may be empty, as in (k e).
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAtomBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					{
						cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.ExprKeywordSymbol, exp.car));
						exp = exp.cdr;
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					// Called directly rather than through a flatmap label, because ParseAtomRest
					// performs no test that could produce several answers.
					return this.ParseAtomRest(exp, exp, cframe, env, globals);
				}
				/// <summary>
				/// Accepts any remainder and returns the extended frame as the only answer.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseAtomRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.RestKeywordSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
				}
				/// <summary>
				/// AmpConcatSymbol is tried first; ConcatTagSymbol is tried through a label-0
				/// promise from the saved frame.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseAtomHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					Zenletia.Kablok.Runtime.evaluator.environments.Frame __intached__exp = cframe;
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable cs = null;
					cs = CheckAtomKeyword(exp, cframe, env, globals);
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable cs2 = cs;
					return cs2.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new object[]{exp, __intached__exp, env, globals}));
				}
				/// <summary>
				/// ConcatTagSymbol test, reached through label 0.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckAtomTailKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					if (!(exp.equalp(RuleSymbols.ConcatTagSymbol) || exp.typedExpressionp() && exp.getExpression().equalp(RuleSymbols.ConcatTagSymbol)))
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else
					{
						return cframe;
					}
				}
				/// <summary>
				/// AmpConcatSymbol test, run eagerly by ParseAtomHead.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckAtomKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					if (!(exp.equalp(RuleSymbols.AmpConcatSymbol) || exp.typedExpressionp() && exp.getExpression().equalp(RuleSymbols.AmpConcatSymbol)))
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else
					{
						return cframe;
					}
				}
				/// <summary>
				/// Body of rule 0. It applies the IsConcatToAppendPatternSymbol value to the list
				/// built from VarName and ExprKeyword.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyAtomCross(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
				{
					return env.lookupVariable(RuleSymbols.IsConcatToAppendPatternSymbol).apply(env.lookupVariable(RuleSymbols.VarNameSymbol).crossCons(env.lookupVariable(RuleSymbols.ExprKeywordSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				}
				/// <summary>
				/// Single callback entry for every promise and mapping step built in this class.
				/// Promise labels (0, 3, 6, 8, 13, 14) ignore arg and read expression, frame, env
				/// and globals from four state slots. Mapping labels pass arg as the frame and read
				/// a saved expression, env and globals from three slots. Body labels (2, 5, 12, 18)
				/// adjoin arg's head to the closure environment and read globals from slot 0.
				/// </summary>
				public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
					switch (label)
					{
							case 0: 
								// This is the deferred ConcatTagSymbol alternative for rule 0's
								// outer head.
								result = this.CheckAtomTailKeyword((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
								break;
							
							case 1: 
								// arg is the frame accepted by the head test; state[0] is the list
								// after the head.
								result = this.BindAtomBinding((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
								break;
							
							case 2: 
								// env here is the closure's own environment from ClosureAtom,
								// since call has no env parameter. The extended environment is
								// stored in the static InternalFunction.addjoinresult and read
								// back on the next line.
								Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
								result = this.ApplyAtomCross(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
								break;
							
							case 3: 
								// This is the deferred ParenTagSymbol alternative for rule 1's
								// head.
								result = this.CheckLeafKeyword((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
								break;
							
							case 4: 
								// Binds the single element after p for each accepted head frame.
								result = this.BindLeafBinding((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
								break;
							
							case 5: 
								// Rule 1 body for one answer frame in the all-answers mode of
								// apply.
								Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
								result = this.ApplySingleCross(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
								break;
							
							case 6: 
								// This is the deferred ConcatTagSymbol alternative for rule 2's
								// outer head.
								result = this.CheckNestedUnderscoreKeyword((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
								break;
							
							case 7: 
								// state[0] is the head expression itself, which becomes the
								// FunctorSymbol binding.
								result = this.BindRawExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
								break;
							
							case 8: 
								// This is the deferred ParenTagSymbol alternative for rule 2's
								// inner head.
								result = this.CheckEllipsisBinding((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
								break;
							
							case 9: 
								// Binds the single element of rule 2's inner list.
								result = this.BindSingleBinding((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
								break;
							
							case 10: 
								// Binds the outer remainder after the inner list of rule 2.
								result = this.ParseSequenceRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
								break;
							
							case 11: 
								// Continues rule 2 with the elements after the outer head,
								// starting from a frame that already holds FunctorSymbol.
								result = this.ParseElementSequence((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
								break;
							
							case 12: 
								// Rule 2 body for one answer frame.
								Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
								result = this.ApplyDoubleCross(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
								break;
							
							case 13: 
								// This is the deferred ConcatTagSymbol alternative for rule 3's
								// outer head.
								result = this.CheckUnderscoreKeyword((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
								break;
							
							case 14: 
								// This is the deferred IdTagSymbol alternative for rule 3's inner
								// head.
								result = this.CheckEllipsisKeyword((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
								break;
							
							case 15: 
								// Compares the inner element with VarName for each accepted inner
								// head.
								result = this.MatchEmptyTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
								break;
							
							case 16: 
								// Binds the outer remainder of rule 3.
								result = this.MatchSegmentTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
								break;
							
							case 17: 
								// Matches the inner list of rule 3 for each accepted outer head.
								result = this.MatchHeadWithSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
								break;
							
							case 18: 
								// Rule 3 body for one answer frame, which yields TRUE.
								Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
								result = this.ReturnTrue(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
								break;
							
					}
					return result;
				}
		
		/// <summary>
		/// Selects the rule that apply runs: 0 runs ParseAtomList, 1 ParseLeafList, 2
		/// ParseSingleElementList, and 3 BindSingleVariable. The constructor stores only this id
		/// and passes env to the base; globals is not kept.
		/// </summary>
		public int closureid = 0;		public PatternRuleClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Runs the rule chosen by closureid on args. If exp is not CallXOperatorSymbol, only the
		/// first answer frame is adjoined to the closure environment and the body's result is
		/// returned directly. If it is, every answer frame is mapped lazily through the body label
		/// (18, 12, 5 or 2). A failed match is handled after the switch.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cs = null;
				switch (this.closureid)
				{
						case 3:  {
								cs = this.BindSingleVariable(args, this.env, globals);
								if (!(cs == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
								{
									// Picks first-answer or all-answers evaluation from the exp
									// argument.
									if (!(exp == RuleSymbols.CallXOperatorSymbol))
									{
										// getHead takes the first frame only; further frames from
										// the interleaved alternatives are not evaluated in this
										// mode.
										result = this.ReturnTrue(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cs.getHead()), globals);
									}
									else
									{
										Zenletia.Kablok.Runtime.evaluator.streams.Flowable fs = cs;
										// Label 18 saves only globals; each frame arrives as arg
										// and is adjoined inside call.
										result = fs.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 18, new object[]{globals}));
									}
								}
								break;
							}
						
						case 2:  {
								cs = this.ParseSingleElementList(args, this.env, globals);
								if (!(cs == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
								{
									if (!(exp == RuleSymbols.CallXOperatorSymbol))
									{
										// First answer only: the body reads VarName,
										// FunctorSymbol, ExprKeyword and Rest from the adjoined
										// frame.
										result = this.ApplyDoubleCross(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cs.getHead()), globals);
									}
									else
									{
										Zenletia.Kablok.Runtime.evaluator.streams.Flowable fs = cs;
										// Label 12 runs ApplyDoubleCross once per answer frame.
										result = fs.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, new object[]{globals}));
									}
								}
								break;
							}
						
						case 1:  {
								cs = this.ParseLeafList(args, this.env, globals);
								if (!(cs == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
								{
									if (!(exp == RuleSymbols.CallXOperatorSymbol))
									{
										// First answer only, run through the rule 1 body.
										result = this.ApplySingleCross(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cs.getHead()), globals);
									}
									else
									{
										Zenletia.Kablok.Runtime.evaluator.streams.Flowable fs = cs;
										// Label 5 runs ApplySingleCross once per answer frame.
										result = fs.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[]{globals}));
									}
								}
								break;
							}
						
						case 0:  {
								cs = this.ParseAtomList(args, this.env, globals);
								if (!(cs == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
								{
									if (!(exp == RuleSymbols.CallXOperatorSymbol))
									{
										// First answer only, run through the rule 0 body.
										result = this.ApplyAtomCross(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) cs.getHead()), globals);
									}
									else
									{
										Zenletia.Kablok.Runtime.evaluator.streams.Flowable fs = cs;
										// Label 2 runs ApplyAtomCross once per answer frame.
										result = fs.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[]{globals}));
									}
								}
								break;
							}
						
				}
				// Failure path. Under CallXOperatorSymbol the rule yields no answers. Otherwise a
				// symbol is returned unchanged, and any other expression raises
				// OutOfTheLanguageException.
				if (cs == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					if (exp == RuleSymbols.CallXOperatorSymbol)
					{
						result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					{
						// The caller gets the symbol itself back rather than a rule result.
						result = exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			return result;
		}
		/// <summary>
		/// Rebinds the same rule to another environment. globals is passed as null, which the
		/// constructor does not store.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new PatternRuleClosure(closureid, env, null);
		}
	}
}
