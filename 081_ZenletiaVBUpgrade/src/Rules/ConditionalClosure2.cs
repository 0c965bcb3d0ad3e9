/*
 * Rewrites a typed expression held in the environment (Type, Expression and related variables)
 * into a new form, choosing the rewrite by matching the shape of Type and of the type that the
 * symbol table gives for Expression. apply picks one of two bodies by closureid: body 1 runs
 * EvaluateForm and body 0 runs BuildSequenceCall, each only for an empty argument list.
 * EvaluateForm chains small pattern tests that each return Globals.TRUE or Globals.FALSE, then
 * hands off to EvaluateAlternative or DefineLocalBinding. DefineLocalBinding stores its rewrite in
 * the Result variable, which EvaluateBindingBody and ExpandBindings read and may replace. Matchers
 * return either a Frame or KStream.theEmptyStream, and lazy steps resume through call, which
 * dispatches on integer labels with positional state arrays.
 */
using System;

using Zenletia.VBUpgrade.Rules;

namespace Zenletia.VBUpgrade.Rules
{
	/// <summary>
	/// Closure whose behaviour is fixed at construction by closureid; getcopy keeps that id, so a
	/// copy rebound to another environment still runs the same body.
	/// </summary>
	[Serializable]
	public class ConditionalClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Entry point for closureid 1. It records Self as CurrentExpression, then chooses a
		/// rewrite. When ApplyCodeImprovements is set, Type and Expression go straight to
		/// StrictForceType. Otherwise a cascade of tests decides between EvaluateAlternative, a
		/// ForceType to AmpString(), and DefineLocalBinding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// forceAllSolutions makes the assignment happen now rather than when a lazy stream is
			// consumed, so every later lookup in this evaluation sees CurrentExpression already
			// set.
			env.setVariable(CommonSymbols.CurrentExpression, env.lookupVariable(CommonSymbols.Self)).forceAllSolutions();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
			// Any head other than Globals.FALSE counts as true here; this identity test against
			// FALSE is the truth test used throughout the class.
			if (env.lookupVariable(CommonSymbols.ApplyCodeImprovements).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) result = env.lookupVariable(CommonSymbols.StrictForceType).apply(env.lookupVariable(CommonSymbols.Type).crossCons(env.lookupVariable(CommonSymbols.Expression).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			else
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable reduced;
				// The numeric and empty-call tests run only when EqualsTypeExpression accepts
				// AmpDate() against Expression. Otherwise reduced is FALSE and control falls
				// through to the string and sequence branch below.
				if (env.lookupVariable(CommonSymbols.EqualsTypeExpression).apply(env.lookupVariable(CommonSymbols.AmpDate).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(CommonSymbols.Expression).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					// TestPattern yields TRUE when Type is a VbNumericType. Label 5 feeds each
					// element into ReduceCondition, which keeps a TRUE and on FALSE tries
					// TestEmptyCall instead. So reduced is true when Type is numeric or is a bare
					// (AmpBoolean). Example: for a numeric Type, TestPattern gives TRUE,
					// ReduceCondition returns it unchanged, and EvaluateAlternative runs.
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable test = TestPattern(env, globals);
					ConditionalClosure2 target = this;
					int label = 5;
					// The layout {env, globals} must match call's case 5, which reads state[0] as
					// Environment and state[1] as Globals.
					object[] state = {env, globals};
					reduced = test.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(target, label, state));
				}
				else reduced = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				// When reduced is false, the nested conditional takes ForceType(AmpString(),
				// Expression) only if IsEqual matches Type with AmpString() and TestSequence also
				// returns TRUE. In every other case it reaches the guard on Globals.TRUE, which
				// leads to DefineLocalBinding.
				if (reduced.getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) result = EvaluateAlternative(env, globals); else
					result = (env.lookupVariable(CommonSymbols.IsEqual).apply(env.lookupVariable(CommonSymbols.Type).crossCons(env.lookupVariable(CommonSymbols.AmpString).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : TestSequence(env, globals)).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : DefineLocalBinding(env, globals) : env.lookupVariable(CommonSymbols.ForceType).apply(env.lookupVariable(CommonSymbols.AmpString).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(CommonSymbols.Expression).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
			// result always holds one of the branch values above; nothing is combined across
			// branches.
			return result;
		}

		/// <summary>
		/// Returns TRUE when the head of Type satisfies AMHelper.isType for VbNumericType, and
		/// FALSE otherwise. Only whether the match is theEmptyStream matters; the frame itself is
		/// not kept.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestPattern(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp subject = env.lookupVariable(CommonSymbols.Type).getHead();
			// match is compared by identity with theEmptyStream, so a matcher signals failure only
			// by returning that exact object.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
			if (!((match = MatchTypePattern(subject, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}

		/// <summary>
		/// Type check against VbNumericType. On success it returns the incoming frame unchanged,
		/// adding no bindings. On failure it returns the empty stream, which is the failure signal
		/// every matcher in this class uses.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypePattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(CommonSymbols.VbNumericType, expr, env, globals))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Continuation for label 5. A symbolic arg cannot be judged true or false, so it raises
		/// UnknownErrorException. A non-FALSE arg passes through as the result. A FALSE triggers a
		/// second chance through TestEmptyCall, whose result then goes through ReduceConstant via
		/// label 4.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// symbolicP is checked before the FALSE comparison, so a symbolic value throws even
			// where a FALSE would have been retried.
			bool check = !arg.symbolicP();
			if (!check)
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			// This is an identity comparison with Globals.FALSE. Any other non-symbolic value, not
			// only Globals.TRUE, is returned as a success.
			check = !(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
			if (!check)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable test = TestEmptyCall(env, globals);
				ConditionalClosure2 target = this;
				int label = 4;
				// The layout {env, globals} must match call's case 4.
				object[] state = {env, globals};
				return test.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(target, label, state));
			}
			else
			{
				return arg;
			}
		}

		/// <summary>
		/// Returns TRUE when the head of Type is an AmpBoolean form with no arguments, as checked
		/// by MatchEmptyCall and CheckEmptyTail, and FALSE otherwise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestEmptyCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp subject = env.lookupVariable(CommonSymbols.Type).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
			// Matching starts from an empty PairFrame because this test only needs success or
			// failure, not bindings.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((match = MatchEmptyCall(subject, frame, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}

		/// <summary>
		/// wfeFunctorCheckExpression gives null when exp lacks the AmpBoolean functor. Otherwise
		/// the returned value is cast to Compound and its cdr, the argument list, is checked.
		/// Example: (AmpBoolean) passes, while (AmpBoolean x) fails in CheckEmptyTail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.AmpBoolean)) != null)
			{
				return CheckEmptyTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Succeeds only on an empty argument list, returning cframe so the caller sees a result
		/// that is not theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEmptyTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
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
		/// Continuation for label 4, the last step of the numeric and empty-call cascade. It makes
		/// the same symbolic check as ReduceCondition, but a FALSE here is final and is returned as
		/// FALSE rather than retried.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConstant(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool check = !arg.symbolicP();
			if (!check)
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			check = !(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
			if (!check)
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}

		/// <summary>
		/// Rewrites Expression as ForceType(Type, AmpDate(), Expression), with three outcomes
		/// picked by the shape of Type. For a bare (AmpDouble) the forced value is wrapped in
		/// Funcall. For a bare (AmpBoolean) it is returned as is. For any other Type it is passed
		/// to Funcall together with ArrowRes(AmpId(...)), built from Type's CoerceFunction value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAlternative(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp subject = env.lookupVariable(CommonSymbols.Type).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// AmpDouble is tried first; only if it fails is the AmpBoolean pattern tried, and the
			// unmatched fallback comes last.
			bool failed = (match = MatchAlternativeHead(subject, frame, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (!failed)
			{
				// The head of the successful match is cast to Frame and adjoined. Because these
				// matchers add no bindings, this only extends env with an empty frame.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) match.getHead());
				// Funcall receives a single argument here: the ForceType result for Type,
				// AmpDate() and Expression.
				return env.lookupVariable(CommonSymbols.Funcall).apply(env.lookupVariable(CommonSymbols.ForceType).apply(env.lookupVariable(CommonSymbols.Type).crossCons(env.lookupVariable(CommonSymbols.AmpDate).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(CommonSymbols.Expression).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
			}
			else
			{
				failed = (match = MatchAlternativeCall(subject, frame, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				if (!failed)
				{
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) match.getHead());
					// Same ForceType call as the AmpDouble case, but returned without the Funcall
					// wrapper.
					return env.lookupVariable(CommonSymbols.ForceType).apply(env.lookupVariable(CommonSymbols.Type).crossCons(env.lookupVariable(CommonSymbols.AmpDate).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(CommonSymbols.Expression).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
				}
				else
				{
					// Fallback with no pattern. An empty PairFrame is adjoined so this branch runs
					// in the same kind of environment as the matched ones.
					match = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) match.getHead());
					// Funcall receives two arguments in order: ArrowRes applied to AmpId of Type's
					// CoerceFunction value, then the same ForceType result as the other branches.
					return env.lookupVariable(CommonSymbols.Funcall).apply(env.lookupVariable(CommonSymbols.ArrowRes).apply(env.lookupVariable(CommonSymbols.AmpId).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(CommonSymbols.CoerceFunction, env.lookupVariable(CommonSymbols.Type)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(CommonSymbols.ForceType).apply(env.lookupVariable(CommonSymbols.Type).crossCons(env.lookupVariable(CommonSymbols.AmpDate).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(CommonSymbols.Expression).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
				}
			}
		}

		/// <summary>
		/// Same test as MatchEmptyCall, a bare (AmpBoolean), used for EvaluateAlternative's second
		/// case.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.AmpBoolean)) != null)
			{
				return CheckAlternativeTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Accepts only an empty argument list and returns cframe unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckAlternativeTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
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
		/// Matches a Type of the form (AmpDouble) with no arguments. A different functor yields the
		/// empty stream without its arguments being looked at.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.AmpDouble)) != null)
			{
				return CheckAlternativeHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Requires an empty argument list, so (AmpDouble x) fails here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckAlternativeHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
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
		/// Finds the type of Expression through the value the_sexecuting gives for GetType on
		/// SymbolTable. It returns TRUE when that type is an AmpArray whose first argument is a
		/// bare (AmpByte), and FALSE otherwise. Example: (AmpArray (AmpByte) n) matches, with the
		/// segment (n) bound to Size; (AmpArray) fails because MatchSequenceArgs rejects an empty
		/// list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestSequence(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp subject = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(CommonSymbols.GetType, env.lookupVariable(CommonSymbols.SymbolTable)).apply(env.lookupVariable(CommonSymbols.Expression).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((match = MatchSequenceCall(subject, frame, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}

		/// <summary>
		/// Strips the AmpArray functor and passes on the argument list; any other functor fails at
		/// once.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.AmpArray)) != null)
			{
				return MatchSequenceArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Matches the first argument with MatchSegmentCall and, for each frame that yields, binds
		/// the remaining arguments through label 3. An empty argument list fails, so an AmpArray
		/// needs at least one argument to match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = MatchSegmentCall(exp.car, cframe, env, globals);
				ConditionalClosure2 target = this;
				int label = 3;
				// The layout {rest, env, globals} must match call's case 3. That case reads
				// state[0] as Compound and receives the matched frame as arg.
				object[] state = {exp.cdr, env, globals};
				return matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(target, label, state));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Continuation for label 3: hands the rest of the arguments to AddSegmentBinding as both
		/// the segment and its start.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return AddSegmentBinding(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds Size to a SegmentAtom over exp ending at nil, so all remaining arguments form the
		/// segment. Example: for (AmpArray (AmpByte) a b), MatchSequenceArgs passes (a b) as the
		/// rest, and Size covers (a b). The frame returned by addBinding is the result, not cframe.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.Size, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}

		/// <summary>
		/// Requires the first array argument to be (AmpByte) with no arguments of its own.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.AmpByte)) != null)
			{
				return CheckSegmentTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Accepts an empty list and returns the frame unchanged; (AmpByte x) fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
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
		/// Defines Result as ArrowRes(AmpCall(AmpId(Type's CoerceFunction value),
		/// AmpParamList(Expression))) and forces it. This order is needed because
		/// EvaluateBindingBody and ExpandBindings read Result. When Asp() is FALSE nothing more
		/// happens; otherwise EvaluateBindingBody may overwrite Result. The method returns whatever
		/// Result holds after both steps.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineLocalBinding(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(CommonSymbols.Result, env.lookupVariable(CommonSymbols.ArrowRes).apply(env.lookupVariable(CommonSymbols.AmpCall).apply(env.lookupVariable(CommonSymbols.AmpId).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(CommonSymbols.CoerceFunction, env.lookupVariable(CommonSymbols.Type)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(CommonSymbols.AmpParamList).apply(env.lookupVariable(CommonSymbols.Expression).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
			(env.lookupVariable(CommonSymbols.Asp).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : EvaluateBindingBody(env, globals)).forceAllSolutions();
			// Result is read back after the optional rewrite, so a setVariable made in
			// ExpandBindings is what the caller receives.
			return env.lookupVariable(CommonSymbols.Result);
		}

		/// <summary>
		/// Builds Epair(Type, GetDotCompleteName(Expression)) and rewrites Result only when that
		/// value is an Epair with exactly two elements. The first must be a bare (AmpBoolean) and
		/// the last must equal one of the three keyword atoms in AtomConstants. On no match it
		/// returns Compound.nil, and Result keeps the value DefineLocalBinding gave it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBindingBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp subject = env.lookupVariable(CommonSymbols.Epair).apply(env.lookupVariable(CommonSymbols.Type).crossCons(env.lookupVariable(CommonSymbols.GetDotCompleteName).apply(env.lookupVariable(CommonSymbols.Expression).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((match = MatchLocalCall(subject, frame, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				// The matcher chain adds no bindings itself; ExpandBindings binds X and Y on its
				// own.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) match.getHead());
				return ExpandBindings(env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			}
		}

		/// <summary>
		/// Reshapes a two-argument Result. For Call(x, y) it stores Call(x,
		/// Question(Funcall(IdSymbol(IdSymbolName), y), FALSE, y)). For Funcall(x, y) it stores the
		/// same form with Funcall as the outer functor. Any other shape, or another argument count,
		/// leaves Result untouched and returns Compound.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandBindings(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp subject = env.lookupVariable(CommonSymbols.Result).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The Call pattern is tried before Funcall; the first one that matches decides the
			// outer form.
			bool failed = (match = MatchBindingsHead(subject, frame, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (!failed)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) match.getHead());
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound idArgs;
				// AtomConstants.IdSymbolArgs is a shared cache. It is built once as the
				// one-element list (IdSymbolName) on first use, and every later call reuses that
				// same list.
				if (AtomConstants.IdSymbolArgs != null) idArgs = AtomConstants.IdSymbolArgs;
				else
				{
					idArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.IdSymbolName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					AtomConstants.IdSymbolArgs = idArgs;
				}
				// Question gets three arguments in order: Funcall(IdSymbol(...), Y), Globals.FALSE
				// and Y. setVariable both overwrites Result and supplies this method's return
				// value.
				return env.setVariable(CommonSymbols.Result, env.lookupVariable(CommonSymbols.Call).apply(env.lookupVariable(CommonSymbols.X).crossCons(env.lookupVariable(CommonSymbols.Question).apply(env.lookupVariable(CommonSymbols.Funcall).apply(env.lookupVariable(CommonSymbols.IdSymbol).apply(idArgs, null, globals).crossCons(env.lookupVariable(CommonSymbols.Y).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE.crossCons(env.lookupVariable(CommonSymbols.Y).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
			}
			else
			{
				// Tried only after the Call pattern fails. A two-argument Funcall gets the same
				// inner Question wrapping.
				failed = (match = MatchBindingPair(subject, frame, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				if (!failed)
				{
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) match.getHead());
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound idArgs;
					if (AtomConstants.IdSymbolArgs != null) idArgs = AtomConstants.IdSymbolArgs;
					else
					{
						idArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.IdSymbolName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
						AtomConstants.IdSymbolArgs = idArgs;
					}
					// Differs from the Call branch only in the outer functor, which stays Funcall.
					return env.setVariable(CommonSymbols.Result, env.lookupVariable(CommonSymbols.Funcall).apply(env.lookupVariable(CommonSymbols.X).crossCons(env.lookupVariable(CommonSymbols.Question).apply(env.lookupVariable(CommonSymbols.Funcall).apply(env.lookupVariable(CommonSymbols.IdSymbol).apply(idArgs, null, globals).crossCons(env.lookupVariable(CommonSymbols.Y).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE.crossCons(env.lookupVariable(CommonSymbols.Y).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
				}
				else
				{
					return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				}
			}
		}

		/// <summary>
		/// Accepts Funcall forms; ExtractBindingPair then requires exactly two arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBindingPair(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.Funcall)) != null)
			{
				return ExtractBindingPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Binds X to the first argument and Y to the second, and fails for any length other than
		/// 2. Example: for the arguments (f a) of (Funcall f a), X is f and Y is a.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractBindingPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.X, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.Y, exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Accepts Call forms, which ExpandBindings checks before Funcall.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBindingsHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.Call)) != null)
			{
				return ExtractBindingPairs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Same two-argument extraction as ExtractBindingPair. For (Call f a), X is f and Y is a;
		/// (Call f) and (Call f a b) fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractBindingPairs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.X, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.Y, exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Accepts the Epair value built in EvaluateBindingBody and passes its argument list to
		/// CollectBindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLocalCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.Epair)) != null)
			{
				return CollectBindings(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The first argument must be a bare (AmpBoolean). Each frame that match yields continues
		/// through label 2 with the remaining arguments. An empty list fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectBindings(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = MatchArgumentCall(exp.car, cframe, env, globals);
				ConditionalClosure2 target = this;
				int label = 2;
				// The layout {rest, env, globals} must match call's case 2.
				object[] state = {exp.cdr, env, globals};
				return matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(target, label, state));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Continues only when exactly one argument remains, meaning exp is not nil and its cdr is
		/// nil. For (x) it evaluates x; for () or (x y) it fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSingleExpression(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return EvaluateSingle(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Succeeds when exp equals ThirdKeyword, SecondKeyword or FirstKeyword under equalp. The
		/// third is tested eagerly. The other two are deferred in GenericPromise objects (labels 1
		/// and 0), which interleave merges into the stream, so each later test runs only when the
		/// stream asks for it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingle(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// initialFrame keeps the incoming frame for the deferred tests, so each keyword test
			// starts from the same frame.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame initialFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable thirdMatch = null;
			thirdMatch = MatchesThirdKeyword(exp, cframe, env, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = thirdMatch;
			ConditionalClosure2 target = this;
			int label = 1;
			// The layout {exp, frame, env, globals} must match call's case 1, which reads all four
			// entries by position.
			object[] state = {exp, initialFrame, env, globals};
			return stream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(target, label, state));
		}

		/// <summary>
		/// equalp comparison with FirstKeyword; on success the frame passes through unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchesFirstKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(AtomConstants.FirstKeyword))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// equalp comparison with SecondKeyword; on success the frame passes through unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchesSecondKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(AtomConstants.SecondKeyword))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// equalp comparison with ThirdKeyword; this is the only keyword test run before any
		/// promise is forced.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchesThirdKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!exp.equalp(AtomConstants.ThirdKeyword))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Same bare (AmpBoolean) test as MatchEmptyCall, applied to the first Epair argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgumentCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.AmpBoolean)) != null)
			{
				return CollectSingleArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Rejects the AmpBoolean form if it carries any argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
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
		/// Entry point for closureid 0. Joins four parts with StringAppend, in order: Type's
		/// CoerceFunction value, OpeningLiteral, the GetExpr value of FormatExpression applied to
		/// Expression, and ClosingLiteral.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSequenceCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(CommonSymbols.StringAppend).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(CommonSymbols.CoerceFunction, env.lookupVariable(CommonSymbols.Type)).crossCons(AtomConstants.OpeningLiteral.crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(CommonSymbols.GetExpr, env.lookupVariable(CommonSymbols.FormatExpression)).apply(env.lookupVariable(CommonSymbols.Expression).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(AtomConstants.ClosingLiteral.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
		}

		#region Environment mapping methods
		/// <summary>
		/// Resumes deferred work for flatmap (GenericInternalFunction) and interleave
		/// (GenericPromise). label names the step and state holds its arguments by position, so
		/// each case's casts must match the array built where that label is created. arg is the
		/// element or frame the stream hands over. An unlisted label returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label)
			{
				// Labels 5 and 4 receive a truth value as arg; labels 3 and 2 receive the matched
				// frame as arg, cast to Frame.
				case 5: result = ReduceCondition(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]); break;
				case 4: result = ReduceConstant(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]); break;
				case 3: result = BindSegmentFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); break;
				case 2: result = ExpandSingleExpression((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]); break;
				// Runs the SecondKeyword test and defers the FirstKeyword test as label 0 with the
				// same four-element state, so the keyword alternatives chain as Third, then
				// Second, then First. arg is not read here.
				case 1:
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = MatchesSecondKeyword((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
					ConditionalClosure2 target = this;
					int nextLabel = 0;
					object[] nextState = {(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]};
					result = stream.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(target, nextLabel, nextState));
					break;
				// Final deferred test; arg is not read and the result is MatchesFirstKeyword's
				// frame or empty stream.
				case 0: result = MatchesFirstKeyword((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]); break;
			}
			return result;
		}
		#endregion Environment mapping methods
		/// <summary>
		/// Selects the body apply runs: 1 for EvaluateForm, 0 for BuildSequenceCall. Any other
		/// value reaches neither body, and apply returns null.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// Stores the id and passes env to the ClosureAtom base; apply later extends that env with
		/// an empty frame.
		/// </summary>
		public ConditionalClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Both bodies require args to be Compound.nil. On a match, frame becomes an empty
		/// PairFrame adjoined to the captured env, and the body's result is returned. With
		/// non-empty args, frame is the empty stream and exp decides the result: the Callxoperator
		/// symbol gives the empty stream, any other SymbolAtom is returned itself, and anything
		/// else raises OutOfTheLanguageException.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = null;
			bool check;
			switch (closureid)
			{
				case 1:
					check = !(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					if (!check)
					{
						frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						// frame is a PairFrame here, so getHead is cast to Frame before adjoining.
						result = EvaluateForm(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frame.getHead()), globals);
					}
					else
					{
						frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 0:
					check = !(args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					if (!check)
					{
						frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = BuildSequenceCall(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frame.getHead()), globals);
					}
					else
					{
						frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
			}
			// frame is the empty stream only when args was non-empty for closureid 0 or 1; a
			// successful body skips the block below.
			check = !(frame == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			if (!check)
			{
				// Callxoperator is compared by identity with exp before the SymbolAtom check, so
				// it yields the empty stream rather than being returned.
				check = !(exp == CommonSymbols.Callxoperator);
				if (!check)
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					check = !(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
					if (!check)
					{
						result = exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Copies closureid onto a new closure bound to env, so the copy runs the same body against
		/// a different environment.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new ConditionalClosure2(closureid, env, null);
		}
	}
}
