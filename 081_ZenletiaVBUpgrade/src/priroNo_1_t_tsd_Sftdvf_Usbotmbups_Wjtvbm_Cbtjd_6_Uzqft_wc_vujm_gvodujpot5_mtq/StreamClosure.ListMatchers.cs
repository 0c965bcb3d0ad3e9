/*
 * Matches s-expressions against fixed nested patterns and reports the outcome as a stream: the
 * empty stream means no match, and a returned frame carries the bindings that a successful match
 * added. Most methods check one layer and pass what remains to the next layer. A layer is either a
 * compound headed by a given SymbolCatalog symbol, a list with exactly one element, or an atom
 * that must equal a keyword. When a list may hold several elements, its head is matched at once
 * and the tail is deferred through flatmap with a GenericInternalFunction naming this closure, a
 * numeric index and the values to carry. When a position allows alternatives, the first is matched
 * now and the rest are held in a GenericPromise for interleave to force later; two parallel chains
 * appear, the second nested one layer deeper under m49768 and z150509 heads.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq
{
	public partial class StreamClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Walks a list of elements. For a non-empty list, the head goes through z150649 and the
		/// tail, env and globals are packed for the deferred step chosen by index 11. flatmap runs
		/// that step against the frames the head produced, so the tail is only examined for heads
		/// that matched. An empty list yields the empty stream rather than the incoming frame, so a
		/// list with no elements never matches here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m50650(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = z150649(exp.car, cframe, env, globals);
				StreamClosure closure = this;
				// The index selects which deferred step this closure performs when the
				// GenericInternalFunction runs, so it has to stay in line with the closure's
				// dispatch. Each list walker in this file uses its own value: 11, 10, 8 or 7.
				int index = 11;
				object[] args = new object[3];
				// No frame goes into args, unlike the interleave promises further down, which keep
				// savedFrame as well.
				args[0] = exp.cdr;
				args[1] = env;
				args[2] = globals;
				return matches.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) closure, index, args));
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Accepts only a one-element list: the condition reduces to exp not being nil and exp.cdr
		/// being nil. So (a) binds z150613 to a and returns the extended frame as the single
		/// result, while () and (a b) both give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z150635(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z150613, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Succeeds only when wfeFunctorCheckExpression returns non-null for the head symbol
		/// z149757. The returned value is then treated as a Compound, and its cdr, the arguments
		/// after the head, goes on to m50648. In every other case the empty stream is returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z150649(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// exp is reassigned to the helper's result, so the cast on the next line works on what
			// the helper returned, not on the original argument.
			if((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.z149757)) != null)
			{
				return m50648(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object) exp).cdr, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Same list walk as m50650, but each head is matched by m50644 and the deferred tail step
		/// uses index 10. An empty argument list yields no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m50648(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = m50644(exp.car, cframe, env, globals);
				StreamClosure closure = this;
				int index = 10;
				object[] args = new object[3];
				args[0] = exp.cdr;
				args[1] = env;
				args[2] = globals;
				return matches.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) closure, index, args));
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Passes the single element of a one-element list to z150647. For example, (x) hands over
		/// x, while () or (x y) yield the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m50636(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return z150647(exp.car, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Requires the head symbol m50608 and sends the arguments after it to m50646.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z150647(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.m50608)) != null)
			{
				return m50646(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object) exp).cdr, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Hands the same argument list to z150645 for both of its list parameters.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m50646(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return z150645(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds z150605 to a SegmentAtom built from exp and nil, so the whole argument list is
		/// captured as one segment. This step has no failing branch: arguments (p q r) bind z150605
		/// to a segment over (p q r), and an empty list is captured the same way.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z150645(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z150605, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}

		/// <summary>
		/// Requires the head symbol m49768, then sends the arguments to z150643, which expects
		/// exactly two of them.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m50644(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.m49768)) != null)
			{
				return z150643(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object) exp).cdr, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Expects exactly two arguments. The first is bound to m49676 with no check on its shape;
		/// the second must be the last and is matched by m50642. Tracing (a b): m49676 is bound to
		/// a and exp becomes (b), whose cdr is nil, so b goes on. With (a) exp becomes nil and the
		/// second test fails. With (a b c) the cdr of (b c) is not nil, so it fails too.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z150643(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool noMatch = (object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if(!noMatch)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m49676, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				// Advancing exp past the bound argument is what lets the second test inspect only
				// the remaining arguments.
				exp = exp.cdr;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			// If this test fails, the binding added above is dropped with cframe, because only the
			// empty stream is returned.
			noMatch = (object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if(!noMatch)
			{
				return m50642(exp.car, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Requires the head symbol z149749 and sends the arguments to z150641.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m50642(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.z149749)) != null)
			{
				return z150641(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object) exp).cdr, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Accepts only a single argument, the same one-element test as above, and matches it with
		/// z150637.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z150641(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return z150637(exp.car, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Builds a stream of alternatives for one position. z150639 tests exp against keyword
		/// z150589 right away. A GenericPromise with index 9 holds the remaining alternative
		/// together with exp, the original frame, env and globals, so that work runs only when
		/// interleave forces it. interleave merges the eager result with the postponed one, so both
		/// branches can contribute frames.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z150637(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The frame is kept before the first alternative runs, so the postponed alternative
			// starts from the same bindings rather than from anything the first one produced.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame savedFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstMatches = null;
			firstMatches = z150639(exp, cframe, env, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = firstMatches;
			StreamClosure closure = this;
			int index = 9;
			// Four values are carried here, unlike the three in the flatmap steps, because the
			// alternative needs its starting frame as well as exp.
			object[] args = new object[4];
			args[0] = exp;
			args[1] = savedFrame;
			args[2] = env;
			args[3] = globals;
			return matches.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) closure, index, args));
		}

		/// <summary>
		/// Succeeds only when exp equalp Keywords.m50590, and then returns the incoming frame
		/// unchanged as a single result with no binding added. Any other expression gives the empty
		/// stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m50640(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Keywords.m50590))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// The eager first alternative used by z150637: it succeeds with the unchanged frame only
		/// when exp equalp Keywords.z150589.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z150639(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Keywords.z150589))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Entry to the second chain: requires the head symbol m49768 and walks the arguments after
		/// it with z150633.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m50634(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.m49768)) != null)
			{
				return z150633(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object) exp).cdr, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// List walk with the same shape as m50650. Each head must pass m50632, and the tail, env
		/// and globals are deferred to the step at index 8. An empty argument list yields no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z150633(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = m50632(exp.car, cframe, env, globals);
				StreamClosure closure = this;
				int index = 8;
				object[] args = new object[3];
				args[0] = exp.cdr;
				args[1] = env;
				args[2] = globals;
				return matches.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) closure, index, args));
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// One-element test with the same shape as z150635: (a) binds z150613 to a and returns the
		/// frame, while any other length fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m50616(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z150613, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Requires the head symbol z150509 and sends the arguments to z150631. This extra layer is
		/// what nests the second chain deeper than the first.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m50632(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.z150509)) != null)
			{
				return z150631(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object) exp).cdr, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Accepts a single argument only and hands it to m50630.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z150631(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return m50630(exp.car, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Mirrors z150649: requires the head symbol z149757, then walks the arguments with
		/// z150629.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m50630(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.z149757)) != null)
			{
				return z150629(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object) exp).cdr, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Mirrors m50648 one level deeper. Each head goes through z150625 and the tail is deferred
		/// with index 7, so the tail steps of the two chains stay distinct.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z150629(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = z150625(exp.car, cframe, env, globals);
				StreamClosure closure = this;
				int index = 7;
				object[] args = new object[3];
				args[0] = exp.cdr;
				args[1] = env;
				args[2] = globals;
				return matches.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) closure, index, args));
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Accepts a one-element list and matches its element with m50628. Any other length yields
		/// the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z150617(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return m50628(exp.car, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Requires the head symbol m50608 and sends the arguments to z150627, as z150647 does in
		/// the first chain.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m50628(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.m50608)) != null)
			{
				return z150627(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object) exp).cdr, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Passes the same argument list to m50626 for both of its list parameters.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z150627(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return m50626(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds z150605 to a SegmentAtom over the whole argument list, ending in nil. Like z150645
		/// it has no failing branch, so any argument list, empty included, succeeds here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m50626(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z150605, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}

		/// <summary>
		/// Requires the head symbol m49768 and sends the arguments to m50624.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z150625(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.m49768)) != null)
			{
				return m50624(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object) exp).cdr, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Two-argument match with the same shape as z150643. The first argument is bound to
		/// m49676, and the second must be last and pass z150623. A single argument or three or more
		/// arguments give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m50624(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			bool noMatch = (object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
			if(!noMatch)
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m49676, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				// Moving exp to the tail is what makes the following test look at the arguments
				// left after the bound one.
				exp = exp.cdr;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}

			noMatch = (object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
			if(!noMatch)
			{
				return z150623(exp.car, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Requires the head symbol z149749 and sends the arguments to m50622.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z150623(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.z149749)) != null)
			{
				return m50622(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object) exp).cdr, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Accepts exactly one argument and passes it to m50618, where the alternatives are tried.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m50622(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return m50618(exp.car, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Same alternative scheme as z150637. m50620 tests for keyword z150589 now, and a
		/// GenericPromise with index 6 postpones the other branch. The branch keeps the frame from
		/// before the first test, so both alternatives start from identical bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m50618(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame savedFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstMatches = null;
			firstMatches = m50620(exp, cframe, env, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = firstMatches;
			StreamClosure closure = this;
			int index = 6;
			object[] args = new object[4];
			args[0] = exp;
			args[1] = savedFrame;
			args[2] = env;
			args[3] = globals;
			return matches.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) closure, index, args));
		}

		/// <summary>
		/// Keyword test on Keywords.m50590. A match returns the frame untouched; anything else
		/// gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z150621(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Keywords.m50590))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Eager first alternative for m50618: succeeds with the unchanged frame only when exp
		/// equalp Keywords.z150589.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable m50620(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(!exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Keywords.z150589))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Requires the head symbol m49768 and hands the arguments after it to m50614. Any other
		/// expression gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable z150615(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.m49768)) != null)
			{
				return m50614(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) (object) exp).cdr, cframe, env, globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	}
}
