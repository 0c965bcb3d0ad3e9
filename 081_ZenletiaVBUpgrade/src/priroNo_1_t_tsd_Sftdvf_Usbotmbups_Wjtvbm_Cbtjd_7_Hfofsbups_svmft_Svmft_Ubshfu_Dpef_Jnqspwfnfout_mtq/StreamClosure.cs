/*
 * Implements four pattern-and-rebuild rules over parsed expression lists, with closureid choosing
 * which rule apply runs. Each rule first matches its argument list into a stream of binding
 * frames. The matching uses segment variables whose split points are enumerated lazily, nested
 * matcher classes that recognise %seq, %variablelist, %variable, %var and %id shapes, and a guard
 * that drops a frame unless IsDiscarding is FALSE. Each step is chained through flatmap or
 * interleave callbacks, built as GenericInternalFunction or GenericPromise with a numeric label
 * and a state array, and call decodes those labels back into the next step. Once a frame is found,
 * a Build method or ApplyQueryBody adjoins it to the closure's environment and assembles the
 * result from the bound variables. When nothing matches, apply returns the empty stream or the
 * symbol it was given, or it throws OutOfTheLanguageException.
 */
using System;

using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_Svmft_Ubshfu_Dpef_Jnqspwfnfout_mtq
{
	/// <summary>
	/// Closure that is both the rule runner and the callback target for its own continuations:
	/// every label this class passes to GenericInternalFunction or GenericPromise is decoded by its
	/// call method, so labels and state layouts must stay in step between the two places.
	/// </summary>
	[Serializable()]
	public class StreamClosure : ClosureAtom
	{
		/// <summary>
		/// Rule selector read by apply: 3 runs the comment and %finally merge, 2 the declaration
		/// rule built by BuildDeclarationResult, 1 the variable-list rule built by
		/// BuildVariableResult, and 0 the try rule built by BuildTryResult.
		/// </summary>
		public int closureid = (int) 0;
		/// <summary>
		/// Stores only the rule id; env goes to the ClosureAtom base, and it is the environment
		/// that every builder adjoins matched frames to. The globals argument is not kept, which is
		/// why getcopy can pass null.
		/// </summary>
		public StreamClosure(int cid, Environment env, Globals globals): base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Continuation dispatcher. A callback created in this class with label n and a state array
		/// arrives here with the same n and array, and arg holds the stream element it is applied
		/// to, normally a Frame. Each case unpacks the state slots in the order they were packed,
		/// so changing a state array means changing both the creating site and its case here.
		/// Labels that retry a segment search (23, 21, 14, 12, 4) take the cdr of the saved
		/// remainder, which moves the split point one element further.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable value = null;
			Flowable tempFlowable;
			switch(label)
			{
				case 27: 
					// All-solutions path of rule 3, reached from apply under CallXOperator. The
					// frame is taken with getHead, as apply does for the first frame. The adjoined
					// environment is stored in the static InternalFunction.addjoinresult, shared
					// by every caller, and then passed to ApplyQueryBody.
					InternalFunction.addjoinresult = env.adjoin(((Frame) arg.getHead()));
					value = ApplyQueryBody(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 26: 
					// Rule 3, after the first argument matched as a %seq of comments: the
					// remaining arguments must be exactly one %finally form.
					value = MatchFinallyArgument((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 25: 
					// Rule 3: a comment test gave several solutions, so the scan resumes for each
					// solution frame at the list left after that element. Passing iseg again lets
					// TryComments still start at the first %seq argument.
					value = MatchSegmentTerms((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
					break;
				case 24: 
					InternalFunction.addjoinresult = env.adjoin(((Frame) arg.getHead()));
					// All-solutions path of rule 2, handled the same way as label 27 but built by
					// BuildDeclarationResult.
					value = BuildDeclarationResult(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 23: 
					// Rule 2 retry for S1. It resumes one element past the previous match, from
					// the frame saved before S1 was bound, so the next solution carries exactly
					// one S1 binding.
					value = MatchSegmentRest(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 22: 
					// Rule 2: the %try declaration element matched; the S2 search starts on the
					// elements after it.
					value = MatchReferenceRest((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 21: 
					// Rule 2 retry for S2, one element past the previous reference match, using
					// the frame saved before S2 was bound.
					value = MatchReferenceSegment(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 20: 
					// Rule 2: the reference element matched; whatever follows it becomes S3.
					value = MatchTrailingStatements((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 19: 
					// Rule 2: the element has passed the %try check and the IsDiscarding guard,
					// and now must also match the SequenceMatcher pattern under SchDecl.
					value = MatchSchArgsQuery((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 18: 
					tempFlowable = null;
					// IsDiscarding guard for rule 2, evaluated in state[0] adjoined with the
					// frame. An empty result or a single FALSE drops the frame. Any other single
					// value returns arg unchanged. A longer stream keeps arg once for each
					// non-FALSE value, through label 17.
					tempFlowable = CheckNotDiscarding(((Environment) state[0]).adjoin(((Frame) arg)), (Globals) state[1]);
					if (tempFlowable == KStream.theEmptyStream)
					{
						value = KStream.theEmptyStream;
					}
					else
					{
						if (tempFlowable.isSingletonStream())
						{
							if (tempFlowable == Globals.FALSE)
							{
								value = KStream.theEmptyStream;
							}
							else
							{
								return arg;
							}
						}
						else
						{
							return tempFlowable.flatmap(new GenericInternalFunction(this, 17, new object[]{arg}));
						}
					}
					break;
				// Second half of the guard: keeps the frame saved in state[0] for this value
				// unless the value is FALSE.
				case 17: 
					if (arg != Globals.FALSE)
					{
						value = (Flowable) state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				case 16: 
					// Rule 2: an element of the %try arguments gave several solutions, so the walk
					// continues for each frame from the remaining list.
					value = MatchTryElementSegment((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
					break;
				case 15: 
					InternalFunction.addjoinresult = env.adjoin(((Frame) arg.getHead()));
					// All-solutions path of rule 1, handled like label 27 but built by
					// BuildVariableResult.
					value = BuildVariableResult(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 14: 
					// Rule 1 retry for S1, one element past the previous match, using the frame
					// saved before S1 was bound.
					value = MatchStatementSegment(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 13: 
					// Rule 1: the %try element with its %variablelist declaration matched; the S2
					// search begins right after it.
					value = MatchStatementRest((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 12: 
					// Rule 1 retry for S2, one element past the previous reference match.
					value = MatchStatementReferences(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 11: 
					// Rule 1: the reference matched; the elements after it become S3.
					value = MatchStatementTail((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 10: 
					// Rule 1: the element passed the %try check and the guard, and must now match
					// the SegmentSequenceMatcher pattern under SchDecl.
					value = MatchVariableDeclaration((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 9: 
					tempFlowable = null;
					// IsDiscarding guard for rule 1, with the same outcomes as label 18 and label
					// 8 as its per-value step.
					tempFlowable = CheckNotDiscardingVariable(((Environment) state[0]).adjoin(((Frame) arg)), (Globals) state[1]);
					if (tempFlowable == KStream.theEmptyStream)
					{
						value = KStream.theEmptyStream;
					}
					else
					{
						if (tempFlowable.isSingletonStream())
						{
							if (tempFlowable == Globals.FALSE)
							{
								value = KStream.theEmptyStream;
							}
							else
							{
								return arg;
							}
						}
						else
						{
							return tempFlowable.flatmap(new GenericInternalFunction(this, 8, new object[]{arg}));
						}
					}
					break;
				// Keeps the saved frame for any guard value except FALSE.
				case 8: 
					if (arg != Globals.FALSE)
					{
						value = (Flowable) state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				case 7: 
					// Rule 1: the walk over %try arguments continues for each of several solution
					// frames.
					value = MatchVariableTryElementSegment((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
					break;
				case 6: 
					InternalFunction.addjoinresult = env.adjoin(((Frame) arg.getHead()));
					// All-solutions path of rule 0, handled like label 27 but built by
					// BuildTryResult.
					value = BuildTryResult(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 5: 
					// Rule 0: the first argument matched the ListMatcher pattern and passed the
					// guard; the remaining arguments are searched for the reference element.
					value = EvaluateDisjunction((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 4: 
					// Rule 0 retry for TryElems1, one element past the previous match, from the
					// frame saved before TryElems1 was bound.
					value = MatchTryBodySegment(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				case 3: 
					// Rule 0: the reference element matched; the elements after it become
					// TryElems2.
					value = EvaluateConjunction((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 2: 
					// Rule 0: binds the matched reference element itself as Stat. Here state[0] is
					// that element, not the remaining list.
					value = BindStatement((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 1: 
					tempFlowable = null;
					// IsDiscarding guard for rule 0, applied to the frame from the ListMatcher
					// match, with the same outcomes as label 18 and label 0 as its per-value step.
					tempFlowable = CheckNotDiscardingTry(((Environment) state[0]).adjoin(((Frame) arg)), (Globals) state[1]);
					if (tempFlowable == KStream.theEmptyStream)
					{
						value = KStream.theEmptyStream;
					}
					else
					{
						if (tempFlowable.isSingletonStream())
						{
							if (tempFlowable == Globals.FALSE)
							{
								value = KStream.theEmptyStream;
							}
							else
							{
								return arg;
							}
						}
						else
						{
							return tempFlowable.flatmap(new GenericInternalFunction(this, 0, new object[]{arg}));
						}
					}
					break;
				// Keeps the frame saved in state[0] unless the guard value is FALSE.
				case 0: 
					if (arg != Globals.FALSE)
					{
						value = (Flowable) state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
			}
			return value;
		}

		/// <summary>
		/// Runs the rule picked by closureid on args; only the match phase differs between rules.
		/// With a non-empty match, any exp other than CallXOperator builds a single result from the
		/// first frame only. Under CallXOperator, the builder is flatmapped over every frame
		/// through labels 27, 24, 15 and 6. Example: a rule 2 match yielding two frames builds from
		/// the first frame normally and from both under CallXOperator.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable tempFlowable = null;
			switch(closureid)
			{
				case 3: 
					tempFlowable = EvaluateFirstTerm(args, env, globals);
					if (tempFlowable != KStream.theEmptyStream)
					{
						if (exp != ParserSymbols.CallXOperator)
						{
							result = ApplyQueryBody(env.adjoin(((Frame) tempFlowable.getHead())), globals);
						}
						else
						{
							result = tempFlowable.flatmap(new GenericInternalFunction(this, 27, new object[]{globals}));
						}
					}
					break;
				case 2: 
					tempFlowable = MatchDeclarationStatements(args, env, globals);
					if (tempFlowable != KStream.theEmptyStream)
					{
						if (exp != ParserSymbols.CallXOperator)
						{
							result = BuildDeclarationResult(env.adjoin(((Frame) tempFlowable.getHead())), globals);
						}
						else
						{
							result = tempFlowable.flatmap(new GenericInternalFunction(this, 24, new object[]{globals}));
						}
					}
					break;
				case 1: 
					tempFlowable = EvaluateNegation(args, env, globals);
					if (tempFlowable != KStream.theEmptyStream)
					{
						if (exp != ParserSymbols.CallXOperator)
						{
							result = BuildVariableResult(env.adjoin(((Frame) tempFlowable.getHead())), globals);
						}
						else
						{
							result = tempFlowable.flatmap(new GenericInternalFunction(this, 15, new object[]{globals}));
						}
					}
					break;
				case 0: 
					tempFlowable = MatchTryStatement(args, env, globals);
					if (tempFlowable != KStream.theEmptyStream)
					{
						if (exp != ParserSymbols.CallXOperator)
						{
							result = BuildTryResult(env.adjoin(((Frame) tempFlowable.getHead())), globals);
						}
						else
						{
							result = tempFlowable.flatmap(new GenericInternalFunction(this, 6, new object[]{globals}));
						}
					}
					break;
			}
			// No match at all. Under CallXOperator the empty stream reports failure; otherwise a
			// symbol exp is returned as it was given, and any other exp raises
			// OutOfTheLanguageException.
			if (tempFlowable == KStream.theEmptyStream)
			{
				if (exp == ParserSymbols.CallXOperator)
				{
					result = KStream.theEmptyStream;
				}
				else
				{
					if (exp is SymbolAtom)
					{
						result = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Same rule bound to another environment; globals is null because the constructor does not
		/// store it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new StreamClosure(closureid, env, null);
		}

		/// <summary>
		/// Matches (%id x) with exactly one argument when x is equalp to the value already bound to
		/// VarName in the frame. On success the unchanged frame is the only solution. Rule 0 hands
		/// it to MatchSchArgs under SchRef to find the element that refers to the declared
		/// variable.
		/// </summary>
		[Serializable()]
		public class ConstantMatcher : SchMatcherFunc
		{
			private Environment env = null;
			public ConstantMatcher(Environment e)
			{
				env = e;
			}

			/// <summary>
			/// Entry point called through the SchMatcherFuncList handed to MatchSchArgs; the env
			/// parameter here, not the field, is what is passed on.
			/// </summary>
			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchPercentId(exp, cframe, env, globals);
			}

			public Flowable MatchPercentId(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				// A null result means exp did not pass the %id functor check; otherwise its cdr is
				// the argument list.
				exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) ParserSymbols.PercentId);
				if (exp != null)
				{
					return MatchVarNameArgument(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}

			public Flowable MatchVarNameArgument(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				// Requires exactly one argument, and requires VarName to be bound already in
				// cframe by the declaration pattern matched earlier. Example: with VarName bound
				// to x, (%id x) returns the frame, while (%id y) and (%id x y) give the empty
				// stream.
				if (exp != Compound.nil && exp.cdr == Compound.nil && cframe.getBinding(ParserSymbols.VarName).firstValue().equalp(exp.car))
				{
					return cframe;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
		}

		/// <summary>
		/// Matches (%seq Seq1... (%variablelist PreDecls... (%variable PreVars... (%var VarName
		/// InitOpt...) PostVars... Type) PostDecls...) Seq2...) and binds each named part in the
		/// frame. Every segment is tried shortest first, and longer splits are produced lazily
		/// through the labels decoded in call. Rule 1 uses it under SchDecl.
		/// </summary>
		[Serializable()]
		public class SegmentSequenceMatcher : SchMatcherFunc
		{
			/// <summary>
			/// Labels: 6 retries Seq1, 5 binds Seq2 after a %variablelist, 4 retries PreDecls, 3
			/// binds PostDecls after a %variable, 2 retries PreVars, 1 starts PostVars after a
			/// %var, and 0 retries PostVars. Retries take the cdr of the saved position, and the
			/// state layout matches the creating call.
			/// </summary>
			public override Flowable call(int label, object[] state, Sexp arg)
			{
				Flowable value = null;
				switch(label)
				{
					case 6: 
						value = MatchFirstSegment(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
						break;
					case 5: 
						value = MatchSecondSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;
					case 4: 
						value = MatchPreDecls(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
						break;
					case 3: 
						value = MatchPostDeclsStart((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;
					case 2: 
						value = MatchPreVars(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
						break;
					case 1: 
						value = MatchPostVarsStart((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;
					case 0: 
						value = MatchPostVars(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
						break;
				}
				return value;
			}

			private Environment env = null;
			public SegmentSequenceMatcher(Environment e)
			{
				env = e;
			}

			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchSequence(exp, cframe, env, globals);
			}

			public Flowable MatchSequence(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				// A null result means exp is not a %seq form; otherwise its cdr holds the
				// arguments.
				exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) ParserSymbols.PercentSeq);
				if (exp != null)
				{
					return MatchSequenceArgs(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}

			/// <summary>
			/// Seq1 and the search cursor both start at the first argument, so Seq1 starts empty.
			/// </summary>
			public Flowable MatchSequenceArgs(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchFirstSegment(exp, exp, cframe, env, globals);
			}

			/// <summary>
			/// Lazy search for Seq1. A SegmentAtom from iseg up to exp is bound before the loop,
			/// and each failed position moves exp one step while setEnd extends that same bound
			/// atom. At the first position where the rest matches, those solutions are interleaved
			/// with a promise (label 6) that restarts one element later with a fresh atom. Example:
			/// for (a (%variablelist ...) b), position 0 fails, Seq1 becomes (a), and position 1
			/// matches; the promise later tries Seq1 = (a (%variablelist ...)).
			/// </summary>
			public Flowable MatchFirstSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				// Frame before Seq1 is added; retries start from it so each solution holds a
				// single Seq1 binding.
				Frame cAlreadyUsed_cframe = cframe;
				Flowable flowableTemp = null;
				SegmentAtom segment = new SegmentAtom(iseg, exp);
				cframe = cframe.addBinding(new Binding(ParserSymbols.Seq1, segment));
				while (exp != Compound.nil)
				{
					if ((flowableTemp = MatchVariableListElement(exp, cframe, env, globals)) != KStream.theEmptyStream)
					{
						return flowableTemp.interleave(new GenericPromise(this, 6, new object[]{exp, iseg, cAlreadyUsed_cframe, env, globals}));
					}
					else
					{
						exp = exp.cdr;
						segment.setEnd(exp);
						continue;
					}
				}
				// Cursor reached the end. The final attempt is on the empty remainder, which
				// MatchVariableListElement rejects, so the result is the empty stream.
				return MatchVariableListElement(exp, cframe, env, globals);
			}

			/// <summary>
			/// The element at exp must be a %variablelist form; each of its solutions then binds
			/// the elements after it as Seq2 through label 5.
			/// </summary>
			public Flowable MatchVariableListElement(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp != Compound.nil)
				{
					Flowable flowableTemp = MatchVariableList(exp.car, cframe, env, globals);
					return flowableTemp.flatmap(new GenericInternalFunction(this, 5, new object[]{exp.cdr, env, globals}));
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}

			public Flowable MatchSecondSegment(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return BindSecondSegment(exp, exp, cframe, env, globals);
			}

			/// <summary>
			/// Seq2 spans from exp to the end of the list, possibly empty.
			/// </summary>
			public Flowable BindSecondSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				return cframe = cframe.addBinding(new Binding(ParserSymbols.Seq2, new SegmentAtom(exp, Compound.nil)));
			}

			/// <summary>
			/// A null result means exp is not a %variablelist form.
			/// </summary>
			public Flowable MatchVariableList(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) ParserSymbols.PercentVariableList);
				if (exp != null)
				{
					return MatchVariableListArgs(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}

			public Flowable MatchVariableListArgs(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				// PreDecls starts empty at the first %variablelist argument.
				return MatchPreDecls(exp, exp, cframe, env, globals);
			}

			/// <summary>
			/// Same lazy split search as MatchFirstSegment, for PreDecls before the %variable
			/// element, with label 4 as the retry. The atom bound here grows through setEnd until
			/// an element matches.
			/// </summary>
			public Flowable MatchPreDecls(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				Frame cAlreadyUsed_cframe = cframe;
				Flowable flowableTemp = null;
				SegmentAtom segment = new SegmentAtom(iseg, exp);
				cframe = cframe.addBinding(new Binding(ParserSymbols.PreDecls, segment));
				while (exp != Compound.nil)
				{
					if ((flowableTemp = MatchVariableElement(exp, cframe, env, globals)) != KStream.theEmptyStream)
					{
						return flowableTemp.interleave(new GenericPromise(this, 4, new object[]{exp, iseg, cAlreadyUsed_cframe, env, globals}));
					}
					else
					{
						exp = exp.cdr;
						segment.setEnd(exp);
						continue;
					}
				}
				return MatchVariableElement(exp, cframe, env, globals);
			}

			/// <summary>
			/// The element must be a %variable form; each solution binds the rest of the
			/// %variablelist arguments as PostDecls through label 3.
			/// </summary>
			public Flowable MatchVariableElement(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp != Compound.nil)
				{
					Flowable flowableTemp = MatchVariable(exp.car, cframe, env, globals);
					return flowableTemp.flatmap(new GenericInternalFunction(this, 3, new object[]{exp.cdr, env, globals}));
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}

			public Flowable MatchPostDeclsStart(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return BindPostDecls(exp, exp, cframe, env, globals);
			}

			/// <summary>
			/// PostDecls covers every %variablelist argument after the %variable element.
			/// </summary>
			public Flowable BindPostDecls(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				return cframe = cframe.addBinding(new Binding(ParserSymbols.PostDecls, new SegmentAtom(exp, Compound.nil)));
			}

			public Flowable MatchVariable(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				// A null result means exp is not a %variable form.
				exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) ParserSymbols.PercentVariable);
				if (exp != null)
				{
					return MatchVariableArgs(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}

			public Flowable MatchVariableArgs(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchPreVars(exp, exp, cframe, env, globals);
			}

			/// <summary>
			/// Split search for PreVars before the %var element, with label 2 as the retry.
			/// </summary>
			public Flowable MatchPreVars(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				Frame cAlreadyUsed_cframe = cframe;
				Flowable flowableTemp = null;
				SegmentAtom segment = new SegmentAtom(iseg, exp);
				cframe = cframe.addBinding(new Binding(ParserSymbols.PreVars, segment));
				while (exp != Compound.nil)
				{
					if ((flowableTemp = MatchVarElement(exp, cframe, env, globals)) != KStream.theEmptyStream)
					{
						return flowableTemp.interleave(new GenericPromise(this, 2, new object[]{exp, iseg, cAlreadyUsed_cframe, env, globals}));
					}
					else
					{
						exp = exp.cdr;
						segment.setEnd(exp);
						continue;
					}
				}
				return MatchVarElement(exp, cframe, env, globals);
			}

			/// <summary>
			/// The element must be a %var form; each solution continues with the arguments after it
			/// through label 1, which starts the PostVars search.
			/// </summary>
			public Flowable MatchVarElement(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp != Compound.nil)
				{
					Flowable flowableTemp = MatchVar(exp.car, cframe, env, globals);
					return flowableTemp.flatmap(new GenericInternalFunction(this, 1, new object[]{exp.cdr, env, globals}));
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}

			public Flowable MatchPostVarsStart(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchPostVars(exp, exp, cframe, env, globals);
			}

			/// <summary>
			/// PostVars grows until exactly one element is left, which BindType takes as Type, so
			/// Type is always the last %variable argument. Example: (%variable p (%var x 1) q T)
			/// gives PreVars (p), VarName x, InitOpt (1), PostVars (q) and Type T. A %variable
			/// whose %var is its last argument has no Type and fails.
			/// </summary>
			public Flowable MatchPostVars(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				Frame cAlreadyUsed_cframe = cframe;
				Flowable flowableTemp = null;
				SegmentAtom segment = new SegmentAtom(iseg, exp);
				cframe = cframe.addBinding(new Binding(ParserSymbols.PostVars, segment));
				while (exp != Compound.nil)
				{
					if ((flowableTemp = BindType(exp, cframe, env, globals)) != KStream.theEmptyStream)
					{
						return flowableTemp.interleave(new GenericPromise(this, 0, new object[]{exp, iseg, cAlreadyUsed_cframe, env, globals}));
					}
					else
					{
						exp = exp.cdr;
						segment.setEnd(exp);
						continue;
					}
				}
				return BindType(exp, cframe, env, globals);
			}

			/// <summary>
			/// Succeeds only when exactly one element remains; that element is bound as Type.
			/// </summary>
			public Flowable BindType(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp != Compound.nil && exp.cdr == Compound.nil)
				{
					cframe = cframe.addBinding(new Binding(ParserSymbols.Type, exp.car));
					return cframe;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}

			public Flowable MatchVar(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				// A null result means exp is not a %var form.
				exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) ParserSymbols.PercentVar);
				if (exp != null)
				{
					return MatchVarArgs(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}

			/// <summary>
			/// The first %var argument becomes VarName and every later argument, possibly none,
			/// becomes the InitOpt segment. Example: (%var x) binds InitOpt to an empty segment;
			/// (%var) fails.
			/// </summary>
			public Flowable MatchVarArgs(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp != Compound.nil)
				{
					cframe = cframe.addBinding(new Binding(ParserSymbols.VarName, exp.car));
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
				return BindInitOpt(exp, exp, cframe, env, globals);
			}

			public Flowable BindInitOpt(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				return cframe = cframe.addBinding(new Binding(ParserSymbols.InitOpt, new SegmentAtom(exp, Compound.nil)));
			}
		}

		/// <summary>
		/// Same (%id x) check against the bound VarName as ConstantMatcher. Rule 1 uses it under
		/// SchRef to find the element that refers to the declared variable.
		/// </summary>
		[Serializable()]
		public class BoundValueMatcher : SchMatcherFunc
		{
			private Environment env = null;
			public BoundValueMatcher(Environment e)
			{
				env = e;
			}

			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchPercentId(exp, cframe, env, globals);
			}

			public Flowable MatchPercentId(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				// A null result means exp is not an %id form.
				exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) ParserSymbols.PercentId);
				if (exp != null)
				{
					return MatchVarNameArgument(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}

			/// <summary>
			/// Exactly one argument, equalp to the VarName already in the frame, or no solution.
			/// </summary>
			public Flowable MatchVarNameArgument(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp != Compound.nil && exp.cdr == Compound.nil && cframe.getBinding(ParserSymbols.VarName).firstValue().equalp(exp.car))
				{
					return cframe;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
		}

		/// <summary>
		/// Same (%id x) check as ConstantMatcher. Rule 2 uses it under SchRef for its reference
		/// element.
		/// </summary>
		[Serializable()]
		public class EqualityMatcher : SchMatcherFunc
		{
			private Environment env = null;
			public EqualityMatcher(Environment e)
			{
				env = e;
			}

			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchPercentId(exp, cframe, env, globals);
			}

			public Flowable MatchPercentId(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				// A null result means exp is not an %id form.
				exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) ParserSymbols.PercentId);
				if (exp != null)
				{
					return MatchVarNameArgument(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}

			/// <summary>
			/// Exactly one argument, equalp to the bound VarName, or the empty stream.
			/// </summary>
			public Flowable MatchVarNameArgument(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp != Compound.nil && exp.cdr == Compound.nil && cframe.getBinding(ParserSymbols.VarName).firstValue().equalp(exp.car))
				{
					return cframe;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}
		}

		/// <summary>
		/// Matches (%seq Seq1... (%variable PreVars... (%var VarName InitOpt...) PostVars... Type)
		/// Seq2...), the SegmentSequenceMatcher pattern without the %variablelist level. Rule 2
		/// uses it under SchDecl.
		/// </summary>
		[Serializable()]
		public class SequenceMatcher : SchMatcherFunc
		{
			/// <summary>
			/// Labels: 4 retries Seq1, 3 binds Seq2 after the %variable, 2 retries PreVars, 1
			/// starts PostVars after the %var, and 0 retries PostVars.
			/// </summary>
			public override Flowable call(int label, object[] state, Sexp arg)
			{
				Flowable value = null;
				switch(label)
				{
					case 4: 
						value = MatchFirstSegment(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
						break;
					case 3: 
						value = MatchSecondSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;
					case 2: 
						value = MatchPreVars(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
						break;
					case 1: 
						value = MatchPostVarsStart((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;
					case 0: 
						value = MatchPostVars(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
						break;
				}
				return value;
			}

			private Environment env = null;
			public SequenceMatcher(Environment e)
			{
				env = e;
			}

			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchSequence(exp, cframe, env, globals);
			}

			public Flowable MatchSequence(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) ParserSymbols.PercentSeq);
				if (exp != null)
				{
					return MatchSequenceArgs(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}

			public Flowable MatchSequenceArgs(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchFirstSegment(exp, exp, cframe, env, globals);
			}

			/// <summary>
			/// Lazy Seq1 search whose element test is a %variable form; label 4 resumes one element
			/// later from the frame saved before Seq1 was bound.
			/// </summary>
			public Flowable MatchFirstSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				Frame cAlreadyUsed_cframe = cframe;
				Flowable flowableTemp = null;
				SegmentAtom segment = new SegmentAtom(iseg, exp);
				cframe = cframe.addBinding(new Binding(ParserSymbols.Seq1, segment));
				while (exp != Compound.nil)
				{
					if ((flowableTemp = MatchVariableElement(exp, cframe, env, globals)) != KStream.theEmptyStream)
					{
						return flowableTemp.interleave(new GenericPromise(this, 4, new object[]{exp, iseg, cAlreadyUsed_cframe, env, globals}));
					}
					else
					{
						exp = exp.cdr;
						segment.setEnd(exp);
						continue;
					}
				}
				return MatchVariableElement(exp, cframe, env, globals);
			}

			/// <summary>
			/// The element must be %variable; everything after it becomes Seq2 through label 3.
			/// </summary>
			public Flowable MatchVariableElement(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp != Compound.nil)
				{
					Flowable flowableTemp = MatchVariable(exp.car, cframe, env, globals);
					return flowableTemp.flatmap(new GenericInternalFunction(this, 3, new object[]{exp.cdr, env, globals}));
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}

			public Flowable MatchSecondSegment(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return BindSecondSegment(exp, exp, cframe, env, globals);
			}

			public Flowable BindSecondSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				return cframe = cframe.addBinding(new Binding(ParserSymbols.Seq2, new SegmentAtom(exp, Compound.nil)));
			}

			public Flowable MatchVariable(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) ParserSymbols.PercentVariable);
				if (exp != null)
				{
					return MatchVariableArgs(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}

			public Flowable MatchVariableArgs(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchPreVars(exp, exp, cframe, env, globals);
			}

			/// <summary>
			/// Lazy PreVars search for the %var element, retried through label 2.
			/// </summary>
			public Flowable MatchPreVars(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				Frame cAlreadyUsed_cframe = cframe;
				Flowable flowableTemp = null;
				SegmentAtom segment = new SegmentAtom(iseg, exp);
				cframe = cframe.addBinding(new Binding(ParserSymbols.PreVars, segment));
				while (exp != Compound.nil)
				{
					if ((flowableTemp = MatchVarElement(exp, cframe, env, globals)) != KStream.theEmptyStream)
					{
						return flowableTemp.interleave(new GenericPromise(this, 2, new object[]{exp, iseg, cAlreadyUsed_cframe, env, globals}));
					}
					else
					{
						exp = exp.cdr;
						segment.setEnd(exp);
						continue;
					}
				}
				return MatchVarElement(exp, cframe, env, globals);
			}

			public Flowable MatchVarElement(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp != Compound.nil)
				{
					Flowable flowableTemp = MatchVar(exp.car, cframe, env, globals);
					return flowableTemp.flatmap(new GenericInternalFunction(this, 1, new object[]{exp.cdr, env, globals}));
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}

			public Flowable MatchPostVarsStart(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchPostVars(exp, exp, cframe, env, globals);
			}

			/// <summary>
			/// PostVars grows until one element remains, which becomes Type, as in
			/// SegmentSequenceMatcher.
			/// </summary>
			public Flowable MatchPostVars(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				Frame cAlreadyUsed_cframe = cframe;
				Flowable flowableTemp = null;
				SegmentAtom segment = new SegmentAtom(iseg, exp);
				cframe = cframe.addBinding(new Binding(ParserSymbols.PostVars, segment));
				while (exp != Compound.nil)
				{
					if ((flowableTemp = BindType(exp, cframe, env, globals)) != KStream.theEmptyStream)
					{
						return flowableTemp.interleave(new GenericPromise(this, 0, new object[]{exp, iseg, cAlreadyUsed_cframe, env, globals}));
					}
					else
					{
						exp = exp.cdr;
						segment.setEnd(exp);
						continue;
					}
				}
				return BindType(exp, cframe, env, globals);
			}

			public Flowable BindType(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp != Compound.nil && exp.cdr == Compound.nil)
				{
					cframe = cframe.addBinding(new Binding(ParserSymbols.Type, exp.car));
					return cframe;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}

			public Flowable MatchVar(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) ParserSymbols.PercentVar);
				if (exp != null)
				{
					return MatchVarArgs(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}

			/// <summary>
			/// VarName is the first %var argument and InitOpt holds the rest; a %var with no
			/// arguments fails.
			/// </summary>
			public Flowable MatchVarArgs(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp != Compound.nil)
				{
					cframe = cframe.addBinding(new Binding(ParserSymbols.VarName, exp.car));
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
				return BindInitOpt(exp, exp, cframe, env, globals);
			}

			public Flowable BindInitOpt(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				return cframe = cframe.addBinding(new Binding(ParserSymbols.InitOpt, new SegmentAtom(exp, Compound.nil)));
			}
		}

		/// <summary>
		/// Same pattern and labels as SequenceMatcher, a %seq holding a %variable whose %var gives
		/// VarName and InitOpt. Rule 0 uses it under SchDecl to match its first argument.
		/// </summary>
		[Serializable()]
		public class ListMatcher : SchMatcherFunc
		{
			/// <summary>
			/// Labels: 4 retries Seq1, 3 binds Seq2, 2 retries PreVars, 1 starts PostVars and 0
			/// retries PostVars.
			/// </summary>
			public override Flowable call(int label, object[] state, Sexp arg)
			{
				Flowable value = null;
				switch(label)
				{
					case 4: 
						value = MatchFirstSegment(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
						break;
					case 3: 
						value = MatchSecondSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;
					case 2: 
						value = MatchPreVars(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
						break;
					case 1: 
						value = MatchPostVarsStart((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
						break;
					case 0: 
						value = MatchPostVars(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
						break;
				}
				return value;
			}

			private Environment env = null;
			public ListMatcher(Environment e)
			{
				env = e;
			}

			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchSequence(exp, cframe, env, globals);
			}

			public Flowable MatchSequence(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) ParserSymbols.PercentSeq);
				if (exp != null)
				{
					return MatchSequenceArgs(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}

			public Flowable MatchSequenceArgs(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchFirstSegment(exp, exp, cframe, env, globals);
			}

			/// <summary>
			/// Shortest-first Seq1 search with promise label 4; each retry gets a fresh
			/// SegmentAtom.
			/// </summary>
			public Flowable MatchFirstSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				Frame cAlreadyUsed_cframe = cframe;
				Flowable flowableTemp = null;
				SegmentAtom segment = new SegmentAtom(iseg, exp);
				cframe = cframe.addBinding(new Binding(ParserSymbols.Seq1, segment));
				while (exp != Compound.nil)
				{
					if ((flowableTemp = MatchVariableElement(exp, cframe, env, globals)) != KStream.theEmptyStream)
					{
						return flowableTemp.interleave(new GenericPromise(this, 4, new object[]{exp, iseg, cAlreadyUsed_cframe, env, globals}));
					}
					else
					{
						exp = exp.cdr;
						segment.setEnd(exp);
						continue;
					}
				}
				return MatchVariableElement(exp, cframe, env, globals);
			}

			public Flowable MatchVariableElement(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp != Compound.nil)
				{
					Flowable flowableTemp = MatchVariable(exp.car, cframe, env, globals);
					return flowableTemp.flatmap(new GenericInternalFunction(this, 3, new object[]{exp.cdr, env, globals}));
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}

			public Flowable MatchSecondSegment(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return BindSecondSegment(exp, exp, cframe, env, globals);
			}

			public Flowable BindSecondSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				return cframe = cframe.addBinding(new Binding(ParserSymbols.Seq2, new SegmentAtom(exp, Compound.nil)));
			}

			public Flowable MatchVariable(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) ParserSymbols.PercentVariable);
				if (exp != null)
				{
					return MatchVariableArgs(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}

			public Flowable MatchVariableArgs(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchPreVars(exp, exp, cframe, env, globals);
			}

			/// <summary>
			/// PreVars search for the %var element, retried through label 2.
			/// </summary>
			public Flowable MatchPreVars(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				Frame cAlreadyUsed_cframe = cframe;
				Flowable flowableTemp = null;
				SegmentAtom segment = new SegmentAtom(iseg, exp);
				cframe = cframe.addBinding(new Binding(ParserSymbols.PreVars, segment));
				while (exp != Compound.nil)
				{
					if ((flowableTemp = MatchVarElement(exp, cframe, env, globals)) != KStream.theEmptyStream)
					{
						return flowableTemp.interleave(new GenericPromise(this, 2, new object[]{exp, iseg, cAlreadyUsed_cframe, env, globals}));
					}
					else
					{
						exp = exp.cdr;
						segment.setEnd(exp);
						continue;
					}
				}
				return MatchVarElement(exp, cframe, env, globals);
			}

			public Flowable MatchVarElement(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp != Compound.nil)
				{
					Flowable flowableTemp = MatchVar(exp.car, cframe, env, globals);
					return flowableTemp.flatmap(new GenericInternalFunction(this, 1, new object[]{exp.cdr, env, globals}));
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}

			public Flowable MatchPostVarsStart(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchPostVars(exp, exp, cframe, env, globals);
			}

			/// <summary>
			/// Only the single last element can become Type; PostVars holds what lies between the
			/// %var and it.
			/// </summary>
			public Flowable MatchPostVars(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				Frame cAlreadyUsed_cframe = cframe;
				Flowable flowableTemp = null;
				SegmentAtom segment = new SegmentAtom(iseg, exp);
				cframe = cframe.addBinding(new Binding(ParserSymbols.PostVars, segment));
				while (exp != Compound.nil)
				{
					if ((flowableTemp = BindType(exp, cframe, env, globals)) != KStream.theEmptyStream)
					{
						return flowableTemp.interleave(new GenericPromise(this, 0, new object[]{exp, iseg, cAlreadyUsed_cframe, env, globals}));
					}
					else
					{
						exp = exp.cdr;
						segment.setEnd(exp);
						continue;
					}
				}
				return BindType(exp, cframe, env, globals);
			}

			public Flowable BindType(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp != Compound.nil && exp.cdr == Compound.nil)
				{
					cframe = cframe.addBinding(new Binding(ParserSymbols.Type, exp.car));
					return cframe;
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}

			public Flowable MatchVar(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) ParserSymbols.PercentVar);
				if (exp != null)
				{
					return MatchVarArgs(((Compound) exp).cdr, cframe, env, globals);
				}
				else
				{
					return KStream.theEmptyStream;
				}
			}

			/// <summary>
			/// Binds VarName to the first %var argument and InitOpt to the rest.
			/// </summary>
			public Flowable MatchVarArgs(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp != Compound.nil)
				{
					cframe = cframe.addBinding(new Binding(ParserSymbols.VarName, exp.car));
					exp = exp.cdr;
				}
				else
				{
					return KStream.theEmptyStream;
				}
				return BindInitOpt(exp, exp, cframe, env, globals);
			}

			public Flowable BindInitOpt(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
			{
				return cframe = cframe.addBinding(new Binding(ParserSymbols.InitOpt, new SegmentAtom(exp, Compound.nil)));
			}
		}

		/// <summary>
		/// Rule 3 match, starting from the empty PairFrame. The first argument must be a %seq whose
		/// arguments are all comment statements, bound as TryComments. Label 26 then requires the
		/// other arguments to be exactly one %finally form, whose arguments become FinallyCode. An
		/// empty args list gives the empty stream.
		/// </summary>
		public Flowable EvaluateFirstTerm(Compound exp, Environment env, Globals globals)
		{
			Frame initialFrame = PairFrame.nil;
			if (exp != Compound.nil)
			{
				Flowable flowableTemp = MatchSequenceFunctor(exp.car, initialFrame, env, globals);
				return flowableTemp.flatmap(new GenericInternalFunction(this, 26, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Exactly one argument must be left after the %seq; none or two or more give no solution.
		/// </summary>
		public Flowable MatchFinallyArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchFinallyFunctor(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchFinallyFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null result means the element is not a %finally form.
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) ParserSymbols.PercentFinally);
			if (exp != null)
			{
				return MatchFinallyArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchFinallyArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindFinallyCode(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// FinallyCode holds every %finally argument, possibly none.
		/// </summary>
		public Flowable BindFinallyCode(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(ParserSymbols.FinallyCode, new SegmentAtom(exp, Compound.nil)));
		}

		public Flowable MatchSequenceFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null result means the first argument is not a %seq form.
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) ParserSymbols.PercentSeq);
			if (exp != null)
			{
				return MatchSequenceArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchSequenceArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentTerms(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Unlike the split searches, this scan is greedy. Each element that is a
		/// DotnetCommentStatement is absorbed, and setEnd grows the bound TryComments atom to cover
		/// it. The first non-comment ends the scan, and MatchEnd then fails because elements
		/// remain, so any non-comment makes the whole %seq fail. Example: (%seq c1 c2) with two
		/// comments binds TryComments = (c1 c2), and (%seq c1 x) gives the empty stream.
		/// </summary>
		public Flowable MatchSegmentTerms(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable flowableTemp = null;
			Frame cAlreadyUsed_cframe = cframe;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.TryComments, segment));
			while (exp != Compound.nil)
			{
				// The test runs against the frame without TryComments; only cframe, which MatchEnd
				// returns, carries that binding.
				if ((flowableTemp = MatchCommentStatement(exp.car, cAlreadyUsed_cframe, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (flowableTemp.isSingletonStream())
					{
						cAlreadyUsed_cframe = ((Frame) flowableTemp.getHead());
					}
					else
					{
						// Several solutions: each frame resumes the scan at the remaining list
						// through label 25, and the new atom again starts at iseg, so it still
						// covers the comments already consumed.
						return flowableTemp.flatmap(new GenericInternalFunction(this, 25, new object[]{exp, iseg, env, globals}));
					}
				}
				else
				{
					return MatchEnd(exp, cframe, env, globals);
				}
				segment.setEnd(exp);
			}
			return MatchEnd(exp, cframe, env, globals);
		}

		public Flowable MatchCommentStatement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Binds nothing; it succeeds with the given frame only when AMHelper.isType classes
			// exp as a DotnetCommentStatement.
			if (!AMHelper.isType(ParserSymbols.DotnetCommentStatement, exp, env, globals))
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return cframe;
			}
		}

		/// <summary>
		/// Succeeds only when every element has been consumed.
		/// </summary>
		public Flowable MatchEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Rule 3 result: calls the PercentSeq value with the TryComments elements followed by the
		/// FinallyCode elements, both spliced in with crossAppend. Example: TryComments (c1 c2) and
		/// FinallyCode (s1) give the argument list c1 c2 s1.
		/// </summary>
		public Flowable ApplyQueryBody(Environment env, Globals globals)
		{
			return env.lookupVariable(ParserSymbols.PercentSeq).apply(env.lookupVariable(ParserSymbols.TryComments).crossAppend(env.lookupVariable(ParserSymbols.FinallyCode).crossAppend(Compound.nil)), null, globals);
		}

		/// <summary>
		/// Rule 2 match from the empty PairFrame. Its order is S1 as any prefix, then a %try
		/// element that passes the guard and the SequenceMatcher check, then S2, then an element
		/// accepted by EqualityMatcher under SchRef, and then S3 as the rest.
		/// </summary>
		public Flowable MatchDeclarationStatements(Compound exp, Environment env, Globals globals)
		{
			Frame initialFrame = PairFrame.nil;
			return MatchSegmentRest(exp, exp, initialFrame, env, globals);
		}

		/// <summary>
		/// Lazy S1 search before the %try declaration element, with label 23 as the retry. The
		/// bound atom is extended in place by setEnd while positions fail.
		/// </summary>
		public Flowable MatchSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame cAlreadyUsed_cframe = cframe;
			Flowable flowableTemp = null;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.S1, segment));
			while (exp != Compound.nil)
			{
				if ((flowableTemp = MatchDeclarationHead(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return flowableTemp.interleave(new GenericPromise(this, 23, new object[]{exp, iseg, cAlreadyUsed_cframe, env, globals}));
				}
				else
				{
					exp = exp.cdr;
					segment.setEnd(exp);
					continue;
				}
			}
			// Cursor reached the end; MatchDeclarationHead rejects the empty remainder, so no
			// solution comes from here.
			return MatchDeclarationHead(exp, cframe, env, globals);
		}

		/// <summary>
		/// The element must pass MatchTryDeclaration; each of its frames starts the S2 search on
		/// the rest through label 22.
		/// </summary>
		public Flowable MatchDeclarationHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable flowableTemp = MatchTryDeclaration(exp.car, cframe, env, globals);
				return flowableTemp.flatmap(new GenericInternalFunction(this, 22, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchReferenceRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// S2 and its cursor start at the element right after the declaration.
			return MatchReferenceSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Lazy S2 search for the first element that refers to the declared name, with label 21 as
		/// the retry from the frame saved before S2 was bound.
		/// </summary>
		public Flowable MatchReferenceSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame cAlreadyUsed_cframe = cframe;
			Flowable flowableTemp = null;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.S2, segment));
			while (exp != Compound.nil)
			{
				if ((flowableTemp = MatchNestedList(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return flowableTemp.interleave(new GenericPromise(this, 21, new object[]{exp, iseg, cAlreadyUsed_cframe, env, globals}));
				}
				else
				{
					exp = exp.cdr;
					segment.setEnd(exp);
					continue;
				}
			}
			return MatchNestedList(exp, cframe, env, globals);
		}

		/// <summary>
		/// The element is run through MatchSchArgs with an EqualityMatcher, and each resulting
		/// frame goes through SchMatcherInternalFunction tagged SchRef; a new matcher list is built
		/// for each of the two calls. Frames that survive bind the rest as S3 through label 20.
		/// </summary>
		public Flowable MatchNestedList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable flowableTemp = (new MatchSchArgs()).apply(new SchMatcherFuncList(new EqualityMatcher(env), null), ((Sexp) exp.car), cframe, env, globals).flatmap(new SchMatcherInternalFunction(ParserSymbols.SchRef, new SchMatcherFuncList(new EqualityMatcher(env), null), ((Sexp) exp.car), env));
				return flowableTemp.flatmap(new GenericInternalFunction(this, 20, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchTrailingStatements(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindTrailingStatements(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// S3 holds all elements after the reference, possibly none.
		/// </summary>
		public Flowable BindTrailingStatements(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(ParserSymbols.S3, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Three filters in a row: the %try shape, the IsDiscarding guard through label 18, and
		/// then the SequenceMatcher pattern applied to the same element through label 19. Each
		/// filter sees only the frames the one before it passed.
		/// </summary>
		public Flowable MatchTryDeclaration(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = null;
			result = MatchTryBlock(exp, cframe, env, globals).flatmap(new GenericInternalFunction(this, 18, new object[]{env, globals}));
			return result.flatmap(new GenericInternalFunction(this, 19, new object[]{exp, env, globals}));
		}

		/// <summary>
		/// Runs MatchSchArgs with a SequenceMatcher on the element and feeds each frame through
		/// SchMatcherInternalFunction tagged SchDecl; this is where VarName, InitOpt, Type and the
		/// Seq and Vars segments get bound.
		/// </summary>
		public Flowable MatchSchArgsQuery(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return (new MatchSchArgs()).apply(new SchMatcherFuncList(new SequenceMatcher(env), null), exp, cframe, env, globals).flatmap(new SchMatcherInternalFunction(ParserSymbols.SchDecl, new SchMatcherFuncList(new SequenceMatcher(env), null), exp, env));
		}

		/// <summary>
		/// Returns TRUE when the head of the IsDiscarding value is FALSE and FALSE for any other
		/// value; label 18 builds env by adjoining the current frame, so the lookup sees that
		/// frame's bindings.
		/// </summary>
		public Flowable CheckNotDiscarding(Environment env, Globals globals)
		{
			return (env.lookupVariable(ParserSymbols.IsDiscarding).getHead() != Globals.FALSE) ? Globals.FALSE : Globals.TRUE;
		}

		public Flowable MatchTryBlock(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchAlternative(exp, cframe, env, globals);
		}

		public Flowable MatchAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null result means the element is not a %try form.
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) ParserSymbols.PercentTry);
			if (exp != null)
			{
				return MatchTryElements(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchTryElements(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchTryElementSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Walks the %try arguments. MatchAnyElement accepts each element with the frame unchanged,
		/// so the walk reaches the end and MatchTryEnd returns the frame. As a result, any %try
		/// form, including one with no arguments, matches here and binds nothing.
		/// </summary>
		public Flowable MatchTryElementSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable flowableTemp = null;
			Frame cAlreadyUsed_cframe = cframe;
			while (exp != Compound.nil)
			{
				if ((flowableTemp = MatchAnyElement(exp.car, cAlreadyUsed_cframe, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (flowableTemp.isSingletonStream())
					{
						cAlreadyUsed_cframe = ((Frame) flowableTemp.getHead());
						continue;
					}
					else
					{
						// Only reached when an element test gives several solutions; each frame
						// continues with the remaining list through label 16.
						return flowableTemp.flatmap(new GenericInternalFunction(this, 16, new object[]{exp, iseg, env, globals}));
					}
				}
				else
				{
					return MatchTryEnd(exp, cframe, env, globals);
				}
			}
			return MatchTryEnd(exp, cframe, env, globals);
		}

		public Flowable MatchAnyElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts any element and returns the frame it was given as the single solution.
			return cframe;
		}

		public Flowable MatchTryEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds only after every %try argument has been walked.
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Defines InitValue in env as GetEffectsFreeInit called with InitOpt and Type, and calls
		/// forceAllSolutions on the defined value before anything below looks it up. It then
		/// returns the rule 2 rewrite of the whole argument list. The lookups resolve through env,
		/// which the caller has adjoined with the matched frame.
		/// </summary>
		public Flowable BuildDeclarationResult(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(ParserSymbols.InitValue, env.lookupVariable(ParserSymbols.GetEffectsFreeInit).apply(env.lookupVariable(ParserSymbols.InitOpt).crossCons(env.lookupVariable(ParserSymbols.Type).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			// Builds in this order: S1 spliced; a %variable of (%var VarName InitValue...) and
			// Type; a Caret form pairing SchDecl with a %seq of Seq1..., the
			// GenerateNewDeclarationFromFragments result from VarName, InitOpt, Type, an
			// argument-less Segment, PreVars, PostVars and another argument-less Segment, then
			// Seq2...; S2 spliced; a Caret form pairing SchRef with (%id VarName); and S3 spliced.
			// Segment-valued names go in with crossAppend and single values with crossCons.
			return env.lookupVariable(ParserSymbols.PercentSeq).apply(env.lookupVariable(ParserSymbols.S1).crossAppend(env.lookupVariable(ParserSymbols.PercentVariable).apply(env.lookupVariable(ParserSymbols.PercentVar).apply(env.lookupVariable(ParserSymbols.VarName).crossCons(env.lookupVariable(ParserSymbols.InitValue).crossAppend(Compound.nil)), null, globals).crossCons(env.lookupVariable(ParserSymbols.Type).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(ParserSymbols.Caret).apply(env.lookupVariable(ParserSymbols.SchDecl).crossCons(env.lookupVariable(ParserSymbols.PercentSeq).apply(env.lookupVariable(ParserSymbols.Seq1).crossAppend(env.lookupVariable(ParserSymbols.GenerateNewDeclarationFromFragments).apply(env.lookupVariable(ParserSymbols.VarName).crossCons(env.lookupVariable(ParserSymbols.InitOpt).crossCons(env.lookupVariable(ParserSymbols.Type).crossCons(env.lookupVariable(ParserSymbols.Segment).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(ParserSymbols.PreVars).crossCons(env.lookupVariable(ParserSymbols.PostVars).crossCons(env.lookupVariable(ParserSymbols.Segment).apply(Compound.nil, null, globals).crossCons(Compound.nil))))))), null, globals).crossCons(env.lookupVariable(ParserSymbols.Seq2).crossAppend(Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(ParserSymbols.S2).crossAppend(env.lookupVariable(ParserSymbols.Caret).apply(env.lookupVariable(ParserSymbols.SchRef).crossCons(env.lookupVariable(ParserSymbols.PercentId).apply(env.lookupVariable(ParserSymbols.VarName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(ParserSymbols.S3).crossAppend(Compound.nil)))))), null, globals);
		}

		/// <summary>
		/// Rule 1 match from the empty PairFrame. It takes S1 as any prefix, then a %try element
		/// passing the guard and the SegmentSequenceMatcher check, then S2, then an element
		/// accepted by BoundValueMatcher under SchRef, and then S3.
		/// </summary>
		public Flowable EvaluateNegation(Compound exp, Environment env, Globals globals)
		{
			Frame initialFrame = PairFrame.nil;
			return MatchStatementSegment(exp, exp, initialFrame, env, globals);
		}

		/// <summary>
		/// Lazy S1 search for rule 1, with label 14 as the retry from the frame saved before S1 was
		/// bound.
		/// </summary>
		public Flowable MatchStatementSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame cAlreadyUsed_cframe = cframe;
			Flowable flowableTemp = null;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.S1, segment));
			while (exp != Compound.nil)
			{
				if ((flowableTemp = MatchStatementHead(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return flowableTemp.interleave(new GenericPromise(this, 14, new object[]{exp, iseg, cAlreadyUsed_cframe, env, globals}));
				}
				else
				{
					exp = exp.cdr;
					segment.setEnd(exp);
					continue;
				}
			}
			// Empty remainder: MatchStatementHead rejects it, so the search ends with no further
			// solutions.
			return MatchStatementHead(exp, cframe, env, globals);
		}

		/// <summary>
		/// The element must pass MatchVariableTryDeclaration; its frames move on to the S2 search
		/// through label 13.
		/// </summary>
		public Flowable MatchStatementHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable flowableTemp = MatchVariableTryDeclaration(exp.car, cframe, env, globals);
				return flowableTemp.flatmap(new GenericInternalFunction(this, 13, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchStatementRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchStatementReferences(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Lazy S2 search for the reference element, with label 12 as the retry.
		/// </summary>
		public Flowable MatchStatementReferences(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame cAlreadyUsed_cframe = cframe;
			Flowable flowableTemp = null;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.S2, segment));
			while (exp != Compound.nil)
			{
				if ((flowableTemp = MatchStatementReference(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return flowableTemp.interleave(new GenericPromise(this, 12, new object[]{exp, iseg, cAlreadyUsed_cframe, env, globals}));
				}
				else
				{
					exp = exp.cdr;
					segment.setEnd(exp);
					continue;
				}
			}
			return MatchStatementReference(exp, cframe, env, globals);
		}

		/// <summary>
		/// MatchSchArgs with a BoundValueMatcher, followed by SchMatcherInternalFunction tagged
		/// SchRef; each surviving frame binds the rest as S3 through label 11.
		/// </summary>
		public Flowable MatchStatementReference(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable flowableTemp = (new MatchSchArgs()).apply(new SchMatcherFuncList(new BoundValueMatcher(env), null), ((Sexp) exp.car), cframe, env, globals).flatmap(new SchMatcherInternalFunction(ParserSymbols.SchRef, new SchMatcherFuncList(new BoundValueMatcher(env), null), ((Sexp) exp.car), env));
				return flowableTemp.flatmap(new GenericInternalFunction(this, 11, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchStatementTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindStatementTail(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// S3 covers every element after the reference.
		/// </summary>
		public Flowable BindStatementTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(ParserSymbols.S3, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Filters the element in order: the %try shape, the IsDiscarding guard through label 9,
		/// and then the SegmentSequenceMatcher pattern through label 10.
		/// </summary>
		public Flowable MatchVariableTryDeclaration(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = null;
			result = MatchVariableTryBlock(exp, cframe, env, globals).flatmap(new GenericInternalFunction(this, 9, new object[]{env, globals}));
			return result.flatmap(new GenericInternalFunction(this, 10, new object[]{exp, env, globals}));
		}

		/// <summary>
		/// Matches the same element against the %variablelist pattern under SchDecl, which also
		/// binds PreDecls and PostDecls.
		/// </summary>
		public Flowable MatchVariableDeclaration(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return (new MatchSchArgs()).apply(new SchMatcherFuncList(new SegmentSequenceMatcher(env), null), exp, cframe, env, globals).flatmap(new SchMatcherInternalFunction(ParserSymbols.SchDecl, new SchMatcherFuncList(new SegmentSequenceMatcher(env), null), exp, env));
		}

		/// <summary>
		/// TRUE only when the IsDiscarding head is FALSE, otherwise FALSE; it is evaluated with the
		/// current frame adjoined by label 9.
		/// </summary>
		public Flowable CheckNotDiscardingVariable(Environment env, Globals globals)
		{
			return (env.lookupVariable(ParserSymbols.IsDiscarding).getHead() != Globals.FALSE) ? Globals.FALSE : Globals.TRUE;
		}

		public Flowable MatchVariableTryBlock(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchVariableTryFunctor(exp, cframe, env, globals);
		}

		public Flowable MatchVariableTryFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null result means the element is not a %try form.
			exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) ParserSymbols.PercentTry);
			if (exp != null)
			{
				return MatchVariableTryElements(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchVariableTryElements(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchVariableTryElementSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Same walk as MatchTryElementSegment: every argument is accepted as it is, so any %try
		/// form yields the unchanged frame; label 7 handles several solutions.
		/// </summary>
		public Flowable MatchVariableTryElementSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable flowableTemp = null;
			Frame cAlreadyUsed_cframe = cframe;
			while (exp != Compound.nil)
			{
				if ((flowableTemp = MatchAnyVariableElement(exp.car, cAlreadyUsed_cframe, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (flowableTemp.isSingletonStream())
					{
						cAlreadyUsed_cframe = ((Frame) flowableTemp.getHead());
						continue;
					}
					else
					{
						return flowableTemp.flatmap(new GenericInternalFunction(this, 7, new object[]{exp, iseg, env, globals}));
					}
				}
				else
				{
					return MatchVariableTryEnd(exp, cframe, env, globals);
				}
			}
			return MatchVariableTryEnd(exp, cframe, env, globals);
		}

		public Flowable MatchAnyVariableElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts any element and returns the frame unchanged.
			return cframe;
		}

		/// <summary>
		/// Succeeds only once the list is exhausted.
		/// </summary>
		public Flowable MatchVariableTryEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Chooses InitValue first. It keeps InitOpt as it is when SegmentIncludes, called with the
		/// argument-less PercentFinal value and PreDecls, returns a head other than FALSE;
		/// otherwise InitValue is GetEffectsFreeInit of InitOpt and Type. forceAllSolutions is
		/// called on the defined value before the rewrite below reads it.
		/// </summary>
		public Flowable BuildVariableResult(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(ParserSymbols.InitValue, env.lookupVariable(ParserSymbols.SegmentIncludes).apply(env.lookupVariable(ParserSymbols.PercentFinal).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(ParserSymbols.PreDecls).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE ? env.lookupVariable(ParserSymbols.GetEffectsFreeInit).apply(env.lookupVariable(ParserSymbols.InitOpt).crossCons(env.lookupVariable(ParserSymbols.Type).crossCons(Compound.nil)), null, globals) : env.lookupVariable(ParserSymbols.InitOpt))).forceAllSolutions();
			// Builds in order: S1 spliced; a %variablelist of PreDecls... followed by a %variable
			// of (%var VarName InitValue...) and Type; a Caret form pairing SchDecl with a %seq of
			// Seq1..., GenerateNewDeclarationFromFragments from VarName, InitOpt, Type, PreDecls,
			// PreVars, PostVars and PostDecls, then Seq2...; S2 spliced; a Caret form pairing
			// SchRef with (%id VarName); and S3 spliced. PostDecls is not placed back inside the
			// %variablelist built here.
			return env.lookupVariable(ParserSymbols.PercentSeq).apply(env.lookupVariable(ParserSymbols.S1).crossAppend(env.lookupVariable(ParserSymbols.PercentVariableList).apply(env.lookupVariable(ParserSymbols.PreDecls).crossAppend(env.lookupVariable(ParserSymbols.PercentVariable).apply(env.lookupVariable(ParserSymbols.PercentVar).apply(env.lookupVariable(ParserSymbols.VarName).crossCons(env.lookupVariable(ParserSymbols.InitValue).crossAppend(Compound.nil)), null, globals).crossCons(env.lookupVariable(ParserSymbols.Type).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(ParserSymbols.Caret).apply(env.lookupVariable(ParserSymbols.SchDecl).crossCons(env.lookupVariable(ParserSymbols.PercentSeq).apply(env.lookupVariable(ParserSymbols.Seq1).crossAppend(env.lookupVariable(ParserSymbols.GenerateNewDeclarationFromFragments).apply(env.lookupVariable(ParserSymbols.VarName).crossCons(env.lookupVariable(ParserSymbols.InitOpt).crossCons(env.lookupVariable(ParserSymbols.Type).crossCons(env.lookupVariable(ParserSymbols.PreDecls).crossCons(env.lookupVariable(ParserSymbols.PreVars).crossCons(env.lookupVariable(ParserSymbols.PostVars).crossCons(env.lookupVariable(ParserSymbols.PostDecls).crossCons(Compound.nil))))))), null, globals).crossCons(env.lookupVariable(ParserSymbols.Seq2).crossAppend(Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(ParserSymbols.S2).crossAppend(env.lookupVariable(ParserSymbols.Caret).apply(env.lookupVariable(ParserSymbols.SchRef).crossCons(env.lookupVariable(ParserSymbols.PercentId).apply(env.lookupVariable(ParserSymbols.VarName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(ParserSymbols.S3).crossAppend(Compound.nil)))))), null, globals);
		}

		/// <summary>
		/// Rule 0 match from the empty PairFrame. The first argument must match the ListMatcher
		/// pattern under SchDecl, and each frame then passes the IsDiscarding guard (label 1).
		/// After that, label 5 searches the other arguments for a reference, binding TryElems1,
		/// Stat and TryElems2. An empty args list gives the empty stream.
		/// </summary>
		public Flowable MatchTryStatement(Compound exp, Environment env, Globals globals)
		{
			Frame initialFrame = PairFrame.nil;
			if (exp != Compound.nil)
			{
				Flowable flowableTemp = MatchListDeclaration(exp.car, initialFrame, env, globals);
				return flowableTemp.flatmap(new GenericInternalFunction(this, 1, new object[]{env, globals})).flatmap(new GenericInternalFunction(this, 5, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable EvaluateDisjunction(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// TryElems1 and its cursor start at the second argument, so TryElems1 starts empty.
			return MatchTryBodySegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Lazy TryElems1 search for the first element that ConstantMatcher accepts, with label 4
		/// as the retry from the frame saved before TryElems1 was bound.
		/// </summary>
		public Flowable MatchTryBodySegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame cAlreadyUsed_cframe = cframe;
			Flowable flowableTemp = null;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.TryElems1, segment));
			while (exp != Compound.nil)
			{
				if ((flowableTemp = MatchTryBodyElement(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return flowableTemp.interleave(new GenericPromise(this, 4, new object[]{exp, iseg, cAlreadyUsed_cframe, env, globals}));
				}
				else
				{
					exp = exp.cdr;
					segment.setEnd(exp);
					continue;
				}
			}
			// Empty remainder: MatchTryBodyElement rejects it, so no solution is added here.
			return MatchTryBodyElement(exp, cframe, env, globals);
		}

		/// <summary>
		/// Each frame that accepts the element moves on to bind the remaining elements as TryElems2
		/// through label 3.
		/// </summary>
		public Flowable MatchTryBodyElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable flowableTemp = MatchTryStatementConstant(exp.car, cframe, env, globals);
				return flowableTemp.flatmap(new GenericInternalFunction(this, 3, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable EvaluateConjunction(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindTryTail(exp, exp, cframe, env, globals);
		}

		public Flowable BindTryTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// TryElems2 holds every argument after the reference element, possibly none.
			return cframe = cframe.addBinding(new Binding(ParserSymbols.TryElems2, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Runs MatchSchArgs with a ConstantMatcher under SchRef; each resulting frame then binds
		/// this element as Stat through label 2.
		/// </summary>
		public Flowable MatchTryStatementConstant(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = null;
			result = (new MatchSchArgs()).apply(new SchMatcherFuncList(new ConstantMatcher(env), null), exp, cframe, env, globals).flatmap(new SchMatcherInternalFunction(ParserSymbols.SchRef, new SchMatcherFuncList(new ConstantMatcher(env), null), exp, env));
			Flowable tempFlowable = result;
			return tempFlowable.flatmap(new GenericInternalFunction(this, 2, new object[]{exp, env, globals}));
		}

		public Flowable BindStatement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Stat is the whole reference element, so the rebuilt try body can put it back between
			// TryElems1 and TryElems2.
			cframe = cframe.addBinding(new Binding(ParserSymbols.Stat, exp));
			return cframe;
		}

		public Flowable CheckNotDiscardingTry(Environment env, Globals globals)
		{
			// TRUE only when the head of the IsDiscarding value is FALSE; label 1 runs it with the
			// frame adjoined.
			return (env.lookupVariable(ParserSymbols.IsDiscarding).getHead() != Globals.FALSE) ? Globals.FALSE : Globals.TRUE;
		}

		public Flowable MatchListDeclaration(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Matches the first argument against the ListMatcher pattern and tags each frame
			// through SchMatcherInternalFunction with SchDecl.
			return (new MatchSchArgs()).apply(new SchMatcherFuncList(new ListMatcher(env), null), exp, cframe, env, globals).flatmap(new SchMatcherInternalFunction(ParserSymbols.SchDecl, new SchMatcherFuncList(new ListMatcher(env), null), exp, env));
		}

		/// <summary>
		/// Rule 0 result: a %seq whose first element is a %variable of (%var VarName
		/// GetEffectsFreeInit(InitOpt, Type)...) and Type. Its second element is a %try whose first
		/// argument is a Caret form pairing SchDecl with a %seq of Seq1..., the
		/// GenerateNewDeclarationFromFragments result (VarName, InitOpt, Type, argument-less
		/// Segment, PreVars, PostVars, argument-less Segment) and Seq2.... The %try's remaining
		/// arguments are the spliced result of ExtractDeclarationsFromBlock called with VarName and
		/// a Segment of TryElems1..., Stat and TryElems2..., the original body in its original
		/// order.
		/// </summary>
		public Flowable BuildTryResult(Environment env, Globals globals)
		{
			return env.lookupVariable(ParserSymbols.PercentSeq).apply(env.lookupVariable(ParserSymbols.PercentVariable).apply(env.lookupVariable(ParserSymbols.PercentVar).apply(env.lookupVariable(ParserSymbols.VarName).crossCons(env.lookupVariable(ParserSymbols.GetEffectsFreeInit).apply(env.lookupVariable(ParserSymbols.InitOpt).crossCons(env.lookupVariable(ParserSymbols.Type).crossCons(Compound.nil)), null, globals).crossAppend(Compound.nil)), null, globals).crossCons(env.lookupVariable(ParserSymbols.Type).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(ParserSymbols.PercentTry).apply(env.lookupVariable(ParserSymbols.Caret).apply(env.lookupVariable(ParserSymbols.SchDecl).crossCons(env.lookupVariable(ParserSymbols.PercentSeq).apply(env.lookupVariable(ParserSymbols.Seq1).crossAppend(env.lookupVariable(ParserSymbols.GenerateNewDeclarationFromFragments).apply(env.lookupVariable(ParserSymbols.VarName).crossCons(env.lookupVariable(ParserSymbols.InitOpt).crossCons(env.lookupVariable(ParserSymbols.Type).crossCons(env.lookupVariable(ParserSymbols.Segment).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(ParserSymbols.PreVars).crossCons(env.lookupVariable(ParserSymbols.PostVars).crossCons(env.lookupVariable(ParserSymbols.Segment).apply(Compound.nil, null, globals).crossCons(Compound.nil))))))), null, globals).crossCons(env.lookupVariable(ParserSymbols.Seq2).crossAppend(Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(ParserSymbols.ExtractDeclarationsFromBlock).apply(env.lookupVariable(ParserSymbols.VarName).crossCons(env.lookupVariable(ParserSymbols.Segment).apply(env.lookupVariable(ParserSymbols.TryElems1).crossAppend(env.lookupVariable(ParserSymbols.Stat).crossCons(env.lookupVariable(ParserSymbols.TryElems2).crossAppend(Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossAppend(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
		}
	}
}
