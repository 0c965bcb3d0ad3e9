/*
 * Rewrites one expression into a call built from operators looked up in the environment, with four
 * variants chosen by closureid. apply binds its single argument to the Expression symbol and hands
 * the extended environment to that variant's body. Each body first tries a two-argument DotRef
 * form, binding X and Y. If that fails, it tries an AssignRef form whose first argument is such a
 * DotRef form and which has exactly one further argument, bound to Z. The DotRef case yields
 * DotMarker applied to ArrowRes of X and IdMarker of a cached key list, and the AssignRef case
 * wraps that in AssignMarker together with ArrowRes of Z; the variants differ only in the key,
 * which is InvokeKey for 3, GetIDsOfNamesKey for 2, GetTypeInfoKey for 1 and GetTypeInfoCountKey
 * for 0.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_ef_nbqqjoht_mtq
{
	/// <summary>
	/// Closure atom whose behavior is fixed by closureid at construction; pattern variables live in
	/// frames adjoined to the environment, so the only per-instance state is closureid.
	/// </summary>
	[Serializable()]
	public class LaneTerm:ClosureAtom
	{
		
		
		/// <summary>
		/// Argument binder for closureid 3. The test passes only when exp is non-empty and its cdr
		/// is nil, that is, exactly one argument. For args (e) it returns a frame binding
		/// Expression to e; for () or (e f) it returns theEmptyStream, which apply treats as an
		/// argument mismatch.
		/// </summary>
		public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (! (exp == Compound.nil || exp.cdr != Compound.nil))
			{
				frame = frame.addBinding(new Binding(LispSymbols.Expression, (Flowable) (exp.car)));
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Entry for closureid 3, reached after apply has adjoined the Expression frame; it only
		/// forwards to EvaluateBody.
		/// </summary>
		public Flowable RunFirst(Environment env, Globals globals)
		{
			return EvaluateBody(env, globals);
		}
		
		/// <summary>
		/// Body of closureid 3, using InvokeKey. When neither pattern matches it returns
		/// Compound.nil as an ordinary value rather than theEmptyStream, so callers cannot tell "no
		/// rewrite" from a nil result by stream emptiness.
		/// </summary>
		public Flowable EvaluateBody(Environment env, Globals globals)
		{
			// getHead unwraps the value bound by BindFirstArgument; this lookup depends on that
			// frame having been adjoined before the call.
			Sexp expression = env.lookupVariable(LispSymbols.Expression).getHead();
			Flowable matched = null;
			Frame emptyFrame = PairFrame.nil;
			bool failed;
			// Matching starts from an empty frame. A successful match returns a frame or a stream
			// of frames, and failure is signalled by theEmptyStream itself, compared by reference.
			failed = (matched = MatchFirstForm(expression, emptyFrame, env, globals)) == KStream.theEmptyStream;
			if (!failed)
			{
				// Adjoining the first matched frame makes X and Y visible to the lookups that
				// follow.
				env = env.adjoin((Frame) (matched.getHead()));
				Flowable dot = env.lookupVariable(LispSymbols.DotMarker);
				// ArrowRes is applied to the one-element list (X), so the target expression is
				// itself rewritten before the dot call is assembled.
				Flowable left = env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.XSymbol).crossCons(Compound.nil), null, globals);
				Flowable identifier = env.lookupVariable(LispSymbols.IdMarker);
				Compound key;
				// Builds the one-element list (InvokeKey) on first use and keeps it in a static
				// field shared by both branches and by every LaneTerm, so later calls reuse the
				// same Compound.
				if (DataEnvironmentAtoms.ReservedCompound62 != null)
				{
					key = DataEnvironmentAtoms.ReservedCompound62;
				}
				else
				{
					key = new Compound(DataEnvironmentAtoms.InvokeKey, Compound.nil);
					DataEnvironmentAtoms.ReservedCompound62 = key;
				}
				// For X = a the result is DotMarker applied to the list (ArrowRes(a)
				// IdMarker((InvokeKey))); Y is matched but does not appear in the output.
				return dot.apply(left.crossCons(identifier.apply(key, null, globals).crossCons(Compound.nil)), null, globals);
			}
			else
			{
				// Tried only when the DotRef form failed: matches an AssignRef-headed form whose
				// first argument is a two-argument DotRef form, followed by exactly one more
				// argument.
				failed = (matched = MatchClauseTail(expression, emptyFrame, env, globals)) == KStream.theEmptyStream;
				if (!failed)
				{
					env = env.adjoin((Frame) (matched.getHead()));
					Flowable assign = env.lookupVariable(LispSymbols.AssignMarker);
					Flowable dot = env.lookupVariable(LispSymbols.DotMarker);
					Flowable left = env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.XSymbol).crossCons(Compound.nil), null, globals);
					Flowable identifier = env.lookupVariable(LispSymbols.IdMarker);
					Compound key;
					if (DataEnvironmentAtoms.ReservedCompound62 != null)
					{
						key = DataEnvironmentAtoms.ReservedCompound62;
					}
					else
					{
						key = new Compound(DataEnvironmentAtoms.InvokeKey, Compound.nil);
						DataEnvironmentAtoms.ReservedCompound62 = key;
					}
					// For X = a and Z = c this builds AssignMarker applied to (Dot(ArrowRes(a),
					// IdMarker((InvokeKey))) ArrowRes(c)); the inner dot call has the same shape
					// as the first branch's result.
					return assign.apply(dot.apply(left.crossCons(identifier.apply(key, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.ZSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
				}
				else
				{
					matched = PairFrame.nil;
					// Neither pattern matched.
					return Compound.nil;
				}
			}
		}
		
		
		
		/// <summary>
		/// Checks that the expression's functor is AssignRef. A non-null result is cast to
		/// Compound, and its cdr, the argument list, goes to ExpandRest.
		/// </summary>
		public Flowable MatchClauseTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.AssignRef)) != null)
			{
				return ExpandRest(((Compound) (exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		
		/// <summary>
		/// Matches the first argument against the DotRef form and defers the check of the remaining
		/// arguments to call with label 3, which routes to AddSingleBinding. The state array
		/// carries rest, env and globals in the order call casts them.
		/// </summary>
		public Flowable ExpandRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// An AssignRef form with no arguments fails here.
			if (exp != Compound.nil)
			{
				Flowable matches = MatchSecondForm(exp.car, cframe, env, globals);
				LaneTerm target = this;
				int label = 3;
				object[] state = new object[]{exp.cdr, env, globals};
				// The frame produced by MatchSecondForm reaches call as its arg, so Z is added on
				// top of X and Y.
				return matches.flatmap(new GenericInternalFunction(target, label, state));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		
		/// <summary>
		/// Runs through call with the frame that already holds X and Y, and succeeds only when
		/// exactly one argument remains. For a remaining (c) it binds Z = c; for () or (c d) it
		/// returns theEmptyStream and the whole AssignRef match fails.
		/// </summary>
		public Flowable AddSingleBinding(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (! (exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(LispSymbols.ZSymbol, (Flowable) (exp.car)));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		
		/// <summary>
		/// Inner DotRef check for closureid 3's AssignRef pattern; cframe is the empty frame passed
		/// down from EvaluateBody.
		/// </summary>
		public Flowable MatchSecondForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotRef)) != null)
			{
				return BindTwoArguments(((Compound) (exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		
		/// <summary>
		/// Requires exactly two arguments. For (a b) it binds X = a and then Y = b on top of
		/// cframe. Any other length gives theEmptyStream.
		/// </summary>
		public Flowable BindTwoArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(LispSymbols.XSymbol, (Flowable) (exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(LispSymbols.YSymbol, (Flowable) (exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		
		/// <summary>
		/// Top-level DotRef check for closureid 3; when it fails, EvaluateBody falls through to the
		/// AssignRef pattern.
		/// </summary>
		public Flowable MatchFirstForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotRef)) != null)
			{
				return BindPairArguments(((Compound) (exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		
		/// <summary>
		/// Two-argument binder for the top-level DotRef form: (a b) yields X = a, Y = b, and (a) or
		/// (a b c) yields theEmptyStream.
		/// </summary>
		public Flowable BindPairArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(LispSymbols.XSymbol, (Flowable) (exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(LispSymbols.YSymbol, (Flowable) (exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		
		/// <summary>
		/// Argument binder for closureid 2, using the same exactly-one-argument rule as
		/// BindFirstArgument.
		/// </summary>
		public Flowable BindHeadVariable(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (! (exp == Compound.nil || exp.cdr != Compound.nil))
			{
				frame = frame.addBinding(new Binding(LispSymbols.Expression, (Flowable) (exp.car)));
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Entry for closureid 2; forwards to EvaluateSecondBody.
		/// </summary>
		public Flowable EvaluateSecondBranch(Environment env, Globals globals)
		{
			return EvaluateSecondBody(env, globals);
		}
		
		/// <summary>
		/// Body of closureid 2. It uses the same two patterns and output shapes as EvaluateBody,
		/// but the key list holds GetIDsOfNamesKey and is cached in ReservedCompound63.
		/// </summary>
		public Flowable EvaluateSecondBody(Environment env, Globals globals)
		{
			Sexp expression = env.lookupVariable(LispSymbols.Expression).getHead();
			Flowable matched = null;
			Frame emptyFrame = PairFrame.nil;
			bool failed;
			failed = (matched = MatchFourthForm(expression, emptyFrame, env, globals)) == KStream.theEmptyStream;
			if (!failed)
			{
				env = env.adjoin((Frame) (matched.getHead()));
				Flowable dot = env.lookupVariable(LispSymbols.DotMarker);
				Flowable left = env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.XSymbol).crossCons(Compound.nil), null, globals);
				Flowable identifier = env.lookupVariable(LispSymbols.IdMarker);
				Compound key;
				// Cache for (GetIDsOfNamesKey), filled on first use and shared with the assignment
				// branch below and with other instances.
				if (DataEnvironmentAtoms.ReservedCompound63 != null)
				{
					key = DataEnvironmentAtoms.ReservedCompound63;
				}
				else
				{
					key = new Compound(DataEnvironmentAtoms.GetIDsOfNamesKey, Compound.nil);
					DataEnvironmentAtoms.ReservedCompound63 = key;
				}
				return dot.apply(left.crossCons(identifier.apply(key, null, globals).crossCons(Compound.nil)), null, globals);
			}
			else
			{
				// Assignment pattern for closureid 2, tried only after MatchFourthForm fails.
				failed = (matched = MatchTailSecond(expression, emptyFrame, env, globals)) == KStream.theEmptyStream;
				if (!failed)
				{
					env = env.adjoin((Frame) (matched.getHead()));
					Flowable assign = env.lookupVariable(LispSymbols.AssignMarker);
					Flowable dot = env.lookupVariable(LispSymbols.DotMarker);
					Flowable left = env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.XSymbol).crossCons(Compound.nil), null, globals);
					Flowable identifier = env.lookupVariable(LispSymbols.IdMarker);
					Compound key;
					if (DataEnvironmentAtoms.ReservedCompound63 != null)
					{
						key = DataEnvironmentAtoms.ReservedCompound63;
					}
					else
					{
						key = new Compound(DataEnvironmentAtoms.GetIDsOfNamesKey, Compound.nil);
						DataEnvironmentAtoms.ReservedCompound63 = key;
					}
					// Same AssignMarker(Dot(...), ArrowRes(Z)) shape as in EvaluateBody, with the
					// GetIDsOfNamesKey list.
					return assign.apply(dot.apply(left.crossCons(identifier.apply(key, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.ZSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
				}
				else
				{
					matched = PairFrame.nil;
					return Compound.nil;
				}
			}
		}
		
		
		
		/// <summary>
		/// AssignRef check for closureid 2; the argument list goes to ExpandSecondRest.
		/// </summary>
		public Flowable MatchTailSecond(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.AssignRef)) != null)
			{
				return ExpandSecondRest(((Compound) (exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		
		/// <summary>
		/// Label 2 makes call route the remaining arguments to BindTailVariable, so this number
		/// must stay in step with the switch in call.
		/// </summary>
		public Flowable ExpandSecondRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable matches = MatchThirdHead(exp.car, cframe, env, globals);
				LaneTerm target = this;
				int label = 2;
				object[] state = new object[]{exp.cdr, env, globals};
				return matches.flatmap(new GenericInternalFunction(target, label, state));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		
		/// <summary>
		/// Adds Z when exactly one argument follows the inner DotRef form; the frame with X and Y
		/// arrives as call's arg.
		/// </summary>
		public Flowable BindTailVariable(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (! (exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(LispSymbols.ZSymbol, (Flowable) (exp.car)));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		
		/// <summary>
		/// Inner DotRef check of closureid 2's AssignRef pattern.
		/// </summary>
		public Flowable MatchThirdHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotRef)) != null)
			{
				return BindThirdPair(((Compound) (exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		
		/// <summary>
		/// Binds X and Y from exactly two arguments, as BindTwoArguments does.
		/// </summary>
		public Flowable BindThirdPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(LispSymbols.XSymbol, (Flowable) (exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(LispSymbols.YSymbol, (Flowable) (exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		
		/// <summary>
		/// Top-level DotRef check for closureid 2.
		/// </summary>
		public Flowable MatchFourthForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotRef)) != null)
			{
				return BindFourthPair(((Compound) (exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		
		/// <summary>
		/// Two-argument binder for closureid 2's top-level DotRef form.
		/// </summary>
		public Flowable BindFourthPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(LispSymbols.XSymbol, (Flowable) (exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(LispSymbols.YSymbol, (Flowable) (exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Argument binder for closureid 1; exactly one argument, bound to Expression.
		/// </summary>
		public Flowable BindSourceVariable(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (! (exp == Compound.nil || exp.cdr != Compound.nil))
			{
				frame = frame.addBinding(new Binding(LispSymbols.Expression, (Flowable) (exp.car)));
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Entry for closureid 1; forwards to EvaluateFirstBody.
		/// </summary>
		public Flowable EvaluateFirstBranch(Environment env, Globals globals)
		{
			return EvaluateFirstBody(env, globals);
		}
		
		/// <summary>
		/// Body of closureid 1, using GetTypeInfoKey cached in ReservedCompound64; otherwise the
		/// same steps as EvaluateBody.
		/// </summary>
		public Flowable EvaluateFirstBody(Environment env, Globals globals)
		{
			Sexp expression = env.lookupVariable(LispSymbols.Expression).getHead();
			Flowable matched = null;
			Frame emptyFrame = PairFrame.nil;
			bool failed;
			failed = (matched = MatchFifthForm(expression, emptyFrame, env, globals)) == KStream.theEmptyStream;
			if (!failed)
			{
				env = env.adjoin((Frame) (matched.getHead()));
				Flowable dot = env.lookupVariable(LispSymbols.DotMarker);
				Flowable left = env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.XSymbol).crossCons(Compound.nil), null, globals);
				Flowable identifier = env.lookupVariable(LispSymbols.IdMarker);
				Compound key;
				// Cache for (GetTypeInfoKey), shared by both branches.
				if (DataEnvironmentAtoms.ReservedCompound64 != null)
				{
					key = DataEnvironmentAtoms.ReservedCompound64;
				}
				else
				{
					key = new Compound(DataEnvironmentAtoms.GetTypeInfoKey, Compound.nil);
					DataEnvironmentAtoms.ReservedCompound64 = key;
				}
				return dot.apply(left.crossCons(identifier.apply(key, null, globals).crossCons(Compound.nil)), null, globals);
			}
			else
			{
				// Assignment pattern for closureid 1, tried only after MatchFifthForm fails.
				failed = (matched = MatchSixthTail(expression, emptyFrame, env, globals)) == KStream.theEmptyStream;
				if (!failed)
				{
					env = env.adjoin((Frame) (matched.getHead()));
					Flowable assign = env.lookupVariable(LispSymbols.AssignMarker);
					Flowable dot = env.lookupVariable(LispSymbols.DotMarker);
					Flowable left = env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.XSymbol).crossCons(Compound.nil), null, globals);
					Flowable identifier = env.lookupVariable(LispSymbols.IdMarker);
					Compound key;
					if (DataEnvironmentAtoms.ReservedCompound64 != null)
					{
						key = DataEnvironmentAtoms.ReservedCompound64;
					}
					else
					{
						key = new Compound(DataEnvironmentAtoms.GetTypeInfoKey, Compound.nil);
						DataEnvironmentAtoms.ReservedCompound64 = key;
					}
					// Assignment result for closureid 1: AssignMarker over the dot call with the
					// GetTypeInfoKey list and ArrowRes of Z.
					return assign.apply(dot.apply(left.crossCons(identifier.apply(key, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.ZSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
				}
				else
				{
					matched = PairFrame.nil;
					return Compound.nil;
				}
			}
		}
		
		
		
		/// <summary>
		/// AssignRef check for closureid 1; the argument list goes to ExpandFirstRest.
		/// </summary>
		public Flowable MatchSixthTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.AssignRef)) != null)
			{
				return ExpandFirstRest(((Compound) (exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		
		/// <summary>
		/// Label 1 routes the remaining arguments through call to BindSingleTail.
		/// </summary>
		public Flowable ExpandFirstRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable matches = MatchSeventhForm(exp.car, cframe, env, globals);
				LaneTerm target = this;
				int label = 1;
				object[] state = new object[]{exp.cdr, env, globals};
				return matches.flatmap(new GenericInternalFunction(target, label, state));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		
		/// <summary>
		/// Tail binder for closureid 1: Z is bound only when exactly one argument remains.
		/// </summary>
		public Flowable BindSingleTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (! (exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(LispSymbols.ZSymbol, (Flowable) (exp.car)));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		
		/// <summary>
		/// Inner DotRef check of closureid 1's AssignRef pattern.
		/// </summary>
		public Flowable MatchSeventhForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotRef)) != null)
			{
				return BindSeventhPair(((Compound) (exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		
		/// <summary>
		/// Binds X and Y for closureid 1's inner DotRef form when it has exactly two arguments.
		/// </summary>
		public Flowable BindSeventhPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(LispSymbols.XSymbol, (Flowable) (exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(LispSymbols.YSymbol, (Flowable) (exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		
		/// <summary>
		/// Top-level DotRef check for closureid 1.
		/// </summary>
		public Flowable MatchFifthForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotRef)) != null)
			{
				return BindFifthPair(((Compound) (exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		
		/// <summary>
		/// Two-argument binder for closureid 1's top-level DotRef form.
		/// </summary>
		public Flowable BindFifthPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(LispSymbols.XSymbol, (Flowable) (exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(LispSymbols.YSymbol, (Flowable) (exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Argument binder for closureid 0; exactly one argument, bound to Expression.
		/// </summary>
		public Flowable BindFirstVariable(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (! (exp == Compound.nil || exp.cdr != Compound.nil))
			{
				frame = frame.addBinding(new Binding(LispSymbols.Expression, (Flowable) (exp.car)));
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		/// <summary>
		/// Entry for closureid 0; forwards to EvaluateThirdBody.
		/// </summary>
		public Flowable EvaluateThirdBranch(Environment env, Globals globals)
		{
			return EvaluateThirdBody(env, globals);
		}
		
		/// <summary>
		/// Body of closureid 0, using GetTypeInfoCountKey cached in ReservedCompound65; otherwise
		/// the same steps as EvaluateBody.
		/// </summary>
		public Flowable EvaluateThirdBody(Environment env, Globals globals)
		{
			Sexp expression = env.lookupVariable(LispSymbols.Expression).getHead();
			Flowable matched = null;
			Frame emptyFrame = PairFrame.nil;
			bool failed;
			failed = (matched = MatchEighthForm(expression, emptyFrame, env, globals)) == KStream.theEmptyStream;
			if (!failed)
			{
				env = env.adjoin((Frame) (matched.getHead()));
				Flowable dot = env.lookupVariable(LispSymbols.DotMarker);
				Flowable left = env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.XSymbol).crossCons(Compound.nil), null, globals);
				Flowable identifier = env.lookupVariable(LispSymbols.IdMarker);
				Compound key;
				// Cache for (GetTypeInfoCountKey), built once and reused.
				if (DataEnvironmentAtoms.ReservedCompound65 != null)
				{
					key = DataEnvironmentAtoms.ReservedCompound65;
				}
				else
				{
					key = new Compound(DataEnvironmentAtoms.GetTypeInfoCountKey, Compound.nil);
					DataEnvironmentAtoms.ReservedCompound65 = key;
				}
				return dot.apply(left.crossCons(identifier.apply(key, null, globals).crossCons(Compound.nil)), null, globals);
			}
			else
			{
				// Assignment pattern for closureid 0, tried only after MatchEighthForm fails.
				failed = (matched = MatchNinthTail(expression, emptyFrame, env, globals)) == KStream.theEmptyStream;
				if (!failed)
				{
					env = env.adjoin((Frame) (matched.getHead()));
					Flowable assign = env.lookupVariable(LispSymbols.AssignMarker);
					Flowable dot = env.lookupVariable(LispSymbols.DotMarker);
					Flowable left = env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.XSymbol).crossCons(Compound.nil), null, globals);
					Flowable identifier = env.lookupVariable(LispSymbols.IdMarker);
					Compound key;
					if (DataEnvironmentAtoms.ReservedCompound65 != null)
					{
						key = DataEnvironmentAtoms.ReservedCompound65;
					}
					else
					{
						key = new Compound(DataEnvironmentAtoms.GetTypeInfoCountKey, Compound.nil);
						DataEnvironmentAtoms.ReservedCompound65 = key;
					}
					// Assignment result for closureid 0, with the GetTypeInfoCountKey list in the
					// dot call.
					return assign.apply(dot.apply(left.crossCons(identifier.apply(key, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.ZSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
				}
				else
				{
					matched = PairFrame.nil;
					return Compound.nil;
				}
			}
		}
		
		
		
		/// <summary>
		/// AssignRef check for closureid 0; the argument list goes to ExpandThirdRest.
		/// </summary>
		public Flowable MatchNinthTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.AssignRef)) != null)
			{
				return ExpandThirdRest(((Compound) (exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		
		/// <summary>
		/// Label 0 routes the remaining arguments through call to BindThirdTail.
		/// </summary>
		public Flowable ExpandThirdRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable matches = MatchTenthForm(exp.car, cframe, env, globals);
				LaneTerm target = this;
				int label = 0;
				object[] state = new object[]{exp.cdr, env, globals};
				return matches.flatmap(new GenericInternalFunction(target, label, state));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		
		/// <summary>
		/// Tail binder for closureid 0: exactly one remaining argument becomes Z.
		/// </summary>
		public Flowable BindThirdTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (! (exp == Compound.nil || exp.cdr != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(LispSymbols.ZSymbol, (Flowable) (exp.car)));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		
		/// <summary>
		/// Inner DotRef check of closureid 0's AssignRef pattern.
		/// </summary>
		public Flowable MatchTenthForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotRef)) != null)
			{
				return BindTenthPair(((Compound) (exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		
		/// <summary>
		/// Binds X and Y for closureid 0's inner DotRef form from exactly two arguments.
		/// </summary>
		public Flowable BindTenthPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(LispSymbols.XSymbol, (Flowable) (exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(LispSymbols.YSymbol, (Flowable) (exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		
		/// <summary>
		/// Top-level DotRef check for closureid 0.
		/// </summary>
		public Flowable MatchEighthForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DotRef)) != null)
			{
				return BindEighthPair(((Compound) (exp)).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		
		
		/// <summary>
		/// Two-argument binder for closureid 0's top-level DotRef form.
		/// </summary>
		public Flowable BindEighthPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(LispSymbols.XSymbol, (Flowable) (exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(LispSymbols.YSymbol, (Flowable) (exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Dispatcher for the flatmap callbacks. label selects the tail binder of the variant that
		/// created the callback, state supplies the rest arguments, env and globals, and arg is the
		/// frame from the inner DotRef match. A label outside 0 to 3 returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 3:
					result = AddSingleBinding((Compound) (state[0]), (Frame) (arg), (Environment) (state[1]), (Globals) (state[2]));
					break;
				case 2:
					result = BindTailVariable((Compound) (state[0]), (Frame) (arg), (Environment) (state[1]), (Globals) (state[2]));
					break;
				case 1:
					result = BindSingleTail((Compound) (state[0]), (Frame) (arg), (Environment) (state[1]), (Globals) (state[2]));
					break;
				case 0:
					result = BindThirdTail((Compound) (state[0]), (Frame) (arg), (Environment) (state[1]), (Globals) (state[2]));
					break;
			}
			return result;
		}
		/// <summary>
		/// Selects the variant in apply and is carried over by getcopy; values 0 to 3 are handled.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is accepted but not stored; only env goes to the base closure.
		/// </summary>
		public LaneTerm(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		
		
		/// <summary>
		/// Binds the argument list with the variant's binder and, on success, evaluates that
		/// variant's body in env extended by the Expression frame.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable bindings = null;
			bool check;
			switch (closureid)
			{
				// Variant using InvokeKey.
				case 3:
					bindings = BindFirstArgument(args, env, globals);
					check = bindings == KStream.theEmptyStream;
					if (!check)
					{
						result = RunFirst(env.adjoin((Frame) (bindings.getHead())), globals);
					}
					break;
				// Variant using GetIDsOfNamesKey.
				case 2:
					bindings = BindHeadVariable(args, env, globals);
					check = bindings == KStream.theEmptyStream;
					if (!check)
					{
						result = EvaluateSecondBranch(env.adjoin((Frame) (bindings.getHead())), globals);
					}
					break;
				// Variant using GetTypeInfoKey.
				case 1:
					bindings = BindSourceVariable(args, env, globals);
					check = bindings == KStream.theEmptyStream;
					if (!check)
					{
						result = EvaluateFirstBranch(env.adjoin((Frame) (bindings.getHead())), globals);
					}
					break;
				// Variant using GetTypeInfoCountKey.
				case 0:
					bindings = BindFirstVariable(args, env, globals);
					check = bindings == KStream.theEmptyStream;
					if (!check)
					{
						result = EvaluateThirdBranch(env.adjoin((Frame) (bindings.getHead())), globals);
					}
					break;
			}
			// Runs only on an argument-count mismatch. If exp is CallXOperator, the result is
			// theEmptyStream; any other SymbolAtom exp is returned as is; anything else raises
			// OutOfTheLanguageException. An unhandled closureid leaves bindings null, which skips
			// this block and returns null.
			check = bindings != KStream.theEmptyStream;
			if (!check)
			{
				check = exp != LispSymbols.CallXOperator;
				if (!check)
				{
					result = KStream.theEmptyStream;
				}
				else
				{
					check = !(exp is SymbolAtom);
					if (!check)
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
		/// Rebuilds the same variant over a different environment; globals is passed as null
		/// because the constructor does not keep it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new LaneTerm(closureid, env, null);
		}
	}
}
