/*
 * Rewrites one clause expression by trying a fixed series of pattern matchers on it and building a
 * replacement from the first one that succeeds. Each matcher takes the expression, a frame of
 * bindings and the environment. It returns either a frame, which serves as a one-result stream, or
 * KStream.theEmptyStream on failure. ExpandClause adjoins the first frame of a successful match to
 * the environment, so the builder expressions can look up SymbolA, Args, Value and the other bound
 * symbols. Functor checks strip the head symbol off an expression. List-walking helpers chain
 * further matching through flatmap and interleave callbacks, which are picked by numeric ids on
 * this closure.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.Closures18
{
	public partial class ClauseClosure : ClosureAtom
	{
		/// <summary>
		/// Matchers are tried in a fixed order and the first non-empty result wins. A clause that
		/// fits two patterns is therefore expanded only by the earlier one.
		/// </summary>
		public Flowable ExpandClause(Environment env, Globals globals)
		{
			// Only the head of the Expression value is matched; the rest of that list plays no
			// part here.
			Sexp cword = env.lookupVariable(MappingSymbols.Expression).getHead();
			Flowable matched = null;
			// Every attempt starts from the empty frame, so bindings from a failed matcher never
			// reach a later one.
			Frame emptyFrame = PairFrame.nil;
			if ((matched = MatchAssignClause(cword, emptyFrame, env, globals)) != KStream.theEmptyStream)
			{
				// Only the head frame of the match stream is adjoined. Any further alternatives
				// the stream could yield are ignored.
				env = env.adjoin((Frame) matched.getHead());
				// Builds Assign(Dot(ArrowRes(SymbolA), Id(NewFieldName)), ForceType(Type, Value)).
				// Each procedure is looked up in the adjoined environment and applied to an
				// argument list built with crossCons onto Compound.nil.
				return env.lookupVariable(MappingSymbols.AssignKeyword).apply(env.lookupVariable(MappingSymbols.DotKeyword).apply(env.lookupVariable(MappingSymbols.ArrowRes).apply(env.lookupVariable(MappingSymbols.SymbolA).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(MappingSymbols.IdKeyword).apply(env.lookupVariable(MappingSymbols.NewFieldName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(MappingSymbols.ForceType).apply(env.lookupVariable(MappingSymbols.Type).crossCons(env.lookupVariable(MappingSymbols.Value).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
			}
			else
			{
				if ((matched = MatchDotClause(cword, emptyFrame, env, globals)) != KStream.theEmptyStream)
				{
					env = env.adjoin((Frame) matched.getHead());
					// Same dotted access as the assign case, without the assignment or the type
					// coercion.
					return env.lookupVariable(MappingSymbols.DotKeyword).apply(env.lookupVariable(MappingSymbols.ArrowRes).apply(env.lookupVariable(MappingSymbols.SymbolA).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(MappingSymbols.IdKeyword).apply(env.lookupVariable(MappingSymbols.NewFieldName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
				}
				else
				{
					if ((matched = InterleaveAlternatives(cword, emptyFrame, env, globals)) != KStream.theEmptyStream)
					{
						env = env.adjoin((Frame) matched.getHead());
						// A match from the interleaved alternatives yields only Id applied to
						// NewFieldName.
						return env.lookupVariable(MappingSymbols.IdKeyword).apply(env.lookupVariable(MappingSymbols.NewFieldName).crossCons(Compound.nil), null, globals);
					}
					else
					{
						if ((matched = MatchNestedClauses(cword, emptyFrame, env, globals)) != KStream.theEmptyStream)
						{
							env = env.adjoin((Frame) matched.getHead());
							// crossAppend makes the list returned by ArrowRes(Args) the tail of
							// Valinarray's argument list. Its elements follow the Dot expression
							// as separate arguments instead of being nested as one.
							return env.lookupVariable(MappingSymbols.ValinarrayKeyword).apply(env.lookupVariable(MappingSymbols.DotKeyword).apply(env.lookupVariable(MappingSymbols.ArrowRes).apply(env.lookupVariable(MappingSymbols.SymbolA).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(MappingSymbols.IdKeyword).apply(env.lookupVariable(MappingSymbols.NewFieldName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(MappingSymbols.ArrowRes).apply(env.lookupVariable(MappingSymbols.Args).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil)), null, globals);
						}
						else
						{
							if ((matched = MatchFlatClauses(cword, emptyFrame, env, globals)) != KStream.theEmptyStream)
							{
								env = env.adjoin((Frame) matched.getHead());
								// Wraps the Valinarray expression from the nested case as the
								// target of Assign, with ForceType(Type, Value) as the assigned
								// value.
								return env.lookupVariable(MappingSymbols.AssignKeyword).apply(env.lookupVariable(MappingSymbols.ValinarrayKeyword).apply(env.lookupVariable(MappingSymbols.DotKeyword).apply(env.lookupVariable(MappingSymbols.ArrowRes).apply(env.lookupVariable(MappingSymbols.SymbolA).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(MappingSymbols.IdKeyword).apply(env.lookupVariable(MappingSymbols.NewFieldName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(MappingSymbols.ArrowRes).apply(env.lookupVariable(MappingSymbols.Args).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil)), null, globals).crossCons(env.lookupVariable(MappingSymbols.ForceType).apply(env.lookupVariable(MappingSymbols.Type).crossCons(env.lookupVariable(MappingSymbols.Value).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
							}
							else
							{
								if ((matched = MatchSecondClause(cword, emptyFrame, env, globals)) != KStream.theEmptyStream)
								{
									env = env.adjoin((Frame) matched.getHead());
									return env.lookupVariable(MappingSymbols.IdKeyword).apply(env.lookupVariable(MappingSymbols.NewFieldName).crossCons(Compound.nil), null, globals);
								}
								else
								{
									if ((matched = MatchFinalClause(cword, emptyFrame, env, globals)) != KStream.theEmptyStream)
									{
										// The final clause expands to the empty list, and no frame
										// is adjoined.
										return Compound.nil;
									}
									else
									{
										// With no pattern matched, the head of the empty frame is
										// adjoined. The whole Expression is then passed to
										// ArrowRes together with the result of calling
										// WithoutMapArrow with no arguments.
										matched = PairFrame.nil;
										env = env.adjoin((Frame) matched.getHead());
										return env.lookupVariable(MappingSymbols.ArrowRes).apply(env.lookupVariable(MappingSymbols.Expression).crossCons(env.lookupVariable(MappingSymbols.WithoutMapArrow).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
									}
								}
							}
						}
					}
				}
			}
		}
		public Flowable MatchFinalClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A non-null result is used as a Compound whose cdr holds the arguments that follow
			// the functor.
			exp = WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.ApplyEventDeclArrow);
			if (exp != null)
			{
				return MatchEndOfFinalClause(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchEndOfFinalClause(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds only when no arguments follow the functor, and the frame is returned
			// unchanged. For example, ApplyEventDeclArrow with no arguments matches, while the
			// same functor with one argument fails.
			if (exp == Compound.nil)
			{
				return (Flowable) cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchSecondClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpParamList);
			if (exp != null)
			{
				return MatchEndOfSecondClause(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchEndOfSecondClause(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Like the final clause, the AmpParamList form matches only with zero arguments and
			// binds nothing.
			if (exp == Compound.nil)
			{
				return (Flowable) cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchFlatClauses(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The AmpEquals form needs at least one argument, and that first argument must itself
			// be an AmpValinarray group.
			exp = WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpEquals);
			if (exp != null)
			{
				return ExpandFlatClauses(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ExpandFlatClauses(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// An empty argument list fails here, so an AmpEquals form with no arguments never
			// matches.
			if (exp != Compound.nil)
			{
				// Each frame from the group match is passed to internal function 11 together with
				// the remaining arguments, and flatmap joins all of their result streams.
				return MatchGroupClauses(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction((DelayedCallInterface) this, 11, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindSingleItem(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts exactly one element. For (x), Value is bound to x; () and (x y) both fail.
			if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
			{
				cframe = ((Frame) cframe.addBinding(new Binding(MappingSymbols.Value, exp.car)));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchGroupClauses(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Shares the AmpValinarray functor with MatchNestedClauses but sits in the AmpEquals
			// path. Here its first argument must be a two-item AmpDot form.
			exp = WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpValinarray);
			if (exp != null)
			{
				return ExpandGroupClauses(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ExpandGroupClauses(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// The first argument fixes SymbolA, and callback 10 continues with the rest of the
				// arguments.
				return MatchPairClause(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction((DelayedCallInterface) this, 10, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return AddSegmentBinding(exp, exp, cframe, env, globals);
		}
		public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The whole remaining list is bound to Args as a SegmentAtom ending at Compound.nil,
			// so it can be spliced back in later. The iseg argument plays no part in the result.
			return cframe = ((Frame) cframe.addBinding(new Binding(MappingSymbols.Args, new SegmentAtom(exp, Compound.nil))));
		}
		public Flowable MatchPairClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpDot);
			if (exp != null)
			{
				return BindPairItem(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindPairItem(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires exactly two elements. Only the first is bound, as SymbolA; for (a b),
			// SymbolA is a and b is not bound.
			if (exp.Length() == 2)
			{
				cframe = ((Frame) cframe.addBinding(new Binding(MappingSymbols.SymbolA, exp.car)));
				exp = (Compound) exp.cdr;
				exp = (Compound) exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchNestedClauses(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpValinarray);
			if (exp != null)
			{
				return ExpandNestedClauses(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ExpandNestedClauses(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// Same shape as ExpandGroupClauses, but the match starts from the whole clause
				// rather than from inside AmpEquals, and it continues through callback 9.
				return MatchPairTail(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction((DelayedCallInterface) this, 9, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindRestSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return AddRestSegment(exp, exp, cframe, env, globals);
		}
		public Flowable AddRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds Args to the remaining list in the same way as AddSegmentBinding.
			return cframe = ((Frame) cframe.addBinding(new Binding(MappingSymbols.Args, new SegmentAtom(exp, Compound.nil))));
		}
		public Flowable MatchPairTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpDot);
			if (exp != null)
			{
				return BindPairTail(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindPairTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts a two-item AmpDot body and binds its first item to SymbolA, just as
			// BindPairItem does.
			if (exp.Length() == 2)
			{
				cframe = ((Frame) cframe.addBinding(new Binding(MappingSymbols.SymbolA, exp.car)));
				exp = (Compound) exp.cdr;
				exp = (Compound) exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable InterleaveAlternatives(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The incoming frame is kept so the deferred branch starts from the same bindings as
			// the eager one.
			Frame globalFrame = cframe;
			Flowable proper = null;
			proper = MatchProperAlternatives(exp, cframe, env, globals);
			// The proper alternatives are matched at once, while callback 8 sits behind a promise.
			// interleave alternates results from the two streams instead of exhausting the first
			// before the second.
			return proper.interleave(new GenericPromise((DelayedCallInterface) this, 8, new object[] { exp, globalFrame, env, globals }));
		}
		public Flowable MatchAlternatives(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Forwards with unchanged arguments.
			return ResolveAlternatives(exp, cframe, env, globals);
		}
		public Flowable ResolveAlternatives(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Only an AmpCall form is accepted, and its arguments go on to MatchCallArguments with
			// the current frame.
			exp = WfeHelper.wfeFunctorCheckExpression(exp, MappingSymbols.AmpCall);
			if (exp != null)
			{
				return MatchCallArguments(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
	}
}
