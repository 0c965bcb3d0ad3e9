/*
 * Implements four pattern-matching rules in one closure class, chosen by closureid. apply matches
 * the argument list against the chosen rule's pattern, which yields a lazy stream of binding
 * frames, then evaluates the rule's body in the captured environment extended with a frame.
 * Matching steps return a frame as a single result, the empty stream, or a stream whose remaining
 * work is deferred through GenericInternalFunction or GenericPromise objects that carry an integer
 * label and a state array. call dispatches those labels back to the method that continues the
 * match. Two rules split a string at an underscore into CompName and EventName, one takes apart a
 * Call form plus three more arguments, and one binds two arguments.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svcz_fwfout1_mtq
{
	/// <summary>
	/// Each instance stands for one rule, chosen by closureid; rule bodies run against the
	/// environment held by the ClosureAtom base, extended with the matched frame.
	/// </summary>
	[System.Serializable]
	public  class GoalClosure: ClosureAtom
	{
		/// <summary>
		/// Selects the rule in apply, with cases 0 to 3; getcopy carries it into copies.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored; only the id and the environment are kept.
		/// </summary>
		public GoalClosure(int cid, Environment env, Globals globals): base(env)
		{
			 closureid = cid;
		}
		/// <summary>
		/// Rule 3 matcher: it accepts exactly two arguments, binds the first to Instance in a fresh
		/// frame and passes the second to the well-formedness check; zero, one or three arguments
		/// yield the empty stream.
		/// </summary>
		public Flowable EvaluateSingleBinding(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			bool mismatch = exp == Compound.nil;
			if (!mismatch)
			{
				frame = frame.addBinding(new Binding(LispSymbols.Instance, (Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			// After the first argument is consumed, exp must hold exactly one more element: nil
			// means too few, and a non-nil cdr means too many.
			mismatch = exp == Compound.nil || exp.cdr != Compound.nil;
			if (!mismatch)
			{
				return EvaluateCheckedExpression(exp.car, frame, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateCheckedExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeCheckExpression returns null on rejection; a non-null result is treated as a list
			// whose first element is the marker and whose rest holds the string goal.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null) return EvaluateConjunction((Compound)exp, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches the marker first, then for every frame it yields, label 10 checks the remaining
		/// elements with that frame as the current bindings; an empty list fails.
		/// </summary>
		public Flowable EvaluateConjunction(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable source = InterleaveFirstGoal(exp.car, cframe, env, globals);
				GoalClosure target = this;
				int label = 10;
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				return source.flatmap((InternalFunction)new GenericInternalFunction(target, label, state));
			}
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// The tail must be a single element, which is passed on as the string to split.
		/// </summary>
		public Flowable EvaluateSingleGoal(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool mismatch = exp == Compound.nil || exp.cdr != Compound.nil;
			if (!mismatch)
			{
				return EvaluateStringGoal(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateStringGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Only a StringAtom continues, converted to a list of characters; any other value
			// fails the match.
			if (exp as StringAtom != null) return EvaluateSegmentGoal(((StringAtom)exp).toCharList(), cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		public Flowable EvaluateSegmentGoal(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return InterleaveDisjunctions(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Scans the characters for an underscore that can end CompName. CompName is bound to a
		/// segment from iseg up to exp, and its end moves forward with each failed position. At the
		/// first position where the rest matches, the result is interleaved with a promise (label
		/// 9) that later resumes the scan one character further on, so other split points are tried
		/// lazily. Example: for a_b_c the split at index 1 fails because b_c contains an
		/// underscore, and index 3 gives CompName a_b and EventName c.
		/// </summary>
		public Flowable InterleaveDisjunctions(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// cf keeps the incoming frame, without CompName, so that a resumed scan binds CompName
			// again from scratch.
			Frame cf = cframe;
			Flowable res = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom matchedSegment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(LispSymbols.CompName, (Flowable)matchedSegment));
			while (exp != Compound.nil)
			{
				// The first split point that yields anything stops the loop; later split points
				// are left to the promise.
				if ((res = EvaluateBranch(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return res.interleave((Forzable)new GenericPromise(this, 9, new object[] { exp, iseg, cf, env, globals }));
				}
				exp = exp.cdr;
				// The segment object is already bound inside cframe, so moving its end changes
				// what CompName covers for the next try.
				matchedSegment.setEnd(exp);
			}
			// Once exp is nil, EvaluateBranch fails, so an empty string or a string with no usable
			// underscore yields the empty stream.
			return EvaluateBranch(exp, cframe, env, globals);
		}
		/// <summary>
		/// Succeeds only when the current character is the underscore atom; the underscore is
		/// skipped, and everything after it becomes the EventName candidate.
		/// </summary>
		public Flowable EvaluateBranch(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || !exp.car.equalp(MigrationAtoms.CharUnderscore)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return EvaluateSegmentBranches(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds EventName to the remaining characters and requires that none of them is an
		/// underscore. Each character goes through the negated test. A single result is threaded
		/// through cf inside the loop, while a larger stream hands the rest of the work to label 8
		/// for each frame. A trailing underscore, as in abc_, leaves an empty tail, so the loop is
		/// skipped and EventName is bound to an empty segment.
		/// </summary>
		public Flowable EvaluateSegmentBranches(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable res = null;
			Frame cf = cframe;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom matchedSegment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(LispSymbols.EventName, (Flowable)matchedSegment));
			while (exp != Compound.nil)
			{
				// The guard is called with cf, the frame that does not hold the EventName binding.
				if ((res = EvaluateLeadingGoal(exp.car, cf, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (res.isSingletonStream())
					{
						// A single frame needs no continuation, so the loop carries on in place.
						cf = (Frame)res.getHead();
					}
					else
					{
						// With several frames, each one continues from the next element through
						// label 8, because exp has already advanced.
						return res.flatmap((InternalFunction)new GenericInternalFunction(this, 8, new object[] { exp, iseg, env, globals }));
					}
				}
				else
				{
					// Here exp still points at the rejected underscore, so FinishBranch fails.
					return FinishBranch(exp, cframe, env, globals);
				}
				matchedSegment.setEnd(exp);
			}
			return FinishBranch(exp, cframe, env, globals);
		}
		/// <summary>
		/// Negation: returns the unchanged frame exactly when the character is not the underscore
		/// atom.
		/// </summary>
		public Flowable EvaluateLeadingGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(MatchesEmptyMarker(exp, cframe, env, globals) == KStream.theEmptyStream)) return KStream.theEmptyStream;
			else return cframe;
		}
		/// <summary>
		/// Succeeds only if every character has been consumed.
		/// </summary>
		public Flowable FinishBranch(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
		public Flowable MatchesEmptyMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(MigrationAtoms.CharUnderscore)) return KStream.theEmptyStream;
			else return cframe;
		}
		/// <summary>
		/// The marker position accepts either AmpId or IdKeyword. The AmpId test runs now, and the
		/// IdKeyword test is deferred behind a promise (label 7) and interleaved, so each test that
		/// holds adds the same frame to the stream.
		/// </summary>
		public Flowable InterleaveFirstGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame cf = cframe;
			Flowable res = null;
			res = MatchesOrMarker(exp, cframe, env, globals);
			Flowable source = res;
			GoalClosure target = this;
			int label = 7;
			object[] state = new object[4];
			state[0] = exp;
			state[1] = cf;
			state[2] = env;
			state[3] = globals;
			return source.interleave((Forzable)new GenericPromise(target, label, state));
		}
		public Flowable MatchesAndMarkers(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts the symbol itself, or a typed expression whose inner expression is that
			// symbol.
			if (!(exp.equalp(LispSymbols.IdKeyword) || exp.typedExpressionp() && exp.getExpression().equalp(LispSymbols.IdKeyword))) return KStream.theEmptyStream;
			else return cframe;
		}
		public Flowable MatchesOrMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.equalp(LispSymbols.AmpId) || exp.typedExpressionp() && exp.getExpression().equalp(LispSymbols.AmpId))) return KStream.theEmptyStream;
			else return cframe;
		}
		/// <summary>
		/// Body of rule 3, run with Instance, CompName and EventName bound. It calls the procedure
		/// bound to Bag with Instance, StringName applied to the CompName characters and StringName
		/// applied to the EventName characters.
		/// </summary>
		public Flowable BuildConsCrossRelation(Environment env, Globals globals)
		{
			return env.lookupVariable(LispSymbols.Bag).apply(env.lookupVariable(LispSymbols.Instance).crossCons(env.lookupVariable(LispSymbols.StringName).apply(env.lookupVariable(LispSymbols.CompName).crossAppend(Compound.nil), null, globals).crossCons(env.lookupVariable(LispSymbols.StringName).apply(env.lookupVariable(LispSymbols.EventName).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals);
		}
		/// <summary>
		/// Rule 2 matcher: it requires exactly two arguments and binds them, in order, to Instance
		/// and Id in a fresh frame.
		/// </summary>
		public Flowable ParseTwoArguments(Compound exp, Environment env, Globals globals)
		{
			Frame cf = PairFrame.nil;
			if (exp.Length() == 2)
			{
				cf = cf.addBinding(new Binding(LispSymbols.Instance, (Flowable)exp.car));
				exp = exp.cdr;
				cf = cf.addBinding(new Binding(LispSymbols.Id, (Flowable)exp.car));
				exp = exp.cdr;
				return cf;
			}
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Body of rule 2. The Wc call is forced to completion and its result is discarded, so only
		/// its effects count; the returned stream is Bag applied to Instance and the two
		/// unresolved-name atoms.
		/// </summary>
		public Flowable ExpandMemberRelation(Environment env, Globals globals)
		{
			env.lookupVariable(LispSymbols.Wc).apply(MigrationAtoms.DecomposeReferenceInstanceError.crossCons(env.lookupVariable(LispSymbols.Instance).crossCons(MigrationAtoms.IdPrefix.crossCons(env.lookupVariable(LispSymbols.Id).crossCons(Compound.nil)))), null, globals).forceAllSolutions();
			return env.lookupVariable(LispSymbols.Bag).apply(env.lookupVariable(LispSymbols.Instance).crossCons(MigrationAtoms.UnresolvedItemIdName.crossCons(MigrationAtoms.UnresolvedEventIdName.crossCons(Compound.nil))), null, globals);
		}
		/// <summary>
		/// Rule 1 matcher: the first argument must be a Call form, which is taken apart into
		/// FunctionRef and Params; for each resulting frame, label 5 binds the remaining three
		/// arguments. An empty argument list fails.
		/// </summary>
		public Flowable EvaluateAllOf(Compound exp, Environment env, Globals globals)
		{
			Frame cf = PairFrame.nil;
			if (exp != Compound.nil)
			{
				Flowable source = EvaluateFunctorArguments(exp.car, cf, env, globals);
				GoalClosure target = this;
				int label = 5;
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				return source.flatmap((InternalFunction)new GenericInternalFunction(target, label, state));
			}
			else return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly three values, bound in order to EventName, TypeKey and CompName; any
		/// other count gives the empty stream.
		/// </summary>
		public Flowable BindThreeArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Binding(LispSymbols.EventName, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(LispSymbols.TypeKey, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(LispSymbols.CompName, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
		public Flowable EvaluateFunctorArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression returns null unless the form has Call as its functor; cdr
			// drops the functor, leaving the callee and its arguments.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.Call)) != null) return BindFirstArgument(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds the callee to FunctionRef; a Call form with no callee fails.
		/// </summary>
		public Flowable BindFirstArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(LispSymbols.FunctionRef, (Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindRestSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Params covers every remaining argument, from exp to the end of the list; iseg is not
		/// used here.
		/// </summary>
		public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(LispSymbols.Params, (Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Body of rule 1. CompRef is defined as AmpId applied to CompName and forced before use.
		/// When IsAUserControl on CompRef yields the Globals.FALSE object, compared by reference,
		/// the Call is rebuilt unchanged from FunctionRef and Params; any other head goes to
		/// EvaluateRecursiveRelation.
		/// </summary>
		public Flowable EvaluateConditionalAppend(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(LispSymbols.CompRef, (object)env.lookupVariable(LispSymbols.AmpId).apply(env.lookupVariable(LispSymbols.CompName).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			return (Flowable)env.lookupVariable(LispSymbols.IsAUserControl).apply(env.lookupVariable(LispSymbols.CompRef).crossCons(Compound.nil), null, globals).getHead() == (Flowable)Globals.FALSE ? env.lookupVariable(LispSymbols.Call).apply(env.lookupVariable(LispSymbols.FunctionRef).crossCons(env.lookupVariable(LispSymbols.Params).crossAppend(Compound.nil)), null, globals) : EvaluateRecursiveRelation(env, globals);
		}
		/// <summary>
		/// Defines EventArgs, then rebuilds the call as FunctionRef applied to ToRes of CompRef and
		/// to EventArgs. When IsEmptySegment on Params is FALSE, EventArgs is New applied to a
		/// ConstructorDot of TypeToIdRes of ToRes of TypeKey and an IdKeyword of EventName appended
		/// with EventArgsName, followed by Param over Params; otherwise EventArgs is Nothing
		/// applied to no arguments.
		/// </summary>
		public Flowable EvaluateRecursiveRelation(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(LispSymbols.EventArgs, (object)env.lookupVariable(LispSymbols.IsEmptySegment).apply(env.lookupVariable(LispSymbols.Params).crossCons(Compound.nil), null, globals).getHead() == (Flowable)Globals.FALSE ? env.lookupVariable(LispSymbols.New).apply(env.lookupVariable(LispSymbols.ConstructorDot).apply(env.lookupVariable(LispSymbols.TypeToIdRes).apply(env.lookupVariable(LispSymbols.ToRes).apply(env.lookupVariable(LispSymbols.TypeKey).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(LispSymbols.IdKeyword).apply(env.lookupVariable(LispSymbols.StringAppend).apply(env.lookupVariable(LispSymbols.EventName).crossCons(MigrationAtoms.EventArgsName.crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(LispSymbols.Param).apply(env.lookupVariable(LispSymbols.Params).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals) : env.lookupVariable(LispSymbols.Nothing).apply(Compound.nil, null, globals))).forceAllSolutions();
			return env.lookupVariable(LispSymbols.Call).apply(env.lookupVariable(LispSymbols.FunctionRef).crossCons(env.lookupVariable(LispSymbols.ToRes).apply(env.lookupVariable(LispSymbols.CompRef).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(LispSymbols.EventArgs).crossCons(Compound.nil))), null, globals);
		}
		/// <summary>
		/// Rule 0 matcher: it takes exactly one argument and matches it with a fresh frame.
		/// </summary>
		public Flowable EvaluateDisjunctionTail(Compound exp, Environment env, Globals globals)
		{
			Frame cf = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return EvaluateFirstArgument(exp.car, cf, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Takes the argument apart, then for each frame label 3 binds the whole argument to
		/// OriginalExp.
		/// </summary>
		public Flowable EvaluateFirstArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable res = null;
			res = EvaluateFunctorCheck(exp, cframe, env, globals);
			Flowable source = res;
			GoalClosure target = this;
			int label = 3;
			object[] state = new object[3];
			state[0] = exp;
			state[1] = env;
			state[2] = globals;
			return source.flatmap((InternalFunction)new GenericInternalFunction(target, label, state));
		}
		public Flowable BindDatum(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(LispSymbols.OriginalExp, (Flowable)exp));
			return cframe;
		}
		public Flowable EvaluateFunctorCheck(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The argument must be a Call form; its functor is dropped before the rest is matched.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.Call)) != null) return EvaluateRestArguments(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The first argument of the Call must itself be an IdKeyword form holding one string; for
		/// each frame this yields, label 2 binds every later argument to Params. A Call with no
		/// arguments fails.
		/// </summary>
		public Flowable EvaluateRestArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable source = EvaluateFunctorRest(exp.car, cframe, env, globals);
				GoalClosure target = this;
				int label = 2;
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				return source.flatmap((InternalFunction)new GenericInternalFunction(target, label, state));
			}
			else return KStream.theEmptyStream;
		}
		public Flowable EvaluateSegmentArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindArgumentSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindArgumentSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(LispSymbols.Params, (Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Compound.nil)));
		}
		public Flowable EvaluateFunctorRest(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts only a form whose functor is IdKeyword; its single operand is checked next.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.IdKeyword)) != null) return EvaluateRestGoal(((Compound)exp).cdr, cframe, env, globals);
			return KStream.theEmptyStream;
		}
		public Flowable EvaluateRestGoal(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return EvaluateStringArgument(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateStringArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp as StringAtom != null) return EvaluateCharArgument(((StringAtom)exp).toCharList(), cframe, env, globals);
			else return KStream.theEmptyStream;
		}
		public Flowable EvaluateCharArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return InterleaveArgumentSegments(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Performs the same underscore split as InterleaveDisjunctions, with label 1 resuming the
		/// scan one character later; CompName takes the characters before the chosen underscore,
		/// and EventName takes those after it, which must contain no underscore.
		/// </summary>
		public Flowable InterleaveArgumentSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame cf = cframe;
			Flowable res = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom matchedSegment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(LispSymbols.CompName, (Flowable)matchedSegment));
			while (exp != Compound.nil)
			{
				if ((res = EvaluateArgumentTail(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return res.interleave((Forzable)new GenericPromise(this, 1, new object[] { exp, iseg, cf, env, globals }));
				}
				exp = exp.cdr;
				matchedSegment.setEnd(exp);
			}
			return EvaluateArgumentTail(exp, cframe, env, globals);
		}
		public Flowable EvaluateArgumentTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || !exp.car.equalp(MigrationAtoms.CharUnderscore)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return EvaluateArgumentSegments(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Works like EvaluateSegmentBranches, with label 0 continuing for each frame when the
		/// guard returns more than one.
		/// </summary>
		public Flowable EvaluateArgumentSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable res = null;
			Frame cf = cframe;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom matchedSegment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(LispSymbols.EventName, (Flowable)matchedSegment));
			while (exp != Compound.nil)
			{
				if ((res = EvaluateArgumentGuard(exp.car, cf, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (res.isSingletonStream())
					{
						cf = (Frame)res.getHead();
					}
					else
					{
						return res.flatmap((InternalFunction)new GenericInternalFunction(this, 0, new object[] { exp, iseg, env, globals }));
					}
				}
				else
				{
					return FinishArguments(exp, cframe, env, globals);
				}
				matchedSegment.setEnd(exp);
			}
			return FinishArguments(exp, cframe, env, globals);
		}
		public Flowable EvaluateArgumentGuard(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Returns the unchanged frame only for an element that is not the underscore atom.
			if (!(MatchesArgumentMarker(exp, cframe, env, globals) == KStream.theEmptyStream)) return KStream.theEmptyStream;
			else return cframe;
		}
		public Flowable FinishArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else return KStream.theEmptyStream;
		}
		public Flowable MatchesArgumentMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(MigrationAtoms.CharUnderscore)) return KStream.theEmptyStream;
			else return cframe;
		}
		/// <summary>
		/// Body of rule 0: rebuilds the call as Call applied to an IdKeyword form and then the
		/// original Params. The IdKeyword text is GetRenamedName of the CompName string, followed
		/// by UnderscoreText and the EventName string.
		/// </summary>
		public Flowable BuildAppendRelation(Environment env, Globals globals)
		{
			return env.lookupVariable(LispSymbols.Call).apply(env.lookupVariable(LispSymbols.IdKeyword).apply(env.lookupVariable(LispSymbols.StringAppend).apply(env.lookupVariable(LispSymbols.GetRenamedName).apply(env.lookupVariable(LispSymbols.StringName).apply(env.lookupVariable(LispSymbols.CompName).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(MigrationAtoms.UnderscoreText.crossCons(env.lookupVariable(LispSymbols.StringName).apply(env.lookupVariable(LispSymbols.EventName).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(LispSymbols.Params).crossAppend(Compound.nil)), null, globals);
		}
		
		/// <summary>
		/// Runs the matcher of the rule chosen by closureid. When exp equals CallXOperator, every
		/// matching frame is evaluated through flatmap (labels 11, 6 and 4); otherwise only the
		/// head frame is adjoined to the environment and the body runs once. Rule 2 uses only the
		/// head in both cases.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable res = null;
			Flowable tmp = null;
			switch (this.closureid)
			{
				case 3:
					tmp = this.EvaluateSingleBinding(args, this.env, globals);
					if (tmp != KStream.theEmptyStream)
					{
						if (exp != LispSymbols.CallXOperator)
						{
							res = this.BuildConsCrossRelation(((Environment)this.env.adjoin((Frame)tmp.getHead())), globals);
						}
						else
						{
							Flowable source = tmp;
							GoalClosure target = this;
							int label = 11;
							object[] state = new object[1];
							state[0] = globals;
							res = source.flatmap((InternalFunction)new GenericInternalFunction(target, label, state));
						}
					} break;
				case 2:
					tmp = this.ParseTwoArguments(args, this.env, globals);
					if (tmp != KStream.theEmptyStream)
					{
						res = this.ExpandMemberRelation(((Environment)this.env.adjoin((Frame)tmp.getHead())), globals);
					} break;
				case 1:
					tmp = this.EvaluateAllOf(args, this.env, globals);
					if (tmp != KStream.theEmptyStream)
					{
						if (exp != LispSymbols.CallXOperator)
						{
							res = this.EvaluateConditionalAppend(((Environment)this.env.adjoin((Frame)tmp.getHead())), globals);
						}
						else
						{
							Flowable source = tmp;
							GoalClosure target = this;
							int label = 6;
							object[] state = new object[1];
							state[0] = globals;
							res = source.flatmap((InternalFunction)new GenericInternalFunction(target, label, state));
						}
					} break;
				case 0:
					tmp = this.EvaluateDisjunctionTail(args, this.env, globals);
					if (tmp != KStream.theEmptyStream)
					{
						if (exp != LispSymbols.CallXOperator)
						{
							res = this.BuildAppendRelation(((Environment)this.env.adjoin((Frame)tmp.getHead())), globals);
						}
						else
						{
							Flowable source = tmp;
							GoalClosure target = this;
							int label = 4;
							object[] state = new object[1];
							state[0] = globals;
							res = source.flatmap((InternalFunction)new GenericInternalFunction(target, label, state));
						}
					} break;
			}
			// No match: for CallXOperator the result is the empty stream, a symbol exp is returned
			// as it came, and any other exp raises OutOfTheLanguageException.
			if (tmp == KStream.theEmptyStream)
			{
				if (exp == LispSymbols.CallXOperator)
				{
					res = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					res = exp;
				}
				else
				{
					throw (new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp));
				}
			}
			return res;
		}
		
		/// <summary>
		/// Copies keep the rule id but capture the given environment; the constructor does not keep
		/// globals, so passing null loses nothing.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Environment env)
		{
			return new GoalClosure(this.closureid, env, null);
		}
		
		/// <summary>
		/// Resumes deferred work: label picks the step, state holds the values captured when the
		/// continuation was made, and arg is the frame or stream passed in by flatmap. The promise
		/// labels 9, 7 and 1 ignore arg and rebuild their call from state alone.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable res = null;
			switch (label)
			{
				case 11:
					// addjoinresult is a static slot on InternalFunction that is written and read
					// in the same step; labels 11, 6 and 4 adjoin the head of arg to this
					// closure's own environment.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					res = this.BuildConsCrossRelation(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 10:
					res = this.EvaluateSingleGoal((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 9:
					// Moves one character past the underscore that just matched, so the resumed
					// scan looks for a later split point.
					res = this.InterleaveDisjunctions(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 8:
					res = this.EvaluateSegmentBranches((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
				case 7:
					res = this.MatchesAndMarkers((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				case 6:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					res = this.EvaluateConditionalAppend(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 5:
					res = this.BindThreeArguments((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 4:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					res = this.BuildAppendRelation(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 3:
					res = this.BindDatum((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 2:
					res = this.EvaluateSegmentArguments((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 1:
					res = this.InterleaveArgumentSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 0:
					res = this.EvaluateArgumentSegments((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
					break;
			}
			return res;
		}
	}
}
