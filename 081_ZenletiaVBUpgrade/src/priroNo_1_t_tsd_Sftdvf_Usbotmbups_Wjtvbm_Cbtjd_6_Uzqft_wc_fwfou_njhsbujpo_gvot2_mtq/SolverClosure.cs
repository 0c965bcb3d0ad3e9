/*
 * Rewrites expressions in the Kablok runtime using four closures, selected by closureid in apply.
 * Each closure first pattern-matches its argument list into a Frame, then runs a body in the
 * closure environment extended with that frame. The bodies look up helper procedures such as
 * GetType, ChangeCallEventName and ChangeCallEventParams from the environment and build new call
 * forms, for example a handler call that also passes a newly constructed event-args object. Nested
 * patterns are chains of small methods that each return a Frame of bindings or
 * KStream.theEmptyStream. Deferred alternatives and further solutions come back through
 * GenericPromise and GenericInternalFunction objects into call, where an integer label selects the
 * continuation.
 */
using System;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot2_mtq {
	/// <summary>
	/// Closure whose behaviour is chosen by closureid; apply handles ids 0 to 3, and getcopy
	/// rebinds the same id to another environment.
	/// </summary>
	[Serializable]
	public class SolverClosure : ClosureAtom
	{
		/// <summary>
		/// Argument pattern for closureid 3. It accepts exactly four arguments and binds them in
		/// order to EventName, CompName, Item and Exp, moving exp to its cdr after each binding so
		/// car is always the next argument. Any other length returns theEmptyStream, which apply
		/// treats as no match.
		/// </summary>
		public Flowable MakeFourBindings(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			if (exp.Length() == 4) {
				frame = frame.addBinding(new Binding(Symbols.EventName, (Flowable)exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(Symbols.CompName, (Flowable)exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(Symbols.Item, (Flowable)exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(Symbols.Exp, (Flowable)exp.car));
				exp = exp.cdr;
				return frame;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Body for closureid 3. Variables are defined in env in a fixed order because each later
		/// step looks up earlier ones. The first statement chooses how CompType is found: when
		/// IsNull(Item) is FALSE it asks GetType, reached through SymbolTableRef, for DotRef(Item,
		/// IdRef(CompName)); otherwise for IdRef(CompName) alone. Then NewExp starts as nil,
		/// ConstructorName takes whatever Segment() returns, CompleteName comes from
		/// GetCompleteName(CompType), and Param from EvaluateBoundQuery.
		/// </summary>
		public Flowable ExecuteProcedure(Environment env, Globals globals) {
			((Sexp)env.defineVariable(Symbols.CompType, env.lookupVariable(Symbols.IsNull).apply(env.lookupVariable(Symbols.Item).crossCons((Flowable)Compound.nil), null, globals).getHead() == Globals.FALSE ? MUtils.the_sexecuting(Symbols.GetType, env.lookupVariable(Symbols.SymbolTableRef)).apply(env.lookupVariable(Symbols.DotRef).apply(env.lookupVariable(Symbols.Item).crossCons(env.lookupVariable(Symbols.IdRef).apply(env.lookupVariable(Symbols.CompName).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil), null, globals) : MUtils.the_sexecuting(Symbols.GetType, env.lookupVariable(Symbols.SymbolTableRef)).apply(env.lookupVariable(Symbols.IdRef).apply(env.lookupVariable(Symbols.CompName).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil), null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.NewExp, (Flowable)Compound.nil)).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.ConstructorName, env.lookupVariable(Symbols.Segment).apply((Compound)Compound.nil, null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.CompleteName, MUtils.the_sexecuting(Symbols.GetCompleteName, env.lookupVariable(Symbols.SymbolTableRef)).apply(env.lookupVariable(Symbols.CompType).crossCons((Flowable)Compound.nil), null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(Symbols.Param, EvaluateBoundQuery(env, globals))).forceAllSolutions();
			// notAdodc is FALSE only when IsEqualValue reports CompleteName equal to
			// CachedConstants.AdodcTypeName; every other answer gives TRUE.
			Flowable notAdodc;
			if ((env.lookupVariable(Symbols.IsEqualValue).apply(env.lookupVariable(Symbols.CompleteName).crossCons(((Sexp)CachedConstants.AdodcTypeName).crossCons((Flowable)Compound.nil)), null, globals).getHead() != Globals.FALSE)) {
				Flowable falseResult;
				falseResult = Globals.FALSE;
				notAdodc = falseResult;
			} else notAdodc = Globals.TRUE;
			// guessArgs is TRUE only when CompleteName differs from AdodcTypeName and
			// ProveAnySolution also fails, meaning the name does not start with the fixed
			// character prefix that MatchFixedSequence checks. Only then does the following
			// statement replace ConstructorName with GuessActiveXEventArgsName(CompName,
			// EventName, Item, TRUE). In every other case ConstructorName keeps the value Segment
			// returned.
			Flowable guessArgs;
			if ((notAdodc.getHead() != Globals.FALSE))
				if ((ProveAnySolution(env, globals).getHead() != Globals.FALSE)) {
					Flowable falseResult;
					falseResult = Globals.FALSE;
					guessArgs = falseResult;
				} else guessArgs = Globals.TRUE;
			else guessArgs = Globals.FALSE;
			((guessArgs.getHead() == Globals.FALSE ? Globals.TRUE : env.setVariable(Symbols.ConstructorName, env.lookupVariable(Symbols.GuessActiveXEventArgsName).apply(env.lookupVariable(Symbols.CompName).crossCons(env.lookupVariable(Symbols.EventName).crossCons(env.lookupVariable(Symbols.Item).crossCons(((Sexp)Globals.TRUE).crossCons((Flowable)Compound.nil)))), null, globals)))).forceAllSolutions();
			// This runs after the guess above, so GuessActiveXEventArgsName receives the original
			// EventName. ChangeCallEventName on the next line receives the value returned by
			// GetEventWithoutRenamed.
			env.setVariable(Symbols.EventName, env.lookupVariable(Symbols.GetEventWithoutRenamed).apply(env.lookupVariable(Symbols.EventName).crossCons((Flowable)Compound.nil), null, globals)).forceAllSolutions();
			env.setVariable(Symbols.NewExp, env.lookupVariable(Symbols.ChangeCallEventName).apply(env.lookupVariable(Symbols.Exp).crossCons(env.lookupVariable(Symbols.EventName).crossCons((Flowable)Compound.nil)), null, globals)).forceAllSolutions();
			// hasConstructor is TRUE unless IsEmptySegment reports ConstructorName empty.
			Flowable hasConstructor;
			if ((env.lookupVariable(Symbols.IsEmptySegment).apply(env.lookupVariable(Symbols.ConstructorName).crossCons((Flowable)Compound.nil), null, globals).getHead() != Globals.FALSE)) {
				Flowable falseResult;
				falseResult = Globals.FALSE;
				hasConstructor = falseResult;
			} else hasConstructor = Globals.TRUE;
			// With no constructor name, the renamed NewExp is returned as is. Otherwise
			// ChangeCallEventParams replaces its parameters with one NewSymbol form, built from
			// ConstructorSymbol(ConstructorName) and ParamSymbol over Param spliced in by
			// crossAppend. Param is the Params segment found by EvaluateBoundQuery, or ZeroInt
			// when Exp matched neither call form.
			Flowable result;
			if ((hasConstructor.getHead() == Globals.FALSE))
				result = env.lookupVariable(Symbols.NewExp);
			else result = env.lookupVariable(Symbols.ChangeCallEventParams).apply(env.lookupVariable(Symbols.NewExp).crossCons(env.lookupVariable(Symbols.NewSymbol).apply(env.lookupVariable(Symbols.ConstructorSymbol).apply(env.lookupVariable(Symbols.ConstructorName).crossCons((Flowable)Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.ParamSymbol).apply(env.lookupVariable(Symbols.Param).crossAppend((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil)), null, globals);
			return result;
		}

		/// <summary>
		/// Runs MatchStringAtom on the head of CompleteName with an empty starting frame and
		/// reduces the outcome to Globals.TRUE or Globals.FALSE. The frame holding Rest is
		/// discarded.
		/// </summary>
		public Flowable ProveAnySolution(Environment env, Globals globals) {
			Sexp exp = env.lookupVariable(Symbols.CompleteName).getHead();
			Flowable aFlowable = null;
			Frame cframe = PairFrame.nil;
			if ((aFlowable = MatchStringAtom(exp, cframe, env, globals)) != KStream.theEmptyStream) {
				return Globals.TRUE;
			}
			return Globals.FALSE;
		}

		/// <summary>
		/// Only a StringAtom can match; its characters are turned into a list of character atoms
		/// for the prefix check. Any other Sexp yields theEmptyStream.
		/// </summary>
		public Flowable MatchStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (exp is StringAtom) {
				return MatchFixedSequence(((StringAtom)exp).toCharList(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Walks the character list one element at a time and requires, in order, CharAtomA,
		/// CharAtomD, CharAtomO, CharAtomD, CharAtomB and CharAtomDot. A list that ends early or
		/// differs at any position returns theEmptyStream. Whatever follows the six characters,
		/// including nothing, is accepted and passed to BindRemainingSegment.
		/// </summary>
		public Flowable MatchFixedSequence(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.car.equalp(CachedConstants.CharAtomA))
				exp = exp.cdr;
			else return KStream.theEmptyStream;
			if (exp != Compound.nil && exp.car.equalp(CachedConstants.CharAtomD))
				exp = exp.cdr;
			else return KStream.theEmptyStream;
			if (exp != Compound.nil && exp.car.equalp(CachedConstants.CharAtomO))
				exp = exp.cdr;
			else return KStream.theEmptyStream;
			if (exp != Compound.nil && exp.car.equalp(CachedConstants.CharAtomD))
				exp = exp.cdr;
			else return KStream.theEmptyStream;
			if (exp != Compound.nil && exp.car.equalp(CachedConstants.CharAtomB))
				exp = exp.cdr;
			else return KStream.theEmptyStream;
			if (exp != Compound.nil && exp.car.equalp(CachedConstants.CharAtomDot))
				exp = exp.cdr;
			else return KStream.theEmptyStream;
			return BindRemainingSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds Rest to a SegmentAtom running from exp to the end of the list. When exp is already
		/// nil the segment is empty, so a string made of exactly the six prefix characters still
		/// matches.
		/// </summary>
		public Flowable BindRemainingSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(Symbols.Rest, (Flowable)new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Matches Exp as a call form headed by CallSymbol or, as the deferred alternative,
		/// FuncallSymbol, and uses only the first solution's frame. On a match it returns the bound
		/// Params segment. When neither form matches, callers receive CachedConstants.ZeroInt
		/// instead of a segment.
		/// </summary>
		public Flowable EvaluateBoundQuery(Environment env, Globals globals) {
			Sexp exp = env.lookupVariable(Symbols.Exp).getHead();
			Flowable aFlowable = null;
			Frame cframe = PairFrame.nil;
			if ((aFlowable = InterleaveSolutions(exp, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)aFlowable.getHead());
				return ForceAndReturnResult(env, globals);
			}
			return CachedConstants.ZeroInt;
		}

		/// <summary>
		/// Forces the value of AtSymbol in the extended environment, then returns Params as bound
		/// by BindArgumentSegment or BindRestSegment.
		/// </summary>
		public Flowable ForceAndReturnResult(Environment env, Globals globals) {
			env.lookupVariable(Symbols.AtSymbol).forceAllSolutions();
			return env.lookupVariable(Symbols.Params);
		}

		/// <summary>
		/// Tries the CallSymbol pattern now and interleaves its result with a GenericPromise that
		/// later tries the FuncallSymbol pattern through call label 12. The promise keeps oldframe,
		/// so the second attempt starts from the same bindings as the first.
		/// </summary>
		public Flowable InterleaveSolutions(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Frame oldframe = cframe;
			Flowable rhs = null;
			rhs = ResolveWithFunctorTag(exp, cframe, env, globals);
			return rhs.interleave(new GenericPromise(this, 12, exp, oldframe, env, globals));
		}

		public Flowable ExpandExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return ExpandFunctorBody(exp, cframe, env, globals);
		}

		public Flowable ExpandFunctorBody(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// wfeFunctorCheckExpression returns null when exp is not accepted for FuncallSymbol.
			// Otherwise the returned form is treated as a Compound whose cdr holds the arguments
			// after the functor.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.FuncallSymbol)) != null) {
				return BindFirstArgument(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Needs at least one argument: the first becomes FunRef and all the rest, possibly none,
		/// go to Params. An empty argument list fails.
		/// </summary>
		public Flowable BindFirstArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp != Compound.nil)) {
				return KStream.theEmptyStream;
			} else cframe = cframe.addBinding(new Binding(Symbols.FunRef, (Flowable)exp.car));
			exp = exp.cdr;
			return BindRestSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Params spans from exp to the end of the list, so it is empty when FunRef was the only
		/// argument.
		/// </summary>
		public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(Symbols.Params, (Flowable)new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Same shape as ExpandFunctorBody but for CallSymbol. It is the alternative
		/// InterleaveSolutions tries first.
		/// </summary>
		public Flowable ResolveWithFunctorTag(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.CallSymbol)) != null) {
				return BindArgumentHead(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable BindArgumentHead(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp != Compound.nil)) {
				return KStream.theEmptyStream;
			} else cframe = cframe.addBinding(new Binding(Symbols.FunRef, (Flowable)exp.car));
			exp = exp.cdr;
			return BindArgumentSegment(exp, exp, cframe, env, globals);
		}

		public Flowable BindArgumentSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(Symbols.Params, (Flowable)new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Argument pattern for closureid 2. It accepts exactly one argument and binds it to Exp;
		/// the condition rejects both an empty list and a list with a second element.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				frame = frame.addBinding(new Binding(Symbols.Exp, (Flowable)exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}

		public Flowable SolveSingleGoal(Environment env, Globals globals) {
			return SolveChainedGoals(env, globals);
		}

		/// <summary>
		/// Tries two rewrites of Exp in order and returns the first that matches; if neither
		/// matches, Exp is returned unchanged. The first pattern is a call or funcall form whose
		/// first argument is an IdSymbol form holding a string such as "Text1_Change". The second
		/// pattern wraps that IdSymbol form in a DotSymbol form with an owner. Only the head frame
		/// of each match stream is used.
		/// </summary>
		public Flowable SolveChainedGoals(Environment env, Globals globals) {
			Sexp exp = env.lookupVariable(Symbols.Exp).getHead();
			Flowable aFlowable = null;
			Frame cframe = PairFrame.nil;
			if ((aFlowable = ResolveWfeCompound(exp, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)aFlowable.getHead());
				Flowable evaluator;
				// Functor is bound to the marker element that matched, call or funcall. Eval is
				// applied to it together with env.optimize(), and the procedure it returns is
				// applied to the new arguments in the final statement.
				evaluator = env.lookupVariable(Symbols.Eval).apply(env.lookupVariable(Symbols.Functor).crossCons(((Sexp)env.optimize()).crossCons((Flowable)Compound.nil)), null, globals);
				Flowable eventHandlerId;
				// Builds the handler Id by appending ValueChangedUnderscoreName to the string of
				// CompName, the text before the chosen underscore. For "Text1_Change" that part is
				// "Text1".
				eventHandlerId = env.lookupVariable(Symbols.IdSymbol).apply(env.lookupVariable(Symbols.StringAppend).apply(env.lookupVariable(Symbols.StringName).apply(env.lookupVariable(Symbols.CompName).crossAppend((Flowable)Compound.nil), null, globals).crossCons(((Sexp)CachedConstants.ValueChangedUnderscoreName).crossCons((Flowable)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil), null, globals);
				Flowable componentId;
				// The component Id uses the CompName text alone and becomes the second argument of
				// the rewritten call.
				componentId = env.lookupVariable(Symbols.IdSymbol).apply(env.lookupVariable(Symbols.StringName).apply(env.lookupVariable(Symbols.CompName).crossAppend((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil), null, globals);
				Flowable newSymbol;
				newSymbol = env.lookupVariable(Symbols.NewSymbol);
				Flowable constructorSymbol;
				constructorSymbol = env.lookupVariable(Symbols.ConstructorSymbol);
				Compound eventArgsType;
				// CompoundSlot067 is filled on first use with a one-element list holding
				// SystemEventArgsTypeName. BuildOwnerEventCall shares the same slot, so whichever
				// runs first creates it.
				if (CachedConstants.CompoundSlot067 != null) eventArgsType = CachedConstants.CompoundSlot067; else {
					eventArgsType = new Compound(CachedConstants.SystemEventArgsTypeName, Compound.nil);
					CachedConstants.CompoundSlot067 = eventArgsType;
				}
				// The rewritten call has three arguments: the handler Id, the component Id, and a
				// NewSymbol form constructing the SystemEventArgsTypeName type with an empty
				// ParamSymbol list. The Params bound from Exp are not part of this result.
				return evaluator.apply(eventHandlerId.crossCons(componentId.crossCons(newSymbol.apply(constructorSymbol.apply(eventArgsType, null, globals).crossCons(env.lookupVariable(Symbols.ParamSymbol).apply((Compound)Compound.nil, null, globals).crossCons((Flowable)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil))), null, globals);
			} else aFlowable = PairFrame.nil;
			// Reached only when the first pattern failed. Each else branch resets aFlowable to
			// PairFrame.nil, so the final adjoin always receives a Frame.
			if ((aFlowable = ResolveSubgoal(exp, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)aFlowable.getHead());
				return BuildOwnerEventCall(env, globals);
			} else aFlowable = PairFrame.nil;
			// Neither pattern matched; adjoining the empty frame adds no bindings, so the original
			// Exp is returned.
			env = env.adjoin((Frame)aFlowable.getHead());
			return env.lookupVariable(Symbols.Exp);
		}

		/// <summary>
		/// Body for the owner-qualified form. Sender starts as DotSymbol(Owner, Id(CompName)). When
		/// CurrentControlArrayIndex is not null, Sender is wrapped in ValInArraySymbol with that
		/// index. That variable is not bound by the pattern, so it is looked up from the enclosing
		/// environment. The result calls the Owner-qualified handler, named CompName followed by
		/// ValueChangedUnderscoreName, with Sender and a new SystemEventArgsTypeName object.
		/// </summary>
		public Flowable BuildOwnerEventCall(Environment env, Globals globals) {
			((Sexp)env.defineVariable(Symbols.Sender, env.lookupVariable(Symbols.DotSymbol).apply(env.lookupVariable(Symbols.Owner).crossCons(env.lookupVariable(Symbols.IdSymbol).apply(env.lookupVariable(Symbols.StringName).apply(env.lookupVariable(Symbols.CompName).crossAppend((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil)), null, globals))).forceAllSolutions();
			Flowable hasIndex;
			if ((env.lookupVariable(Symbols.IsNull).apply(env.lookupVariable(Symbols.CurrentControlArrayIndex).crossCons((Flowable)Compound.nil), null, globals).getHead() != Globals.FALSE)) {
				Flowable falseResult;
				falseResult = Globals.FALSE;
				hasIndex = falseResult;
			} else hasIndex = Globals.TRUE;
			((hasIndex.getHead() == Globals.FALSE ? Globals.TRUE : env.setVariable(Symbols.Sender, env.lookupVariable(Symbols.ValInArraySymbol).apply(env.lookupVariable(Symbols.Sender).crossCons(env.lookupVariable(Symbols.CurrentControlArrayIndex).crossCons((Flowable)Compound.nil)), null, globals)))).forceAllSolutions();
			Flowable evaluator;
			evaluator = env.lookupVariable(Symbols.Eval).apply(env.lookupVariable(Symbols.Functor).crossCons(((Sexp)env.optimize()).crossCons((Flowable)Compound.nil)), null, globals);
			Flowable eventHandlerRef;
			// Unlike the first rewrite, the handler here is reached through Owner with DotSymbol,
			// not as a bare Id.
			eventHandlerRef = env.lookupVariable(Symbols.DotSymbol).apply(env.lookupVariable(Symbols.Owner).crossCons(env.lookupVariable(Symbols.IdSymbol).apply(env.lookupVariable(Symbols.StringAppend).apply(env.lookupVariable(Symbols.StringName).apply(env.lookupVariable(Symbols.CompName).crossAppend((Flowable)Compound.nil), null, globals).crossCons(((Sexp)CachedConstants.ValueChangedUnderscoreName).crossCons((Flowable)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil), null, globals).crossCons((Flowable)Compound.nil)), null, globals);
			Flowable sender;
			sender = env.lookupVariable(Symbols.Sender);
			Flowable newSymbol;
			newSymbol = env.lookupVariable(Symbols.NewSymbol);
			Flowable constructorSymbol;
			constructorSymbol = env.lookupVariable(Symbols.ConstructorSymbol);
			Compound eventArgsType;
			// Same lazily filled CompoundSlot067 as in SolveChainedGoals.
			if (CachedConstants.CompoundSlot067 != null) eventArgsType = CachedConstants.CompoundSlot067; else {
				eventArgsType = new Compound(CachedConstants.SystemEventArgsTypeName, Compound.nil);
				CachedConstants.CompoundSlot067 = eventArgsType;
			}
			return evaluator.apply(eventHandlerRef.crossCons(sender.crossCons(newSymbol.apply(constructorSymbol.apply(eventArgsType, null, globals).crossCons(env.lookupVariable(Symbols.ParamSymbol).apply((Compound)Compound.nil, null, globals).crossCons((Flowable)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil))), null, globals);
		}

		/// <summary>
		/// Entry of the second pattern. wfeCheckExpression returns null for expressions it does not
		/// accept; otherwise the result is the list whose first element must be the call marker.
		/// </summary>
		public Flowable ResolveSubgoal(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null) {
				return FlatmapSubgoals((Compound)exp, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Matches the first element as a marker, binding Functor, then continues each resulting
		/// frame through call label 11 with the rest of the list. An empty list fails.
		/// </summary>
		public Flowable FlatmapSubgoals(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp != Compound.nil)) {
				return KStream.theEmptyStream;
			}
			Flowable matches;
			matches = ResolveAndFlatmap(exp.car, cframe, env, globals);
			return matches.flatmap(new GenericInternalFunction(this, 11, exp.cdr, env, globals));
		}

		/// <summary>
		/// The second element must be a DotSymbol form. Every frame it yields goes on through label
		/// 10, which binds all later elements to Params.
		/// </summary>
		public Flowable FlatmapRemaining(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp != Compound.nil)) {
				return KStream.theEmptyStream;
			}
			Flowable matches;
			matches = ResolveFunctorArgs(exp.car, cframe, env, globals);
			return matches.flatmap(new GenericInternalFunction(this, 10, exp.cdr, env, globals));
		}

		public Flowable StartSegmentFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
			return AddSegmentBinding(exp, exp, cframe, env, globals);
		}

		public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(Symbols.Params, (Flowable)new SegmentAtom(exp, Compound.nil)));
		}

		public Flowable ResolveFunctorArgs(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.DotSymbol)) != null) {
				return BindTwoArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Requires exactly two arguments: the first is bound to Owner, and the second must be an
		/// IdSymbol form holding a string. Zero, one, three or more arguments fail.
		/// </summary>
		public Flowable BindTwoArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp != Compound.nil)) {
				return KStream.theEmptyStream;
			} else cframe = cframe.addBinding(new Binding(Symbols.Owner, (Flowable)exp.car));
			exp = exp.cdr;
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				return ResolveHeadExpression(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable ResolveHeadExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.IdSymbol)) != null) {
				return BindSingleTail(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Accepts exactly one element; an empty list or one with a second element fails.
		/// </summary>
		public Flowable BindSingleTail(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				return MatchStringHead(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchStringHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (exp is StringAtom) {
				return MatchSegmentList(((StringAtom)exp).toCharList(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchSegmentList(Compound exp, Frame cframe, Environment env, Globals globals) {
			return MatchSegmentLoop(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Splits the character list at an underscore. CompName is bound to a SegmentAtom that
		/// starts at iseg, and setEnd moves its end forward as the scan advances, so the binding
		/// added before the loop keeps covering the characters skipped so far. At the first
		/// position where CheckNilPrefix succeeds, that solution is returned interleaved with a
		/// promise (label 9) that resumes one character later, yielding later splits as further
		/// solutions. Reaching the end without a split ends in theEmptyStream.
		/// </summary>
		public Flowable MatchSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame startFrame = cframe;
			Flowable rhs = null;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(Symbols.CompName, (Flowable)segment));
			while (exp != Compound.nil) {
				if ((rhs = CheckNilPrefix(exp, cframe, env, globals)) != KStream.theEmptyStream) {
					return rhs.interleave(new GenericPromise(this, 9, exp, iseg, startFrame, env, globals));
				} else exp = exp.cdr;
				segment.setEnd(exp);
			}
			return CheckNilPrefix(exp, cframe, env, globals);
		}

		/// <summary>
		/// Succeeds only when the current character equals CharAtomUnderscore. It then matches the
		/// characters after it as EventName.
		/// </summary>
		public Flowable CheckNilPrefix(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp != Compound.nil && exp.car.equalp(CachedConstants.CharAtomUnderscore))) {
				return KStream.theEmptyStream;
			} else exp = exp.cdr;
			return MatchSegmentLoopTail(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds EventName to the characters after the underscore and accepts them only if none of
		/// them is CharAtomUnderscore. A later underscore makes CheckFrameEmpty fail, and
		/// ReturnFrameIfNil fails too because exp is not nil. For "a_b_c", the split at the first
		/// underscore is rejected and the second gives CompName "a_b" and EventName "c". An empty
		/// tail, as in "abc_", matches with an empty EventName.
		/// </summary>
		public Flowable MatchSegmentLoopTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Flowable rhs = null;
			Frame startFrame = cframe;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(Symbols.EventName, (Flowable)segment));
			while (exp != Compound.nil) {
				if ((rhs = CheckFrameEmpty(exp.car, startFrame, env, globals)) != KStream.theEmptyStream) {
					exp = exp.cdr;
					// A single frame is carried forward directly. A stream of several frames would
					// continue per frame through label 8 with the remaining characters.
					if (rhs.isSingletonStream())
						startFrame = (Frame)rhs.getHead();
					else return rhs.flatmap(new GenericInternalFunction(this, 8, exp, iseg, env, globals));
				} else return ReturnFrameIfNil(exp, cframe, env, globals);
				segment.setEnd(exp);
			}
			return ReturnFrameIfNil(exp, cframe, env, globals);
		}

		/// <summary>
		/// Inverts CheckEqualsSentinel: it returns the frame for any character other than
		/// CharAtomUnderscore and theEmptyStream for an underscore.
		/// </summary>
		public Flowable CheckFrameEmpty(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((CheckEqualsSentinel(exp, cframe, env, globals) != KStream.theEmptyStream)) {
				return KStream.theEmptyStream;
			} else return cframe;
		}

		/// <summary>
		/// Succeeds only at the end of the character list, returning the frame that carries the
		/// EventName binding.
		/// </summary>
		public Flowable ReturnFrameIfNil(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil) {
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		public Flowable CheckEqualsSentinel(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!exp.equalp(CachedConstants.CharAtomUnderscore)) {
				return KStream.theEmptyStream;
			} else return cframe;
		}

		/// <summary>
		/// Every frame from the marker test is extended through label 7, which binds Functor to the
		/// matched element itself. This lets the body rebuild a call of the same kind.
		/// </summary>
		public Flowable ResolveAndFlatmap(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Flowable rhs = null;
			rhs = InterleaveExpression(exp, cframe, env, globals);
			return rhs.flatmap(new GenericInternalFunction(this, 7, exp, env, globals));
		}

		public Flowable BindExpressionVariable(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(Symbols.Functor, (Flowable)exp));
			return cframe;
		}

		/// <summary>
		/// The CallSymbol test runs now; the FuncallSymbol test is deferred through label 6 from
		/// the same oldframe.
		/// </summary>
		public Flowable InterleaveExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Frame oldframe = cframe;
			Flowable rhs = null;
			rhs = CheckFunctorMarkerAlt(exp, cframe, env, globals);
			return rhs.interleave(new GenericPromise(this, 6, exp, oldframe, env, globals));
		}

		/// <summary>
		/// Accepts FuncallSymbol itself, or a typed expression whose inner expression is
		/// FuncallSymbol, and returns the frame without adding any binding.
		/// </summary>
		public Flowable CheckFunctorMarker(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp.equalp((Sexp)Symbols.FuncallSymbol) || (exp.typedExpressionp() && exp.getExpression().equalp((Sexp)Symbols.FuncallSymbol)))) {
				return KStream.theEmptyStream;
			} else return cframe;
		}

		/// <summary>
		/// Same test as CheckFunctorMarker but for CallSymbol.
		/// </summary>
		public Flowable CheckFunctorMarkerAlt(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp.equalp((Sexp)Symbols.CallSymbol) || (exp.typedExpressionp() && exp.getExpression().equalp((Sexp)Symbols.CallSymbol)))) {
				return KStream.theEmptyStream;
			} else return cframe;
		}

		/// <summary>
		/// Entry of the first pattern in SolveChainedGoals, using the same wfeCheckExpression gate
		/// as ResolveSubgoal.
		/// </summary>
		public Flowable ResolveWfeCompound(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null) {
				return FlatmapCompound((Compound)exp, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Matches the first element as a marker (labels 0 and 1 bind Functor), then hands each
		/// frame to label 5 with the rest of the list.
		/// </summary>
		public Flowable FlatmapCompound(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp != Compound.nil)) {
				return KStream.theEmptyStream;
			}
			Flowable matches;
			matches = FlatmapExpression(exp.car, cframe, env, globals);
			return matches.flatmap(new GenericInternalFunction(this, 5, exp.cdr, env, globals));
		}

		/// <summary>
		/// The second element must be an IdSymbol form holding one string. Label 4 then binds
		/// everything after it to Params.
		/// </summary>
		public Flowable FlatmapCompoundTail(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp != Compound.nil)) {
				return KStream.theEmptyStream;
			}
			Flowable matches;
			matches = ResolveFunctorArgsAlt(exp.car, cframe, env, globals);
			return matches.flatmap(new GenericInternalFunction(this, 4, exp.cdr, env, globals));
		}

		public Flowable StartCompoundSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
			return AddCompoundSegment(exp, exp, cframe, env, globals);
		}

		public Flowable AddCompoundSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(Symbols.Params, (Flowable)new SegmentAtom(exp, Compound.nil)));
		}

		public Flowable ResolveFunctorArgsAlt(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.IdSymbol)) != null) {
				return BindOneArgument(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Accepts exactly one argument, which must then be a StringAtom.
		/// </summary>
		public Flowable BindOneArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				return MatchSexpArgument(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchSexpArgument(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (exp is StringAtom) {
				return MatchCharSegment(((StringAtom)exp).toCharList(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable MatchCharSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
			return MatchSegmentWithCallback(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Same underscore split as MatchSegmentLoop, used by the first pattern. Label 3 resumes
		/// the scan after the underscore just tried.
		/// </summary>
		public Flowable MatchSegmentWithCallback(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame startFrame = cframe;
			Flowable rhs = null;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(Symbols.CompName, (Flowable)segment));
			while (exp != Compound.nil) {
				if ((rhs = MatchTailSegment(exp, cframe, env, globals)) != KStream.theEmptyStream) {
					return rhs.interleave(new GenericPromise(this, 3, exp, iseg, startFrame, env, globals));
				} else exp = exp.cdr;
				segment.setEnd(exp);
			}
			return MatchTailSegment(exp, cframe, env, globals);
		}

		/// <summary>
		/// Requires CharAtomUnderscore at the current position and matches the remaining characters
		/// as EventName.
		/// </summary>
		public Flowable MatchTailSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp != Compound.nil && exp.car.equalp(CachedConstants.CharAtomUnderscore))) {
				return KStream.theEmptyStream;
			} else exp = exp.cdr;
			return MatchSegmentLoopB(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Same no-underscore rule for EventName as MatchSegmentLoopTail, continuing through label
		/// 2 when a check yields more than one frame.
		/// </summary>
		public Flowable MatchSegmentLoopB(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Flowable rhs = null;
			Frame startFrame = cframe;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(Symbols.EventName, (Flowable)segment));
			while (exp != Compound.nil) {
				if ((rhs = CheckSegmentResult(exp.car, startFrame, env, globals)) != KStream.theEmptyStream) {
					exp = exp.cdr;
					if (rhs.isSingletonStream())
						startFrame = (Frame)rhs.getHead();
					else return rhs.flatmap(new GenericInternalFunction(this, 2, exp, iseg, env, globals));
				} else return ReturnIfNil(exp, cframe, env, globals);
				segment.setEnd(exp);
			}
			return ReturnIfNil(exp, cframe, env, globals);
		}

		/// <summary>
		/// Returns the frame for a non-underscore character and theEmptyStream for
		/// CharAtomUnderscore.
		/// </summary>
		public Flowable CheckSegmentResult(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((CheckIsSentinel(exp, cframe, env, globals) != KStream.theEmptyStream)) {
				return KStream.theEmptyStream;
			} else return cframe;
		}

		public Flowable ReturnIfNil(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil) {
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		public Flowable CheckIsSentinel(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!exp.equalp(CachedConstants.CharAtomUnderscore)) {
				return KStream.theEmptyStream;
			} else return cframe;
		}

		/// <summary>
		/// Label 1 binds Functor to the matched marker element for each frame the marker test
		/// yields.
		/// </summary>
		public Flowable FlatmapExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Flowable rhs = null;
			rhs = InterleaveExpressionB(exp, cframe, env, globals);
			return rhs.flatmap(new GenericInternalFunction(this, 1, exp, env, globals));
		}

		public Flowable BindExpressionName(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(Symbols.Functor, (Flowable)exp));
			return cframe;
		}

		/// <summary>
		/// The CallSymbol test runs now; the FuncallSymbol test is deferred through label 0 from
		/// the same oldframe.
		/// </summary>
		public Flowable InterleaveExpressionB(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Frame oldframe = cframe;
			Flowable rhs = null;
			rhs = CheckFunctorOrNil(exp, cframe, env, globals);
			return rhs.interleave(new GenericPromise(this, 0, exp, oldframe, env, globals));
		}

		public Flowable CheckMarkerOrNil(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp.equalp((Sexp)Symbols.FuncallSymbol) || (exp.typedExpressionp() && exp.getExpression().equalp((Sexp)Symbols.FuncallSymbol)))) {
				return KStream.theEmptyStream;
			} else return cframe;
		}

		public Flowable CheckFunctorOrNil(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp.equalp((Sexp)Symbols.CallSymbol) || (exp.typedExpressionp() && exp.getExpression().equalp((Sexp)Symbols.CallSymbol)))) {
				return KStream.theEmptyStream;
			} else return cframe;
		}

		/// <summary>
		/// Argument pattern for closureid 1: exactly one argument, bound to Exp.
		/// </summary>
		public Flowable BindFirstCompoundArg(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				frame = frame.addBinding(new Binding(Symbols.Exp, (Flowable)exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Defines NewName in this environment before SolveDefinedGoal runs, so it exists when
		/// StoreAndCallTail or ForceStoreAndCall assign it with setVariable.
		/// </summary>
		public Flowable DefineAndSolve(Environment env, Globals globals) {
			((Sexp)env.defineVariable(Symbols.NewName, (Flowable)Compound.nil)).forceAllSolutions();
			return SolveDefinedGoal(env, globals);
		}

		/// <summary>
		/// The FuncallSymbol form is tried before the CallSymbol form; both bind FunctionRef to the
		/// first argument and Params to the rest. For a call form with function f and arguments a
		/// and b, the result applies CallSymbol to NewName, ZeroInt, a and b, where NewName is
		/// SetEventScrollRenamed(f). A funcall form is rebuilt the same way with FuncallSymbol.
		/// Anything else returns Exp unchanged.
		/// </summary>
		public Flowable SolveDefinedGoal(Environment env, Globals globals) {
			Sexp exp = env.lookupVariable(Symbols.Exp).getHead();
			Flowable aFlowable = null;
			Frame cframe = PairFrame.nil;
			if ((aFlowable = ResolveFunctorHead(exp, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)aFlowable.getHead());
				return StoreAndCallTail(env, globals);
			} else if ((aFlowable = ResolveFunctorTail(exp, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin((Frame)aFlowable.getHead());
				return ForceStoreAndCall(env, globals);
			} else aFlowable = PairFrame.nil;
			env = env.adjoin((Frame)aFlowable.getHead());
			return env.lookupVariable(Symbols.Exp);
		}

		/// <summary>
		/// crossAppend splices Params after ZeroInt, so the rebuilt call has exactly one more
		/// argument than the original.
		/// </summary>
		public Flowable ForceStoreAndCall(Environment env, Globals globals) {
			env.setVariable(Symbols.NewName, env.lookupVariable(Symbols.SetEventScrollRenamed).apply(env.lookupVariable(Symbols.FunctionRef).crossCons((Flowable)Compound.nil), null, globals)).forceAllSolutions();
			return env.lookupVariable(Symbols.CallSymbol).apply(env.lookupVariable(Symbols.NewName).crossCons(((Sexp)CachedConstants.ZeroInt).crossCons(env.lookupVariable(Symbols.Params).crossAppend((Flowable)Compound.nil))), null, globals);
		}

		public Flowable ResolveFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.CallSymbol)) != null) {
				return BindFirstArgumentTail(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Needs at least one argument: the first is bound to FunctionRef and the rest go to
		/// Params. An empty list fails.
		/// </summary>
		public Flowable BindFirstArgumentTail(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp != Compound.nil)) {
				return KStream.theEmptyStream;
			} else cframe = cframe.addBinding(new Binding(Symbols.FunctionRef, (Flowable)exp.car));
			exp = exp.cdr;
			return BindRemainingTail(exp, exp, cframe, env, globals);
		}

		public Flowable BindRemainingTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(Symbols.Params, (Flowable)new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Same rewrite as ForceStoreAndCall, but rebuilds the call with FuncallSymbol.
		/// </summary>
		public Flowable StoreAndCallTail(Environment env, Globals globals) {
			env.setVariable(Symbols.NewName, env.lookupVariable(Symbols.SetEventScrollRenamed).apply(env.lookupVariable(Symbols.FunctionRef).crossCons((Flowable)Compound.nil), null, globals)).forceAllSolutions();
			return env.lookupVariable(Symbols.FuncallSymbol).apply(env.lookupVariable(Symbols.NewName).crossCons(((Sexp)CachedConstants.ZeroInt).crossCons(env.lookupVariable(Symbols.Params).crossAppend((Flowable)Compound.nil))), null, globals);
		}

		public Flowable ResolveFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)Symbols.FuncallSymbol)) != null) {
				return BindArgumentSequence(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable BindArgumentSequence(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp != Compound.nil)) {
				return KStream.theEmptyStream;
			} else cframe = cframe.addBinding(new Binding(Symbols.FunctionRef, (Flowable)exp.car));
			exp = exp.cdr;
			return BindRemainingSegmentTail(exp, exp, cframe, env, globals);
		}

		public Flowable BindRemainingSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Binding(Symbols.Params, (Flowable)new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Argument pattern for closureid 0: exactly one argument, bound to Exp.
		/// </summary>
		public Flowable BindSingleBinding(Compound exp, Environment env, Globals globals) {
			Frame frame = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				frame = frame.addBinding(new Binding(Symbols.Exp, (Flowable)exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Body for closureid 0. Defines Args as a NewSymbol form constructing
		/// RangeEventArgsTypeName, whose ParamSymbol list holds two separate NewSymbol forms, each
		/// constructing CellRangeTypeName with no parameters. ChangeCallEventParams then puts Args
		/// into Exp. targetEnv is env itself, so the Args defined there is the one read back in the
		/// return statement.
		/// </summary>
		public Flowable RunGoalCascade(Environment env, Globals globals) {
			Environment targetEnv = env;
			SymbolAtom argsName = Symbols.Args;
			Flowable newSymbol = env.lookupVariable(Symbols.NewSymbol);
			Flowable constructorSymbol = env.lookupVariable(Symbols.ConstructorSymbol);
			Compound rangeArgsType;
			// CompoundSlot066 is filled with a one-element list holding RangeEventArgsTypeName on
			// first use and reused on later calls.
			if (CachedConstants.CompoundSlot066 != null) rangeArgsType = CachedConstants.CompoundSlot066; else {
				rangeArgsType = new Compound(CachedConstants.RangeEventArgsTypeName, Compound.nil);
				CachedConstants.CompoundSlot066 = rangeArgsType;
			}
			Flowable rangeArgsConstructor = constructorSymbol.apply(rangeArgsType, null, globals);
			Flowable paramSymbol = env.lookupVariable(Symbols.ParamSymbol);
			Flowable newSymbol2 = env.lookupVariable(Symbols.NewSymbol);
			Flowable constructorSymbol2 = env.lookupVariable(Symbols.ConstructorSymbol);
			Compound cellRangeType;
			// CompoundSlot065 is filled here on first use; the repeated check just below then
			// finds it already set and reuses the same list for the second cell-range object.
			if (CachedConstants.CompoundSlot065 != null) cellRangeType = CachedConstants.CompoundSlot065; else {
				cellRangeType = new Compound(CachedConstants.CellRangeTypeName, Compound.nil);
				CachedConstants.CompoundSlot065 = cellRangeType;
			}
			Flowable firstCell;
			firstCell = newSymbol2.apply(constructorSymbol2.apply(cellRangeType, null, globals).crossCons(env.lookupVariable(Symbols.ParamSymbol).apply((Compound)Compound.nil, null, globals).crossCons((Flowable)Compound.nil)), null, globals);
			Compound cellRangeType2;
			if (CachedConstants.CompoundSlot065 != null) cellRangeType2 = CachedConstants.CompoundSlot065; else {
				cellRangeType2 = new Compound(CachedConstants.CellRangeTypeName, Compound.nil);
				CachedConstants.CompoundSlot065 = cellRangeType2;
			}
			((Sexp)targetEnv.defineVariable(argsName, newSymbol.apply(rangeArgsConstructor.crossCons(paramSymbol.apply(firstCell.crossCons(newSymbol.apply(constructorSymbol.apply(cellRangeType2, null, globals).crossCons(env.lookupVariable(Symbols.ParamSymbol).apply((Compound)Compound.nil, null, globals).crossCons((Flowable)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil)), null, globals))).forceAllSolutions();
			return env.lookupVariable(Symbols.ChangeCallEventParams).apply(env.lookupVariable(Symbols.Exp).crossCons(env.lookupVariable(Symbols.Args).crossCons((Flowable)Compound.nil)), null, globals);
		}

		/// <summary>
		/// Continuation dispatcher for the GenericPromise and GenericInternalFunction objects
		/// created above: the label picks the step, and state holds the values captured at
		/// creation. Promises (labels 12, 9, 6, 3 and 0) carry their starting frame in state and
		/// ignore arg. Internal functions (labels 11, 10, 8, 7, 5, 4, 2 and 1) receive each frame
		/// of the flatmapped stream as arg. Labels 9 and 3 pass state[0].cdr, so the scan restarts
		/// one character after the underscore that already produced a split.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable retval = null;
			switch (label) {
			case 12: retval = ExpandExpression((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]); break;
			case 11: retval = FlatmapRemaining((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
			case 10: retval = StartSegmentFrame((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
			case 9: retval = MatchSegmentLoop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]); break;
			case 8: retval = MatchSegmentLoopTail((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]); break;
			case 7: retval = BindExpressionVariable((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
			case 6: retval = CheckFunctorMarker((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]); break;
			case 5: retval = FlatmapCompoundTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
			case 4: retval = StartCompoundSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
			case 3: retval = MatchSegmentWithCallback(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]); break;
			case 2: retval = MatchSegmentLoopB((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]); break;
			case 1: retval = BindExpressionName((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
			case 0: retval = CheckMarkerOrNil((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]); break;
			}
			return retval;
		}

		/// <summary>
		/// Selects which pattern-and-body pair apply runs; the constructor sets it from cid.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Only cid and the environment passed to ClosureAtom are kept; the globals argument is not
		/// stored.
		/// </summary>
		public SolverClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Runs the argument pattern for closureid and, when it matches, runs the body in env
		/// extended with the head frame. When the pattern fails, exp decides the outcome.
		/// Symbols.CallXOperator yields theEmptyStream, and any other SymbolAtom is returned as the
		/// result. Anything else raises OutOfTheLanguageException.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null, rhs = null;
			switch(closureid) {
			case 3: rhs = MakeFourBindings(args, env, globals);
				if (rhs != KStream.theEmptyStream) {
					result = ExecuteProcedure(env.adjoin((Frame) rhs.getHead()), globals);
				}
			break;
			case 2: rhs = BindSingleArgument(args, env, globals);
				if (rhs != KStream.theEmptyStream) {
					result = SolveSingleGoal(env.adjoin((Frame) rhs.getHead()), globals);
				}
			break;
			case 1: rhs = BindFirstCompoundArg(args, env, globals);
				if (rhs != KStream.theEmptyStream) {
					result = DefineAndSolve(env.adjoin((Frame) rhs.getHead()), globals);
				}
			break;
			case 0: rhs = BindSingleBinding(args, env, globals);
				if (rhs != KStream.theEmptyStream) {
					result = RunGoalCascade(env.adjoin((Frame) rhs.getHead()), globals);
				}
			break;
			}
			if (rhs == KStream.theEmptyStream) {
				if (exp == Symbols.CallXOperator) {
					result = KStream.theEmptyStream;
				} else if (exp is SymbolAtom) {
					result = exp;
				} else {
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}

		/// <summary>
		/// A copy keeps the same closureid but binds to the given environment; globals is passed as
		/// null.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new SolverClosure(closureid, env, null);
		}
	}
}
