/*
 * Matches argument-reference expressions and pulls their type and name parts into variable
 * bindings, in three parallel chains. EvaluateArgType, EvaluateArgName and ResolveIdName each
 * match an expression against a pattern, adjoin the resulting Frame to the environment, and read
 * one bound variable from it. Each pattern chain has the same shape: a functor check, then any
 * leading OptionalRef markers, then a segment of skipped elements bound to Mod, then exactly two
 * elements bound to Type and Name. When a step yields more than one frame, the rest of the match
 * is handed off through flatmap or interleave, using a numbered delayed call on this object.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq
{
	public partial class FlatmapClosure: ClosureAtom
	{
		/// <summary>
		/// Returns IdName when the computed expression has the shape (Id x), and returns Name
		/// unchanged otherwise.
		/// </summary>
		public Flowable ResolveIdName (Environment env, Globals globals)
		{
			// Builds a one-element list from Name, applies IdRef to it, applies ToResult to that
			// result in a one-element list, and keeps the head as the expression to match.
			Sexp exp = env.lookupVariable (Symbols.ToResult).apply (env.lookupVariable (Symbols.IdRef).apply (env.lookupVariable (Symbols.Name).crossCons ((Flowable)Compound.nil), null, globals).crossCons ((Flowable)Compound.nil), null, globals).getHead ();
			Flowable kvalue = null;
			Frame cframe = PairFrame.nil;
			// Only the first frame of a successful match is used; any further alternatives in
			// kvalue are ignored.
			if ((kvalue = MatchIdFunctor (exp, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin (
(Frame)		kvalue.getHead ());
				return env.lookupVariable (Symbols.IdName);
			} else {
				// An empty frame is still adjoined, so both branches read from an environment one
				// frame deeper.
				kvalue = PairFrame.nil;
				env = env.adjoin (
(Frame)		kvalue.getHead ());
				return env.lookupVariable (Symbols.Name);
			}
		}

		/// <summary>
		/// Takes the argument list after the functor only when wfeFunctorCheckExpression returns
		/// non-null for the Id functor; any other expression gives the empty stream.
		/// </summary>
		public Flowable MatchIdFunctor (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = 
(Sexp)		WfeHelper.wfeFunctorCheckExpression (exp, 
(Sexp)		Symbols.Id)) != null) {
				return MatchIdArguments (((Compound)(Sexp)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchIdArguments (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts exactly one argument: the list must be non-empty and its cdr must be nil.
			// For example, (Id foo) binds IdName to foo, while (Id) and (Id a b) both fail.
			if (!(exp == Compound.nil ||
(exp.cdr != Compound.nil))) {
				cframe = cframe.addBinding (new Binding (
(Sexp)		Symbols.IdName, 
(Flowable)	exp.car));				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// First step of the ArgRef pattern that binds Type and Name.
		/// </summary>
		public Flowable MatchArgRefFunctor (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = 
(Sexp)		WfeHelper.wfeFunctorCheckExpression (exp, 
(Sexp)		Symbols.ArgRef)) != null) {
				return MatchArgRefArguments (((Compound)(Sexp)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchArgRefArguments (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchArgRefOptionals (exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Consumes leading elements while each one matches (OptionalRef). iseg stays at the start
		/// of the argument list so that later steps can build segments from it.
		/// </summary>
		public Flowable MatchArgRefOptionals (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable cond = null;
			Frame nframe = cframe;
			while (exp != Compound.nil) {
				if ((cond = MatchArgRefOptional (exp.car, nframe, env, globals)) != KStream.theEmptyStream) {
					exp = exp.cdr;
					// A single matching frame is threaded straight into the next iteration.
					if (cond.isSingletonStream ()) {
						nframe = (Frame)cond.getHead ();
					} else {
						// With several alternative frames, the remaining list (already advanced
						// past this element) is passed to delayed call 15. That call is applied to
						// each frame through flatmap.
						return cond.flatmap (
(InternalFunction)	new GenericInternalFunction (
(DelayedCallInterface)	this, 15, new object[] { exp, iseg, env, globals }));
					}
				} else {
					// At the first element that is not an optional marker, matching moves on to
					// the segment-plus-two-elements tail, starting from there.
					return MatchArgRefTail (exp, cframe, env, globals);
				}
			}

			return MatchArgRefTail (exp, cframe, env, globals);
		}

		public Flowable MatchArgRefOptional (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchOptionalRefFunctor (exp, cframe, env, globals);
		}

		public Flowable MatchArgRefTail (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchArgRefSegment (exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Tries every split of the remaining list, from shortest to longest, into a skipped prefix
		/// bound to Mod and a two-element tail.
		/// </summary>
		public Flowable MatchArgRefSegment (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// envin keeps the frame from before the Mod binding, so that delayed call 14 can retry
			// from a clean frame.
			Frame envin = cframe;
			Flowable kvalue = null;
			// The segment starts with zero length, because its start and end are both exp.
			SegmentAtom atom33 = new SegmentAtom (iseg, exp);
			cframe = cframe.addBinding (new Binding (
(Sexp)		Symbols.Mod, 
(Flowable)	atom33));
			while (exp != Compound.nil) {
				// Example: with (a b c), the first try on (a b c) fails on length. exp then
				// advances, Mod spans (a), and the try on (b c) binds Type=b and Name=c.
				if ((kvalue = MatchArgRefTypeAndName (exp, cframe, env, globals)) != KStream.theEmptyStream) {
					// The first success is returned at once, interleaved with a promise (delayed
					// call 14) that produces the remaining longer-prefix alternatives on demand.
					return kvalue.interleave (
(Forzable)	new GenericPromise (
(DelayedCallInterface)	this, 14, new object[] { exp, iseg, envin, env, globals }));
				} else {
					exp = exp.cdr;
					// atom33 was bound to Mod before the loop; setEnd moves its end to the new exp
					// so that it covers every element skipped so far.
					atom33.setEnd (exp);
				}
			}

			// The last try comes after the loop, when exp has reached the end of the list and the
			// segment holds all the remaining elements.
			return MatchArgRefTypeAndName (exp, cframe, env, globals);
		}

		/// <summary>
		/// Succeeds only on a list of exactly two elements, binding the first to Type and the
		/// second to Name.
		/// </summary>
		public Flowable MatchArgRefTypeAndName (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length () == 2) {
				cframe = cframe.addBinding (new Binding (
(Sexp)		Symbols.Type, 
(Flowable)	exp.car));				exp = exp.cdr;
				cframe = cframe.addBinding (new Binding (
(Sexp)		Symbols.Name, 
(Flowable)	exp.car));				exp = exp.cdr;
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchOptionalRefFunctor (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = 
(Sexp)		WfeHelper.wfeFunctorCheckExpression (exp, 
(Sexp)		Symbols.OptionalRef)) != null) {
				return MatchOptionalRefArguments (((Compound)(Sexp)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// An OptionalRef marker matches only when it has no arguments, and it adds no bindings.
		/// </summary>
		public Flowable MatchOptionalRefArguments (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Reads the head of PHandler and returns its bound Type when it matches the ArgRef
		/// pattern. Otherwise it returns the result of applying VoidRef to an empty argument list.
		/// </summary>
		public Flowable EvaluateArgType (Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable (Symbols.PHandler).getHead ();
			Flowable kvalue = null;
			Frame cframe = PairFrame.nil;
			if ((kvalue = MatchArgTypeFunctor (exp, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin (
(Frame)		kvalue.getHead ());
				return env.lookupVariable (Symbols.Type);
			} else {
				kvalue = PairFrame.nil;
				env = env.adjoin (
(Frame)		kvalue.getHead ());
				// An empty frame is adjoined here as well, keeping the environment depth the same
				// as in the success branch.
				return env.lookupVariable (Symbols.VoidRef).apply (
(Compound)	Compound.nil, null, globals);
			}
		}

		public Flowable MatchArgTypeFunctor (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = 
(Sexp)		WfeHelper.wfeFunctorCheckExpression (exp, 
(Sexp)		Symbols.ArgRef)) != null) {
				return MatchArgTypeArguments (((Compound)(Sexp)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchArgTypeArguments (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchArgTypeOptionals (exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Same stepping as MatchArgRefOptionals. The only difference is that alternatives continue
		/// through delayed call 13.
		/// </summary>
		public Flowable MatchArgTypeOptionals (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable cond = null;
			Frame nframe = cframe;
			while (exp != Compound.nil) {
				if ((cond = MatchArgTypeOptional (exp.car, nframe, env, globals)) != KStream.theEmptyStream) {
					exp = exp.cdr;
					if (cond.isSingletonStream ()) {
						nframe = (Frame)cond.getHead ();
					} else {
						return cond.flatmap (
(InternalFunction)	new GenericInternalFunction (
(DelayedCallInterface)	this, 13, new object[] { exp, iseg, env, globals }));
					}
				} else {
					return MatchArgTypeTail (exp, cframe, env, globals);
				}
			}

			return MatchArgTypeTail (exp, cframe, env, globals);
		}

		public Flowable MatchArgTypeOptional (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchArgTypeOptionalRefFunctor (exp, cframe, env, globals);
		}

		public Flowable MatchArgTypeTail (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchArgTypeSegment (exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Same segment search as MatchArgRefSegment, with Mod bound to atom32. The remaining
		/// alternatives come from delayed call 12.
		/// </summary>
		public Flowable MatchArgTypeSegment (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame envin = cframe;
			Flowable kvalue = null;
			SegmentAtom atom32 = new SegmentAtom (iseg, exp);
			cframe = cframe.addBinding (new Binding (
(Sexp)		Symbols.Mod, 
(Flowable)	atom32));
			while (exp != Compound.nil) {
				if ((kvalue = MatchArgTypeTypeAndName (exp, cframe, env, globals)) != KStream.theEmptyStream) {
					return kvalue.interleave (
(Forzable)	new GenericPromise (
(DelayedCallInterface)	this, 12, new object[] { exp, iseg, envin, env, globals }));
				} else {
					exp = exp.cdr;
					atom32.setEnd (exp);
				}
			}

			return MatchArgTypeTypeAndName (exp, cframe, env, globals);
		}

		public Flowable MatchArgTypeTypeAndName (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length () == 2) {
				cframe = cframe.addBinding (new Binding (
(Sexp)		Symbols.Type, 
(Flowable)	exp.car));				exp = exp.cdr;
				cframe = cframe.addBinding (new Binding (
(Sexp)		Symbols.Name, 
(Flowable)	exp.car));				exp = exp.cdr;
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchArgTypeOptionalRefFunctor (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = 
(Sexp)		WfeHelper.wfeFunctorCheckExpression (exp, 
(Sexp)		Symbols.OptionalRef)) != null) {
				return MatchArgTypeOptionalRefArguments (((Compound)(Sexp)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchArgTypeOptionalRefArguments (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Matches the head of PHandler against the ArgRef pattern. On success it passes the bound
		/// Name through ResolveArgIdName; on failure it returns Literals.Empty.
		/// </summary>
		public Flowable EvaluateArgName (Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable (Symbols.PHandler).getHead ();
			Flowable kvalue = null;
			Frame cframe = PairFrame.nil;
			if ((kvalue = MatchArgNameFunctor (exp, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin (
(Frame)		kvalue.getHead ());
				return ResolveArgIdName (env, globals);
			} else {
				kvalue = PairFrame.nil;
				// No frame is adjoined on failure, because nothing is looked up afterwards.
				return Literals.Empty;
			}
		}

		/// <summary>
		/// Does the same computation as ResolveIdName, but through its own MatchArgIdFunctor chain.
		/// It reads the Name bound by EvaluateArgName's match.
		/// </summary>
		public Flowable ResolveArgIdName (Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable (Symbols.ToResult).apply (env.lookupVariable (Symbols.IdRef).apply (env.lookupVariable (Symbols.Name).crossCons ((Flowable)Compound.nil), null, globals).crossCons ((Flowable)Compound.nil), null, globals).getHead ();
			Flowable kvalue = null;
			Frame cframe = PairFrame.nil;
			if ((kvalue = MatchArgIdFunctor (exp, cframe, env, globals)) != KStream.theEmptyStream) {
				env = env.adjoin (
(Frame)		kvalue.getHead ());
				return env.lookupVariable (Symbols.IdName);
			} else {
				kvalue = PairFrame.nil;
				env = env.adjoin (
(Frame)		kvalue.getHead ());
				return env.lookupVariable (Symbols.Name);
			}
		}

		public Flowable MatchArgIdFunctor (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = 
(Sexp)		WfeHelper.wfeFunctorCheckExpression (exp, 
(Sexp)		Symbols.Id)) != null) {
				return MatchArgIdArguments (((Compound)(Sexp)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchArgIdArguments (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil ||
(exp.cdr != Compound.nil))) {
				cframe = cframe.addBinding (new Binding (
(Sexp)		Symbols.IdName, 
(Flowable)	exp.car));				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchArgNameFunctor (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = 
(Sexp)		WfeHelper.wfeFunctorCheckExpression (exp, 
(Sexp)		Symbols.ArgRef)) != null) {
				return MatchArgNameArguments (((Compound)(Sexp)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchArgNameArguments (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchArgNameOptionals (exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Same loop shape as the other Optionals methods. Elements are tested with EvaluateSexp,
		/// and on a failure or at the end of the list the work goes to EvaluateCompound with the
		/// original cframe. Multiple frames are passed on through delayed call 11.
		/// </summary>
		public Flowable MatchArgNameOptionals (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable cond = null;
			Frame nframe = cframe;
			while (exp != Compound.nil) {
				if ((cond = EvaluateSexp (exp.car, nframe, env, globals)) != KStream.theEmptyStream) {
					exp = exp.cdr;
					if (cond.isSingletonStream ()) {
						nframe = (Frame)cond.getHead ();
					} else {
						return cond.flatmap (
(InternalFunction)	new GenericInternalFunction (
(DelayedCallInterface)	this, 11, new object[] { exp, iseg, env, globals }));
					}
				} else {
					return EvaluateCompound (exp, cframe, env, globals);
				}
			}

			return EvaluateCompound (exp, cframe, env, globals);
		}
	}
}
