/*
 * Rewrites error-handling expressions by pattern matching, with the integer id given at
 * construction choosing one of four rules. apply matches the argument list against the chosen
 * rule's pattern, which yields a stream of binding frames. It then rewrites either from the first
 * frame alone or, when exp is ParserSymbols.CallXOperator, from every frame in turn by
 * flat-mapping GenericInternalFunction callbacks that come back into call under numbered labels.
 * Each pattern is a chain of small methods, each of which checks one functor and its arity, may
 * add bindings to a frame, and passes the remaining arguments on through flatmap and a label. The
 * nested EnvironmentMatcher and FormMatcher supply the inner argument patterns for rules 3 and 2,
 * and the rewrite builders read the bound names from this.env adjoined with the matched frame.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.primitives;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_Svmft_Ubshfu_Dpef_Jnqspwfnfout_mtq
{

	/// <summary>
	/// The rule id in closureid is the only state kept by this class beside the environment handed
	/// to the base ClosureAtom. The globals argument of the constructor is not stored, which is why
	/// getcopy can pass null for it.
	/// </summary>
	[Serializable]
	public class SchemeClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		#region fields

		/// <summary>
		/// Chooses the rule in apply. Ids 3 and 2 wrap the matched code in a PercentCatch call on a
		/// PercentException binding. Ids 1 and 0 replace it with a GenerateThrowStatement call, but
		/// only while the feature check does not return FALSE.
		/// </summary>
		public int closureid = 0;

		#endregion

		#region constructors

		/// <summary>
		/// env goes to the base ClosureAtom and is read back as this.env in apply, call and the
		/// rewrite steps. globals is accepted but not kept.
		/// </summary>
		public SchemeClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			: base(env)
		{
			this.closureid = cid;
		}

		#endregion

		#region internal methods

		/// <summary>
		/// Matches args against the pattern of this.closureid and rewrites the match. exp doubles
		/// as a mode flag: when it is ParserSymbols.CallXOperator every frame is rewritten and the
		/// results are flat-mapped into one stream, otherwise only the head frame is used. With no
		/// match, CallXOperator mode yields the empty stream, a SymbolAtom exp is returned
		/// unchanged, and any other exp raises OutOfTheLanguageException. Example: id 1, exp not
		/// CallXOperator, and matches F1 and F2; only F1 is adjoined to this.env and passed to
		/// ApplySixthCall.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// Holds the whole stream of match frames, not a single frame. The test after the
			// switch uses it to tell a failed match from a successful one.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = null;

			switch (this.closureid)
			{
				// Rule 3 requires a PercentException form with exactly two arguments first,
				// followed by one PercentEquals argument that EnvironmentMatcher accepts.
				// ApplyPairwiseCall builds the rewrite.
				case 3:

					frame = this.EvaluateSequence(args, this.env, globals);
					// The comparison is by reference against the shared KStream.theEmptyStream,
					// which the failing steps in this class return.
					if (frame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{

						// Single-result mode: getHead takes the first frame only, so any further
						// alternative matches are dropped.
						if (exp != ParserSymbols.CallXOperator)
						{
							result = this.ApplyPairwiseCall(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame.getHead()), globals);
						}
						else
						{
							// Label 15 in call repeats the single-frame rewrite for each frame.
							// globals travels in the state array because the callback receives
							// only the element of the stream.
							result = frame.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 15, new Object[] {globals}));
						}
					}
					break;
				// Rule 2 takes the same PercentException first argument, but the second argument
				// must be a PercentDot member access that FormMatcher accepts, which binds
				// AccessedField. ApplySecondForm builds the rewrite.
				case 2:

					frame = this.EvaluateSecondForm(args, this.env, globals);
					if (frame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{

						if (exp != ParserSymbols.CallXOperator)
						{
							// The head frame carries ExceptionType, ExceptionName and
							// AccessedField for ApplySecondForm to look up.
							result = this.ApplySecondForm(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame.getHead()), globals);
						}
						else
						{
							// Label 13 runs ApplySecondForm once per matching frame.
							result = frame.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 13, new Object[] {globals}));
						}
					}
					break;
				// Rule 1. The first argument must be
				// PercentDot(PercentCall(PercentId(ErrExpression), PercentParam()),
				// PercentId(RaiseMethod)), and the second a PercentParam with at least one
				// argument. A match survives only while the label 9 feature check does not return
				// FALSE. ApplySixthCall builds the rewrite.
				case 1:

					frame = this.EvaluateThirdForm(args, this.env, globals);
					if (frame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{

						if (exp != ParserSymbols.CallXOperator)
						{
							// The head frame supplies ErrorNumber and Params to ApplySixthCall.
							result = this.ApplySixthCall(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame.getHead()), globals);
						}
						else
						{
							// Label 11 runs ApplySixthCall once per matching frame.
							result = frame.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new Object[] {globals}));
						}
					}
					break;
				// Rule 0 matches the same shape, runs the same feature check and builds the same
				// throw-statement rewrite as rule 1. It goes through the Seventh to Tenth method
				// chain and labels 4, 3, 2, 1 and 0.
				case	 0:

					frame = this.EvaluateSeventhSequence(args, this.env, globals);
					if (frame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{

						if (exp != ParserSymbols.CallXOperator)
						{
							// ErrorNumber and Params from the head frame feed ApplyEleventhCall.
							result = this.ApplyEleventhCall(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame.getHead()), globals);
						}
						else
						{
							// Label 5 runs ApplyEleventhCall once per matching frame.
							result = frame.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new Object[] {globals}));
						}
					}
					break;
			}

			// Only a failed match enters this block, because a successful match has already set
			// result inside its case.
			if (frame == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{

				if (exp == ParserSymbols.CallXOperator)
				{
					// In multi-result mode a failed match is simply an empty result, so the caller
					// can go on to other candidates.
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{

					// In single-result mode a bare symbol that no rule fits is left as it is, so
					// the rewrite passes over it instead of failing.
					if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					{
						result = exp;
					}
					else
					{
						// Any other unmatched expression is reported with the expression attached,
						// which stops this rewrite.
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}

			return result;
		}


		/// <summary>
		/// Continuation dispatcher for the GenericInternalFunction and GenericPromise objects built
		/// in this class. label picks the step, and state holds the values captured when the
		/// callback was made, in the order they were put into the array. Labels 0, 1, 4, 6, 7, 10,
		/// 12 and 14 resume a pattern with state {remaining args, env, globals} and arg as the
		/// frame so far. Labels 15, 13, 11 and 5 rewrite with state {globals}. Labels 9 and 3 run
		/// the feature check, and 8 and 2 filter its values.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable body = null;

			switch (label)
			{
				case 15:

					// The adjoined environment passes through the static
					// InternalFunction.addjoinresult and is read back on the next line. Being
					// static, it is shared by every callback and overwritten each time.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					result = this.ApplyPairwiseCall(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals)state[0]);


					break;
				case 14:

					// Continues rule 3 after BindTwoParameters. arg is the frame holding
					// ExceptionType and ExceptionName, and state[0] is the argument list after the
					// first argument.
					result = this.MatchArguments((Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);

					break;
				case 13:

					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					result = this.ApplySecondForm(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals)state[0]);


					break;
				case 12:

					// Continues rule 2 in the same way, with FormMatcher taking the place of
					// EnvironmentMatcher.
					result = this.MatchSecondForm((Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);

					break;
				case 11:

					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					result = this.ApplySixthCall(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals)state[0]);


					break;
				case 10:

					// Continues rule 1 after its PercentDot first argument matched. That chain
					// binds nothing, so arg is still the PairFrame.nil that EvaluateThirdForm
					// started from.
					result = this.MatchThirdForm((Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);

					break;
				case 9:

					body = null;
					// Feature check for rule 1. arg is the frame with ErrorNumber and Params,
					// adjoined to the env captured in state[0] before ApplyThirdExecutor runs the
					// query.
					body = this.ApplyThirdExecutor(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
					// An empty answer from the feature query counts as no match, so the frame is
					// dropped.
					if (body == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else
					{

						// A single value decides directly: any value other than Globals.FALSE
						// passes the frame through unchanged, and FALSE drops it.
						if (body.isSingletonStream())
						{

							if (body != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
							{
								return arg;
							}
							else
							{
								result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
							}
						}
						else
						{
							// Several values are checked one at a time through label 8. The frame
							// is emitted once for each value that is not FALSE, so two non-FALSE
							// values yield the frame twice.
							result = body.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new Object[] {arg}));
						}
					}


					break;
				case 8:

					// Keeps the stored frame for every value that is not FALSE, and drops FALSE
					// values by returning the empty stream.
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}

					break;
				case 7:

					// Continues the rule 1 PercentDot argument after its PercentCall target
					// matched. Exactly one argument must remain, and it must be
					// PercentId(RaiseMethod).
					result = this.MatchFourthSingle((Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);

					break;
				case 6:

					// Continues inside the rule 1 PercentCall after PercentId(ErrExpression).
					// Exactly one more argument must follow, and it must be an empty PercentParam.
					result = this.MatchFifthSingle((Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);

					break;
				case 5:

					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					// Per-frame ApplyEleventhCall for rule 0, using the same static addjoinresult
					// handoff as labels 15, 13 and 11.
					result = this.ApplyEleventhCall(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals)state[0]);


					break;
				case 4:

					// Continues rule 0 after its PercentDot first argument. Exactly one argument
					// must remain, and it must be a PercentParam that binds ErrorNumber and
					// Params.
					result = this.MatchSeventhSingle((Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);

					break;
				case 3:

					body = null;
					// Feature check for rule 0. It works like label 9 but calls
					// ApplySeventhExecutor and uses label 2 when the answer has several values.
					body = this.ApplySeventhExecutor(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
					if (body == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else
					{

						if (body.isSingletonStream())
						{

							if (body != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
							{
								return arg;
							}
							else
							{
								result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
							}
						}
						else
						{
							result = body.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new Object[] {arg}));
						}
					}


					break;
				case 2:

					// Same filter as label 8: the frame stored in state[0] survives each value
					// other than Globals.FALSE.
					if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
					}
					else
					{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}

					break;
				case 1:

					// Rule 0 counterpart of label 7: the PercentDot member after the call must be
					// PercentId(RaiseMethod).
					result = this.MatchEighthSingle((Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);

					break;
				case	 0:

					// Rule 0 counterpart of label 6: exactly one empty PercentParam follows
					// PercentId(ErrExpression) inside the PercentCall.
					result = this.MatchNinthSingle((Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);

					break;
			}
			return result;
		}


		/// <summary>
		/// Makes a closure for the same rule bound to another environment. globals is null because
		/// the constructor ignores it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new SchemeClosure(this.closureid, env, null);
		}

		#endregion

		#region matcher methods

		/// <summary>
		/// Start of the rule 3 pattern. Matching begins from the empty PairFrame.nil.
		/// ParseTwoParameters matches the first argument, and for each frame it yields, label 14
		/// matches the remaining arguments. An empty argument list fails at once with
		/// theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return this.ParseTwoParameters(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 14, new Object[] {exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Requires exactly one remaining argument: (x) passes, while () and (x y) give
		/// theEmptyStream. MatchSchArgs matches that argument using a matcher list that holds one
		/// EnvironmentMatcher, and the frames it yields pass through a SchMatcherInternalFunction
		/// built from the Sch symbol, an equal matcher list and the same argument.
		/// ApplyPairwiseCall later looks up Sch in the matched environment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new EnvironmentMatcher(env), null), exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(ParserSymbols.Sch, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new EnvironmentMatcher(env), null), exp.car, env));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The helper is asked whether exp is a PercentException form. A non-null result is cast to
		/// Compound, and its cdr, the form's argument list, goes to BindTwoParameters. A null
		/// result fails the match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseTwoParameters(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentException)) != null)
				return this.BindTwoParameters(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

		}

		/// <summary>
		/// Accepts exactly two arguments. For PercentException(T, N) it binds ExceptionType to T
		/// and ExceptionName to N, then returns the extended frame as the single match. One
		/// argument or three arguments give theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoParameters(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.ExceptionType, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(ParserSymbols.ExceptionName, exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Builds the rule 3 output from env, which is this.env adjoined with the match frame. The
		/// shape is PercentCatch(PercentException(ExceptionType, ExceptionName), Caret(Sch,
		/// PercentEquals(PercentId(description), Val))). The matched PercentDot access on the left
		/// of the assignment is replaced by an identifier built from ErrDescriptionExpression, and
		/// the right-hand side Val is kept. Each operator is looked up in env and called through
		/// apply, with argument lists consed onto Compound.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyPairwiseCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable catchOperator = env.lookupVariable(ParserSymbols.PercentCatch);
			// crossCons builds the two-element argument list (ExceptionType ExceptionName) from
			// the back, starting at Compound.nil.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable exception = env.lookupVariable(ParserSymbols.PercentException).apply(env.lookupVariable(ParserSymbols.ExceptionType).crossCons(env.lookupVariable(ParserSymbols.ExceptionName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable caret = env.lookupVariable(ParserSymbols.Caret);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable sch = env.lookupVariable(ParserSymbols.Sch);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable equals = env.lookupVariable(ParserSymbols.PercentEquals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable id = env.lookupVariable(ParserSymbols.PercentId);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound description;
			// The one-element argument list for the description identifier is built once and
			// cached in the static KeywordAtomTable.CachedCompound14, so later calls reuse the
			// same Compound.
			if (KeywordAtomTable.CachedCompound14 != null)
			{
				description = KeywordAtomTable.CachedCompound14;
			}
			else
			{
				description = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(KeywordAtomTable.ErrDescriptionExpression, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				KeywordAtomTable.CachedCompound14 = description;
			}
			// Example: with Val bound to v, this produces
			// PercentEquals(PercentId(ErrDescriptionExpression), v).
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable assignment = equals.apply(id.apply(description, null, globals).crossCons(env.lookupVariable(ParserSymbols.Val).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			// Caret gets Sch and the new assignment as its two arguments, and the result becomes
			// the body of the catch.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable operation = caret.apply(sch.crossCons(assignment.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			return catchOperator.apply(exception.crossCons(operation.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}

		/// <summary>
		/// Start of the rule 2 pattern. It works like EvaluateSequence, except that the remaining
		/// arguments go to label 12 and MatchSecondForm.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSecondForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return this.ParseSecondFormArgs(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, new Object[] {exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Requires exactly one remaining argument and matches it through MatchSchArgs with a
		/// FormMatcher. A successful match binds AccessedField to the member named in the access.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new FormMatcher(env), null), exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(ParserSymbols.Sch, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new FormMatcher(env), null), exp.car, env));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Makes the same PercentException check as ParseTwoParameters and passes the argument list
		/// to BindSecondFormParameters.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseSecondFormArgs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentException)) != null)
				return this.BindSecondFormParameters(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

		}

		/// <summary>
		/// Binds like BindTwoParameters: exactly two arguments, bound to ExceptionType and
		/// ExceptionName in that order, and any other count fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondFormParameters(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.ExceptionType, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(ParserSymbols.ExceptionName, exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Builds PercentCatch(PercentException(ExceptionType, ExceptionName), Caret(Sch,
		/// PercentDot(PercentId(ExceptionName), PercentId(member)))). The member access is taken
		/// off the matched error call and applied to the exception name instead. ResolveBranchFrame
		/// picks the member from the AccessedField that FormMatcher bound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplySecondForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable catchOperator = env.lookupVariable(ParserSymbols.PercentCatch);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable exception = env.lookupVariable(ParserSymbols.PercentException).apply(env.lookupVariable(ParserSymbols.ExceptionType).crossCons(env.lookupVariable(ParserSymbols.ExceptionName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable exceptionName = env.lookupVariable(ParserSymbols.PercentId).apply(env.lookupVariable(ParserSymbols.ExceptionName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			// ResolveBranchFrame returns one expression, which is wrapped into a one-element list
			// before PercentId is applied to it.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable member = env.lookupVariable(ParserSymbols.PercentId).apply(this.ResolveBranchFrame(env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			// PercentDot gets the identifier of the exception name and the identifier of the
			// member as its two arguments.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable access = env.lookupVariable(ParserSymbols.PercentDot).apply(exceptionName.crossCons(member.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable operation = env.lookupVariable(ParserSymbols.Caret).apply(env.lookupVariable(ParserSymbols.Sch).crossCons(access.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			return catchOperator.apply(exception.crossCons(operation.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}

		/// <summary>
		/// Maps the accessed field to the member used on the exception. SourceMember stays
		/// SourceMember, DescriptionMember becomes MessageMember, and any other field comes back
		/// unchanged through a temporary X binding. The tests run in that order and the first
		/// non-empty result wins. Example: DescriptionMember fails RequireFirstSymbol and passes
		/// RequireAltSymbol, giving MessageMember.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveBranchFrame(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// getHead takes the first value of the AccessedField variable.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp field = env.lookupVariable(ParserSymbols.AccessedField).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = null;

			if ((frame = this.RequireFirstSymbol(field, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return KeywordAtomTable.SourceMember;
			}
			else if ((frame = this.RequireAltSymbol(field, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return KeywordAtomTable.MessageMember;
			}
			else if ((frame = this.BindResultSymbol(field, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// The X binding is adjoined so it can be read back with lookupVariable. The
				// reassignment changes only this method's local env.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame.getHead());
				return env.lookupVariable(ParserSymbols.X);
			}
			else
			{
				// Raised with MatchCaseMarker if no branch yields a frame.
				throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(KeywordAtomTable.MatchCaseMarker);
			}
		}

		/// <summary>
		/// Accepts any expr: binds X to it in the given frame and returns that frame. This makes it
		/// the fallback branch in ResolveBranchFrame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindResultSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Binding(ParserSymbols.X, expr));
			return cframe;
		}

		/// <summary>
		/// Passes the frame through unchanged only when expr is equalp to DescriptionMember. It
		/// binds nothing.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireAltSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!expr.equalp(KeywordAtomTable.DescriptionMember))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}

		/// <summary>
		/// Makes the same pass-or-fail test against SourceMember.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireFirstSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!expr.equalp(KeywordAtomTable.SourceMember))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}

		/// <summary>
		/// Start of the rule 1 pattern. The first argument must match the PercentDot chain of
		/// ParseFourthExpression, which binds nothing. Label 10 then matches the remaining
		/// arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateThirdForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return this.ParseFourthExpression(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new Object[] {exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Requires exactly one more argument and matches it with ParseThirdExpression. For each
		/// frame, label 9 runs the feature check with env and globals captured.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return this.ParseThirdExpression(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new Object[] {env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Calls IsFeatureOn through MUtils.the_sexecuting on the SwitchableFeatureManager value,
		/// with SwFeatureOnErrorToTryCatch as the only argument. Label 9 inspects the returned
		/// stream for Globals.FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyThirdExecutor(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(ParserSymbols.IsFeatureOn, env.lookupVariable(ParserSymbols.SwitchableFeatureManager)).apply(env.lookupVariable(ParserSymbols.SwFeatureOnErrorToTryCatch).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}

		/// <summary>
		/// Forwards unchanged to ParseThirdExpressionCore.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseThirdExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.ParseThirdExpressionCore(exp, cframe, env, globals);
		}

		/// <summary>
		/// Requires a PercentParam form and passes its argument list to BindThirdArguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseThirdExpressionCore(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentParam)) != null)
				return this.BindThirdArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

		}

		/// <summary>
		/// Needs at least one argument. The first is bound to ErrorNumber and the rest, possibly
		/// empty, to Params. Example: PercentParam(5, a, b) binds ErrorNumber to 5 and Params to a
		/// segment over (a b), while PercentParam() fails with theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThirdArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.ErrorNumber, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return this.BindSegmentBinding(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Wraps the remaining arguments in a SegmentAtom ending at Compound.nil and binds it to
		/// Params. ApplySixthCall later adds it to the throw statement's arguments with
		/// crossAppend.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Binding(ParserSymbols.Params, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return cframe;
		}

		/// <summary>
		/// The rule 1 first argument must be a PercentDot form, whose arguments
		/// EvaluateFourthSequence checks.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseFourthExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentDot)) != null)
				return this.EvaluateFourthSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

		}

		/// <summary>
		/// The first PercentDot argument is the access target, checked by ParseFifthExpression.
		/// Label 7 then checks the member part.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFourthSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return this.ParseFifthExpression(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new Object[] {exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The member part must be exactly one argument, checked by ParseFourthParameter.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourthSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return this.ParseFourthParameter(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseFourthParameter(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			// The member must be a PercentId form, whose argument list CheckFourthEmpty tests.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentId)) != null)
				return this.CheckFourthEmpty(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFourthEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Needs exactly one argument, equalp to RaiseMethod. The frame passes through
			// unchanged.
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
		/// The access target must be a PercentCall form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseFifthExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentCall)) != null)
				return this.EvaluateFifthSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

		}

		/// <summary>
		/// ParseSixthExpression checks the callee, which is the call's first argument, and label 6
		/// checks the rest of the call's argument list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFifthSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return this.ParseSixthExpression(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new Object[] {exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Exactly one argument must follow the callee, and ParseFifthParameter requires it to be
		/// an empty PercentParam.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFifthSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return this.ParseFifthParameter(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseFifthParameter(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			// The argument after the callee must be a PercentParam form, whose own arguments
			// CheckFifthEmpty tests.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentParam)) != null)
				return this.CheckFifthEmpty(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFifthEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Passes only an empty list, so PercentParam() matches and PercentParam(x) fails.
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseSixthExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			// The callee must be a PercentId form, whose single argument CheckSixthPair tests.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentId)) != null)
				return this.CheckSixthPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSixthPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Needs exactly one argument, equalp to ErrExpression. The frame passes through
			// unchanged.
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
		/// Builds the rule 1 output by applying the GenerateThrowStatement value from env to a list
		/// that starts with ErrorNumber. Params is added with crossAppend onto Compound.nil rather
		/// than crossCons, so it is appended and not placed as one more list element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplySixthCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(ParserSymbols.GenerateThrowStatement).apply(env.lookupVariable(ParserSymbols.ErrorNumber).crossCons(env.lookupVariable(ParserSymbols.Params).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}

		/// <summary>
		/// Start of the rule 0 pattern. ParseEighthExpression matches the first argument against
		/// the same shape as in EvaluateThirdForm, and label 4 takes the remaining arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSeventhSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return this.ParseEighthExpression(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new Object[] {exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Requires exactly one remaining argument, matched as a PercentParam by
		/// ParseSeventhExpression. Each frame then goes through the label 3 feature check.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSeventhSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return this.ParseSeventhExpression(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new Object[] {env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplySeventhExecutor(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Makes the same feature query as ApplyThirdExecutor, so rules 0 and 1 depend on the
			// same switch.
			return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(ParserSymbols.IsFeatureOn, env.lookupVariable(ParserSymbols.SwitchableFeatureManager)).apply(env.lookupVariable(ParserSymbols.SwFeatureOnErrorToTryCatch).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseSeventhExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Forwards unchanged to ParseSeventhCore.
			return this.ParseSeventhCore(exp, cframe, env, globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseSeventhCore(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			// Requires a PercentParam form and passes its argument list to BindSeventhArguments.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentParam)) != null)
				return this.BindSeventhArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

		}

		/// <summary>
		/// Binds like BindThirdArguments: at least one argument, the first bound to ErrorNumber and
		/// the rest to Params.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSeventhArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.ErrorNumber, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return this.BindSeventhSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds Params to a SegmentAtom over the remaining arguments, in the same way as
		/// BindSegmentBinding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSeventhSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Binding(ParserSymbols.Params, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return cframe;
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseEighthExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			// The rule 0 first argument must be a PercentDot form.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentDot)) != null)
				return this.EvaluateEighthSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateEighthSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The PercentDot target is checked by ParseNinthExpression, and label 1 then checks
			// the member.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return this.ParseNinthExpression(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new Object[] {exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEighthSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The member part must be exactly one argument.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return this.ParseEighthParameter(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseEighthParameter(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			// The member must be a PercentId form.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentId)) != null)
				return this.CheckEighthEmpty(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEighthEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Needs exactly one argument, equalp to RaiseMethod.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(KeywordAtomTable.RaiseMethod))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseNinthExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			// The access target must be a PercentCall form.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentCall)) != null)
				return this.EvaluateNinthSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNinthSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// ParseTenthExpression checks the callee, and label 0 checks the rest of the call's
			// argument list.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return this.ParseTenthExpression(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new Object[] {exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNinthSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Exactly one argument must follow the callee.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return this.ParseNinthParameter(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseNinthParameter(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			// That argument must be a PercentParam form.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentParam)) != null)
				return this.CheckNinthEmpty(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNinthEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The PercentParam must have no arguments.
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseTenthExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{

			// The callee must be a PercentId form.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentId)) != null)
				return this.CheckTenthEmpty(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTenthEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Needs exactly one argument, equalp to ErrExpression.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(KeywordAtomTable.ErrExpression))
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyEleventhCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Same GenerateThrowStatement rewrite as ApplySixthCall, reading ErrorNumber and
			// Params from the rule 0 match.
			return env.lookupVariable(ParserSymbols.GenerateThrowStatement).apply(env.lookupVariable(ParserSymbols.ErrorNumber).crossCons(env.lookupVariable(ParserSymbols.Params).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}

		#endregion

		#region embedded classes

		/// <summary>
		/// Argument matcher for rule 3, handed to MatchSchArgs. It accepts
		/// PercentEquals(PercentDot(PercentCall(PercentId(ErrExpression), PercentParam()),
		/// PercentId(DescriptionMember)), v) and binds Val to v. Its call method resumes the nested
		/// steps under labels 0 to 2, in the same way as SchemeClosure.call.
		/// </summary>
		[Serializable]
		public class EnvironmentMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc
		{
			#region fields

			private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;

			#endregion

			#region constructors

			public EnvironmentMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e)
			{
				this.env = e;
			}

			#endregion


			#region internal methods

			/// <summary>
			/// Entry point called by the matcher machinery. It forwards to MatchExpression with the
			/// frame it receives.
			/// </summary>
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return this.MatchExpression(exp, cframe, env, globals);
			}


			/// <summary>
			/// Label 2 binds Val after the PercentDot part, label 1 checks the PercentDot member,
			/// and label 0 checks the empty PercentParam. In each case state is {remaining args,
			/// env, globals} and arg is the frame so far.
			/// </summary>
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;

				switch (label)
				{
					case 2:

						result = this.BindFirstParameter((Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);

						break;
					case 1:

						result = this.CheckSingleExpression((Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);

						break;
					case	 0:

						result = this.MatchSingleTerm((Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);

						break;
				}
				return result;
			}

			#endregion

			#region matcher methods

			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{

				// The outer form must be a PercentEquals form.
				if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentEquals)) != null)
					return this.EvaluateExpressionTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
				else
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

			}

			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateExpressionTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// The first PercentEquals argument is the PercentDot access. Label 2 then takes
				// the right-hand side.
				if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					return this.ParseExpressionHead(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new Object[] {exp.cdr, env, globals}));
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}

			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstParameter(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{

				// Exactly one right-hand side is allowed, and it is bound to Val.
				// PercentEquals(access, s) binds Val to s, while a third argument makes the match
				// fail.
				if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					cframe = cframe.addBinding(new Binding(ParserSymbols.Val, exp.car));
					return cframe;
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}

			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseExpressionHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{

				// The left-hand side must be a PercentDot form.
				if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentDot)) != null)
					return this.EvaluateExpressionHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
				else
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

			}

			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateExpressionHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					// The access target is checked by ParseTerm, and label 1 then checks the
					// member.
					return this.ParseTerm(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new Object[] {exp.cdr, env, globals}));
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}

			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSingleExpression(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{

				// Exactly one member argument must follow the target.
				if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					return this.ParseCheckedExpression(exp.car, cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}

			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseCheckedExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{

				// The member must be a PercentId form.
				if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentId)) != null)
					return this.CheckSymbolEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
				else
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

			}

			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSymbolEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{

				// Needs exactly one argument, equalp to DescriptionMember. No other member matches
				// here.
				if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(KeywordAtomTable.DescriptionMember))
				{
					return cframe;
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}

			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseTerm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{

				// The access target must be a PercentCall form.
				if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentCall)) != null)
					return this.EvaluateTerms(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
				else
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

			}

			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTerms(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					// ParseTailTerm checks the callee, and label 0 checks the rest of the call's
					// argument list.
					return this.ParseTailTerm(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new Object[] {exp.cdr, env, globals}));
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}

			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleTerm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{

				// Exactly one argument must follow the callee.
				if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					return this.ParseTermValue(exp.car, cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}

			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseTermValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{

				// That argument must be a PercentParam form.
				if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentParam)) != null)
					return this.CheckTermsEmpty(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
				else
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

			}

			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTermsEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// The PercentParam must have no arguments.
				if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					return cframe;
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}

			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseTailTerm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{

				// The callee must be a PercentId form.
				if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentId)) != null)
					return this.CheckTailEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
				else
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

			}

			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTailEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{

				// Needs exactly one argument, equalp to ErrExpression.
				if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(KeywordAtomTable.ErrExpression))
				{
					return cframe;
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			#endregion
		}

		/// <summary>
		/// Argument matcher for rule 2. It accepts PercentDot(PercentCall(PercentId(ErrExpression),
		/// PercentParam()), PercentId(f)) where f is SourceMember or DescriptionMember, and binds
		/// AccessedField to f. The two allowed members are tried as interleaved alternatives, the
		/// second one deferred through a GenericPromise.
		/// </summary>
		[Serializable]
		public class FormMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc
		{
			#region fields

			private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;

			#endregion

			#region constructors

			public FormMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e)
			{
				this.env = e;
			}

			#endregion


			#region internal methods

			/// <summary>
			/// Entry point called by the matcher machinery. It forwards to MatchFormExpression.
			/// </summary>
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				return this.MatchFormExpression(exp, cframe, env, globals);
			}


			/// <summary>
			/// Label 1 is the deferred alternative built in InterleaveFormMatch. Its state holds
			/// {exp, frame, env, globals}, so it takes the frame from state[1] rather than from
			/// arg. Labels 0, 2 and 3 take the frame from arg.
			/// </summary>
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;

				switch (label)
				{
					case 3:

						result = this.MatchFormSingle((Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);

						break;
					case 2:

						result = this.BindFormSymbol((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);

						break;
					case 1:

						result = this.RequireFormSymbol((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);

						break;
					case	 0:

						result = this.MatchFormHead((Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);

						break;
				}
				return result;
			}

			#endregion

			#region matcher methods

			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFormExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{

				// The outer form must be a PercentDot form.
				if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentDot)) != null)
					return this.EvaluateFormBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
				else
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

			}

			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFormBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{

				if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					// The access target is checked by ParseFormHead, and label 3 then checks the
					// member.
					return this.ParseFormHead(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new Object[] {exp.cdr, env, globals}));
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}

			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFormSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{

				// Exactly one member argument must follow the target.
				if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					return this.ParseFormParameter(exp.car, cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}

			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseFormParameter(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{

				// The member must be a PercentId form.
				if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentId)) != null)
					return this.CheckFormEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
				else
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

			}

			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFormEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{

				// Needs exactly one argument. No fixed value is required: EvaluateFormArgument
				// decides which names are accepted.
				if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					return this.EvaluateFormArgument(exp.car, cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}

			/// <summary>
			/// Tests the member against both allowed names, then label 2 binds AccessedField to the
			/// member for each frame that survives. Example: DescriptionMember fails the
			/// SourceMember test, passes the deferred DescriptionMember test, and yields one frame
			/// with AccessedField bound to it. Any other member gives theEmptyStream.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFormArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;

				result = this.InterleaveFormMatch(exp, cframe, env, globals);

				return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new Object[] {exp, env, globals}));
			}

			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseFormHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{

				// The access target must be a PercentCall form.
				if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentCall)) != null)
					return this.EvaluateFormHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
				else
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

			}

			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFormHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					// ParseFormTail checks the callee, and label 0 checks the rest of the call's
					// argument list.
					return this.ParseFormTail(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new Object[] {exp.cdr, env, globals}));
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}

			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFormHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{

				// Exactly one argument must follow the callee.
				if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					return this.ParseFormHeadValue(exp.car, cframe, env, globals);
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}

			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseFormHeadValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{

				// That argument must be a PercentParam form.
				if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentParam)) != null)
					return this.CheckFormHeadEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
				else
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

			}

			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFormHeadEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{

				// The PercentParam must have no arguments.
				if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				{
					return cframe;
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}

			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseFormTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{

				// The callee must be a PercentId form.
				if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentId)) != null)
					return this.CheckFormTailPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
				else
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

			}

			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFormTailPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{

				// Needs exactly one argument, equalp to ErrExpression.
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
			/// Records the matched member so that ResolveBranchFrame, called from ApplySecondForm,
			/// can read it back through AccessedField.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFormSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.AccessedField, exp));
				return cframe;
			}

			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveFormMatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				// Keeps the incoming frame for the deferred branch, which is handed it through the
				// promise state.
				Zenletia.Kablok.Runtime.evaluator.environments.Frame tmpenv = cframe;
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;

				result = this.RequireFormAltSymbol(exp, cframe, env, globals);

				// interleave merges the immediate SourceMember result with the deferred
				// DescriptionMember test of label 1.
				return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new Object[] {exp, tmpenv, env, globals}));
			}

			/// <summary>
			/// Deferred branch: passes the frame through when exp is equalp to DescriptionMember.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireFormSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (!exp.equalp(KeywordAtomTable.DescriptionMember))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					return cframe;
				}
			}

			/// <summary>
			/// Immediate branch: passes the frame through when exp is equalp to SourceMember.
			/// </summary>
			public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireFormAltSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			{
				if (!exp.equalp(KeywordAtomTable.SourceMember))
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					return cframe;
				}
			}
			#endregion
		}
		#endregion
	}
}
