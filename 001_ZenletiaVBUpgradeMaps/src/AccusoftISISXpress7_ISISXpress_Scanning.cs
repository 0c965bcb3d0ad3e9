/*
 * Maps a zero-argument functor expression onto a rewrite for the Scanning event by trying two
 * fixed shapes in order. apply stores the caller's arguments under xxxx.m926, and Evaluate takes
 * the head of that binding as the expression to match. The first shape produces a call that nests
 * an event name, the ScanningEventArgs and ScanningEventHandler type names, and a body built in
 * steps. The second shape produces a call pairing the event name with a constructed args term.
 * Each result comes from the function bound to xxxx.m932, and unmatched input gives Compound.nil.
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
	public class AccusoftISISXpress7_ISISXpress_Scanning: ClosureAtom
	{
		public AccusoftISISXpress7_ISISXpress_Scanning(Environment env) : base(env)
		{
		}
		
		/// <summary>
		/// The new environment extends the one captured by the constructor; Evaluate receives it
		/// rather than the closure's own environment.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment newEnv = null;
			
			newEnv = MUtils.mmpat(xxxx.m926, args, env);
            return Evaluate(newEnv, globals);
        }

		public Flowable Evaluate(Environment env, Globals globals)
		{
			// getHead takes the first argument only; extra arguments passed to apply are never
			// examined.
			Sexp exp = env.lookupVariable(xxxx.m926).getHead();
			Flowable frame = null;
			// PairFrame.nil is the starting frame; both matchers return it unchanged when they
			// succeed.
			Frame cframe = PairFrame.nil;
			if ((frame = MatchFirstPattern(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Adjoining the empty frame adds no bindings, so the lookups below see the same
				// m932 as before.
				env = env.adjoin((Frame) frame.getHead());
				// Calling m932 with only the quoted z1935 gives a result that is later placed in
				// the middle of the memberTerm call.
				var plainTerm = env.lookupVariable(xxxx.m932).apply(((Sexp) new QuotedAtom((Sexp) xxxx.z1935)).crossCons((Flowable) Compound.nil), (Flowable) null, globals);
				var eventArgsTerm = env.lookupVariable(xxxx.m932).apply(((Sexp) new QuotedAtom((Sexp) xxxx.m452)).crossCons(((Sexp) new QuotedAtom((Sexp) new StringAtom("eventArgs"))).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
				var pageNumberTerm = env.lookupVariable(xxxx.m932).apply(((Sexp) new QuotedAtom((Sexp) xxxx.m452)).crossCons(((Sexp) new QuotedAtom((Sexp) new StringAtom("PageNumber"))).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
				// Built from the two previous results, so eventArgsTerm and pageNumberTerm must
				// exist before this line runs.
				var accessTerm = env.lookupVariable(xxxx.m932).apply(((Sexp) new QuotedAtom((Sexp) xxxx.m450)).crossCons(eventArgsTerm.crossCons(pageNumberTerm.crossCons((Flowable) Compound.nil))), (Flowable) null, globals);
				var memberTerm = env.lookupVariable(xxxx.m932).apply(((Sexp) new QuotedAtom((Sexp) xxxx.m908)).crossCons(((Sexp) new QuotedAtom((Sexp) new StringAtom("PageNumber"))).crossCons(plainTerm.crossCons(accessTerm.crossCons((Flowable) Compound.nil)))), (Flowable) null, globals);
				var wrappedTerm = env.lookupVariable(xxxx.m932).apply(((Sexp) new QuotedAtom((Sexp) xxxx.m424)).crossCons(memberTerm.crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
				// Wraps the single-element wrappedTerm result with the quoted xxxx.m934 to give
				// the final argument of the outer call.
				var bodyTerm = env.lookupVariable(xxxx.m932).apply(((Sexp) new QuotedAtom((Sexp) xxxx.m934)).crossCons(wrappedTerm.crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
				// This outer call's argument order is: quoted z1933, the event name, the args type
				// name, the handler type name, then bodyTerm.
				return env.lookupVariable(xxxx.m932).apply(((Sexp) new QuotedAtom((Sexp) xxxx.z1933)).crossCons(((Sexp) new QuotedAtom((Sexp) new StringAtom("Scanning"))).crossCons(((Sexp) new QuotedAtom((Sexp) new StringAtom("Accusoft.ISISXpressSdk.ScanningEventArgs"))).crossCons(((Sexp) new QuotedAtom((Sexp) new StringAtom("Accusoft.ISISXpressSdk.IsisXpress.ScanningEventHandler"))).crossCons(bodyTerm.crossCons((Flowable) Compound.nil))))), (Flowable) null, globals);
			}
			// Checked only after the first shape fails; the first shape wins whenever it matches.
			if ((frame = MatchSecondPattern(exp, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) frame.getHead());
				var pageNumberTerm = env.lookupVariable(xxxx.m932).apply(((Sexp) new QuotedAtom((Sexp) xxxx.m424)).crossCons(((Sexp) new QuotedAtom((Sexp) new StringAtom("PageNumber"))).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
				// The quoted z1941 call receives the args type name followed by the pageNumberTerm
				// result.
				var argsTerm = env.lookupVariable(xxxx.m932).apply(((Sexp) new QuotedAtom((Sexp) xxxx.z1941)).crossCons(((Sexp) new QuotedAtom((Sexp) new StringAtom("Accusoft.ISISXpressSdk.ScanningEventArgs"))).crossCons(pageNumberTerm.crossCons((Flowable) Compound.nil))), (Flowable) null, globals);
				return env.lookupVariable(xxxx.m932).apply(((Sexp) new QuotedAtom((Sexp) xxxx.m940)).crossCons(((Sexp) new QuotedAtom((Sexp) new StringAtom("Scanning"))).crossCons(argsTerm.crossCons((Flowable) Compound.nil))), (Flowable) null, globals);
			}
			// With no match, the empty list is returned instead of an error.
			return Compound.nil;
		}

		/// <summary>
		/// wfeFunctorCheckExpression returns null when exp is not the xxxx.z1939 functor form;
		/// otherwise its cdr goes to MatchSecondPatternEnd.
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
		/// Success requires an empty argument list after the functor; otherwise the empty stream
		/// signals failure.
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
		/// Identical in form to MatchSecondPattern, but tests against xxxx.z1931.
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
		/// Returns the incoming frame only when nothing follows the functor.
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
