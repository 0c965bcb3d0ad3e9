/*
 * Pattern-matching closures for the Kablok runtime: `closureid` picks which body `apply` runs, and
 * each body first matches its argument list into a `Frame` and then evaluates with that frame
 * adjoined to the captured environment. Matchers return either a bound `Frame` or
 * `KStream.theEmptyStream`, and callers compare against that stream by reference to detect
 * failure. When a match can yield several frames, the rest of the match is wrapped in a
 * `GenericInternalFunction` or `GenericPromise` carrying a label and a state array, and the
 * runtime later resumes it through `call`. Closure 3 builds a closure 4 and maps it over a table.
 * Closure 0 builds a closure 1 and maps it over file names, so the inner closures see bindings
 * made by the outer ones.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade
{
	/// <summary>
	/// A closure atom whose behaviour depends only on `closureid` and on the environment it
	/// captures; `getcopy` rebinds the environment and keeps the id.
	/// </summary>
	[System.Serializable]
	public class MatchClosure :ClosureAtom
	{
		/// <summary>
		/// Selects the branch in `apply`; ids 0 to 4 have bodies.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// `globals` is not stored, so a copy made with null globals behaves the same.
		/// </summary>
		public MatchClosure(int cid, Environment env, Globals globals)
			:base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Resumes a suspended match: `label` says which step to continue, `state` holds the values
		/// saved when the continuation was built, and `arg` is one solution frame from the upstream
		/// stream.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
                // Built by `apply` for closure 2 when every solution is wanted: adjoins one
                // solution frame, keeps the resulting environment in the static
                // `InternalFunction.addjoinresult`, then picks the result from it.
                case 3:
                
                    InternalFunction.addjoinresult = env.adjoin(((Frame)arg.getHead()));
                
                    result = SelectByEquality(InternalFunction.addjoinresult, ((Globals)state[0]));
                    break;
                // Continues `EvaluateSequence` after the skeleton form matched: `state` holds the
                // remaining arguments, the environment and the globals.
                case 2:
                    result = BindSingleValue(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
                    break;
                // Continues the renames loop on the elements left after an element that produced
                // several frames; `state[1]` is the start of the whole segment, so the recorded
                // segment still begins at the first element.
                case 1:
                    result = MatchSegmentLoop(((Compound)state[0]), ((Compound)state[1]), ((Frame)arg), ((Environment)state[2]), ((Globals)state[3]));
                    break;
                // Retries the open-segment search one element further on, from the frame as it was
                // before `VbctrlFlag` was bound, so each retry binds a fresh segment.
                case 0:
                    result = MatchSegmentRest((((Compound)state[0]).cdr), ((Compound)state[1]), ((Frame)state[2]), ((Environment)state[3]), ((Globals)state[4]));
                    break;
			}
			return result;
		}
		/// <summary>
		/// Binds `args` with the matcher for this closure id and, on success, evaluates the body in
		/// the captured environment extended with the first solution frame. If the match fails,
		/// `exp` decides the outcome: `CallXOperator` yields an empty stream, a symbol is returned
		/// as is, and anything else raises `OutOfTheLanguageException`.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable sol = null;
			switch (closureid)
			{
					// One argument bound as `XValue`; the body rewrites a nested pair or returns
					// the value unchanged.
					case 4:
							sol = BindExpression(args, env, globals);
							if (((object)sol != ((object)KStream.theEmptyStream)))
							{
								result = EvaluateIfMatch(env.adjoin(((Frame)sol.getHead())), globals);
							}
							break;
					case 1:
							sol = BindSingleExpression(args, env, globals);
							if (((object)sol != ((object)KStream.theEmptyStream)))
							{
								result = EvaluateSingleCase(env.adjoin(((Frame)sol.getHead())), globals);
							}
							break;
					case 3:
							sol = BindOneArgument(args, env, globals);
							if (((object)sol != ((object)KStream.theEmptyStream)))
							{
								result = ExecuteDefinition(env.adjoin(((Frame)sol.getHead())), globals);
							}
							break;
					// A skeleton form followed by exactly one more argument.
					case 2:
							sol = EvaluateSequence(args, env, globals);
							if (((object)sol != ((object)KStream.theEmptyStream)))
							{
									// For any caller except `CallXOperator`, only the first
									// solution is used.
									if (((object)exp != ((object)KnownSymbols.CallXOperator)))
                                    {
                                        result = SelectByEquality(env.adjoin(((Frame)sol.getHead())), globals);
                                    }
									else 
                                    {
                                    // For `CallXOperator`, every solution frame is sent through
                                    // label 3, so all alternatives reach the result stream.
                                    result = sol.flatmap((InternalFunction)(new GenericInternalFunction(this, 3, new object[]{globals})));
                                }
							}
							break;
					case 0:
							sol = BindPairArguments(args, env, globals);
							if (((object)sol != ((object)KStream.theEmptyStream)))
							{
								result = ApplyLambdaCall(env.adjoin(((Frame)sol.getHead())), globals);
							}
							break;
			}
			// `sol` is only compared by reference, so any non-empty match skips this block.
			if (((object)sol == ((object)KStream.theEmptyStream)))
			{
					if (((object)exp == ((object)KnownSymbols.CallXOperator)))
					{
						result = KStream.theEmptyStream;
					}
					else 
						if (((object)exp is SymbolAtom))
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
		/// The closure id and the new environment are enough to rebuild it, since the constructor
		/// ignores `globals`.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new MatchClosure(this.closureid, env, null);
		}
		/// <summary>
		/// Accepts exactly one argument and binds it as `ModulenameText`; closure 4, created later
		/// in this environment, reads it back.
		/// </summary>
		public Flowable BindOneArgument(Compound exp, Environment env, Globals globals)
		{
			Frame sol = PairFrame.nil;
			if (((object)exp == ((object)Compound.nil)) || ((object)exp.cdr != ((object)Compound.nil)))
			{
				return KStream.theEmptyStream;
			}
			sol = sol.addBinding(new Binding(KnownSymbols.ModulenameText, ((Sexp)exp.car)));
			return sol;
		}
		/// <summary>
		/// Works in three steps whose order matters. It defines `Res` as the result of calling
		/// `SegmentKeyword` with no arguments. It then overwrites `Res` with `MapSegment` of a new
		/// closure 4 over what `MUtils.the_sexecuting` yields for `ImplementsTable` and
		/// `InterfacesManager`. Finally it passes the flattened `Res` to the matching
		/// `SetImplementsTable` call. Each step calls `forceAllSolutions`, so its effects happen
		/// before the next step reads `Res`. The closure returns nil.
		/// </summary>
		public Flowable ExecuteDefinition(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(KnownSymbols.Res, (env.lookupVariable(KnownSymbols.SegmentKeyword)).apply(Compound.nil, null, globals))).forceAllSolutions();
			(env.setVariable(KnownSymbols.Res, (env.lookupVariable(KnownSymbols.MapSegment)).apply((new MatchClosure(4, env, globals)).crossCons(MUtils.the_sexecuting(KnownSymbols.ImplementsTable, env.lookupVariable(KnownSymbols.InterfacesManager)).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			(MUtils.the_sexecuting(KnownSymbols.SetImplementsTable, env.lookupVariable(KnownSymbols.InterfacesManager)).apply((env.lookupVariable(KnownSymbols.SegmentFlatten)).apply((env.lookupVariable(KnownSymbols.Res)).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			return (Compound.nil);
		}
		/// <summary>
		/// Same one-argument rule as `BindOneArgument`, but the value is bound as `XValue`.
		/// </summary>
		public Flowable BindExpression(Compound exp, Environment env, Globals globals)
		{
			Frame sol = PairFrame.nil;
			if (((object)exp == ((object)Compound.nil)) || ((object)exp.cdr != ((object)Compound.nil)))
			{
				return KStream.theEmptyStream;
			}
			sol = sol.addBinding(new Binding(KnownSymbols.XValue, ((Sexp)exp.car)));
			return sol;
		}
		public Flowable EvaluateIfMatch(Environment env, Globals globals)
		{
			return EvaluateWithFrame(env, globals);
		}
		/// <summary>
		/// Used by closure 4 for each table element.
		/// </summary>
		public Flowable EvaluateWithFrame(Environment env, Globals globals)
		{
			// Builds a pair from the module name (bound by the enclosing closure 3) and the
			// current element, then takes the first solution of that call.
			Sexp exp = ((env.lookupVariable(KnownSymbols.Epair)).apply(((env.lookupVariable(KnownSymbols.ModulenameText)).crossCons((env.lookupVariable(KnownSymbols.XValue)).crossCons(Compound.nil))), null, globals)).getHead();
			Flowable next = null;
			Frame cframe = PairFrame.nil;
			// On a match, `Name` and `ClassName` are in scope, and the zero-argument
			// `SegmentKeyword` call runs with them.
			if (((object)(next = MatchFunctorArguments(exp, cframe, env, globals)) != ((object)KStream.theEmptyStream)))
			{
				env = env.adjoin(((Frame)next.getHead()));
				return (env.lookupVariable(KnownSymbols.SegmentKeyword)).apply(Compound.nil, null, globals);
			}
			// No match: the element is returned unchanged, through an environment extended with an
			// empty frame.
			next = PairFrame.nil;
			env = env.adjoin(((Frame)next.getHead()));
			return (env.lookupVariable(KnownSymbols.XValue));
		}
		/// <summary>
		/// Requires an `Epair` form and matches its arguments.
		/// </summary>
		public Flowable MatchFunctorArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, KnownSymbols.Epair)) != null)
			{
				return MatchTwoArguments((((Compound)exp)).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The first argument becomes `Name`, and there must be exactly one more argument. For
		/// example, `(Epair m (Epair m C))` binds `Name`=m and `ClassName`=C.
		/// </summary>
		public Flowable MatchTwoArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (((object)exp != ((object)Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(KnownSymbols.Name, ((Sexp)exp.car)));
				exp = exp.cdr;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
			// The second argument must be the last one.
			if ((((object)exp != ((object)Compound.nil)) && ((object)exp.cdr == ((object)Compound.nil))))
			{
				return MatchSecondArgument(exp.car, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchSecondArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, KnownSymbols.Epair)) != null)
			{
				return MatchKeywordPair((((Compound)exp)).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The inner pair needs exactly two elements, and its first element must be `equalp` to the
		/// `Name` already bound; otherwise the whole match fails.
		/// </summary>
		public Flowable MatchKeywordPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp.Length() == 2))
			{
				// On equality, the second element is bound as `ClassName`.
				if ((cframe.getBinding(KnownSymbols.Name).firstValue()).equalp(exp.car))
				{
					exp = exp.cdr;
					cframe = cframe.addBinding(new Binding(KnownSymbols.ClassName, ((Sexp)exp.car)));
					exp = exp.cdr;
					return cframe;
				}
				else 
				{
					return KStream.theEmptyStream;
				}
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches a skeleton form as the first argument, then passes each frame it produces,
		/// together with the remaining arguments, to `BindSingleValue` via label 2.
		/// </summary>
		public Flowable EvaluateSequence(Compound exp, Environment env, Globals globals)
		{
			Frame sol = PairFrame.nil;
			if (((object)exp != ((object)Compound.nil)))
			{
				// `flatmap` applies the label-2 continuation to every frame from
				// `MatchSegmentHead`.
				return MatchSegmentHead(exp.car, sol, env, globals).flatmap((GenericInternalFunction)(new GenericInternalFunction(this, 2, new object[]{exp.cdr, env, globals})));
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The remaining argument list must hold exactly one element, which becomes `FileName`;
		/// otherwise the frame is dropped.
		/// </summary>
		public Flowable BindSingleValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((((object)exp != ((object)Compound.nil)) && ((object)exp.cdr == ((object)Compound.nil))))
			{
				cframe = cframe.addBinding(new Binding(KnownSymbols.FileName, ((Sexp)exp.car)));
				return cframe;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts only a `SkeletonKeyword` form and matches its argument list as a segment.
		/// </summary>
		public Flowable MatchSegmentHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, KnownSymbols.SkeletonKeyword)) != null)
			{
				return MatchSegmentList((((Compound)exp)).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchSegmentList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentLoop(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Walks a run of leading renames-to elements, then binds the first other element as `Name`
		/// and the rest as `Rest`. `RenamesPredicate` is bound to a segment from `iseg` that grows
		/// as elements are consumed. Frames built while matching elements are used only for
		/// matching the next element. `MatchRemainder` gets the incoming frame plus
		/// `RenamesPredicate`.
		/// </summary>
		public Flowable MatchSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable cur = null;
			Frame curcframe = cframe;
			// The segment is bound before the loop and then mutated with `setEnd`, so the binding
			// sees the final extent.
			SegmentAtom tmpseg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(KnownSymbols.RenamesPredicate, tmpseg));
			while (((object)exp != ((object)Compound.nil)))
			{
				// An element that is not a renames-to form ends the run, and matching moves to the
				// remainder.
				if (((object)(cur = MatchFirstElement(exp.car, curcframe, env, globals)) != ((object)KStream.theEmptyStream)))
				{
					exp = exp.cdr;
					// A single solution lets the loop continue in place with that frame.
					if (cur.isSingletonStream())
					{
						curcframe = (Frame)(cur.getHead());
					}
					else 
					{
                        // Several solutions: the loop suspends, and label 1 restarts it on the
                        // elements not yet consumed, once for each frame.
                        return cur.flatmap((GenericInternalFunction)(new GenericInternalFunction(this, 1, new object[]{exp, iseg, env, globals})));
                    }
				}
				else
				{
					
					// Example: for `((renames-to a) foo bar)`, the run covers the first element,
					// `Name`=foo and `Rest`=(bar).
					return MatchRemainder(exp, cframe, env, globals);
				}
				// Extends the recorded segment to cover the element just consumed.
				tmpseg.setEnd(exp);
			}
			// If all elements were renames-to forms, `MatchRemainder` sees nil and fails, so the
			// list needs at least one other element.
			return MatchRemainder(exp, cframe, env, globals);
		}
		public Flowable MatchFirstElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchAtomHead(exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds the first element as `Name`; on an empty list the match fails.
		/// </summary>
		public Flowable MatchRemainder(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (((object)exp != ((object)Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(KnownSymbols.Name, ((Sexp)exp.car)));
				exp = exp.cdr;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
			return BindSegmentRest(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds `Rest` to a segment from `exp` to the end of the list. It always succeeds, even
		/// when that segment is empty.
		/// </summary>
		public Flowable BindSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(KnownSymbols.Rest, (new SegmentAtom(exp, Compound.nil))));
		}
		/// <summary>
		/// Accepts only a `RenamesToKeyword` form.
		/// </summary>
		public Flowable MatchAtomHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, KnownSymbols.RenamesToKeyword)) != null)
			{
				return MatchAtomSequence((((Compound)exp)).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The first argument must agree with any `Renames` already bound, and otherwise it binds
		/// `Renames`. The tail is then compared with an earlier tail if `VbctrlFlag` is bound, and
		/// captured as a new segment if not. In effect, every renames-to element in one run must
		/// repeat the first element's name and tail.
		/// </summary>
		public Flowable MatchAtomSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The check reads the bound value with `equalp`, not by reference.
			if ((cframe.getValue(KnownSymbols.Renames) != null))
			{
				if (!(cframe.getBinding(KnownSymbols.Renames).firstValue()).equalp(exp.car))
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
			}
			else 
			{
				cframe = cframe.addBinding(new Binding(KnownSymbols.Renames, ((Sexp)exp.car)));
				exp = exp.cdr;
			}
			// `VbctrlFlag` is set by the first element's `MatchSegmentRest`, so only later
			// elements take this branch.
			if ((cframe.getValue(KnownSymbols.VbctrlFlag) != null))
			{
				return MatchBoundSegment(exp, cframe, env, globals);
			}
			else 
			{
				return MatchSegmentRest(exp, exp, cframe, env, globals);
			}
		}
		/// <summary>
		/// Binds `VbctrlFlag` to a segment starting at `iseg`, and tries ends from `exp` onward
		/// until `FinishSegmentRest` accepts. `FinishSegmentRest` accepts only an empty remainder,
		/// so the segment ends up covering the whole tail.
		/// </summary>
		public Flowable MatchSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame curcframe = cframe;
			Flowable cur = null;
			SegmentAtom tmpseg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(KnownSymbols.VbctrlFlag, tmpseg));
			while (((object)exp != ((object)Compound.nil)))
			{
				// If a split is accepted, the label-0 promise, interleaved after it, keeps the
				// search for later splits available.
				if (((object)(cur = FinishSegmentRest(exp, cframe, env, globals)) != ((object)KStream.theEmptyStream)))
				{
					// The saved state holds `curcframe`, the frame from before `VbctrlFlag` was
					// bound, which label 0 resumes from.
					return cur.interleave(new GenericPromise(this, 0, new object[]{exp, iseg, curcframe, env, globals}));
				}
				// Advances the split point and extends the bound segment to match.
				exp = exp.cdr;
				tmpseg.setEnd(exp);
			}
			return FinishSegmentRest(exp, cframe, env, globals);
		}
		/// <summary>
		/// Checks that `exp` begins with exactly the elements between the start and end of the
		/// segment bound to `VbctrlFlag`, comparing each pair with `equalp`, and that nothing
		/// follows them.
		/// </summary>
		public Flowable MatchBoundSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Compound end = null;
			Compound t1seg = null;
			// The binding must hold a `SegmentAtom`; any other value raises a plain
			// `System.Exception`.
			Sexp boundSegment = cframe.getBinding(KnownSymbols.VbctrlFlag).firstValue();
			SegmentAtom segmentAtom;
			if ((boundSegment is SegmentAtom))
			{
				segmentAtom = (SegmentAtom)boundSegment;
				end = segmentAtom.getEnd();
				t1seg = segmentAtom.getStart();
			}
			else 
			{
				throw (new System.Exception("Matcher evaluation error #3055: Invalid binding of segment"));
			}
			// The walk stops at the segment's end cell by reference, so the number of elements
			// compared is the segment's length. If `exp` runs out first, the match fails.
			while (((object)t1seg != ((object)end)))
			{
				if (((object)exp != ((object)Compound.nil)))
				{
					if (!(exp.car).equalp(t1seg.car))
					{
						return KStream.theEmptyStream;
					}
				}
				else 
				{
					return KStream.theEmptyStream;
				}
				t1seg = t1seg.cdr;
				exp = exp.cdr;
			}
			// After the bound elements, `exp` must be empty.
			return FinishSegmentMatch(exp, cframe, env, globals);
		}
		/// <summary>
		/// Succeeds with the frame only when nothing is left to match.
		/// </summary>
		public Flowable FinishSegmentMatch(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (((object)exp == ((object)Compound.nil)))
			{
				return cframe;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable FinishSegmentRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (((object)exp == ((object)Compound.nil)))
			{
				return cframe;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Applies `EqualPredicate` to `Name` and `MigrationConstants.EmptyText`. A FALSE result
		/// returns `Name`; any other result returns `FileName`.
		/// </summary>
		public Flowable SelectByEquality(Environment env, Globals globals)
		{
			// The equality call's first solution is compared to `Globals.FALSE` with `==`.
			return ((env.lookupVariable(KnownSymbols.EqualPredicate)).apply((env.lookupVariable(KnownSymbols.Name)).crossCons((MigrationConstants.EmptyText).crossCons(Compound.nil)), null, globals)).getHead() == ((Sexp)Globals.FALSE) ? env.lookupVariable(KnownSymbols.Name) : env.lookupVariable(KnownSymbols.FileName);
		}
		/// <summary>
		/// Closure 0 needs exactly two arguments: `Extension` first, then `FileNames`.
		/// </summary>
		public Flowable BindPairArguments(Compound exp, Environment env, Globals globals)
		{
			Frame sol = PairFrame.nil;
			if ((exp.Length() == 2))
			{
				sol = sol.addBinding(new Binding(KnownSymbols.Extension, ((Sexp)exp.car)));
				exp = exp.cdr;
				sol = sol.addBinding(new Binding(KnownSymbols.FileNames, ((Sexp)exp.car)));
				exp = exp.cdr;
				return sol;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Maps a new closure 1 over `FileNames`, so each element is handled with `Extension`
		/// visible from this environment.
		/// </summary>
		public Flowable ApplyLambdaCall(Environment env, Globals globals)
		{
			return (env.lookupVariable(KnownSymbols.MapSegment)).apply((new MatchClosure(1, env, globals)).crossCons((env.lookupVariable(KnownSymbols.FileNames)).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Exactly one argument, bound as `XValue`.
		/// </summary>
		public Flowable BindSingleExpression(Compound exp, Environment env, Globals globals)
		{
			Frame sol = PairFrame.nil;
			if (((object)exp != ((object)Compound.nil)) && ((object)exp.cdr == ((object)Compound.nil)))
			{
				sol = sol.addBinding(new Binding(KnownSymbols.XValue, ((Sexp)exp.car)));
				return sol;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateSingleCase(Environment env, Globals globals)
		{
			return EvaluateFormCases(env, globals);
		}
		/// <summary>
		/// Dispatches on the shape of `XValue`. A `SubProjectArrow` form becomes a
		/// `SubProjectArrow` of its project name and a built path. An `ActivexArrow` form becomes
		/// an `ActivexArrow` of the path. Any other value is itself used as the file name of a
		/// plain path. Each path is `StringAppend` of device, drive separator, directory, file name
		/// and extension.
		/// </summary>
		public Flowable EvaluateFormCases(Environment env, Globals globals)
		{
			Sexp expr = env.lookupVariable(KnownSymbols.XValue).getHead();
			Flowable next = null;
			Frame cframe = PairFrame.nil;
			// The forms are tried in a fixed order; the first that matches wins.
			if (((object)(next = MatchHeadForm(expr, cframe, env, globals)) != ((object)KStream.theEmptyStream)))
			{
				env = env.adjoin(((Frame)next.getHead()));
				return (env.lookupVariable(KnownSymbols.SubProjectArrow)).apply((env.lookupVariable(KnownSymbols.ProjectName)).crossCons((env.lookupVariable(KnownSymbols.StringAppend)).apply((env.lookupVariable(KnownSymbols.PathDevice)).crossCons((MigrationConstants.DriveSeparatorText).crossCons((env.lookupVariable(KnownSymbols.PathDirectory)).crossCons((env.lookupVariable(KnownSymbols.FileName)).crossCons((env.lookupVariable(KnownSymbols.Extension)).crossCons(Compound.nil))))), null, globals).crossCons(Compound.nil)), null, globals);
			}
			else 
			{
				// The second form, with a single argument that becomes `FileName`.
				if (((object)(next = MatchValueForm(expr, cframe, env, globals)) != ((object)KStream.theEmptyStream)))
				{
					env = env.adjoin(((Frame)next.getHead()));
					return (env.lookupVariable(KnownSymbols.ActivexArrow)).apply((env.lookupVariable(KnownSymbols.StringAppend)).apply((env.lookupVariable(KnownSymbols.PathDevice)).crossCons((MigrationConstants.DriveSeparatorText).crossCons((env.lookupVariable(KnownSymbols.PathDirectory)).crossCons((env.lookupVariable(KnownSymbols.FileName)).crossCons((env.lookupVariable(KnownSymbols.Extension)).crossCons(Compound.nil))))), null, globals).crossCons(Compound.nil), null, globals);
				}
				else 
				{
					// Fallback: the whole expression becomes `FileName` without a shape check.
					if (((object)(next = AddValueBinding(expr, PairFrame.nil, env, globals)) != ((object)KStream.theEmptyStream)))
					{
						env = env.adjoin(((Frame)next.getHead()));
						return (env.lookupVariable(KnownSymbols.StringAppend)).apply((env.lookupVariable(KnownSymbols.PathDevice)).crossCons((MigrationConstants.DriveSeparatorText).crossCons((env.lookupVariable(KnownSymbols.PathDirectory)).crossCons((env.lookupVariable(KnownSymbols.FileName)).crossCons((env.lookupVariable(KnownSymbols.Extension)).crossCons(Compound.nil))))), null, globals);
					}
					else 
					{
						throw (new OutOfTheLanguageException((Flowable)(MigrationConstants.MatchCaseFlag)));
					}
				}
			}
		}
		/// <summary>
		/// Binds the expression as `FileName` without checking it, so it never fails.
		/// </summary>
		public Flowable AddValueBinding(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(KnownSymbols.FileName, expr));
			return cframe;
		}
		/// <summary>
		/// Accepts only an `ActivexArrow` form whose single argument is checked by
		/// `BindValueArgument`.
		/// </summary>
		public Flowable MatchValueForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, KnownSymbols.ActivexArrow)) != null)
			{
				return BindValueArgument((((Compound)exp)).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable BindValueArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((((object)exp != ((object)Compound.nil)) && ((object)exp.cdr == ((object)Compound.nil))))
			{
				cframe = cframe.addBinding(new Binding(KnownSymbols.FileName, ((Sexp)exp.car)));
				return cframe;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts only a `SubProjectArrow` form and binds its two arguments.
		/// </summary>
		public Flowable MatchHeadForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, KnownSymbols.SubProjectArrow)) != null)
			{
				return BindHeadPair((((Compound)exp)).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Needs exactly two arguments: `ProjectName` first, then `FileName`.
		/// </summary>
		public Flowable BindHeadPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp.Length() == 2))
			{
				cframe = cframe.addBinding(new Binding(KnownSymbols.ProjectName, ((Sexp)exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(KnownSymbols.FileName, ((Sexp)exp.car)));
				exp = exp.cdr;
				return cframe;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}
	}
}
