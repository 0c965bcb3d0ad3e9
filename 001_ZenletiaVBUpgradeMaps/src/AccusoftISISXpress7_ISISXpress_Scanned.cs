/*
 * Rewrites one expression by matching it against two fixed shapes and building a replacement for
 * whichever shape fits, through repeated calls to the function bound to xxxx.m932. apply binds its
 * arguments under xxxx.m926 in an environment extended from the closure's own, and Evaluate then
 * reads that binding back. Evaluate tries the first pattern before the second. Each pattern
 * accepts only a bare functor with no arguments, so a match binds no variables. The first case
 * nests its call results into one final call that names the Scanned event, its args type and its
 * handler type. The second builds a shorter call around the same event name, and any other input
 * yields Compound.nil.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps
{
	[System.Serializable]
	public class AccusoftISISXpress7_ISISXpress_Scanned: ClosureAtom
	{
		public AccusoftISISXpress7_ISISXpress_Scanned(Environment env) : base(env)
		{
		}
		
		/// <summary>
		/// MUtils.mmpat binds the argument list under xxxx.m926, starting from the environment
		/// captured at construction, and passes the result to Evaluate.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment newEnv = null;
			
			newEnv = MUtils.mmpat(xxxx.m926, args, env);
			return Evaluate(newEnv, globals);
		}

		public Flowable Evaluate(Environment env, Globals globals)
		{
			// Only the head of the bound argument list is matched; later arguments are not
			// examined.
			Sexp exp = env.lookupVariable(xxxx.m926).getHead();
			Flowable frame = null;
			// Matching starts from the empty frame, and the matchers hand it back unchanged on
			// success.
			Frame cframe = PairFrame.nil;
			// A successful match is any result other than KStream.theEmptyStream, which is
			// compared by reference.
			if ((frame = MatchFirstPattern(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// The returned frame is the empty start frame, so adjoining it binds nothing new
				// and m932 resolves as it did before the match.
				env = env.adjoin((Frame) frame.getHead());
				// Each step calls m932 with a list of quoted atoms and earlier results. Each
				// result is consed into the argument list of a later call, so these lines must run
				// in nesting order.
				var plainTerm = env.lookupVariable(xxxx.m932).apply(((Sexp) new QuotedAtom((Sexp) xxxx.z1935)).crossCons((Flowable) Compound.nil), (Flowable) null, globals);
				var eventArgsTerm = env.lookupVariable(xxxx.m932).apply(((Sexp) new QuotedAtom((Sexp) xxxx.m452)).crossCons(((Sexp) new QuotedAtom((Sexp) new StringAtom("eventArgs"))).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
				var pageNumberTerm = env.lookupVariable(xxxx.m932).apply(((Sexp) new QuotedAtom((Sexp) xxxx.m452)).crossCons(((Sexp) new QuotedAtom((Sexp) new StringAtom("PageNumber"))).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
				// The two results just built become the second and third elements of this call,
				// after the quoted xxxx.m450.
				var accessTerm = env.lookupVariable(xxxx.m932).apply(((Sexp) new QuotedAtom((Sexp) xxxx.m450)).crossCons(eventArgsTerm.crossCons(pageNumberTerm.crossCons((Flowable) Compound.nil))), (Flowable) null, globals);
				var memberTerm = env.lookupVariable(xxxx.m932).apply(((Sexp) new QuotedAtom((Sexp) xxxx.m908)).crossCons(((Sexp) new QuotedAtom((Sexp) new StringAtom("PageNumber"))).crossCons(plainTerm.crossCons(accessTerm.crossCons((Flowable) Compound.nil)))), (Flowable) null, globals);
				var wrappedTerm = env.lookupVariable(xxxx.m932).apply(((Sexp) new QuotedAtom((Sexp) xxxx.m424)).crossCons(memberTerm.crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
				var bodyTerm = env.lookupVariable(xxxx.m932).apply(((Sexp) new QuotedAtom((Sexp) xxxx.m934)).crossCons(wrappedTerm.crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
				// The outermost call takes the quoted z1933, the event name, the args type string,
				// the handler type string, and then bodyTerm; its result is what Evaluate returns.
				return env.lookupVariable(xxxx.m932).apply(((Sexp) new QuotedAtom((Sexp) xxxx.z1933)).crossCons(((Sexp) new QuotedAtom((Sexp) new StringAtom("Scanned"))).crossCons(((Sexp) new QuotedAtom((Sexp) new StringAtom("Accusoft.ISISXpressSdk.ScannedEventArgs"))).crossCons(((Sexp) new QuotedAtom((Sexp) new StringAtom("Accusoft.ISISXpressSdk.IsisXpress.ScannedEventHandler"))).crossCons(bodyTerm.crossCons((Flowable) Compound.nil))))), (Flowable) null, globals);
			}
			// Reached only when the first pattern fails, so env has not been adjoined yet.
			if ((frame = MatchSecondPattern(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) frame.getHead());
				var pageNumberTerm = env.lookupVariable(xxxx.m932).apply(((Sexp) new QuotedAtom((Sexp) xxxx.m424)).crossCons(((Sexp) new QuotedAtom((Sexp) new StringAtom("PageNumber"))).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
				var argsTerm = env.lookupVariable(xxxx.m932).apply(((Sexp) new QuotedAtom((Sexp) xxxx.z1941)).crossCons(((Sexp) new QuotedAtom((Sexp) new StringAtom("Accusoft.ISISXpressSdk.ScannedEventArgs"))).crossCons(pageNumberTerm.crossCons((Flowable) Compound.nil))), (Flowable) null, globals);
				// The quoted event name and argsTerm are combined under xxxx.m940.
				return env.lookupVariable(xxxx.m932).apply(((Sexp) new QuotedAtom((Sexp) xxxx.m940)).crossCons(((Sexp) new QuotedAtom((Sexp) new StringAtom("Scanned"))).crossCons(argsTerm.crossCons((Flowable) Compound.nil))), (Flowable) null, globals);
			}
			// When neither shape matches, the rewrite yields the empty list rather than failing.
			return Compound.nil;
		}

		/// <summary>
		/// Succeeds when WfeHelper.wfeFunctorCheckExpression accepts exp against xxxx.z1939 and
		/// returns non-null; the remaining elements are then checked by MatchSecondPatternEnd.
		/// </summary>
		public Flowable MatchSecondPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) xxxx.z1939)) != null)
			{
				return MatchSecondPatternEnd(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The shape allows no arguments: only an empty rest list succeeds, and it returns the
		/// frame as it came in.
		/// </summary>
		public Flowable MatchSecondPatternEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Same check as MatchSecondPattern but against xxxx.z1931, and Evaluate runs it first.
		/// </summary>
		public Flowable MatchFirstPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) xxxx.z1931)) != null)
			{
				return MatchFirstPatternEnd(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Any element after the functor makes the match fail.
		/// </summary>
		public Flowable MatchFirstPatternEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
}
