/*
 * Implements four numbered special forms whose bodies pattern-match argument lists and nested
 * result forms, binding matched pieces into frames. Matching returns lazy streams of frames. An
 * empty stream means no match, and the matchers chain by flatmap, with interleave over every way
 * of splitting a list segment. `apply` picks the form by `closureid`, matches the call's
 * arguments, and runs the matching body in the environment extended with the first match frame.
 * Continuations are created as `GenericInternalFunction` and `GenericPromise` objects that carry a
 * numeric label and a saved state array. They re-enter the class through `call`, which maps each
 * label back to the matcher step it resumes.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq
{
	using Zenletia.Kablok.Runtime;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.exceptions;
	[System.Serializable()]
	public class SpecialFormClosure:ClosureAtom
	{
		/// <summary>
		/// The `globals` argument is not stored; only `env` (kept by the base class) and `cid`
		/// survive, and `cid` alone decides which form `apply` runs.
		/// </summary>
		public SpecialFormClosure(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		/// <param name="args">argument expression list, the is what the body is applied to</param>
		/// <param name="exp">the actual form being evaluated</param>
		/// <returns> the results of applying Closure to args</returns>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			// `rv` stays null when `closureid` has no case, and that null is what `apply` returns,
			// because `matchresult` also stays null and so skips the fallback.
			Flowable rv = null;
			Flowable matchresult = null;
			
			switch (closureid)
			{
				// Form 3 needs at least one argument: the first is bound as `OtherDecl` and all
				// remaining arguments become the `Rest` segment, so `(a b c)` gives `OtherDecl=a`,
				// `Rest=[b c]` and `()` gives the empty stream.
				case 3:  
					matchresult = SplitRuleHead(args, env, globals);
					if (matchresult!=KStream.theEmptyStream)
					{
						// When the form is not invoked as `CallXOperator`, only the first match
						// frame is used. Under `CallXOperator`, label 14 runs the body once for
						// every element of the match stream.
						if (exp != MigrationSymbols.CallXOperator)
						{
							rv = ExpandRuleGoals(env.adjoin((Frame) matchresult.getHead()), globals);
						}
						else
						{
							GenericInternalFunction tmpInternal;
							// Label 14 in `call` adjoins each streamed frame to `env` and
							// re-enters `ExpandRuleGoals`; `globals` is saved because `call`
							// receives no other way to get it.
							tmpInternal = new GenericInternalFunction(this, 14, new object[]{globals});
							rv = matchresult.flatmap(tmpInternal);
						}
					}
					break;
				
				// Form 2 only accepts an empty argument list; it binds nothing and invokes the
				// `Segment` value with no arguments.
				case 2:  
					if (args == Compound.nil)
					{
						matchresult = PairFrame.nil;
						rv = ApplyEmptyGoals(env.adjoin((Frame) matchresult.getHead()), globals);
					}
					else 
					{
						// Any argument at all makes form 2 fail its match, which drops into the
						// fallback below.
						matchresult = KStream.theEmptyStream;
					}
					break;
				
				// Form 1 needs exactly three arguments, bound as `ClassName`, `PropName` and
				// `Info`; the body then yields `Globals.TRUE` or `Globals.FALSE`.
				case 1:  
					matchresult = SplitThreeArgForm(args, env, globals);
					if (matchresult!=KStream.theEmptyStream)
					{
						rv = CheckNegatedGoal(env.adjoin((Frame) matchresult.getHead()), globals);
					}
					break;
				
				// Form 0 needs exactly two arguments, bound as `ClassName` and `MemberName`; the
				// body resolves them to a looked-up result, or `Compound.nil` when nothing is
				// found.
				case 0:  
					matchresult = SplitPairForm(args, env, globals);
					if (matchresult!=KStream.theEmptyStream)
					{
						rv = ProveQueryRules(env.adjoin((Frame) matchresult.getHead()), globals);
					}
					break;
				
				default: 
					break;
				
			}
			
			// Outer if
			if (matchresult == KStream.theEmptyStream)
			{
				// Outer if
				if (exp == MigrationSymbols.CallXOperator)
				{
					// No argument pattern matched: under `CallXOperator` this is an empty result
					// stream rather than an error.
					rv = KStream.theEmptyStream;
				}
				else
				{
					// Outer if
					if (exp is SymbolAtom)
					{
						// A bare symbol that fails to match evaluates to itself; any other
						// expression shape is rejected by the exception below.
						rv = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			
			// On a successful match `rv` is the body's value, which may itself be a stream, a
			// boolean constant or a bound value.
			return rv;
		}
		public override ClosureAtom getcopy(Environment env)
		{
			// The copy keeps the form id and takes the new environment; passing null for `globals`
			// has no effect, since the constructor ignores it.
			return new SpecialFormClosure(this.closureid, env, null);
		}
		/// <summary>
		/// Peels exactly one leading argument into `OtherDecl`; an empty list is the only failing
		/// case here.
		/// </summary>
		public virtual Flowable SplitRuleHead(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			
			// Outer if
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(MigrationSymbols.OtherDecl, (Flowable) (exp.car)));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			// Both segment parameters receive the same tail, and the callee uses only the first.
			return BindRuleBodySegment(exp, exp, cframe, env, globals);
		}
		public virtual Flowable BindRuleBodySegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			
			// The segment runs from `exp` to the end of the list, so `Rest` holds every remaining
			// argument, possibly none. The returned single frame doubles as a one-solution stream.
			return cframe = cframe.addBinding(new Binding(MigrationSymbols.Rest, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		public virtual Flowable ExpandRuleGoals(Environment env, Globals globals)
		{
			// Builds one argument list for the `Segment` value: the `OtherDecl` element(s) first,
			// then a single element holding the result of applying `CorrectArgumentDeclarations`
			// to the `Rest` elements. That final value is what form 3 returns.
			return env.lookupVariable(MigrationSymbols.Segment).apply(env.lookupVariable(MigrationSymbols.OtherDecl).crossAppend(env.lookupVariable(MigrationSymbols.CorrectArgumentDeclarations).apply(env.lookupVariable(MigrationSymbols.Rest).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
		}
		public virtual Flowable ApplyEmptyGoals(Environment env, Globals globals)
		{
			// Form 2's whole body: the `Segment` value called on an empty argument list.
			return env.lookupVariable(MigrationSymbols.Segment).apply(Compound.nil, null, globals);
		}
		/// <summary>
		/// Length is checked before any `car` is read, so `(a b)` or `(a b c d)` both fail cleanly.
		/// For `(a b c)` the frame gets `ClassName=a`, `PropName=b`, `Info=c`, in that order.
		/// </summary>
		public virtual Flowable SplitThreeArgForm(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			
			// Outer if
			if (exp.Length() == 3)
			{
				cframe = cframe.addBinding(new Binding(MigrationSymbols.ClassName, (Flowable) (exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(MigrationSymbols.PropName, (Flowable) (exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(MigrationSymbols.Info, (Flowable) (exp.car)));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			return cframe;
		}
		/// <summary>
		/// A `GenerateCsharpGlobal` head equal to `Globals.FALSE` short-circuits form 1 to
		/// `Globals.FALSE` without building or searching anything. Any other value continues to the
		/// search.
		/// </summary>
		public virtual Flowable CheckNegatedGoal(Environment env, Globals globals)
		{
			
			// Outer if
			if (env.lookupVariable(MigrationSymbols.GenerateCsharpGlobal).getHead() == Globals.FALSE)
			{
				return Globals.FALSE;
			}
			else
			{
				return TestGoalSucceeds(env, globals);
			}
		}
		public virtual Flowable TestGoalSucceeds(Environment env, Globals globals)
		{
			
			// Builds a `Bag` form from three arguments: the getter name made by `MakePropName`
			// from `PropertyGetPrefix` and `PropName`, the setter name made the same way with
			// `PropertySetPrefix`, and `Info`. Its first value is the form that the matchers below
			// inspect.
			Sexp cond = env.lookupVariable(MigrationSymbols.Bag).apply(env.lookupVariable(MigrationSymbols.MakePropName).apply(((Sexp) Globals.TRUE).crossCons(((Sexp) ClassSymbols.PropertyGetPrefix).crossCons(env.lookupVariable(MigrationSymbols.PropName).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(MigrationSymbols.MakePropName).apply(((Sexp) Globals.TRUE).crossCons(((Sexp) ClassSymbols.PropertySetPrefix).crossCons(env.lookupVariable(MigrationSymbols.PropName).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(MigrationSymbols.Info).crossCons(Compound.nil))), null, globals).getHead();
			Flowable matchresult = null;
			Frame cframe = PairFrame.nil;
			
			// Outer if
			if ((matchresult = MatchGoalFunctor(cond, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Only the existence of at least one match matters; the frames themselves are
				// discarded and never reach the caller.
				return Globals.TRUE;
			}
			else
			{
				matchresult = PairFrame.nil;
				return Globals.FALSE;
			}
		}
		/// <summary>
		/// Succeeds only if `exp` passes `wfeFunctorCheckExpression` for the `Bag` functor; the
		/// functor element is then skipped with `cdr` and the arguments are matched.
		/// </summary>
		public virtual Flowable MatchGoalFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			// Outer if
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.Bag)) != null)
			{
				return BindGoalArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Expects exactly three arguments: `PropGet`, `PropSet`, then a final element that must be
		/// a segment. For `(Bag g s seg)` this binds `PropGet=g`, `PropSet=s` and hands `seg` on; a
		/// fourth argument makes it fail.
		/// </summary>
		public virtual Flowable BindGoalArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			// Outer if
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(MigrationSymbols.PropGet, (Flowable) (exp.car)));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			// Outer if
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(MigrationSymbols.PropSet, (Flowable) (exp.car)));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			// Outer if
			if (exp != Compound.nil && (exp.cdr == Compound.nil)) 
			{
				return DispatchSegmentGoal(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// A non-segment third argument cannot be searched element by element, so it is treated as
		/// no match.
		/// </summary>
		public virtual Flowable DispatchSegmentGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			// Outer if
			if (exp is SegmentAtom)
			{
				return ExpandSegmentGoal(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public virtual Flowable ExpandSegmentGoal(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			return InterleaveGoalSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Searches every position in the segment for an element matching the
		/// `InterfaceSubDeclMarker` pattern. `S1Marker` holds the elements skipped before that
		/// position. The first position that yields frames returns them interleaved with a promise
		/// (label 13) that resumes the scan one element further, so later positions are only
		/// explored on demand.
		/// </summary>
		public virtual Flowable InterleaveGoalSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame rslt = cframe;
			Flowable matchresult;
			// The prefix segment starts empty (from `iseg` up to `exp`) and is widened in place by
			// `setEnd` as the loop advances.
			SegmentAtom remnant = new SegmentAtom(iseg, exp);
			
			// `rslt` keeps the frame without `S1Marker`, so a resumed scan can bind a fresh prefix
			// instead of stacking a second binding on this one.
			cframe = cframe.addBinding(new Binding(MigrationSymbols.S1Marker, (Flowable) remnant));
			
			while (exp != Compound.nil)
			{
				// Outer if
				if ((matchresult = FlatmapGoalHead(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					GenericPromise P;
					// Saved state: the position that just matched, the segment start, the
					// pre-binding frame, `env` and `globals`. Label 13 restarts from `exp.cdr`,
					// past this position.
					P = new GenericPromise(this, 13, new object[]{exp, iseg, rslt, env, globals});
					return matchresult.interleave(P);
				}
				
				exp = exp.cdr;
				// Mutating the shared remnant is only observable until a match is returned; the
				// loop exits at once on a match, so frames already produced keep the prefix they
				// were built with.
				remnant.setEnd(exp);
			}
			
			// With `exp` now nil this call always returns the empty stream, because
			// `FlatmapGoalHead` rejects an empty list.
			return FlatmapGoalHead(exp, cframe, env, globals);
		}
		/// <summary>
		/// Matches the current element against the nested pattern, then label 12 binds everything
		/// after it as `S2Marker` in each resulting frame.
		/// </summary>
		public virtual Flowable FlatmapGoalHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			// Outer if
			if (exp != Compound.nil)
			{
				
				GenericInternalFunction tmpInternal;
				tmpInternal = new GenericInternalFunction(this, 12, new object[]{exp.cdr, env, globals});
				return MatchConjunctionFunctor(exp.car, cframe, env, globals).flatmap(tmpInternal);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public virtual Flowable BindSegmentGoal(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			return AddSegmentBinding(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// `S2Marker` takes the whole tail after the matched element; it has no pattern, so this
		/// step never fails.
		/// </summary>
		public virtual Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			
			return cframe = cframe.addBinding(new Binding(MigrationSymbols.S2Marker, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Only `InterfaceSubDeclMarker` forms can contain the getter or setter match; any other
		/// element makes this position fail.
		/// </summary>
		public virtual Flowable MatchConjunctionFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			// Outer if
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.InterfaceSubDeclMarker)) != null)
			{
				return BindConjunctionArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public virtual Flowable BindConjunctionArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			return InterleaveConjunctionGoals(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// The same lazy position search as `InterleaveGoalSegment`, with the prefix bound as
		/// `RenMarker` and continuation label 11. Here each position must begin a five-element run
		/// that ends the list.
		/// </summary>
		public virtual Flowable InterleaveConjunctionGoals(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame rslt = cframe;
			Flowable matchresult;
			SegmentAtom remnant = new SegmentAtom(iseg, exp);
			
			cframe = cframe.addBinding(new Binding(MigrationSymbols.RenMarker, (Flowable) remnant));
			
			while (exp != Compound.nil)
			{
				// Outer if
				if ((matchresult = FlatmapConjunctionHead(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					GenericPromise P;
					P = new GenericPromise(this, 11, new object[]{exp, iseg, rslt, env, globals});
					return matchresult.interleave(P);
				}
				
				exp = exp.cdr;
				remnant.setEnd(exp);
			}
			
			return FlatmapConjunctionHead(exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds `MMarker` and `TMarker` from the next two elements, and binds the third as
		/// `Function`, which must pass the getter-or-setter test. Label 10 then requires exactly
		/// two elements after it. For `(m t f a p)` the frame gets `MMarker=m`, `TMarker=t`,
		/// `Function=f`, `AMarker=a` and `PredicateP=p`, provided `f` equals `PropGet` or
		/// `PropSet`.
		/// </summary>
		public virtual Flowable FlatmapConjunctionHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			// Outer if
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(MigrationSymbols.MMarker, (Flowable) (exp.car)));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			// Outer if
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(MigrationSymbols.TMarker, (Flowable) (exp.car)));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			// Outer if
			if (exp != Compound.nil)
			{
				
				GenericInternalFunction tmpInternal;
				tmpInternal = new GenericInternalFunction(this, 10, new object[]{exp.cdr, env, globals});
				// The `Function` binding is made first so that the condition evaluated in
				// `ResolveMatchResult` can see it through the adjoined environment.
				return ResolveMatchResult(AddMatchedGoal(exp.car, cframe, env, globals), env, globals).flatmap(tmpInternal);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly two remaining elements are required, so any extra trailing element rejects this
		/// position.
		/// </summary>
		public virtual Flowable SplitTwoArgForm(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			// Outer if
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(MigrationSymbols.AMarker, (Flowable) (exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(MigrationSymbols.PredicateP, (Flowable) (exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Filters a candidate frame by a condition evaluated with that frame's bindings. An empty
		/// input stays empty; a single-valued condition keeps or drops the frame by comparing it to
		/// `Globals.FALSE`. A multi-valued condition keeps one copy of the frame for each non-FALSE
		/// value, via label 9.
		/// </summary>
		public virtual Flowable ResolveMatchResult(Flowable matchresult, Environment env, Globals globals)
		{
			
			// Outer if
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			
			Flowable rslt = null;
			// The frame is adjoined to the environment so that the condition's lookups of
			// `Function`, `PropGet` and `PropSet` resolve against the candidate's own bindings.
			rslt = ExtendMatchEnvironment(env.adjoin((Frame) matchresult), globals);
			
			// Outer if
			if (rslt == KStream.theEmptyStream)
			{
				rslt = KStream.theEmptyStream;
			}
			else
			{
				// Outer if
				if (rslt.isSingletonStream())
				{
					// Outer if
					if (rslt != Globals.FALSE)
					{
						// A singleton condition that is not `Globals.FALSE` passes the original
						// frame through as the match result, not the condition value.
						rslt = matchresult;
					}
					else
					{
						rslt = KStream.theEmptyStream;
					}
				}
				else
				{
					// Label 9 maps each condition value back to the saved frame, or to empty for
					// `Globals.FALSE`, so duplicates are possible when several values are true.
					GenericInternalFunction tmpInternal;
					tmpInternal = new GenericInternalFunction(this, 9, new object[]{matchresult});
					rslt = rslt.flatmap(tmpInternal);
				}
			}
			
			return rslt;
		}
		/// <summary>
		/// Evaluates `IsEqual(Function, PropGet)`, then label 8 processes each value, so the
		/// overall test is "equals getter, otherwise equals setter".
		/// </summary>
		public virtual Flowable ExtendMatchEnvironment(Environment env, Globals globals)
		{
			
			GenericInternalFunction tmpInternal;
			tmpInternal = new GenericInternalFunction(this, 8, new object[]{env, globals});
			return env.lookupVariable(MigrationSymbols.IsEqual).apply(env.lookupVariable(MigrationSymbols.Function).crossCons(env.lookupVariable(MigrationSymbols.PropGet).crossCons(Compound.nil)), null, globals).flatmap(tmpInternal);
		}
		public virtual Flowable AddMatchedGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			cframe = cframe.addBinding(new Binding(MigrationSymbols.Function, (Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// A symbolic value cannot be decided and raises an exception rather than being treated as
		/// false. A `Globals.FALSE` value falls through to the `PropSet` comparison, and any other
		/// value passes through as true.
		/// </summary>
		public virtual Flowable ReduceConditionGoal(Sexp arg, Environment env, Globals globals)
		{
			
			// Outer if
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			
			// Outer if
			if (arg == Globals.FALSE)
			{
				
				GenericInternalFunction tmpInternal;
				tmpInternal = new GenericInternalFunction(this, 7, new object[]{env, globals});
				// Label 7 checks each value of this second comparison without any further
				// fallback.
				return env.lookupVariable(MigrationSymbols.IsEqual).apply(env.lookupVariable(MigrationSymbols.Function).crossCons(env.lookupVariable(MigrationSymbols.PropSet).crossCons(Compound.nil)), null, globals).flatmap(tmpInternal);
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// The last step of the getter-or-setter test: a symbolic value still raises, and any other
		/// value is returned unchanged.
		/// </summary>
		public virtual Flowable ReduceConstantCondition(Sexp arg, Environment env, Globals globals)
		{
			
			// Outer if
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			
			// Outer if
			if (arg == Globals.FALSE)
			{
				return Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Checks the length first; `(c m)` binds `ClassName=c` and `MemberName=m`, while any other
		/// length fails.
		/// </summary>
		public virtual Flowable SplitPairForm(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			
			// Outer if
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(MigrationSymbols.ClassName, (Flowable) (exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(MigrationSymbols.MemberName, (Flowable) (exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Each step runs in order and forces all solutions so later lookups see a concrete value.
		/// It resolves `FullInterfaceType` from `ClassName`, falling back to
		/// `TypeMarker(ClassName)` when `IsNull` reports it missing. Then it derives `ClassModule`
		/// from the symbol table's module for that type. When `IsCompleteNameFromOtherProject`
		/// holds for that module, `ClassName` is rewritten to module, `NameSeparator` and class
		/// joined by `StringAppend`.
		/// </summary>
		public virtual Flowable ProveQueryRules(Environment env, Globals globals)
		{
			
			((Sexp) env.defineVariable(MigrationSymbols.FullInterfaceType, env.lookupVariable(MigrationSymbols.GetFullInterfaceType).apply(env.lookupVariable(MigrationSymbols.ClassName).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			
			// Outer if
			if (env.lookupVariable(MigrationSymbols.IsNull).apply(env.lookupVariable(MigrationSymbols.FullInterfaceType).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
			{
				// This assignment replaces the value defined just above, so the later steps see
				// the fallback type instead of the null one.
				env.setVariable(MigrationSymbols.FullInterfaceType, env.lookupVariable(MigrationSymbols.TypeMarker).apply(env.lookupVariable(MigrationSymbols.ClassName).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			}
			
			((Sexp) env.defineVariable(MigrationSymbols.ClassModule, env.lookupVariable(MigrationSymbols.GetLastLeftSide).apply(MUtils.the_sexecuting(MigrationSymbols.GetModule, env.lookupVariable(MigrationSymbols.SymbolTableGlobal)).apply(env.lookupVariable(MigrationSymbols.FullInterfaceType).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			
			// Outer if
			if (env.lookupVariable(MigrationSymbols.IsCompleteNameFromOtherProject).apply(env.lookupVariable(MigrationSymbols.ClassModule).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
			{
				// `ClassName` is overwritten here, so the lookup in `ResolveQueryResult` uses the
				// qualified name, not the original argument.
				env.setVariable(MigrationSymbols.ClassName, env.lookupVariable(MigrationSymbols.StringAppend).apply(env.lookupVariable(MigrationSymbols.ClassModule).crossCons(((Sexp) ClassSymbols.NameSeparator).crossCons(env.lookupVariable(MigrationSymbols.ClassName).crossCons(Compound.nil))), null, globals)).forceAllSolutions();
			}
			
			// All definitions above live in `env`, which is the environment the query below reads
			// from.
			return ResolveQueryResult(env, globals);
		}
		public virtual Flowable ResolveQueryResult(Environment env, Globals globals)
		{
			Flowable matchresult = null;
			Frame cframe = PairFrame.nil;
			// Forms `EPair(MemberName, GetHash(ClassName, InterfaceInfo))` and takes its first
			// value; the two matchers below try different shapes of that same value.
			Sexp cond = env.lookupVariable(MigrationSymbols.EPair).apply(env.lookupVariable(MigrationSymbols.MemberName).crossCons(env.lookupVariable(MigrationSymbols.GetHash).apply(env.lookupVariable(MigrationSymbols.ClassName).crossCons(env.lookupVariable(MigrationSymbols.InterfaceInfo).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).getHead();
			
			// Outer if
			if ((matchresult = MatchSelectFunctor(cond, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Only the first match frame is used; its `TypeKeyword` binding is the form's
				// result.
				env = env.adjoin((Frame) matchresult.getHead());
				return env.lookupVariable(MigrationSymbols.TypeKeyword);
			}			
			else if ((matchresult = MatchSubgoalFunctor(cond, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// The second shape is tried only when the first produced no frame, so the first
				// shape takes priority when both could match.
				env = env.adjoin((Frame) matchresult.getHead());
				return env.lookupVariable(MigrationSymbols.TypeKeyword);
			}
			else
			{
				matchresult = PairFrame.nil;
				// Neither shape matched, so the form yields `Compound.nil` instead of an error.
				return Compound.nil;
			}
		}
		public virtual Flowable MatchSubgoalFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			// Outer if
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.EPair)) != null)
			{
				return BindSubgoalArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Expects `(EPair name seg)` with exactly two arguments. The name is bound as `PropName`,
		/// and `seg` must be a segment that is searched for a `VbInterfacePropMarker` entry.
		/// </summary>
		public virtual Flowable BindSubgoalArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			// Outer if
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(MigrationSymbols.PropName, (Flowable) (exp.car)));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			// Outer if
			if (exp != Compound.nil && (exp.cdr == Compound.nil)) 
			{
				return DispatchSubgoalSegment(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public virtual Flowable DispatchSubgoalSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			// Outer if
			if (exp is SegmentAtom)
			{
				return ExpandSubgoalSegment(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public virtual Flowable ExpandSubgoalSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			return InterleaveSubgoalSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Position search over the looked-up entries, with the prefix bound as `S1Marker` and
		/// label 6 resuming one element later. Every step at a position must succeed for that
		/// position to count.
		/// </summary>
		public virtual Flowable InterleaveSubgoalSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame rslt = cframe;
			Flowable matchresult;
			SegmentAtom remnant = new SegmentAtom(iseg, exp);
			
			cframe = cframe.addBinding(new Binding(MigrationSymbols.S1Marker, (Flowable) remnant));
			
			while (exp != Compound.nil)
			{
				// Outer if
				if ((matchresult = FlatmapSubgoalList(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					GenericPromise P;
					P = new GenericPromise(this, 6, new object[]{exp, iseg, rslt, env, globals});
					return matchresult.interleave(P);
				}
				
				exp = exp.cdr;
				remnant.setEnd(exp);
			}
			
			return FlatmapSubgoalList(exp, cframe, env, globals);
		}
		public virtual Flowable FlatmapSubgoalList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			// Outer if
			if (exp != Compound.nil)
			{
				
				GenericInternalFunction tmpInternal;
				tmpInternal = new GenericInternalFunction(this, 5, new object[]{exp.cdr, env, globals});
				return MatchLeftFunctor(exp.car, cframe, env, globals).flatmap(tmpInternal);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public virtual Flowable BindLeftSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			return AddLeftSegmentBinding(exp, exp, cframe, env, globals);
		}
		public virtual Flowable AddLeftSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			
			return cframe = cframe.addBinding(new Binding(MigrationSymbols.S2Marker, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Only `VbInterfacePropMarker` forms are examined; the inner search then looks for the
		/// `PropName` value inside their arguments.
		/// </summary>
		public virtual Flowable MatchLeftFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			// Outer if
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.VbInterfacePropMarker)) != null)
			{
				return BindLeftArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public virtual Flowable BindLeftArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			return InterleaveLeftGoals(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Scans the entry's arguments for an element equal to the bound `PropName`, binding the
		/// skipped prefix as `Rest1`, with label 4 resuming after each hit.
		/// </summary>
		public virtual Flowable InterleaveLeftGoals(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame rslt = cframe;
			Flowable matchresult;
			SegmentAtom remnant = new SegmentAtom(iseg, exp);
			
			cframe = cframe.addBinding(new Binding(MigrationSymbols.Rest1, (Flowable) remnant));
			
			while (exp != Compound.nil)
			{
				// Outer if
				if ((matchresult = CheckFirstValueEquals(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					GenericPromise P;
					P = new GenericPromise(this, 4, new object[]{exp, iseg, rslt, env, globals});
					return matchresult.interleave(P);
				}
				
				exp = exp.cdr;
				remnant.setEnd(exp);
			}
			
			return CheckFirstValueEquals(exp, cframe, env, globals);
		}
		/// <summary>
		/// Uses `equalp` against the first value of the `PropName` binding; a matching element is
		/// consumed before the remaining arguments are split.
		/// </summary>
		public virtual Flowable CheckFirstValueEquals(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			// Outer if
			if (exp != Compound.nil && cframe.getBinding(MigrationSymbols.PropName).firstValue().equalp(exp.car))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			return BindFilteredGoals(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// After the name, any number of elements are bound as `Params`, and the element that is
		/// exactly last must stand alone for `SelectSingleGoal`. Label 3 widens `Params` lazily.
		/// </summary>
		public virtual Flowable BindFilteredGoals(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame rslt = cframe;
			Flowable matchresult;
			SegmentAtom remnant = new SegmentAtom(iseg, exp);
			
			cframe = cframe.addBinding(new Binding(MigrationSymbols.Params, (Flowable) remnant));
			
			while (exp != Compound.nil)
			{
				// Outer if
				if ((matchresult = SelectSingleGoal(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					GenericPromise P;
					P = new GenericPromise(this, 3, new object[]{exp, iseg, rslt, env, globals});
					return matchresult.interleave(P);
				}
				
				exp = exp.cdr;
				remnant.setEnd(exp);
			}
			
			return SelectSingleGoal(exp, cframe, env, globals);
		}
		/// <summary>
		/// Succeeds only when exactly one element remains. With remaining `(t)` it binds
		/// `TypeKeyword=t`, while `()` or `(t u)` fail, which is why only the last element of the
		/// list can become `TypeKeyword`.
		/// </summary>
		public virtual Flowable SelectSingleGoal(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			// Outer if
			if (exp == Compound.nil || (exp.cdr != Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			
			cframe = cframe.addBinding(new Binding(MigrationSymbols.TypeKeyword, (Flowable) (exp.car)));
			
			return cframe;
		}
		public virtual Flowable MatchSelectFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			// Outer if
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.EPair)) != null)
			{
				return BindSelectArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Expects `(EPair name seg)` with exactly two arguments. The name is bound as `FunName`,
		/// and the later equality check compares against it.
		/// </summary>
		public virtual Flowable BindSelectArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			// Outer if
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(MigrationSymbols.FunName, (Flowable) (exp.car)));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			// Outer if
			if (exp != Compound.nil && (exp.cdr == Compound.nil)) 
			{
				return DispatchSelectSegment(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public virtual Flowable DispatchSelectSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			// Outer if
			if (exp is SegmentAtom)
			{
				return ExpandSelectSegment(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public virtual Flowable ExpandSelectSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			return InterleaveSelectGoals(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Position search over the segment's entries, binding the prefix as `S1Marker` and
		/// resuming through label 2. Each candidate entry must be an `InterfaceSubDeclMarker` form.
		/// </summary>
		public virtual Flowable InterleaveSelectGoals(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame rslt = cframe;
			Flowable matchresult;
			SegmentAtom remnant = new SegmentAtom(iseg, exp);
			
			cframe = cframe.addBinding(new Binding(MigrationSymbols.S1Marker, (Flowable) remnant));
			
			while (exp != Compound.nil)
			{
				// Outer if
				if ((matchresult = FlatmapSelectList(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					GenericPromise P;
					P = new GenericPromise(this, 2, new object[]{exp, iseg, rslt, env, globals});
					return matchresult.interleave(P);
				}
				
				exp = exp.cdr;
				remnant.setEnd(exp);
			}
			
			return FlatmapSelectList(exp, cframe, env, globals);
		}
		public virtual Flowable FlatmapSelectList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			// Outer if
			if (exp != Compound.nil)
			{
				
				GenericInternalFunction tmpInternal;
				tmpInternal = new GenericInternalFunction(this, 1, new object[]{exp.cdr, env, globals});
				return MatchNegationFunctor(exp.car, cframe, env, globals).flatmap(tmpInternal);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public virtual Flowable BindSelectSegmentFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			return AddSelectSegmentBinding(exp, exp, cframe, env, globals);
		}
		public virtual Flowable AddSelectSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			
			return cframe = cframe.addBinding(new Binding(MigrationSymbols.S2Marker, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		public virtual Flowable MatchNegationFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			
			// Outer if
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.InterfaceSubDeclMarker)) != null)
			{
				return BindNegationArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public virtual Flowable BindNegationArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			return InterleaveNegationGoals(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Within one entry's arguments, searches for a start position whose following elements fit
		/// `CheckNegationFirst`. `RemMarker` holds the skipped prefix and label 0 resumes the
		/// search.
		/// </summary>
		public virtual Flowable InterleaveNegationGoals(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame rslt = cframe;
			Flowable matchresult;
			SegmentAtom remnant = new SegmentAtom(iseg, exp);
			
			cframe = cframe.addBinding(new Binding(MigrationSymbols.RemMarker, (Flowable) remnant));
			
			while (exp != Compound.nil)
			{
				// Outer if
				if ((matchresult = CheckNegationFirst(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					GenericPromise P;
					P = new GenericPromise(this, 0, new object[]{exp, iseg, rslt, env, globals});
					return matchresult.interleave(P);
				}
				
				exp = exp.cdr;
				remnant.setEnd(exp);
			}
			
			return CheckNegationFirst(exp, cframe, env, globals);
		}
		/// <summary>
		/// Needs at least three elements from this position, the third equal to `FunName`. For
		/// `(mods kw f x y)` with `FunName=f`, it binds `Modifiers=mods`, `TypeKeyword=kw` and
		/// `Rest=[x y]`.
		/// </summary>
		public virtual Flowable CheckNegationFirst(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			
			// Outer if
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(MigrationSymbols.Modifiers, (Flowable) (exp.car)));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			// Outer if
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(MigrationSymbols.TypeKeyword, (Flowable) (exp.car)));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			// Outer if
			if (exp != Compound.nil && cframe.getBinding(MigrationSymbols.FunName).firstValue().equalp(exp.car))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			
			return AddNegationBinding(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Whatever follows the matched name, possibly nothing, becomes `Rest`; this step cannot
		/// fail.
		/// </summary>
		public virtual Flowable AddNegationBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			
			return cframe = cframe.addBinding(new Binding(MigrationSymbols.Rest, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Single re-entry point for continuations: `label` names the step to resume, and `state`
		/// holds the values saved when the continuation was built. `arg` is the stream element
		/// being processed, either a match frame or a condition value depending on the label.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable rslt;

			switch (label)
			{
				case 14: 
					// The adjoined environment goes through the shared static
					// `InternalFunction.addjoinresult` before use, so its value is whatever the
					// most recent label-14 call stored.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					rslt = ExpandRuleGoals(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				
				case 13: 
					// Promise labels (13, 11, 6, 4, 3, 2, 0) resume their scan at the element
					// after the saved position. Passing the saved pre-binding frame lets them
					// rebind their prefix from scratch.
					rslt = InterleaveGoalSegment(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				
				case 12: 
					// Function labels (12, 10, 5, 1) continue matching the saved tail using the
					// frame just produced upstream, which arrives as `arg`.
					rslt = BindSegmentGoal((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 11: 
					rslt = InterleaveConjunctionGoals(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				
				case 10: 
					rslt = SplitTwoArgForm((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 9: 
					// A frame survives the condition filter once for every non-FALSE condition
					// value.
					if (arg != Globals.FALSE)
					{
						rslt = (Flowable) (state[0]);
					}
					else
					{
						rslt = KStream.theEmptyStream;
					}
					break;
				
				case 8: 
					// Labels 8 and 7 receive condition values, not frames, and pass them to the
					// getter-then-setter checks.
					rslt = ReduceConditionGoal(arg, (Environment) state[0], (Globals) state[1]);
					break;
				
				case 7: 
					rslt = ReduceConstantCondition(arg, (Environment) state[0], (Globals) state[1]);
					break;
				
				case 6: 
					rslt = InterleaveSubgoalSegment(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				
				case 5: 
					rslt = BindLeftSegment((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 4: 
					rslt = InterleaveLeftGoals(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				
				case 3: 
					rslt = BindFilteredGoals(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				
				case 2: 
					rslt = InterleaveSelectGoals(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				
				case 1: 
					rslt = BindSelectSegmentFrame((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				
				case 0: 
					rslt = InterleaveNegationGoals(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
					break;
				
				default: 
					// An unknown label yields null rather than a stream.
					rslt = null;
					break;
				
			}
			return rslt;
		}
		/// <summary>
		/// Selects which form `apply` runs: 0 to 3 are handled, and any other value makes `apply`
		/// return null.
		/// </summary>
		public int closureid;
	}
}
