/*
 * Matches a call's argument list against one of four fixed patterns, chosen by closureid, and on
 * success applies a function looked up in the environment to values taken from the match. Each
 * pattern check starts from an empty frame and tests the head against a reserved functor symbol.
 * It binds pattern variables into the frame and returns that frame, or theEmptyStream on any
 * mismatch. apply then adjoins the frame to the closure's environment and runs the matching Apply
 * method. When exp is CallXOperatorSymbol, apply instead flatmaps over the frame stream, sending
 * each frame back through call by label.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot2_mtq
{
	/// <summary>
	/// A closure whose behaviour is fixed by closureid (0 to 3); apply and call both read env, the
	/// environment held by the ClosureAtom base.
	/// </summary>
	[Serializable]
	public class QueryClosure3 : ClosureAtom
	{
		/// <summary>
		/// Pattern for closureid 3: the first argument must be an Array form with exactly two
		/// arguments, and the rest of the list must be just TRUE. For ((Array d t) TRUE), Dim=d and
		/// Type=t are bound and the resulting frame survives FilterFrame. An empty list fails at
		/// once.
		/// </summary>
		public Flowable EvaluateClauses(Compound exp, Environment env, Globals globals)
		{
 Frame cframe__primary = PairFrame.nil;if (( ! object.ReferenceEquals(exp,Compound.nil)))
			{

				// The rest of the list and the context travel in the state array, so label 3 in
				// call can hand them to FilterFrame for each frame the head match produced.
				return EvaluateClauseHead(exp.car, (Frame)cframe__primary, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Passes the frame through unchanged only when exp is a one-element list whose element
		/// equalp Globals.TRUE; a longer tail, an empty tail or any other value drops the frame.
		/// </summary>
		public Flowable FilterFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((( ! object.ReferenceEquals(exp,Compound.nil) && ReferenceEquals(exp.cdr, Compound.nil)) && exp.car.equalp(Globals.TRUE)))
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// wfeFunctorCheckExpression yields null on a mismatch; otherwise its result is cast to
		/// Compound and its cdr is taken as the functor's argument list.
		/// </summary>
		public Flowable EvaluateClauseHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, ReservedSymbols.ArraySymbol)) != null))
			{
				return BindPairFrame(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindPairFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two arguments are required: the first is bound to Dim, the second to Type,
			// in that order; any other count fails the match.
			if ((exp.Length() == 2))
			{
				cframe = cframe.addBinding(new Binding(ReservedSymbols.DimSymbol, (Flowable)exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(ReservedSymbols.TypeSymbol, (Flowable)exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Calls the value of ReduceType with a one-element list holding Type; for Type=t it
		/// receives (t).
		/// </summary>
		public Flowable ApplyCollected(Environment env, Globals globals)
		{
			return env.lookupVariable(ReservedSymbols.ReduceTypeSymbol).apply(env.lookupVariable(ReservedSymbols.TypeSymbol).crossCons((Flowable)Compound.nil), null, globals);
		}
		/// <summary>
		/// Pattern for closureid 2: args must be a list of exactly one element, which is matched
		/// against the SqlLike functor.
		/// </summary>
		public Flowable EvaluateSingle(Compound exp, Environment env, Globals globals)
		{
 Frame cframe__primary = PairFrame.nil;if ((( ! object.ReferenceEquals(exp,Compound.nil) && object.ReferenceEquals(exp.cdr,Compound.nil))))
			{
				return EvaluateFunctorHead(exp.car, (Frame)cframe__primary, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, ReservedSymbols.SqlLikeSymbol)) != null))
			{
				return BindFirstAndRest(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// At least one argument is required: the first becomes Type, and all remaining ones,
		/// possibly none, become the Ref segment. For (SqlLike T a b), Type=T and Ref spans (a b).
		/// </summary>
		public Flowable BindFirstAndRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ( ! object.ReferenceEquals(exp,Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(ReservedSymbols.TypeSymbol, (Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindSegmentRest(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Ref is bound to a SegmentAtom over the list, which ApplyCrossCons later splices in with
		/// crossAppend rather than nesting it as one element. iseg does not affect the result.
		/// </summary>
		public Flowable BindSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(ReservedSymbols.RefSymbol, (Flowable)(new SegmentAtom(exp, Compound.nil))));
		}
		/// <summary>
		/// Type is consed onto the spliced Ref segment, so ReduceType receives the list (Type Ref...).
		/// </summary>
		public Flowable ApplyCrossCons(Environment env, Globals globals)
		{
			return env.lookupVariable(ReservedSymbols.ReduceTypeSymbol).apply(env.lookupVariable(ReservedSymbols.TypeSymbol).crossCons(env.lookupVariable(ReservedSymbols.RefSymbol).crossAppend((Flowable)Compound.nil)), null, globals);
		}
		/// <summary>
		/// Pattern for closureid 1: args must be one element matched against the NString functor,
		/// whose arguments are all taken as a segment.
		/// </summary>
		public Flowable EvaluateSingleClause(Compound exp, Environment env, Globals globals)
		{
 Frame cframe__primary = PairFrame.nil;if ((( ! object.ReferenceEquals(exp,Compound.nil) && object.ReferenceEquals(exp.cdr,Compound.nil))))
			{
				return EvaluateHeadFunctor(exp.car, (Frame)cframe__primary, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateHeadFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, ReservedSymbols.NStringSymbol)) != null))
			{
				return BindRest(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// N is bound to a segment over every argument, so (NString a b c) gives N spanning (a b
		/// c), and zero arguments give an empty segment.
		/// </summary>
		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(ReservedSymbols.NSymbol, (Flowable)(new SegmentAtom(exp, Compound.nil))));
		}
		/// <summary>
		/// crossAppend splices the elements of the N segment into the argument list, so String
		/// receives (a b c), not ((a b c)).
		/// </summary>
		public Flowable ApplyAppend(Environment env, Globals globals)
		{
			return env.lookupVariable(ReservedSymbols.StringSymbol).apply(env.lookupVariable(ReservedSymbols.NSymbol).crossAppend((Flowable)Compound.nil), null, globals);
		}
		/// <summary>
		/// Pattern for closureid 0: args must be one element matched against the SqlNchar functor.
		/// </summary>
		public Flowable EvaluateSingleArg(Compound exp, Environment env, Globals globals)
		{
 Frame cframe__primary = PairFrame.nil;if ((( ! object.ReferenceEquals(exp,Compound.nil) && object.ReferenceEquals(exp.cdr,Compound.nil))))
			{
				return EvaluateFunctorArg(exp.car, (Frame)cframe__primary, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateFunctorArg(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, ReservedSymbols.SqlNcharSymbol)) != null))
			{
				return BindSingle(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires exactly one inner argument, bound to N; (SqlNchar x) gives N=x, while zero or
		/// two arguments fail.
		/// </summary>
		public Flowable BindSingle(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (( ! object.ReferenceEquals(exp,Compound.nil) && object.ReferenceEquals(exp.cdr,Compound.nil)))
			{
				cframe = cframe.addBinding(new Binding(ReservedSymbols.NSymbol, (Flowable)exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// SqlChar receives a one-element list (x), built by consing N onto nil.
		/// </summary>
		public Flowable ApplyCrossConsSingle(Environment env, Globals globals)
		{
			return env.lookupVariable(ReservedSymbols.SqlCharSymbol).apply(env.lookupVariable(ReservedSymbols.NSymbol).crossCons((Flowable)Compound.nil), null, globals);
		}
		/// <summary>
		/// Selects which of the four patterns apply uses; it is set by the constructor and carried
		/// over by getcopy.
		/// </summary>
		public int closureid = 0;

		public QueryClosure3(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Continuation entry for flatmap. Labels 0, 1, 2 and 4 adjoin the frame held in arg to
		/// this closure's env and run the Apply step for closureid 0, 1, 2 and 3 respectively, with
		/// globals in state[0]. Label 3 is the FilterFrame step of closureid 3, with state holding
		/// rest, env and globals.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 4:
					// The adjoined environment is stored in the static
					// InternalFunction.addjoinresult before use, so this value is shared beyond
					// this instance.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = ApplyCollected(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 3:
					result = FilterFrame((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 2:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = ApplyCrossCons(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 1:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = ApplyAppend(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 0:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = ApplyCrossConsSingle(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
			}
			return result;
		}

		/// <summary>
		/// Without CallXOperatorSymbol, only the first matching frame is used and the Apply result
		/// is returned directly. With it, a stream is returned that applies the function once for
		/// every frame.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable tmp = null;
 bool b__primary;switch (closureid)
			{
				case 3:
					b__primary =  ! object.ReferenceEquals((tmp = EvaluateClauses(args, env, globals)), KStream.theEmptyStream);
					if (b__primary)
					{
						b__primary =  ! object.ReferenceEquals(exp, ReservedSymbols.CallXOperatorSymbol);
						if (b__primary)
						{
							result = ApplyCollected(env.adjoin((Frame)tmp.getHead()), globals);
						}
						else
						{
							// Label 4, not 3, because label 3 is taken by the FilterFrame
							// continuation in EvaluateClauses.
							return tmp.flatmap(new GenericInternalFunction(this, 4, new object[] { globals }));
						}
					}

					break;

				case 2:
					b__primary =  ! object.ReferenceEquals((tmp = EvaluateSingle(args, env, globals)), KStream.theEmptyStream);
					if (b__primary)
					{
						b__primary =  ! object.ReferenceEquals(exp, ReservedSymbols.CallXOperatorSymbol);
						if (b__primary)
						{
							result = ApplyCrossCons(env.adjoin((Frame)tmp.getHead()), globals);
						}
						else
						{
							return tmp.flatmap(new GenericInternalFunction(this, 2, new object[] { globals }));
						}
					}

					break;

				case 1:
					b__primary =  ! object.ReferenceEquals((tmp = EvaluateSingleClause(args, env, globals)), KStream.theEmptyStream);
					if (b__primary)
					{
						b__primary =  ! object.ReferenceEquals(exp, ReservedSymbols.CallXOperatorSymbol);
						if (b__primary)
						{
							result = ApplyAppend(env.adjoin((Frame)tmp.getHead()), globals);
						}
						else
						{
							return tmp.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
						}
					}

					break;

				case 0:
					b__primary =  ! object.ReferenceEquals((tmp = EvaluateSingleArg(args, env, globals)), KStream.theEmptyStream);
					if (b__primary)
					{
						b__primary =  ! object.ReferenceEquals(exp, ReservedSymbols.CallXOperatorSymbol);
						if (b__primary)
						{
							result = ApplyCrossConsSingle(env.adjoin((Frame)tmp.getHead()), globals);
						}
						else
						{
							return tmp.flatmap(new GenericInternalFunction(this, 0, new object[] { globals }));
						}
					}

					break;

			}

			// On a failed match, CallXOperatorSymbol gives an empty stream, a symbol exp is
			// returned as is, and anything else raises OutOfTheLanguageException.
			b__primary =  object.ReferenceEquals(tmp, KStream.theEmptyStream);
			if (b__primary)
			{
				b__primary =  object.ReferenceEquals(exp, ReservedSymbols.CallXOperatorSymbol);
				if (b__primary)
				{
					result = KStream.theEmptyStream;
				}
				else
				{
					b__primary =  ((object)exp is SymbolAtom);
					if (b__primary)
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
		/// The copy keeps closureid but binds to the given environment; globals is passed as null,
		/// and the constructor does not use it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new QueryClosure3(closureid, env, null);
		}
	}
}
