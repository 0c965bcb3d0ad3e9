/*
 * Matches s-expression patterns built from functor forms. Each method either returns a stream of
 * frames or KStream.theEmptyStream when the form does not fit. In ConditionalMatcher2, each form
 * is checked by its functor symbol (PercentDot, PercentCall, PercentId, PercentParam), and then
 * its argument list is walked. When the first argument can succeed in more than one way, the
 * remaining arguments are deferred through flatmap to a GenericInternalFunction whose integer
 * label call maps back to the right method. PatternEnvMatcher matches PercentSeq forms by trying
 * every split point of a list. It binds the growing prefix as a SegmentAtom under S1 and matches
 * the remainder element by element. Successful leaf checks return the incoming frame itself as the
 * result stream, so matching in this part never adds a binding.
 */
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_Svmft_Ubshfu_Dpef_Jnqspwfnfout_mtq
{
	using Zenletia.Kablok.Runtime;
	public partial class PatternClosure2:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public partial class ConditionalMatcher2:Zenletia.Kablok.Runtime.matcher.SchMatcherFunc
		{
			/// <summary>
			/// Recognises a PercentDot form and sends its argument list to ExpandThirdKeywordArgs;
			/// any other shape yields the empty stream.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// A non-null result from wfeFunctorCheckExpression is treated as a Compound whose
				// car is the functor, so the assignment narrows exp to the checked form.
				if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentDot)) != null)
				{
					// The cdr is the argument list, for example (a b) for (%. a b).
					return ExpandThirdKeywordArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object) exp).cdr, cframe, env, globals);
				}
				else
				{
					// The empty stream is the only way a method in this class reports no match;
					// callers compare against this exact instance.
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Needs at least one argument. The first argument must satisfy MatchLetKeyword, and
			/// every frame it yields is passed on to the label 3 continuation, which checks the
			/// rest of the list.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandThirdKeywordArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					// The state order is fixed by call: state[0] is the remaining list, state[1]
					// is env and state[2] is globals. The frame is not stored because call
					// receives each produced frame as its arg.
					return MatchLetKeyword(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[]{exp.cdr, env, globals}));
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Requires exactly one remaining element. With (b) it matches b; with nil or (b c) it
			/// yields the empty stream.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandThirdKeywordRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					return MatchCaseKeyword(exp.car, cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Accepts only a PercentId form whose single argument is DescriptionMember.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCaseKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentId)) != null)
				{
					return MatchCaseKeywordArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object) exp).cdr, cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Needs a one-element argument list whose element is equalp to DescriptionMember. On
			/// success it returns cframe unchanged, so this check binds nothing.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCaseKeywordArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(KeywordAtomTable.DescriptionMember))
				{
					// The frame itself stands in as the single-result stream; call casts such
					// results back to Frame.
					return cframe;
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Recognises a PercentCall form and sends its arguments to ExpandLetKeywordArgs.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLetKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentCall)) != null)
				{
					return ExpandLetKeywordArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object) exp).cdr, cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// The first argument must pass MatchDefineKeyword. Each resulting frame goes to label
			/// 2, which then expects exactly one more argument.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandLetKeywordArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					// Label 2 maps to MatchBodyKeyword in call; the label and the target method
					// must be kept in step when either is changed.
					return MatchDefineKeyword(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[]{exp.cdr, env, globals}));
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// The rest after the first PercentCall argument must hold exactly one element, which
			/// is checked by MatchBodyKeywordArgs.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodyKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					return MatchBodyKeywordArgs(exp.car, cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Accepts a PercentParam form, but only one with no arguments, as ValidateBodyEnd
			/// requires.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodyKeywordArgs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentParam)) != null)
				{
					return ValidateBodyEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object) exp).cdr, cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Succeeds only on an empty argument list. For example, (%param) passes cframe
			/// through, while (%param x) yields the empty stream.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ValidateBodyEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					return cframe;
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Accepts a PercentId form whose single argument is ErrExpression.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefineKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentId)) != null)
				{
					return ValidateDefineArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object) exp).cdr, cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// The list must be exactly one element long, and that element must be equalp to
			/// ErrExpression.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ValidateDefineArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(KeywordAtomTable.ErrExpression))
				{
					return cframe;
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Has the same shape as MatchThirdKeyword but a different chain. It takes a PercentDot
			/// form whose first argument goes through MatchWhenKeyword and whose last argument goes
			/// through MatchElseKeyword.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssignKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentDot)) != null)
				{
					return ExpandAssignArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object) exp).cdr, cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Matches the first argument with MatchWhenKeyword. Every frame produced goes through
			/// label 1, so the rest of the list is checked once per alternative.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandAssignArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					return MatchWhenKeyword(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[]{exp.cdr, env, globals}));
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Requires exactly one element after the first argument, checked by MatchElseKeyword.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFirstClauseRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					return MatchElseKeyword(exp.car, cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Accepts a PercentId form whose single argument is RaiseMethod.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElseKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentId)) != null)
				{
					return ValidateElseArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object) exp).cdr, cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// This is the only leaf check that compares against RaiseMethod; otherwise it follows
			/// the same single-argument rule as the other PercentId checks.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ValidateElseArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(KeywordAtomTable.RaiseMethod))
				{
					return cframe;
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Recognises a PercentCall form nested as the first argument of the PercentDot form
			/// handled by MatchAssignKeyword.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWhenKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentCall)) != null)
				{
					return ExpandWhenArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object) exp).cdr, cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// The first argument must pass MatchIfKeyword. Label 0 then sends each resulting frame
			/// to MatchOuterClause with the remaining list.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandWhenArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					return MatchIfKeyword(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals}));
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Exactly one element must follow. For example, after (%call (%id E) (%param)) has
			/// consumed its first argument, the rest (%param) qualifies.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOuterClause(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					return MatchUnlessKeyword(exp.car, cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Accepts a PercentParam form with no arguments, mirroring MatchBodyKeywordArgs.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUnlessKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentParam)) != null)
				{
					return ValidateUnlessEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object) exp).cdr, cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// An empty argument list passes cframe through; anything else fails.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ValidateUnlessEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					return cframe;
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Accepts a PercentId form whose single argument is ErrExpression, in the same way as
			/// MatchDefineKeyword.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIfKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentId)) != null)
				{
					return ValidateIfArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object) exp).cdr, cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Returns cframe only for a one-element list equalp to ErrExpression.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ValidateIfArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(KeywordAtomTable.ErrExpression))
				{
					return cframe;
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			/// <summary>
			/// Resumes a deferred match. label selects the method, state carries the remaining
			/// list, env and globals, and arg is one frame produced by the earlier match.
			/// </summary>
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
			{
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0];
				// The stream elements passed to flatmap continuations are frames, so arg is cast
				// straight to Frame.
				Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) arg;
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env = (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1];
				Zenletia.Kablok.Runtime.evaluator.Globals globals = (Zenletia.Kablok.Runtime.evaluator.Globals) state[2];
				// The labels match the GenericInternalFunction numbers used above: 3 is from
				// ExpandThirdKeywordArgs, 2 from ExpandLetKeywordArgs, 1 from ExpandAssignArgs and
				// 0 from ExpandWhenArgs.
				switch (label)
				{
					// Label 4 resumes in MatchConditionList with the same state layout.
					case 4:
						return MatchConditionList(exp, cframe, env, globals);
					case 3:
						return ExpandThirdKeywordRest(exp, cframe, env, globals);
					case 2:
						return MatchBodyKeyword(exp, cframe, env, globals);
					case 1:
						return ExpandFirstClauseRest(exp, cframe, env, globals);
					case 0:
						return MatchOuterClause(exp, cframe, env, globals);
				}
				// A label outside 0 to 4 returns null, not the empty stream.
				return null;
			}
			/// <summary>
			/// Entry point used through SchMatcherFunc; all matching of an input expression starts
			/// at MatchConditionForm.
			/// </summary>
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return MatchConditionForm(exp, cframe, env, globals);
			}
		}

		[Serializable()]
		public partial class PatternEnvMatcher:Zenletia.Kablok.Runtime.matcher.SchMatcherFunc
		{
			/// <summary>
			/// The methods below take their own env parameter, which shadows this field, so they
			/// use the environment passed to them.
			/// </summary>
			private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
			/// <summary>
			/// Keeps the environment supplied at construction.
			/// </summary>
			public PatternEnvMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e)
			{
				env = e;
			}
			/// <summary>
			/// Recognises a PercentSeq form and hands its argument list to MatchSegmentArgs.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentSeq)) != null)
				{
					return MatchSegmentArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object) exp).cdr, cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// The list is passed as both the current position and the segment start, so the
				// first split tried is an empty segment.
				return SpliceSegments(exp, exp, cframe, env, globals);
			}
			/// <summary>
			/// Tries each split of the list. The segment runs from iseg up to exp and is bound as
			/// S1, and the remainder from exp onward must pass MatchSequenceForm. For (a b c), it
			/// tries the remainders (a b c), then (b c), then (c), and finally nil.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SpliceSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// The frame from before S1 is bound is kept for the promise, so a later split can
				// start again from the unbound frame.
				Zenletia.Kablok.Runtime.evaluator.environments.Frame ocframe = cframe;
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
				Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
				// addBinding's result is assigned to cframe. The segment object stays shared with
				// that binding, so setEnd below changes what S1 refers to.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.S1, segment));
				while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					// The first split whose remainder matches ends the scan.
					if ((result = MatchSequenceForm(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						// interleave mixes these results with a lazy promise (label 13) that
						// carries the current position, the start and the original frame, so later
						// splits are explored only on demand.
						return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 13, new object[]{exp, iseg, ocframe, env, globals}));
					}
					else
					{
						// A failed remainder grows the segment by one element. For example, after
						// (a b c) fails, exp becomes (b c) and S1 covers (a).
						exp = exp.cdr;
						segment.setEnd(exp);
					}
				}
				// Once the whole list is in the segment, the remainder nil gets one last try.
				return MatchSequenceForm(exp, cframe, env, globals);
				
			}
			/// <summary>
			/// Starts a left-to-right match of every element, with the list head as the starting
			/// point.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return ExpandSequenceBody(exp, exp, cframe, env, globals);
				
			}
			/// <summary>
			/// Matches each element with MatchExpression, threading the frame along. Deterministic
			/// steps are handled in the loop, and branching steps are deferred with flatmap.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSequenceBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
				// Holds the frame built so far, while cframe keeps the frame the method was called
				// with.
				Zenletia.Kablok.Runtime.evaluator.environments.Frame nCGframe = cframe;
				while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					if ((result = MatchExpression(exp.car, nCGframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						exp = exp.cdr;
						// When exactly one frame results, the loop carries on with it directly.
						// For (x y z), if x yields one frame F1, then y is matched against F1.
						if (result.isSingletonStream())
						{
							nCGframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) (object) result.getHead();
						}
						else
						{
							// When an element yields several frames, the remaining list and iseg
							// go to label 12, and each frame continues the match separately.
							return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, new object[]{exp, iseg, env, globals}));
						}
					}
					else
					{
						// When an element fails, the list from that element onward goes to
						// MatchCompoundPair together with cframe, not with the frame built so far.
						return MatchCompoundPair(exp, cframe, env, globals);
					}
				}
				// Reached only when every element has matched one frame at a time. exp is then
				// nil, and it is passed to MatchCompoundPair with cframe.
				return MatchCompoundPair(exp, cframe, env, globals);
			}
		}
	}
}
