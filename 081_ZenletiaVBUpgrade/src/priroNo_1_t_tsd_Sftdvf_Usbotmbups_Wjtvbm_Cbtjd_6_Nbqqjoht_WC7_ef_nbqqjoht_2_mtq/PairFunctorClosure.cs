/*
 * Implements two variants of one closure, selected by the id given at construction, that each take
 * exactly one argument and rewrite it by the shape of that argument. apply binds the argument into
 * a fresh frame and runs the variant's body in the closure's environment extended with that frame.
 * The body first tries a plain pattern, a z1222379 term with two arguments. It then tries a
 * wrapped pattern, a z1222391 term whose first argument is such a pair and which has exactly one
 * more argument. A match builds the result by applying functions looked up from the environment.
 * call is the callback that flatmap uses to finish the wrapped match. Variants 0 and 1 differ only
 * in their cached one-element list and their callback label.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_ef_nbqqjoht_2_mtq
{
	/// <summary>
	/// Closure object with two bodies. The inherited environment and closureid together fix which
	/// body runs and where its free symbols are looked up.
	/// </summary>
	[Serializable]
	public class PairFunctorClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Argument matcher for variant 1. It succeeds only for a list of exactly one element, so
		/// `(x)` gives a frame binding z1222375 to x. Both the empty list and `(x y)` give the
		/// empty stream, which apply treats as a failed call.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArguments1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The cdr test rejects lists longer than one. The nil test stops `.cdr` being read on
			// the empty list.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// The frame itself is returned as the Flowable. apply and EvaluateBody1 read it
				// back with getHead and cast it to Frame.
				newframe = newframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.z1222375, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return newframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Entry point that apply uses for variant 1. It only forwards to EvaluateBody1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Body1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return EvaluateBody1(env, globals);
		}
		/// <summary>
		/// Body of variant 1. It reads the single argument and tests the plain pair pattern first,
		/// then the wrapped pattern. If neither fits, it returns Compound.nil, a value distinct
		/// from the empty stream that marks a failed argument match in apply.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBody1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Variables hold streams, so getHead takes the first value bound to z1222375, which is
			// the argument that MatchArguments1 stored.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp yield = env.lookupVariable(ClosureSymbols.z1222375).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res_flow = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame res_frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The matchers signal failure with the reference KStream.theEmptyStream. Any other
			// result carries the matched frame as its head.
			if ((res_flow = MatchPairFunctor1(yield, res_frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Extends the environment with the pattern's bindings, m222342 and m222376, so the
				// lookups below can see them.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) res_flow.getHead());
				// Builds the one-element list `(m222450)` on first use and stores it in a static
				// field. Later calls from any instance reuse the same list.
				if (CachedLists.z1222451 == null)
				{
					CachedLists.z1222451 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedLists.m222450, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				}
				// Result for a plain pair `(z1222379 a b)`. z1222381 is applied to `(a)` and
				// m222382 is applied to `(m222450)`. The two results, joined by crossCons, form
				// the argument list passed to m222380. The second pair element bound to m222376 is
				// not read here.
				return env.lookupVariable(ClosureSymbols.m222380).apply(env.lookupVariable(ClosureSymbols.z1222381).apply(env.lookupVariable(ClosureSymbols.m222342).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(ClosureSymbols.m222382).apply(CachedLists.z1222451, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			}
			else
			{
				// Runs only when the plain pattern fails. It tries `(z1222391 (z1222379 a b) r)`,
				// which binds m222342, m222376 and m222388.
				if ((res_flow = MatchWrappedFunctor1(yield, res_frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) res_flow.getHead());
					// m222394 is not bound by either matcher, so it is resolved in the enclosing
					// environment. Any head other than Globals.FALSE takes the short branch.
					if (env.lookupVariable(ClosureSymbols.m222394).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						// Short branch: calls z1222393 with an empty argument list and ignores the
						// matched parts.
						return env.lookupVariable(ClosureSymbols.z1222393).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
					}
					else
					{
						// Same lazy creation of the shared `(m222450)` list as in the plain
						// branch. This branch can be reached first, so it has to create the list
						// too.
						if (CachedLists.z1222451 == null)
						{
							CachedLists.z1222451 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedLists.m222450, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
						}
						// Wraps the plain-pair result. m222392 receives two arguments. The first
						// is the same m222380 expression built for a plain pair from a. The second
						// is z1222381 applied to `(r)`, where r is the value bound to m222388.
						return env.lookupVariable(ClosureSymbols.m222392).apply(env.lookupVariable(ClosureSymbols.m222380).apply(env.lookupVariable(ClosureSymbols.z1222381).apply(env.lookupVariable(ClosureSymbols.m222342).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(ClosureSymbols.m222382).apply(CachedLists.z1222451, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(ClosureSymbols.z1222381).apply(env.lookupVariable(ClosureSymbols.m222388).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
					}
				}
				else
				{
					// Neither pattern matched. The body still counts as a successful call, since
					// apply checks only the argument match.
					return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				}
			}
		}
		/// <summary>
		/// Checks that exp is a z1222391 term. wfeFunctorCheckExpression returns null on a
		/// mismatch, and otherwise returns a Compound whose cdr holds the term's arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWrappedFunctor1(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// exp is reassigned to the checked expression, so the cast and `.cdr` below act on
			// what the helper returned.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ClosureSymbols.z1222391)) != null)
			{
				return MatchWrappedArguments1(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the wrapped term's arguments: the first must be a pair term and the rest is
		/// passed on. An empty argument list fails at once.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWrappedArguments1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// flatmap feeds each frame that the pair matcher produces into call with label 1,
				// together with the remaining arguments, env and globals packed into state. The
				// rest is therefore matched against the bindings already collected.
				return MatchWrappedPairFunctor1(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] {exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Final step of the wrapped match. The remaining arguments must be exactly one element,
		/// which is bound to m222388 in the frame passed in. So `(z1222391 P r)` matches, while
		/// `(z1222391 P)` and `(z1222391 P r s)` do not.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWrappedRest1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.m222388, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches the inner pair term of a wrapped expression by the same functor z1222379 as the
		/// plain pattern. Success adds to the frame threaded through from the caller.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWrappedPairFunctor1(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ClosureSymbols.z1222379)) != null)
			{
				return MatchWrappedPairArguments1(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires exactly two arguments. For `(a b)`, m222342 is bound to a, and after stepping
		/// to the cdr, m222376 is bound to b.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWrappedPairArguments1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The length check comes first so that both car reads are guaranteed an element.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.m222342, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.m222376, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Plain-pattern functor check for variant 1. It succeeds only when the term's functor is
		/// z1222379.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairFunctor1(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ClosureSymbols.z1222379)) != null)
			{
				return MatchPairArguments1(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds the plain pair's two arguments. It has the same rules as
		/// MatchWrappedPairArguments1: any count other than two gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairArguments1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.m222342, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.m222376, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Argument matcher for variant 0, identical to MatchArguments1: exactly one argument,
		/// bound to z1222375.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArguments0(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				newframe = newframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.z1222375, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return newframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Entry point that apply uses for variant 0. It only forwards to EvaluateBody0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Body0(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return EvaluateBody0(env, globals);
		}
		/// <summary>
		/// Body of variant 0. It mirrors EvaluateBody1 step for step, but its constant list is
		/// `(z1222433)`, cached in CachedLists.m222434.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBody0(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp yield = env.lookupVariable(ClosureSymbols.z1222375).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res_flow = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame res_frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Tries the plain pair first. The wrapped form is considered only when this returns
			// the empty stream.
			if ((res_flow = MatchPairFunctor0(yield, res_frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) res_flow.getHead());
				// Lazily creates the shared list `(z1222433)` once, for use as the argument to
				// m222382.
				if (CachedLists.m222434 == null)
				{
					CachedLists.m222434 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedLists.z1222433, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				}
				// Same result shape as variant 1's plain branch: m222380 is applied to z1222381 of
				// `(a)` and to m222382 of `(z1222433)`.
				return env.lookupVariable(ClosureSymbols.m222380).apply(env.lookupVariable(ClosureSymbols.z1222381).apply(env.lookupVariable(ClosureSymbols.m222342).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(ClosureSymbols.m222382).apply(CachedLists.m222434, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			}
			else
			{
				// Wrapped fallback for variant 0. It uses the label-0 callback to bind the
				// trailing argument.
				if ((res_flow = MatchWrappedFunctor0(yield, res_frame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) res_flow.getHead());
					// Same test as variant 1: a non-FALSE m222394 from the environment selects the
					// call to z1222393 with no arguments.
					if (env.lookupVariable(ClosureSymbols.m222394).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
					{
						return env.lookupVariable(ClosureSymbols.z1222393).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
					}
					else
					{
						if (CachedLists.m222434 == null)
						{
							CachedLists.m222434 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedLists.z1222433, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
						}
						// Same two-argument call to m222392 as variant 1, built around the
						// `(z1222433)` list.
						return env.lookupVariable(ClosureSymbols.m222392).apply(env.lookupVariable(ClosureSymbols.m222380).apply(env.lookupVariable(ClosureSymbols.z1222381).apply(env.lookupVariable(ClosureSymbols.m222342).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(ClosureSymbols.m222382).apply(CachedLists.m222434, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(ClosureSymbols.z1222381).apply(env.lookupVariable(ClosureSymbols.m222388).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
					}
				}
				else
				{
					// No pattern matched, so the result is Compound.nil.
					return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				}
			}
		}
		/// <summary>
		/// Wrapped functor check for variant 0. It matches z1222391 and passes the term's arguments
		/// on.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWrappedFunctor0(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ClosureSymbols.z1222391)) != null)
			{
				return MatchWrappedArguments0(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Variant 0 counterpart of MatchWrappedArguments1. Label 0 sends the flatmap callback to
		/// MatchWrappedRest0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWrappedArguments0(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// The state array order, remaining arguments then env then globals, must match the
				// casts in call.
				return MatchWrappedPairFunctor0(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {exp.cdr, env, globals}));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires exactly one trailing argument and binds it to m222388.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWrappedRest0(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.m222388, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Inner pair functor check for the wrapped form in variant 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWrappedPairFunctor0(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ClosureSymbols.z1222379)) != null)
			{
				return MatchWrappedPairArguments0(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly two arguments, bound to m222342 and m222376 in that order.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWrappedPairArguments0(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.m222342, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.m222376, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Plain-pattern functor check for variant 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairFunctor0(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ClosureSymbols.z1222379)) != null)
			{
				return MatchPairArguments0(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds the plain pair's two arguments for variant 0. Any other count fails with the empty
		/// stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairArguments0(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.m222342, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.m222376, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Callback entry used by GenericInternalFunction. label selects the variant's rest
		/// matcher, state carries the values captured in MatchWrappedArguments, and arg is a frame
		/// produced by the pair matcher.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ppr = null;
			// Only labels 0 and 1 have a case. Any other label leaves ppr null.
			switch ( label)
			{
				case 1:
					ppr = MatchWrappedRest1((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				case 0:
					ppr = MatchWrappedRest0((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
			}
			return ppr;
		}
		/// <summary>
		/// Selects the variant, 0 or 1, that apply and getcopy use.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Only cid and env are kept. globals is not stored, since each call receives its own
		/// globals.
		/// </summary>
		public PairFunctorClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Invokes the closure. A successful argument match returns the body's result. A failed
		/// match returns a fallback chosen from exp: the empty stream when exp is m222364, exp
		/// itself when it is a symbol, and otherwise an exception.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ppr = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchedFrame = null;
			// `env` here is the environment held by the base class, set through the constructor.
			// Only ids 0 and 1 are handled.
			switch ( closureid)
			{
				case 1:
					if ((matchedFrame = MatchArguments1(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						// The body runs in the closure's own environment extended with the
						// argument frame. It does not run in the caller's environment.
						ppr = Body1(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchedFrame.getHead()), globals);
						break;
					}
					break;
				case 0:
					if ((matchedFrame = MatchArguments0(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						ppr = Body0(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchedFrame.getHead()), globals);
						break;
					}
					break;
			}
			// matchedFrame is checked by reference against the empty-stream sentinel. The fallback
			// therefore runs only when the argument list did not have exactly one element, not
			// when the body found no pattern.
			if (matchedFrame == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Passing m222364 as exp makes a failed call return the empty stream instead of a
				// value.
				if (exp == ClosureSymbols.m222364)
				{
					ppr = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					// A symbol in exp acts as a default result and is returned unchanged.
					if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					{
						ppr = exp;
					}
					else
					{
						// Any other exp, including null, ends evaluation with
						// OutOfTheLanguageException carrying that exp.
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return ppr;
		}
		/// <summary>
		/// Makes a closure of the same variant over a different environment. It passes null for
		/// globals, which the constructor ignores.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new PairFunctorClosure(closureid, env, null);
		}
	}
}
